// Stand-in for the UI library's bar manager, bars, dock controls, popup menus and popup containers: a bar is
// shown as a ToolStrip in its dock control, a popup menu as a ContextMenuStrip of its links.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    /// <summary>Something a bar button or drop-down button opens: it is shown as a ToolStripDropDown.</summary>
    internal interface IBarDropDown : IDXDropDownControl { ToolStripDropDown DropDown { get; } }

    public class BarManagerCategory
    {
        public BarManagerCategory() : this("", Guid.NewGuid()) { }
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; set; }
        public string Caption { get => Name; set => Name = value; }
        public Guid Guid { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class BarManagerCategoryCollection : Collection<BarManagerCategory>
    {
        public BarManagerCategory this[string name] => this.FirstOrDefault(c => c.Name == name);
        public void AddRange(BarManagerCategory[] categories) { foreach (var c in categories) Add(c); }
    }

    public class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; } = true;
        public Size DefaultGlyphSize { get; set; } = new Size(16, 16);
        public Size DefaultLargeGlyphSize { get; set; } = new Size(32, 32);
    }

    public class BarControllerLookAndFeel
    {
        public RibbonControlColorScheme ColorScheme { get; set; }
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public BarControllerLookAndFeel LookAndFeel { get; } = new BarControllerLookAndFeel();
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarOptions
    {
        public bool AllowCollapse { get; set; }
        public bool AllowDelete { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowRename { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool DrawSizeGrip { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar: its links are shown as a ToolStrip in its standalone dock control, or in the manager's
    /// dock control on its DockStyle side.</summary>
    public class Bar
    {
        BarManager manager; BarDockStyle dockStyle = BarDockStyle.Top; StandaloneBarDockControl standalone; bool visible = true;
        public Bar() { ItemLinks = new BarItemLinkCollection { Changed = Changed, IsShown = () => visible }; LinksPersistInfo = new LinksInfo(ItemLinks); }
        public Bar(BarManager manager, string name) : this() { BarName = name; manager?.Bars.Add(this); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public int BarItemHorzIndent { get; set; }
        public int BarItemVertIndent { get; set; }
        public Point Offset { get; set; }
        public Point FloatLocation { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public BarManager Manager { get => manager; set { manager = value; Changed(); } }
        public BarDockStyle DockStyle { get => dockStyle; set { var old = Host; dockStyle = value; old?.Rebuild(); Changed(); } }
        public StandaloneBarDockControl StandaloneBarDockControl
        {
            get => standalone;
            set { var old = Host; standalone = value; if (value != null) { dockStyle = BarDockStyle.Standalone; value.Manager = value.Manager ?? manager; } old?.Rebuild(); Changed(); }
        }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public void AddItem(BarItem item) => ItemLinks.Add(item);

        /// <summary>The dock control showing this bar.</summary>
        internal BarDockControl Host => dockStyle == BarDockStyle.Standalone ? standalone
            : manager?.DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock.ToString() == dockStyle.ToString());
        void Changed() => Host?.Rebuild();
    }

    public class Bars : Collection<Bar>
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public Bar this[string name] => this.FirstOrDefault(b => b.BarName == name);
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        protected override void InsertItem(int index, Bar item) { base.InsertItem(index, item); item.Manager = manager; }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
        readonly BarManager manager;
        internal BarDockControls(BarManager manager) { this.manager = manager; }
        protected override void InsertItem(int index, BarDockControl item) { base.InsertItem(index, item); item.Manager = manager; item.Rebuild(); }
    }

    /// <summary>Holds the ToolStrips of the bars docked in it; its size follows them unless it fills its parent.</summary>
    [ToolboxItem(false)]
    public class BarDockControl : Panel
    {
        readonly Dictionary<Bar, ToolStrip> strips = new Dictionary<Bar, ToolStrip>();
        bool dirty;
        public BarManager Manager { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal void Rebuild()
        {
            if (!IsHandleCreated) { dirty = true; return; }
            dirty = false;
            var bars = Manager?.Bars.Where(b => b.Host == this && b.Visible).ToList() ?? new List<Bar>();
            foreach (var gone in strips.Keys.Except(bars).ToList()) { strips[gone].Dispose(); strips.Remove(gone); }
            SuspendLayout();
            foreach (var bar in bars)
            {
                if (!strips.TryGetValue(bar, out var ts))
                {
                    bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
                    ts = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = this is StandaloneBarDockControl ? DockStyle.Fill : vertical ? DockStyle.Left : DockStyle.Top,
                        LayoutStyle = vertical && !(this is StandaloneBarDockControl) ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow,
                        RenderMode = ToolStripRenderMode.System, CanOverflow = true, ShowItemToolTips = true };
                    strips[bar] = ts;
                    Controls.Add(ts);
                }
                bar.ItemLinks.Fill(ts.Items, ViewKind.Strip);
            }
            ResumeLayout(true);
            if (strips.Count == 0) { if (!(this is StandaloneBarDockControl)) Size = Dock == DockStyle.Left || Dock == DockStyle.Right ? new Size(0, Height) : new Size(Width, 0); return; }
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = strips.Values.Sum(s => s.PreferredSize.Height);
            else if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = strips.Values.Max(s => s.PreferredSize.Width);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (dirty) Rebuild(); }
    }

    [ToolboxItem(false)]
    public class StandaloneBarDockControl : BarDockControl
    {
        public bool AutoSizeInLayoutControl { get; set; }
        public string Hint { get; set; }
        public bool AutoHint { get; set; }
        public bool IsVertical { get; set; }
    }

    /// <summary>Owns bar items and bars; finds items by Name and runs item shortcuts for the form it serves.</summary>
    public class BarManager : Component, IDXMenuManager, ISupportInitialize
    {
        internal static readonly List<BarManager> All = new List<BarManager>();
        int updates;
        public BarManager() { Bars = new Bars(this); DockControls = new BarDockControls(this); Items = new BarItems(this); All.Add(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public Bars Bars { get; }
        public BarDockControls DockControls { get; }
        public BarItems Items { get; }
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public BarAndDockingController Controller { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool ShowFullMenus { get; set; }
        public bool ShowScreenTipsInToolbars { get; set; } = true;
        public bool IsUpdateLocked => updates > 0;
        internal BarEditItem ActiveEditItem;
        /// <summary>A link of the edit item whose editor last had the focus (null when none had).</summary>
        public BarItemLink ActiveEditItemLink => ActiveEditItem?.Links.FirstOrDefault();

        public void BeginUpdate() => updates++;
        public void EndUpdate() { if (updates > 0 && --updates == 0) foreach (var d in DockControls) d.Rebuild(); }
        public void BeginInit() { }
        public void EndInit() { foreach (var d in DockControls) d.Rebuild(); }

        /// <summary>Unchecks the other check items and check buttons of the same radio group.</summary>
        internal void UncheckGroup(BarItem checkedItem, int groupIndex)
        {
            if (groupIndex == 0) return;
            foreach (var i in Items)
            {
                if (i == checkedItem) continue;
                if (i is BarCheckItem c && c.GroupIndex == groupIndex) c.Checked = false;
                else if (i is BarButtonItem b && b.GroupIndex == groupIndex) b.Down = false;
            }
        }

        /// <summary>Clicks the first enabled item with this shortcut that is shown somewhere or has no link.</summary>
        internal bool ProcessShortcut(Keys key)
        {
            if (key == Keys.None) return false;
            var item = Items.FirstOrDefault(i => i.ItemShortcut.Key == key && i.Enabled && i.Visibility != BarItemVisibility.Never
                                                 && (!i.Links.Any() || i.Links.Any(l => l.Visible && l.Reachable)));
            if (item == null) return false;
            item.PerformClick();
            return true;
        }

        protected override void Dispose(bool disposing) { All.Remove(this); base.Dispose(disposing); }
    }

    /// <summary>A context menu of item links, shown as a ContextMenuStrip; BeforePopup can cancel it.</summary>
    public class PopupMenu : Component, IBarDropDown, ISupportInitialize
    {
        ContextMenuStrip menu; BarManager manager;
        public PopupMenu() { ItemLinks = new BarItemLinkCollection { IsShown = () => Visible }; LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public string Name { get; set; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public BarManager Manager { get => manager ?? Ribbon?.Manager; set => manager = value; }
        public RibbonControl Ribbon { get; set; }
        public bool Visible => menu != null && menu.Visible;
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public ToolStripDropDown DropDown
        {
            get
            {
                if (menu != null) return menu;
                menu = new ContextMenuStrip { Tag = this, ShowItemToolTips = true };
                OnMenuCreated(menu);
                menu.Opening += (o, e) =>
                {
                    var before = new CancelEventArgs();
                    BeforePopup?.Invoke(this, before);
                    if (!before.Cancel) FillMenu(menu);
                    e.Cancel = before.Cancel || menu.Items.Count == 0;
                    if (!e.Cancel) Popup?.Invoke(this, EventArgs.Empty);
                };
                menu.Closed += (o, e) => CloseUp?.Invoke(this, EventArgs.Empty);
                return menu;
            }
        }

        private protected virtual void OnMenuCreated(ContextMenuStrip strip) { }
        /// <summary>Puts the menu's entries into the strip before it opens.</summary>
        private protected virtual void FillMenu(ContextMenuStrip strip) => ItemLinks.Fill(strip.Items, ViewKind.Menu);
        /// <summary>Fills the menu for a button that opens it only when it has entries.</summary>
        internal void Fill() => FillMenu((ContextMenuStrip)DropDown);
        public void AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        /// <summary>Shows the menu at a point in screen coordinates.</summary>
        public void ShowPopup(Point screenPoint) => DropDown.Show(screenPoint);
        /// <summary>
        /// The manager argument is ignored in this stub, which shows the menu just as
        /// ShowPopup(Point) does; the library's overload shows the menu through the given
        /// BarManager.
        /// </summary>
        public void ShowPopup(BarManager manager, Point screenPoint) => ShowPopup(screenPoint);
        public void HidePopup() => menu?.Close();
        void IDXDropDownControl.Show(Control owner, Point screenPoint) => ShowPopup(screenPoint);
        void IDXDropDownControl.Hide() => HidePopup();
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) menu?.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>A panel of controls that drops down from a bar button: while open it is hosted in a ToolStripDropDown,
    /// afterwards it goes back (hidden) to the parent it had, which disposes it with the form.</summary>
    [ToolboxItem(false)]
    public class PopupControlContainer : Panel, IBarDropDown, ISupportInitialize
    {
        ToolStripDropDown dropDown; Control home;
        public PopupControlContainer() { Visible = false; }
        public PopupControlContainer(IContainer container) : this() { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }
        public Size FormMinimumSize { get; set; }
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public ToolStripDropDown DropDown
        {
            get
            {
                if (dropDown != null) return dropDown;
                dropDown = new ToolStripDropDown { Tag = this, Padding = Padding.Empty, AutoClose = CloseOnOuterMouseClick };
                dropDown.Opening += (o, e) =>
                {
                    var size = AutoSizeMode == AutoSizeMode.GrowAndShrink && AutoSize ? PreferredSize : Size;
                    home = Parent;
                    dropDown.Items.Clear();
                    Visible = true;
                    dropDown.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty });
                    Popup?.Invoke(this, EventArgs.Empty);
                    e.Cancel = false;
                };
                dropDown.Closed += (o, e) =>
                {
                    dropDown.Items.Clear();
                    Visible = false;
                    if (home != null && !home.IsDisposed) home.Controls.Add(this);
                    CloseUp?.Invoke(this, EventArgs.Empty);
                };
                return dropDown;
            }
        }

        protected override void Dispose(bool disposing) { if (disposing && dropDown != null) { dropDown.Items.Clear(); dropDown.Dispose(); } base.Dispose(disposing); }
        /// <summary>Where the popup opens for a requested screen point.</summary>
        protected virtual LocationInfo CalcLocationInfo(Point p) => new LocationInfo(p, p, true, false);
        public void ShowPopup(Point screenPoint) => DropDown.Show(CalcLocationInfo(screenPoint).Location);
        /// <summary>
        /// The manager argument is ignored in this stub, which opens the container just as
        /// ShowPopup(Point) does; the library's overload shows it through the given BarManager.
        /// </summary>
        public void ShowPopup(BarManager manager, Point screenPoint) => ShowPopup(screenPoint);
        public void HidePopup() => dropDown?.Close();
        void IDXDropDownControl.Show(Control owner, Point screenPoint) => ShowPopup(screenPoint);
        void IDXDropDownControl.Hide() => HidePopup();
        bool IDXDropDownControl.Visible => dropDown != null && dropDown.Visible;
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.ViewInfo
{
    /// <summary>Where a popup opens: its location, the alternative one and whether it opens downwards.</summary>
    public class LocationInfo
    {
        public LocationInfo(Point location, Point altLocation, bool verticalOpen, bool fixedLocation)
        {
            Location = location; AltLocation = altLocation; VerticalOpen = verticalOpen; FixedLocation = fixedLocation;
        }
        public Point Location { get; }
        public Point AltLocation { get; }
        public bool VerticalOpen { get; }
        public bool FixedLocation { get; }
    }
}
