// Stand-in for the UI library's ribbon: a RibbonForm is a Form; the RibbonControl shows a header strip (application
// button, quick access items, page tabs) over a strip with the selected page's visible groups' items.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice, OfficeUniversal, Office2019 }
    public enum RibbonControlColorScheme { Default, Yellow, Blue, Orange, Green, Red, Purple, Teal, DarkBlue }
    public enum RibbonMdiMergeStyle { Default, Always, OnlyWhenMaximized, Never }

    public class RibbonForm : Form
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public DefaultBoolean AllowFormGlass { get; set; }
        protected virtual DevExpress.XtraEditors.FormShowMode ShowMode => DevExpress.XtraEditors.FormShowMode.Default;

        /// <summary>Runs item shortcuts: the ribbon's first, then those of bar managers on controls of this form.
        /// While the backstage is open only Esc is taken: it closes the backstage.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Ribbon?.ApplicationButtonDropDownControl is BackstageViewControl b && b.Visible)
            {
                if (keyData != Keys.Escape) return base.ProcessCmdKey(ref msg, keyData);
                Ribbon.HideApplicationButtonContentControl();
                return true;
            }
            if (Ribbon != null && Ribbon.Manager.ProcessShortcut(keyData)) return true;
            foreach (var m in BarManager.All.ToList())
                if (m != Ribbon?.Manager && m.Form != null && m.Form.Visible && (m.Form == this || Contains(m.Form)) && m.ProcessShortcut(keyData))
                    return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class RibbonPageGroup : Component
    {
        bool visible = true; string text;
        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection { Changed = Changed, IsShown = () => visible && (Page?.Visible ?? true) }; }
        public RibbonPageGroup(string text) : this() { Text = text; }
        public BarItemLinkCollection ItemLinks { get; }
        public string Name { get; set; }
        /// <summary>
        /// Setting a group's Text asks for a rebuild, but Rebuild never shows it, so groups are set
        /// apart only by separators. DevExpress draws each group's caption under its items.
        /// </summary>
        public string Text { get => text; set { text = value; Changed(); } }
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; Changed(); } }
        public bool AllowTextClipping { get; set; } = true;
        public bool ShowCaptionButton { get; set; } = true;
        public RibbonPage Page { get; internal set; }
        void Changed() => Page?.Ribbon?.Changed();
    }

    public class RibbonPage : Component
    {
        bool visible = true; string text;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }
        public RibbonPageGroupCollection Groups { get; }
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Ribbon?.Changed(); } }
        public bool Visible { get => visible; set { visible = value; Ribbon?.Changed(); } }
        public RibbonControl Ribbon { get; internal set; }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public RibbonPageGroup this[string name] => this.FirstOrDefault(g => g.Name == name);
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup item) { base.InsertItem(index, item); item.Page = page; page.Ribbon?.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); page.Ribbon?.Changed(); }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public RibbonPage this[string text] => this.FirstOrDefault(p => p.Text == text);
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, RibbonPage item) { base.InsertItem(index, item); item.Ribbon = ribbon; ribbon.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); ribbon.Changed(); }
    }

    public class RibbonOptionsStubGlyphs
    {
        public DefaultBoolean AllowStubGlyphs { get; set; }
        public GlyphTextCaseMode CaseMode { get; set; }
        public int CornerRadius { get; set; }
        public GlyphTextSymbolCount LetterCount { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar(RibbonControl ribbon) { ItemLinks = ribbon.QuickToolbarItemLinks; }
        public BarItemLinkCollection ItemLinks { get; }
        /// <summary>
        /// This flag is only held, so the header strip never gets a customize button. DevExpress
        /// shows a customize drop-down at the end of the quick access toolbar while it is true.
        /// </summary>
        public bool ShowCustomizeItem { get; set; } = true;
    }

    /// <summary>The ribbon: items live in its Manager; pages, groups and the quick access links choose where they show.</summary>
    [ToolboxItem(false)]
    public class RibbonControl : Panel, IDXMenuManager, ISupportInitialize
    {
        readonly ToolStrip header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, RenderMode = ToolStripRenderMode.System, ShowItemToolTips = true };
        readonly ToolStrip pageStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, RenderMode = ToolStripRenderMode.System, ShowItemToolTips = true,
                                                       ImageScalingSize = new Size(32, 32) };
        RibbonPage selectedPage; object appDropDown; string appButtonText = "File"; bool dirty = true;

        public RibbonControl()
        {
            Manager = new BarManager { Form = this };
            Pages = new RibbonPageCollection(this);
            QuickToolbarItemLinks = new BarItemLinkCollection { Changed = Changed };
            PageHeaderItemLinks = new BarItemLinkCollection { Changed = Changed };
            Toolbar = new RibbonQuickAccessToolbar(this);
            ExpandCollapseItem = new BarButtonItem { Name = "ExpandCollapseItem", Visibility = BarItemVisibility.Never };
            Dock = DockStyle.Top;
            Controls.Add(pageStrip);
            Controls.Add(header);
            Height = 96;
        }

        public BarManager Manager { get; }
        public BarItems Items => Manager.Items;
        public System.Collections.Generic.List<RepositoryItem> RepositoryItems => Manager.RepositoryItems;
        public RibbonPageCollection Pages { get; }
        public BarItemLinkCollection QuickToolbarItemLinks { get; }
        public BarItemLinkCollection PageHeaderItemLinks { get; }
        public RibbonQuickAccessToolbar Toolbar { get; }
        public BarItem ExpandCollapseItem { get; }
        public RibbonStatusBar StatusBar { get; set; }
        public BarAndDockingController Controller { get => Manager.Controller; set => Manager.Controller = value; }
        public int MaxItemId { get => Manager.MaxItemId; set => Manager.MaxItemId = value; }
        /// <summary>
        /// ApplicationCaption and ApplicationDocumentCaption are only held, and nothing here shows
        /// them. In DevExpress a ribbon form shows them in its title bar.
        /// </summary>
        public string ApplicationCaption { get; set; }
        public string ApplicationDocumentCaption { get; set; }
        public string ApplicationButtonText { get => appButtonText; set { appButtonText = value; Changed(); } }
        public RibbonOptionsStubGlyphs OptionsStubGlyphs { get; } = new RibbonOptionsStubGlyphs();
        /// <summary>
        /// ColorScheme, RibbonStyle, MdiMergeStyle, DrawGroupCaptions and the show and allow flags
        /// below are only held and change nothing that Rebuild produces. In DevExpress they change
        /// how the ribbon is drawn and, for MdiMergeStyle, whether an MDI child's ribbon is merged
        /// into its parent's.
        /// </summary>
        public RibbonControlColorScheme ColorScheme { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
        public DefaultBoolean DrawGroupCaptions { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowQatLocationSelector { get; set; } = true;
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public bool AllowMdiChildButtons { get; set; } = true;
        /// <summary>
        /// Minimized is only held, so the page strip stays shown. In DevExpress a minimized ribbon
        /// shows only its page tabs until one is clicked.
        /// </summary>
        public bool Minimized { get; set; }

        /// <summary>What the application button opens: a BackstageViewControl, or a popup menu / container.</summary>
        public object ApplicationButtonDropDownControl
        {
            get => appDropDown;
            set { appDropDown = value; if (value is BackstageViewControl b) b.Ribbon = this; }
        }

        public RibbonPage SelectedPage
        {
            get => selectedPage != null && Pages.Contains(selectedPage) && selectedPage.Visible ? selectedPage : Pages.FirstOrDefault(p => p.Visible);
            set { if (selectedPage == value) return; selectedPage = value; Changed(); SelectedPageChanged?.Invoke(this, EventArgs.Empty); }
        }

        public event EventHandler BeforeApplicationButtonContentControlShow;
        public event EventHandler AfterApplicationButtonContentControlHidden;
        public event EventHandler ApplicationButtonClick;
        public event EventHandler SelectedPageChanged;

        /// <summary>Opens the backstage over the form, raising BeforeApplicationButtonContentControlShow first.</summary>
        public void ShowApplicationButtonContentControl()
        {
            if (!(appDropDown is BackstageViewControl b) || b.Visible) return;
            BeforeApplicationButtonContentControlShow?.Invoke(this, EventArgs.Empty);
            b.ShowOver(FindForm() ?? Parent);
        }

        /// <summary>Closes the backstage and raises AfterApplicationButtonContentControlHidden.</summary>
        public void HideApplicationButtonContentControl()
        {
            if (!(appDropDown is BackstageViewControl b) || !b.Visible) return;
            b.Visible = false;
            AfterApplicationButtonContentControlHidden?.Invoke(this, EventArgs.Empty);
        }

        void OnApplicationButton(ToolStripItem button)
        {
            ApplicationButtonClick?.Invoke(this, EventArgs.Empty);
            if (appDropDown is BackstageViewControl) ShowApplicationButtonContentControl();
            else if (appDropDown is IBarDropDown dd) dd.DropDown.Show(header, new Point(button.Bounds.Left, button.Bounds.Bottom));
        }

        internal void Changed() { dirty = true; if (IsHandleCreated) Rebuild(); }

        void Rebuild()
        {
            dirty = false;
            SuspendLayout();
            BarItemLinkCollection.Clear(header.Items);
            if (ShowApplicationButton != DefaultBoolean.False)
            {
                var app = new ToolStripButton(appButtonText) { BackColor = Color.SteelBlue, ForeColor = Color.White, Font = new Font(header.Font, FontStyle.Bold), Margin = new Padding(0, 1, 8, 2) };
                app.Click += (o, e) => OnApplicationButton(app);
                header.Items.Add(app);
            }
            QuickToolbarItemLinks.Append(header.Items, ViewKind.Strip);
            if (QuickToolbarItemLinks.Count > 0) header.Items.Add(new ToolStripSeparator());
            var current = SelectedPage;
            foreach (var page in Pages.Where(p => p.Visible))
            {
                var tab = new ToolStripButton(page.Text) { Checked = page == current, Font = page == current ? new Font(header.Font, FontStyle.Bold) : header.Font };
                tab.Click += (o, e) => SelectedPage = page;
                header.Items.Add(tab);
            }
            int first = header.Items.Count;
            PageHeaderItemLinks.Append(header.Items, ViewKind.Strip);
            for (int i = first; i < header.Items.Count; i++) header.Items[i].Alignment = ToolStripItemAlignment.Right;

            BarItemLinkCollection.Clear(pageStrip.Items);
            foreach (var group in current?.Groups.Where(g => g.Visible) ?? Enumerable.Empty<RibbonPageGroup>())
            {
                if (pageStrip.Items.Count > 0) pageStrip.Items.Add(new ToolStripSeparator());
                group.ItemLinks.Append(pageStrip.Items, ViewKind.Ribbon);
            }
            ResumeLayout(true);
            Height = header.PreferredSize.Height + Math.Max(pageStrip.PreferredSize.Height, 60);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (dirty) Rebuild(); }
        protected override void Dispose(bool disposing) { if (disposing) Manager.Dispose(); base.Dispose(disposing); }
        public void BeginInit() { }
        public void EndInit() { if (IsHandleCreated) Rebuild(); }
    }

    /// <summary>The status bar under a ribbon form: a strip of its item links.</summary>
    [ToolboxItem(false)]
    public class RibbonStatusBar : Panel
    {
        readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, RenderMode = ToolStripRenderMode.System, ShowItemToolTips = true };
        bool dirty = true;
        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection { Changed = Changed, IsShown = () => Visible };
            Dock = DockStyle.Bottom;
            Height = 24;
            Controls.Add(strip);
        }
        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get; set; }
        void Changed() { dirty = true; if (IsHandleCreated) Rebuild(); }
        void Rebuild() { dirty = false; ItemLinks.Fill(strip.Items, ViewKind.Strip); Height = Math.Max(22, strip.PreferredSize.Height); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (dirty) Rebuild(); }
    }
}
