// Stand-in for the UI library's buttons panel: a row of push buttons whose clicks raise ButtonClick.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors.ButtonPanel;

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public class ButtonImageOptions { public Image Image { get; set; } }

    public class ButtonControl : IButton, IButtonProperties
    {
        internal Action Changed;
        string caption, toolTip; bool visible, enabled; Image image;
        public ButtonControl() : this("", false, null, ButtonStyle.PushButton, "", -1, true, null, true, false, true, null, -1, false) { }
        /// <summary>
        /// In this stub, isLeft and superTip are dropped, so no button moves to the far side and no
        /// super tooltip appears; only the plain ToolTip string is shown.
        /// </summary>
        public ButtonControl(string caption, bool isLeft, ButtonImageOptions imageOptions, ButtonStyle style, string toolTip, int width, bool enabled,
            SuperToolTip superTip, bool useCaption, bool isChecked, bool visible, object tag, int groupIndex, bool isSeparator)
        {
            this.caption = caption; this.toolTip = toolTip; this.enabled = enabled; this.visible = visible; image = imageOptions?.Image;
            Style = style; Width = width; UseCaption = useCaption; Checked = isChecked; Tag = tag; GroupIndex = groupIndex;
        }
        public IButtonProperties Properties => this;
        public string Caption { get => caption; set { caption = value; Changed?.Invoke(); } }
        public string ToolTip { get => toolTip; set { toolTip = value; Changed?.Invoke(); } }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(); } }
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        public object Tag { get; set; }
        public ButtonStyle Style { get; set; }
        public int Width { get; set; }
        public bool UseCaption { get; set; }
        public bool Checked { get; set; }
        public int GroupIndex { get; set; }
    }

    public class ButtonCollection : Collection<IBaseButton>
    {
        internal event EventHandler Changed;
        public void AddRange(IBaseButton[] buttons) { foreach (var b in buttons) Add(b); }
        /// <summary>The button whose Tag (or caption) is the key.</summary>
        public IButton this[string key] => this.OfType<IButton>().FirstOrDefault(b => Equals(b.Properties.Tag, key) || b.Properties.Caption == key);
        public new IButton this[int index] => (IButton)base[index];
        protected override void InsertItem(int i, IBaseButton b) { base.InsertItem(i, b); if (b is ButtonControl c) c.Changed = () => Changed?.Invoke(this, EventArgs.Empty); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int i) { base.RemoveItem(i); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonPanelControl : FlowLayoutPanel
    {
        readonly ToolTip tips = new ToolTip();
        ContentAlignment alignment = ContentAlignment.MiddleLeft;
        public ButtonPanelControl() { AutoSize = true; WrapContents = false; Buttons.Changed += (s, e) => Rebuild(); }
        public ButtonCollection Buttons { get; } = new ButtonCollection();
        public int ButtonInterval { get; set; } = 3;
        public ContentAlignment ContentAlignment { get => alignment; set { alignment = value; Rebuild(); } }
        public event BaseButtonEventHandler ButtonClick;
        void Rebuild()
        {
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList()) c.Dispose();
            bool right = alignment == ContentAlignment.MiddleRight || alignment == ContentAlignment.TopRight || alignment == ContentAlignment.BottomRight;
            FlowDirection = right ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            foreach (var bb in right ? Buttons.Reverse() : Buttons)
            {
                if (!(bb is IButton b) || !b.Properties.Visible) continue;
                var c = b as ButtonControl;
                // Every visible button becomes a flat, auto-sized WinForms push button, whatever
                // its Style, Width or Checked. So unlike the library, a check button never toggles
                // Checked when clicked, and GroupIndex groups nothing.
                var btn = new Button { Text = c == null || c.UseCaption ? b.Properties.Caption : "", Image = b.Properties.Image, Enabled = b.Properties.Enabled, AutoSize = true, TextImageRelation = TextImageRelation.ImageBeforeText, Margin = new Padding(0, 0, ButtonInterval, 0), FlatStyle = FlatStyle.Flat };
                btn.FlatAppearance.BorderSize = 0;
                tips.SetToolTip(btn, b.Properties.ToolTip);
                btn.Click += (s, e) => ButtonClick?.Invoke(this, new BaseButtonEventArgs(b));
                Controls.Add(btn);
            }
            ResumeLayout();
        }
        protected override void Dispose(bool disposing) { if (disposing) tips.Dispose(); base.Dispose(disposing); }
    }
}
