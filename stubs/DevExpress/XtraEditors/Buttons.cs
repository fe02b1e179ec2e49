// Stand-in for the UI library's buttons: SimpleButton and DropDownButton over a Windows Forms Button.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum DropDownArrowStyle { Default, SplitButton, Show, Hide }

    public class SimpleButtonImageOptions
    {
        internal Action Changed;
        Image image; ImageLocation location; ImageAlignToText align;
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        public ImageLocation Location { get => location; set { location = value; Changed?.Invoke(); } }
        public ImageAlignToText ImageToTextAlignment { get => align; set { align = value; Changed?.Invoke(); } }
        public int ImageToTextIndent { get; set; } = 4;
    }

    /// <summary>
    /// In this stub SimpleButton derives from the Windows Forms Button, so it paints natively and
    /// its LookAndFeel is created but never read. The library's SimpleButton derives from its own
    /// base control and paints with the skin.
    /// </summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance.Changed += (s, e) => ApplyAppearance();
            ImageOptions.Changed = ApplyImage;
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public new Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public BorderStyles ButtonStyle { get; set; }
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public string ToolTip { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        protected override bool ShowFocusCues => ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues;

        void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions) TextAlign = AppearanceObject.ToContentAlignment(Appearance.TextOptions);
            AutoEllipsis = Appearance.TextOptions.Trimming == Trimming.EllipsisCharacter;
        }
        void ApplyImage()
        {
            base.Image = ImageOptions.Image;
            var loc = ImageOptions.Location;
            var a = ImageOptions.ImageToTextAlignment;
            if (a == ImageAlignToText.TopCenter || loc == ImageLocation.TopCenter) { TextImageRelation = TextImageRelation.ImageAboveText; ImageAlign = ContentAlignment.TopCenter; }
            else if (a == ImageAlignToText.LeftCenter || a == ImageAlignToText.LeftTop) TextImageRelation = TextImageRelation.ImageBeforeText;
            else if (a == ImageAlignToText.RightCenter) TextImageRelation = TextImageRelation.TextBeforeImage;
            else if (loc == ImageLocation.MiddleCenter) { TextImageRelation = TextImageRelation.Overlay; ImageAlign = ContentAlignment.MiddleCenter; }
            else if (loc == ImageLocation.MiddleRight) { TextImageRelation = TextImageRelation.TextBeforeImage; ImageAlign = ContentAlignment.MiddleRight; }
            else if (ImageOptions.Image != null) { TextImageRelation = TextImageRelation.ImageBeforeText; ImageAlign = ContentAlignment.MiddleLeft; }
        }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); ApplyAppearance(); }
    }

    /// <summary>A button that opens its DropDownControl below itself (from the arrow part, or anywhere when the arrow is hidden).</summary>
    public class DropDownButton : SimpleButton
    {
        const int ArrowWidth = 16;
        DropDownArrowStyle arrowStyle;
        public DropDownButton() { Padding = new Padding(0, 0, ArrowWidth, 0); }
        public IDXDropDownControl DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get => arrowStyle; set { arrowStyle = value; Padding = new Padding(0, 0, value == DropDownArrowStyle.Hide ? 0 : ArrowWidth, 0); Invalidate(); } }
        bool arrowClick;

        public void ShowDropDown() => DropDownControl?.Show(this, PointToScreen(new Point(0, Height)));

        protected override void OnMouseDown(MouseEventArgs e) { arrowClick = arrowStyle == DropDownArrowStyle.Hide || ActAsDropDown || e.X >= Width - ArrowWidth; base.OnMouseDown(e); }
        protected override void OnClick(EventArgs e)
        {
            if (arrowClick && DropDownControl != null) { arrowClick = false; ShowDropDown(); return; }
            base.OnClick(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (arrowStyle == DropDownArrowStyle.Hide) return;
            int x = Width - ArrowWidth / 2 - 4, y = Height / 2 - 1;
            using (var b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                e.Graphics.FillPolygon(b, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
            if (arrowStyle != DropDownArrowStyle.Show)
                e.Graphics.DrawLine(SystemPens.ControlDark, Width - ArrowWidth, 4, Width - ArrowWidth, Height - 5);
        }
    }
}
