// Stand-in for the UI library's bar items: each link of an item is shown as a Windows Forms ToolStrip item
// (button, split button, menu item, label, text box, progress bar); its clicks raise ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }
    public enum BarCheckStyles { Standard, Radio }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8 }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    /// <summary>Where a link is shown: a toolbar/status strip, a ribbon page, or a menu.</summary>
    internal enum ViewKind { Strip, Ribbon, Menu }

    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;
        public override string ToString() => IsExist ? new KeysConverter().ConvertToString(Key) : "";
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(int index) { Index = index; }
        public int Index { get; }
    }
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    public class BarItemImageOptions
    {
        readonly BarItem owner; Image image, largeImage;
        internal BarItemImageOptions(BarItem owner) { this.owner = owner; }
        public Image Image { get => image; set { image = value; owner.Sync(); } }
        public Image LargeImage { get => largeImage; set { largeImage = value; owner.Sync(); } }
        public DefaultBoolean AllowStubGlyph { get; set; }
        /// <summary>
        /// ImageIndex, LargeImageIndex, Images and AllowStubGlyph are only held: views show Image
        /// and LargeImage alone, while the library takes an image from Images by these indexes.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public object Images { get; set; }
    }

    /// <summary>A link of an item placed in a bar, ribbon group, menu or sub item.</summary>
    public class BarItemLink
    {
        internal BarItemLinkCollection Owner;
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        bool visible = true;
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; Owner?.Changed?.Invoke(); } }
        /// <summary>
        /// Setting it changes the item, so every link of that item shows the new caption; in the
        /// library a link can carry a caption of its own.
        /// </summary>
        public string Caption { get => Item.Caption; set => Item.Caption = value; }
        /// <summary>Commits what is typed in the item's editors into its EditValue.</summary>
        public void PostEditor() { (Item as BarEditItem)?.Post(); }
        internal bool Reachable => Owner == null || Owner.IsShown();
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> list = new List<BarItemLink>();
        internal Action Changed;
        internal Func<bool> IsShown = () => true;
        public int Count => list.Count;
        public BarItemLink this[int index] => list[index];
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup) { Owner = this };
            list.Add(link); item.links.Add(link); Changed?.Invoke();
            return link;
        }
        public void Remove(BarItemLink link) { if (list.Remove(link)) { link.Item.links.Remove(link); Changed?.Invoke(); } }
        public void Clear() { foreach (var l in list) l.Item.links.Remove(l); list.Clear(); Changed?.Invoke(); }
        public IEnumerator<BarItemLink> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();

        /// <summary>Removes and disposes views, leaving shared drop-downs (popup menus, containers) alive.</summary>
        internal static void Clear(ToolStripItemCollection dst)
        {
            foreach (var old in dst.Cast<ToolStripItem>().ToList())
            {
                if (old is ToolStripDropDownItem d && d.DropDown.Tag is IBarDropDown) d.DropDown = new ToolStripDropDown();
                old.Dispose();
            }
            dst.Clear();
        }

        /// <summary>Replaces the items of a strip or menu by views of these links.</summary>
        internal void Fill(ToolStripItemCollection dst, ViewKind kind) { Clear(dst); Append(dst, kind); }

        internal void Append(ToolStripItemCollection dst, ViewKind kind)
        {
            foreach (var link in list)
            {
                // Only Never hides a link here. OnlyInCustomizing links are still shown, whereas
                // the library hides them outside customization.
                if (!link.Visible || link.Item.Visibility == BarItemVisibility.Never) continue;
                if (link.BeginGroup && dst.Count > 0) dst.Add(new ToolStripSeparator());
                dst.AddRange(link.Item.CreateViews(link, kind));
            }
        }
    }

    /// <summary>Designer form of a link list (<c>LinksPersistInfo.AddRange</c>): adds the links to the owner's ItemLinks.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        /// <summary>
        /// The userDefine, option and paintStyle arguments are dropped here; the library keeps them
        /// as settings of that link alone.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, bool option, BarItem item, bool beginGroup) : this(item, beginGroup) { }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item, false) { }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void Add(LinkPersistInfo info) => links.Add(info.Item, info.BeginGroup);
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
        public void Clear() => links.Clear();
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BarItem : Component
    {
        sealed class View { public ToolStripItem Strip; public BarItemLink Link; public ViewKind Kind; }
        readonly List<View> views = new List<View>();
        internal readonly List<BarItemLink> links = new List<BarItemLink>();
        string caption = "", hint; bool enabled = true;
        BarItemVisibility visibility; BarItemLinkAlignment alignment; RibbonItemStyles ribbonStyle;

        public BarItem() { ImageOptions = new BarItemImageOptions(this); }

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public Guid CategoryGuid { get; set; }
        public BarManagerCategory Category
        {
            get => Manager?.Categories.FirstOrDefault(c => c.Guid == CategoryGuid);
            set => CategoryGuid = value?.Guid ?? Guid.Empty;
        }
        public BarManager Manager { get; set; }
        public SuperToolTip SuperTip { get; set; }
        /// <summary>
        /// PaintStyle and Size are only held. Views are laid out by RibbonStyle and by the
        /// ToolStrip's own sizing, while the library lays links out by both.
        /// </summary>
        public BarItemPaintStyle PaintStyle { get; set; }
        public Size Size { get; set; }
        public BarItemImageOptions ImageOptions { get; }
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public string Caption { get => caption; set { if (caption == (value ?? "")) return; caption = value ?? ""; Sync(); } }
        public string Hint { get => hint; set { if (hint == value) return; hint = value; Sync(); } }
        public bool Enabled { get => enabled; set { if (enabled == value) return; enabled = value; Sync(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Relayout(); } }
        public BarItemLinkAlignment Alignment { get => alignment; set { alignment = value; Relayout(); } }
        public RibbonItemStyles RibbonStyle { get => ribbonStyle; set { ribbonStyle = value; Relayout(); } }
        public IEnumerable<BarItemLink> Links => links;
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Acts as a click of the item (nothing when it is disabled).</summary>
        public void PerformClick() => Click(null);
        internal void Click(BarItemLink link) { if (enabled) OnClick(link); }
        protected virtual void OnClick(BarItemLink link) => RaiseItemClick(link);
        protected void RaiseItemClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));

        internal IEnumerable<ToolStripItem> ShownViews => views.Where(v => !v.Strip.IsDisposed).Select(v => v.Strip);

        /// <summary>Asks every container showing a link of this item to build its views again.</summary>
        protected internal void Relayout() { foreach (var l in links.ToList()) l.Owner?.Changed?.Invoke(); }

        static readonly HashSet<BarItem> unsynced = new HashSet<BarItem>();
        static bool syncHooked;

        /// <summary>Brings the shown views up to date with the item's state once the idle handlers that set it have run, so a
        /// state that is set and set back within one pass leaves the views, and their painting, alone.</summary>
        protected internal void Sync()
        {
            if (!syncHooked) { syncHooked = true; Application.Idle += SyncViews; }
            unsynced.Add(this);
        }

        /// <summary>Runs as the last idle handler (it moves itself to the end each time) and shows the state of each changed item.</summary>
        static void SyncViews(object sender, EventArgs e)
        {
            Application.Idle -= SyncViews;
            Application.Idle += SyncViews;
            foreach (var item in unsynced.ToList()) item.SyncNow();
        }

        private protected void SyncNow()
        {
            unsynced.Remove(this);
            views.RemoveAll(v => v.Strip.IsDisposed);
            foreach (var v in views) Apply(v.Strip, v.Kind);
        }

        internal ToolStripItem[] CreateViews(BarItemLink link, ViewKind kind)
        {
            var items = CreateStripItems(link, kind);
            foreach (var s in items)
            {
                views.Add(new View { Strip = s, Link = link, Kind = kind });
                if (alignment == BarItemLinkAlignment.Right && kind != ViewKind.Menu) s.Alignment = ToolStripItemAlignment.Right;
                Apply(s, kind);
            }
            return items;
        }

        private protected virtual ToolStripItem[] CreateStripItems(BarItemLink link, ViewKind kind)
        {
            ToolStripItem s = kind == ViewKind.Menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            s.Click += (o, e) => Click(link);
            return new[] { s };
        }

        /// <summary>Copies caption, hint, image, enabled state and the like into a view.</summary>
        internal virtual void Apply(ToolStripItem s, ViewKind kind)
        {
            if (!(s is ToolStripControlHost) || s is ToolStripProgressBar) s.Text = caption;
            // The tool tip is Hint, or the caption when there is no hint. SuperTip is never shown
            // here, while the library shows it on hover.
            s.ToolTipText = string.IsNullOrEmpty(hint) ? caption : hint;
            s.Enabled = enabled;
            bool large = kind == ViewKind.Ribbon && ImageOptions.LargeImage != null &&
                         (ribbonStyle == RibbonItemStyles.Default || (ribbonStyle & RibbonItemStyles.Large) != 0);
            s.Image = large ? ImageOptions.LargeImage : ImageOptions.Image ?? (kind == ViewKind.Menu ? null : ImageOptions.LargeImage);
            if (kind == ViewKind.Menu)
            {
                // The shortcut is only written as display text. ShortcutKeys is not set, so this
                // menu view does not run on the key, unlike a library item, which is clicked by
                // its shortcut.
                if (s is ToolStripMenuItem mi && ItemShortcut.IsExist) mi.ShortcutKeyDisplayString = ItemShortcut.ToString();
                return;
            }
            if (s.Image != null && s is ToolStripButton || s is ToolStripDropDownItem)
            {
                s.DisplayStyle = ribbonStyle == RibbonItemStyles.SmallWithoutText && s.Image != null
                    ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
                s.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                s.ImageScaling = ToolStripItemImageScaling.None;
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        BarButtonStyle buttonStyle; object dropDownControl; bool actAsDropDown, down;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public BarButtonStyle ButtonStyle { get => buttonStyle; set { buttonStyle = value; Relayout(); } }
        public object DropDownControl { get => dropDownControl; set { dropDownControl = value; Relayout(); } }
        public bool ActAsDropDown { get => actAsDropDown; set { actAsDropDown = value; Relayout(); } }
        public bool AllowDrawArrow { get; set; } = true;
        public bool AllowDrawArrowInMenu { get; set; } = true;
        public bool AllowAllUp { get; set; }
        public int GroupIndex { get; set; }
        /// <summary>
        /// AllowDrawArrowInMenu and DropDownEnabled are only held here: the drop-down opens even
        /// when DropDownEnabled is false, whereas the library then keeps it closed.
        /// </summary>
        public bool DropDownEnabled { get; set; } = true;
        /// <summary>The pressed state of a check-style button.</summary>
        public bool Down
        {
            get => down;
            set { if (down == value) return; down = value; if (value) Manager?.UncheckGroup(this, GroupIndex); Sync(); DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
        }
        public event ItemClickEventHandler DownChanged;
        bool IsCheck => buttonStyle == BarButtonStyle.Check || buttonStyle == BarButtonStyle.CheckDropDown;

        protected override void OnClick(BarItemLink link)
        {
            if (IsCheck) Down = GroupIndex == 0 || AllowAllUp ? !Down : true;
            base.OnClick(link);
        }

        private protected override ToolStripItem[] CreateStripItems(BarItemLink link, ViewKind kind)
        {
            var dd = DropDownControl as IBarDropDown;
            if (dd == null || !(buttonStyle == BarButtonStyle.DropDown || buttonStyle == BarButtonStyle.CheckDropDown))
                return base.CreateStripItems(link, kind);
            if (kind == ViewKind.Menu)
            {
                var mi = new ToolStripMenuItem();
                if (dd is PopupMenu pm) { pm.ItemLinks.Fill(mi.DropDownItems, ViewKind.Menu); mi.DropDownOpening += (o, e) => pm.ItemLinks.Fill(mi.DropDownItems, ViewKind.Menu); }
                else mi.Click += (o, e) => Click(link);
                return new ToolStripItem[] { mi };
            }
            ToolStripDropDownItem s;
            if (actAsDropDown) s = new ToolStripDropDownButton { ShowDropDownArrow = AllowDrawArrow };
            else { var sb = new ToolStripSplitButton(); sb.ButtonClick += (o, e) => Click(link); s = sb; }
            s.DropDown = dd.DropDown;
            if (dd is PopupMenu menu) s.DropDownOpening += (o, e) => menu.Fill();
            return new ToolStripItem[] { s };
        }

        internal override void Apply(ToolStripItem s, ViewKind kind)
        {
            base.Apply(s, kind);
            if (s is ToolStripButton b) b.Checked = down;
            else if (s is ToolStripMenuItem m && IsCheck) m.Checked = down;
        }
    }

    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public BarCheckStyles CheckStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; if (value) Manager?.UncheckGroup(this, GroupIndex); Sync(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
        }
        public bool BindableChecked { get => Checked; set => Checked = value; }
        public bool Down { get => Checked; set => Checked = value; }
        public event ItemClickEventHandler CheckedChanged;

        protected override void OnClick(BarItemLink link)
        {
            Checked = GroupIndex == 0 || AllowAllUp ? !Checked : true;
            base.OnClick(link);
        }

        internal override void Apply(ToolStripItem s, ViewKind kind)
        {
            base.Apply(s, kind);
            if (s is ToolStripButton b) b.Checked = isChecked;
            else if (s is ToolStripMenuItem m) m.Checked = isChecked;
        }
    }

    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// Border, AutoSize, Width, the indents and TextAlignment are only held here. The label
        /// sizes itself to its text, while the library sizes and aligns the item by these values.
        /// </summary>
        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }
        public bool AutoSize { get; set; } = true;
        public int Width { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public bool AllowRightClickInMenu { get; set; }

        private protected override ToolStripItem[] CreateStripItems(BarItemLink link, ViewKind kind)
        {
            var s = new ToolStripLabel();
            s.Click += (o, e) => Click(link);
            return new ToolStripItem[] { s };
        }
    }

    /// <summary>An item holding sub links, shown as a drop-down button or a sub menu.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public event EventHandler Popup;

        private protected override ToolStripItem[] CreateStripItems(BarItemLink link, ViewKind kind)
        {
            ToolStripDropDownItem s = kind == ViewKind.Menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            ItemLinks.Fill(s.DropDownItems, ViewKind.Menu);
            s.DropDownOpening += (o, e) => { Popup?.Invoke(this, EventArgs.Empty); ItemLinks.Fill(s.DropDownItems, ViewKind.Menu); };
            return new ToolStripItem[] { s };
        }
    }
    public enum MenuDrawMode { Default, LargeImagesText, SmallImagesText }

    /// <summary>An item whose sub menu lists its Strings; a click there sets DataIndex and raises ListItemClick.</summary>
    public class BarListItem : BarItem
    {
        public BarListStrings Strings { get; } = new BarListStrings();
        public int DataIndex { get; set; } = -1;
        public bool ShowChecks { get; set; }
        public bool ShowNumbers { get; set; }
        public int ItemIndex { get => DataIndex; set => DataIndex = value; }
        public event ListItemClickEventHandler ListItemClick;
        public void BeginUpdate() { }
        public void EndUpdate() => Sync();

        private protected override ToolStripItem[] CreateStripItems(BarItemLink link, ViewKind kind)
        {
            ToolStripDropDownItem s = kind == ViewKind.Menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            FillList(s);
            s.DropDownOpening += (o, e) => FillList(s);
            return new ToolStripItem[] { s };
        }

        void FillList(ToolStripDropDownItem s)
        {
            s.DropDownItems.Clear();
            for (int i = 0; i < Strings.Count; i++)
            {
                int index = i;
                var mi = new ToolStripMenuItem((ShowNumbers ? (i + 1) + " " : "") + Strings[i]) { Checked = ShowChecks && i == DataIndex };
                mi.Click += (o, e) => { if (!Enabled) return; DataIndex = index; ListItemClick?.Invoke(this, new ListItemClickEventArgs(index)); };
                s.DropDownItems.Add(mi);
            }
        }
    }

    /// <summary>An item showing its caption and an editor made from its repository item (Edit); the editor's value
    /// and EditValue follow each other.</summary>
    public class BarEditItem : BarItem
    {
        object editValue; RepositoryItem edit; int editWidth = 100; bool syncing;
        public RepositoryItem Edit { get => edit; set { edit = value; Relayout(); } }
        public object EditValue
        {
            get => editValue;
            set { if (Equals(editValue, value)) return; editValue = value; Sync(); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        public int EditWidth { get => editWidth; set { editWidth = value; Sync(); } }
        public int EditHeight { get; set; }
        /// <summary>
        /// AutoHideEdit and CanOpenEdit are only held: the editor is always shown here, whereas the
        /// library can show plain text until the item is activated.
        /// </summary>
        public bool AutoHideEdit { get; set; }
        public bool CanOpenEdit { get; set; }
        public bool UseEditorPadding { get; set; }
        public event EventHandler EditValueChanged;
        public event EventHandler ShowingEditor;

        private protected override ToolStripItem[] CreateStripItems(BarItemLink link, ViewKind kind)
        {
            var result = new List<ToolStripItem>();
            if (!string.IsNullOrEmpty(Caption) || Glyph != null)
            {
                var label = new ToolStripLabel(); label.Click += (o, e) => Click(link);
                result.Add(label);
            }
            var editor = edit?.CreateEditor() ?? new DevExpress.XtraEditors.TextEdit();
            if (edit != null) editor.Properties.Assign(edit);
            editor.EditValueChanged += (o, e) => { if (!syncing) EditValue = editor.EditValue; };
            editor.Enter += (o, e) => { ShowingEditor?.Invoke(this, EventArgs.Empty); if (Manager != null) Manager.ActiveEditItem = this; };
            editor.Click += (o, e) => Click(link);
            result.Add(new ToolStripControlHost(editor) { Tag = this, AutoSize = false });
            return result.ToArray();
        }

        internal override void Apply(ToolStripItem s, ViewKind kind)
        {
            if (s.Tag != this) { base.Apply(s, kind); return; }
            s.Enabled = Enabled;
            var editor = (DevExpress.XtraEditors.BaseEdit)((ToolStripControlHost)s).Control;
            s.Size = new Size(editWidth, EditHeight > 0 ? EditHeight : editor.Height);
            syncing = true;
            try { editor.EditValue = editValue; } finally { syncing = false; }
        }

        /// <summary>Takes the value of the shown editors into EditValue.</summary>
        internal void Post()
        {
            SyncNow();
            foreach (var h in ShownViews.OfType<ToolStripControlHost>().Where(h => h.Tag == this).ToList())
                EditValue = ((DevExpress.XtraEditors.BaseEdit)h.Control).EditValue;
        }
    }

    /// <summary>The items of a bar manager, found by index or by Name.</summary>
    public class BarItems : IEnumerable<BarItem>
    {
        readonly List<BarItem> list = new List<BarItem>();
        readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public int Count => list.Count;
        public BarItem this[int index] => list[index];
        public BarItem this[string name] => list.FirstOrDefault(i => i.Name == name);
        public void Add(BarItem item) { if (item == null || list.Contains(item)) return; list.Add(item); item.Manager = manager; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItem item) => list.Remove(item);
        public bool Contains(BarItem item) => list.Contains(item);
        public IEnumerator<BarItem> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>The texts of a list item; the designer adds them as objects.</summary>
    public class BarListStrings : List<string>
    {
        public void AddRange(object[] items) { foreach (object o in items) Add(Convert.ToString(o)); }
    }
}
