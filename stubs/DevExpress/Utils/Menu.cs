// Stand-in for the UI library's plain popup menus (DXPopupMenu): items shown through a ContextMenuStrip.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public Image Image { get; set; }
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
        internal virtual ToolStripItem CreateStripItem()
        {
            var i = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            i.Click += (s, e) => PerformClick();
            return i;
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public bool Checked { get; set; }
        public event EventHandler CheckedChanged;
        internal override ToolStripItem CreateStripItem()
        {
            var i = (ToolStripMenuItem)base.CreateStripItem();
            i.Checked = Checked;
            i.Click += (s, e) => { Checked = !Checked; CheckedChanged?.Invoke(this, EventArgs.Empty); };
            return i;
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem> { }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        internal override ToolStripItem CreateStripItem()
        {
            var i = (ToolStripMenuItem)base.CreateStripItem();
            foreach (var c in Items) { if (c.BeginGroup) i.DropDownItems.Add(new ToolStripSeparator()); i.DropDownItems.Add(c.CreateStripItem()); }
            return i;
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        /// <summary>Shows the items as a context menu at a point of a control.</summary>
        public void ShowPopup(Control control, Point pt)
        {
            var strip = new ContextMenuStrip();
            foreach (var c in Items) { if (c.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator()); strip.Items.Add(c.CreateStripItem()); }
            strip.Closed += (s, e) => control.BeginInvoke((Action)strip.Dispose);
            strip.Show(control, pt);
        }
    }
}
