// Stand-in for the UI library's labels, separator and panel: Windows Forms Label/Panel showing their Appearance.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance.Changed += (s, e) => ApplyAppearance();
            AutoSize = true;
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; }
        /// <summary>
        /// This stub only stores ToolTip and shows no tip on hover, unlike the library's label,
        /// which shows it.
        /// </summary>
        public string ToolTip { get; set; }
        /// <summary>
        /// ImageAlignToText is only stored here and never places the label's image. The library
        /// positions the image beside the text by this value.
        /// </summary>
        public ImageAlignToText ImageAlignToText { get; set; }
        public new LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }
        void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions || Appearance.TextOptions.HAlignment != HorzAlignment.Default || Appearance.TextOptions.VAlignment != VertAlignment.Default)
                TextAlign = AppearanceObject.ToContentAlignment(Appearance.TextOptions);
            AutoEllipsis = Appearance.TextOptions.Trimming == Trimming.EllipsisCharacter || Appearance.TextOptions.Trimming == Trimming.EllipsisWord;
            FitHeight();
        }
        /// <summary>Vertical auto size: keeps the width and grows the height to the wrapped text.</summary>
        void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var h = TextRenderer.MeasureText(Text, Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
            if (Height != h) Height = h;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); ApplyAppearance(); }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { Cursor = Cursors.Hand; ForeColor = Color.RoyalBlue; Appearance.FontStyleDelta = FontStyle.Underline; }
    }

    public enum Alignment { Default, Near, Center, Far }

    /// <summary>A thin line across its bounds.</summary>
    public class SeparatorControl : Control, ISupportInitialize
    {
        public SeparatorControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); Padding = new Padding(9); TabStop = false; }
        public void BeginInit() { }
        public void EndInit() { }
        public Color LineColor { get; set; } = Color.Empty;
        public Orientation LineOrientation { get; set; }
        public Alignment LineAlignment { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var p = new Pen(LineColor.IsEmpty ? SystemColors.ControlDark : LineColor, 1))
            {
                var r = new Rectangle(Padding.Left, Padding.Top, Math.Max(1, Width - Padding.Horizontal), Math.Max(1, Height - Padding.Vertical));
                bool vert = LineOrientation == Orientation.Vertical;
                int at = vert ? (LineAlignment == Alignment.Near ? r.Left : LineAlignment == Alignment.Far ? r.Right - 1 : r.Left + r.Width / 2)
                              : (LineAlignment == Alignment.Near ? r.Top : LineAlignment == Alignment.Far ? r.Bottom - 1 : r.Top + r.Height / 2);
                if (vert) e.Graphics.DrawLine(p, at, r.Top, at, r.Bottom); else e.Graphics.DrawLine(p, r.Left, at, r.Right, at);
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles border;
        /// <summary>
        /// This class creates LookAndFeel but never reads it, so no skin is painted, unlike the
        /// library's panel. LabelControl does the same.
        /// </summary>
        public PanelControl() { LookAndFeel = new UserLookAndFeel(this); Appearance.Changed += (s, e) => Appearance.ApplyTo(this); base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; }
        public new BorderStyles BorderStyle
        {
            get => border;
            set { border = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); Appearance.ApplyTo(this); }
    }
}
