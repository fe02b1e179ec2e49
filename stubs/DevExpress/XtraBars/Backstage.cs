// Stand-in for the UI library's backstage view (a panel over the form: item list on the left, the selected tab's
// content on the right) and the recent-items control shown on a backstage tab.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars.Ribbon
{
    public enum BackstageViewStyle { Default, Office2010, Office2013, Light }
    [Flags] public enum BackstageViewShowRibbonItems { None = 0, AppButton = 1, FormButtons = 2, Title = 4, QuickToolbar = 8, All = 15 }

    public class BackstageViewItemEventArgs : EventArgs
    {
        public BackstageViewItemEventArgs(BackstageViewItemBase item) { Item = item; }
        public BackstageViewItemBase Item { get; }
    }
    public delegate void BackstageViewItemEventHandler(object sender, BackstageViewItemEventArgs e);

    public class BackstageViewItemBase : Component
    {
        string caption = ""; bool enabled = true, visible = true;
        internal BackstageViewControl Owner;
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Only held: the list buttons show the caption alone, while the library draws each item's
        /// glyph beside its caption.
        /// </summary>
        public Image Glyph { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Owner?.RebuildList(); } }
        public bool Enabled { get => enabled; set { enabled = value; Owner?.RebuildList(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.RebuildList(); } }
    }

    public class BackstageViewTabItem : BackstageViewItemBase
    {
        bool selected;
        public BackstageViewClientControl ContentControl { get; set; }
        public bool Selected
        {
            get => Owner != null ? Owner.SelectedTab == this : selected;
            set { selected = value; if (Owner != null && value) Owner.SelectedTab = this; }
        }
        public event BackstageViewItemEventHandler ItemPressed;
        internal void RaisePressed() => ItemPressed?.Invoke(this, new BackstageViewItemEventArgs(this));
    }

    public class BackstageViewButtonItem : BackstageViewItemBase
    {
        public event BackstageViewItemEventHandler ItemClick;
        internal void RaiseClick() => ItemClick?.Invoke(this, new BackstageViewItemEventArgs(this));
    }

    public class BackstageViewItemSeparator : BackstageViewItemBase { }

    [ToolboxItem(false)]
    public class BackstageViewClientControl : Panel { }

    public class BackstageViewItemCollection : Collection<BackstageViewItemBase>
    {
        readonly BackstageViewControl owner;
        internal BackstageViewItemCollection(BackstageViewControl owner) { this.owner = owner; }
        public void AddRange(BackstageViewItemBase[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BackstageViewItemBase item)
        {
            base.InsertItem(index, item); item.Owner = owner;
            if (item is BackstageViewTabItem t && t.Selected && owner.SelectedTab == null) owner.SelectedTab = t;
            owner.RebuildList();
        }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.RebuildList(); }
    }

    /// <summary>The backstage: hidden until the ribbon's application button opens it over the form's client area.</summary>
    [ToolboxItem(false)]
    public class BackstageViewControl : Panel, ISupportInitialize
    {
        const int ListWidth = 140;
        readonly FlowLayoutPanel list = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.SteelBlue, AutoScroll = true };
        BackstageViewTabItem selectedTab;

        public BackstageViewControl()
        {
            Items = new BackstageViewItemCollection(this);
            BackColor = SystemColors.Window;
            Visible = false;
            Controls.Add(list);
        }

        public BackstageViewItemCollection Items { get; }
        public RibbonControl Ribbon { get; internal set; }
        public RibbonControl OwnerControl { get => Ribbon; set { if (value != null) value.ApplicationButtonDropDownControl = this; else Ribbon = null; } }
        public BarAndDockingController Controller { get; set; }
        /// <summary>
        /// Style, BackstageViewShowRibbonItems, Controller and ShowImage are only held here; the
        /// library draws the backstage and the ribbon items around it according to them.
        /// </summary>
        public BackstageViewStyle Style { get; set; }
        public BackstageViewShowRibbonItems BackstageViewShowRibbonItems { get; set; }
        public bool ShowImage { get; set; } = true;
        public event BackstageViewItemEventHandler SelectedTabChanged;
        public event BackstageViewItemEventHandler ItemClick;
        public event BackstageViewItemEventHandler ItemPressed;

        public BackstageViewTabItem SelectedTab
        {
            get => selectedTab;
            set
            {
                if (selectedTab == value) return;
                selectedTab = value;
                RebuildList();
                PerformLayout();
                SelectedTabChanged?.Invoke(this, new BackstageViewItemEventArgs(value));
            }
        }

        /// <summary>The position of the selected tab among the tab items.</summary>
        public int SelectedTabIndex
        {
            get => Items.OfType<BackstageViewTabItem>().ToList().IndexOf(selectedTab);
            set { var tabs = Items.OfType<BackstageViewTabItem>().ToList(); if (value >= 0 && value < tabs.Count) SelectedTab = tabs[value]; }
        }

        internal void ShowOver(Control host)
        {
            if (host != null && Parent != host) host.Controls.Add(this);
            if (Parent != null) Bounds = Parent.ClientRectangle;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            RebuildList();
            BringToFront();
            Visible = true;
            PerformLayout();
        }

        void Close() { if (Ribbon != null) Ribbon.HideApplicationButtonContentControl(); else Visible = false; }

        /// <summary>Builds the item list: a back button, then a button per tab or button item and a line per separator.</summary>
        internal void RebuildList()
        {
            list.SuspendLayout();
            foreach (Control c in list.Controls.Cast<Control>().ToList()) c.Dispose();
            Button Make(string text, bool selected)
            {
                var b = new Button { Text = text, Width = ListWidth - 6, Height = 32, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft,
                                     BackColor = selected ? SystemColors.Window : Color.SteelBlue, ForeColor = selected ? Color.SteelBlue : Color.White };
                b.FlatAppearance.BorderSize = 0;
                list.Controls.Add(b);
                return b;
            }
            Make("\u2190", false).Click += (o, e) => Close();
            foreach (var item in Items.Where(i => i.Visible))
            {
                if (item is BackstageViewItemSeparator) { list.Controls.Add(new Label { Height = 1, Width = ListWidth - 20, BackColor = Color.White, Margin = new Padding(10, 6, 3, 6) }); continue; }
                var b = Make(item.Caption, item == selectedTab);
                b.Enabled = item.Enabled;
                b.Click += (o, e) => OnItem(item);
            }
            list.ResumeLayout();
        }

        void OnItem(BackstageViewItemBase item)
        {
            if (!item.Enabled) return;
            var args = new BackstageViewItemEventArgs(item);
            if (item is BackstageViewTabItem tab)
            {
                tab.RaisePressed();
                ItemPressed?.Invoke(this, args);
                SelectedTab = tab;
            }
            else if (item is BackstageViewButtonItem button)
            {
                Close();
                button.RaiseClick();
                ItemClick?.Invoke(this, args);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            list.Bounds = new Rectangle(0, 0, ListWidth, Height);
            var content = selectedTab?.ContentControl;
            foreach (var client in Controls.OfType<BackstageViewClientControl>())
            {
                client.Visible = client == content;
                if (client == content) client.Bounds = new Rectangle(ListWidth, 0, Math.Max(0, Width - ListWidth), Height);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // ---- recent items ----

    public class RecentItemEventArgs : EventArgs
    {
        public RecentItemEventArgs(RecentItemBase item) { Item = item; }
        public RecentItemBase Item { get; }
    }
    public delegate void RecentItemEventHandler(object sender, RecentItemEventArgs e);

    public class RecentItemBase : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; } = "";
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public event RecentItemEventHandler ItemClick;
        internal void RaiseClick() => ItemClick?.Invoke(this, new RecentItemEventArgs(this));
        /// <summary>The control showing this item in a panel of the given width.</summary>
        internal virtual Control CreateView(int width) => new Label { Text = Caption, AutoSize = true };
    }

    /// <summary>A link: a click raises OpenLink (then opens Link unless a handler set Handled) and ItemClick.</summary>
    public class RecentHyperlinkItem : RecentItemBase
    {
        public string Link { get; set; }
        public event OpenLinkEventHandler OpenLink;
        internal override Control CreateView(int width)
        {
            var l = new LinkLabel { Text = Caption, AutoSize = true, Margin = new Padding(3, 6, 3, 6) };
            l.LinkClicked += (o, e) =>
            {
                var args = new OpenLinkEventArgs(Link);
                OpenLink?.Invoke(this, args);
                if (!args.Handled && !string.IsNullOrEmpty(Link))
                    try { if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + Link + "\""); else Process.Start(Link); } catch (Exception) { }
                RaiseClick();
            };
            return l;
        }
    }

    public class RecentSeparatorItem : RecentItemBase
    {
        internal override Control CreateView(int width) => new Label { Height = 1, Width = width - 20, BackColor = SystemColors.ControlDark, Margin = new Padding(3, 8, 3, 8) };
    }

    public class RecentControlContainerItem : RecentItemBase
    {
        public RecentControlItemControlContainer ControlContainer { get; set; }
        public int ClientHeight { get; set; }
        internal override Control CreateView(int width)
        {
            var c = ControlContainer ?? new RecentControlItemControlContainer();
            c.Size = new Size(width - 10, ClientHeight > 0 ? ClientHeight : c.Height);
            return c;
        }
    }

    [ToolboxItem(false)]
    public class RecentControlItemControlContainer : Panel
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class RecentStackPanel : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public Padding PanelPadding { get; set; }
        public RecentItemBase SelectedItem { get; set; }
        public RecentItemCollection Items { get; } = new RecentItemCollection();
    }

    public class RecentItemCollection : Collection<RecentItemBase>
    {
        public void AddRange(RecentItemBase[] items) { foreach (var i in items) Add(i); }
    }

    public class RecentAppearances
    {
        public AppearanceObject Title { get; } = new AppearanceObject();
    }

    /// <summary>A titled page with two columns: the main panel's items on the left, the content panel's on the right.</summary>
    [ToolboxItem(false)]
    public class RecentItemControl : Panel, ISupportInitialize
    {
        RecentStackPanel mainPanel, contentPanel; string title;
        public RecentAppearances Appearances { get; } = new RecentAppearances();
        public new BorderStyles BorderStyle { get; set; }
        public BarControllerLookAndFeel LookAndFeel { get; } = new BarControllerLookAndFeel();
        public RecentStackPanel MainPanel { get => mainPanel; set { mainPanel = value; Build(); } }
        public RecentStackPanel DefaultContentPanel { get => contentPanel; set { contentPanel = value; Build(); } }
        /// <summary>
        /// SelectedTab, BorderStyle and LookAndFeel are only held here; in the library SelectedTab
        /// picks the tab that is shown, and the other two change how the control looks.
        /// </summary>
        public object SelectedTab { get; set; }
        public string Title { get => title; set { title = value; Build(); } }
        public Padding TitlePadding { get; set; }

        void Build()
        {
            if (!Created) return;
            SuspendLayout();
            foreach (var old in Controls.OfType<FlowLayoutPanel>().ToList()) { old.Controls.Clear(); old.Dispose(); }
            foreach (var old in Controls.OfType<Label>().ToList()) old.Dispose();
            // Only Appearances.Title.FontSizeDelta is used here, scaled by 0.6 and never below
            // zero, so a delta of 10 on a 9 pt font gives 15 pt; the library applies the whole
            // title appearance.
            var titleLabel = new Label { Text = title, AutoSize = true, Location = new Point(TitlePadding.Left + 4, TitlePadding.Top + 4),
                                         Font = new Font(Font.FontFamily, Font.Size + Math.Max(0, Appearances.Title.FontSizeDelta) * 0.6f) };
            Controls.Add(titleLabel);
            int top = titleLabel.Bottom + TitlePadding.Bottom;
            FlowLayoutPanel Column(RecentStackPanel panel, int left, int width)
            {
                var f = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true,
                                              Bounds = new Rectangle(left, top, width, Math.Max(0, Height - top)), Padding = panel?.PanelPadding ?? Padding.Empty,
                                              Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | (left > 0 ? AnchorStyles.Right : 0) };
                foreach (var item in panel?.Items.Where(i => i.Visible) ?? Enumerable.Empty<RecentItemBase>())
                    f.Controls.Add(item.CreateView(width - f.Padding.Horizontal));
                Controls.Add(f);
                return f;
            }
            int leftWidth = Math.Min(260, Width / 3);
            Column(mainPanel, 0, leftWidth);
            Column(contentPanel, leftWidth, Math.Max(200, Width - leftWidth));
            ResumeLayout(true);
        }

        protected override void OnCreateControl() { base.OnCreateControl(); Build(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
