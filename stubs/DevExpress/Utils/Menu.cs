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
        /// <summary>
        /// A DXPopupMenu placed among the items becomes a plain item here, without its own Items;
        /// in the library a popup menu is a sub-menu item that opens them.
        /// </summary>
        internal ToolStripItem CreateStripItem()
        {
            var i = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            i.Click += (s, e) => PerformClick();
            return i;
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem> { }

    public class DXPopupMenu : DXMenuItem
    {
        public DXPopupMenu() { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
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
