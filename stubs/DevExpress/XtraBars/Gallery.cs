// Stand-in for the UI library's drop-down gallery: its items are shown as a ContextMenuStrip of image-and-text
// entries; a click checks the item (one per group in radio mode) and raises ItemCheckedChanged / ItemClick.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum CheckDrawMode { Default, ImageAndText, OnlyImage, OnlyText }
    public enum ItemCheckMode { None, SingleCheck, SingleRadio, SingleRadioInGroup, Multiple }
    public enum ShowScrollBar { Auto, Show, Hide }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum GallerySizeMode { None, Default, Vertical, Both }

    public class GalleryItemEventArgs : EventArgs
    {
        public GalleryItemEventArgs(GalleryControlGallery gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public GalleryControlGallery Gallery { get; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);

    public class GalleryItem
    {
        bool isChecked;
        internal GalleryItemGroup Group;
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public string Caption { get; set; } = "";
        public string Description { get; set; } = "";
        public string Hint { get; set; }
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        public object Tag { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; Group?.Gallery?.OnItemChecked(this); }
        }
    }

    public class GalleryItemCollection : Collection<GalleryItem>
    {
        readonly GalleryItemGroup group;
        internal GalleryItemCollection(GalleryItemGroup group) { this.group = group; }
        public void AddRange(GalleryItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, GalleryItem item) { base.InsertItem(index, item); item.Group = group; }
    }

    public class GalleryItemGroup
    {
        internal GalleryControlGallery Gallery;
        public GalleryItemGroup() { Items = new GalleryItemCollection(this); }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public GalleryItemCollection Items { get; }
    }

    public class GalleryItemGroupCollection : Collection<GalleryItemGroup>
    {
        readonly GalleryControlGallery gallery;
        internal GalleryItemGroupCollection(GalleryControlGallery gallery) { this.gallery = gallery; }
        public void AddRange(GalleryItemGroup[] groups) { foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, GalleryItemGroup item) { base.InsertItem(index, item); item.Gallery = gallery; }
    }

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class GalleryAppearances
    {
        public StateAppearances ItemCaptionAppearance { get; } = new StateAppearances();
        public StateAppearances ItemDescriptionAppearance { get; } = new StateAppearances();
    }

    /// <summary>The gallery of a drop-down: groups of checkable items; layout settings are only held.</summary>
    public class GalleryControlGallery
    {
        int updates;
        public GalleryControlGallery() { Groups = new GalleryItemGroupCollection(this); }
        public GalleryItemGroupCollection Groups { get; }
        public GalleryAppearances Appearance { get; } = new GalleryAppearances();
        public bool FixedImageSize { get; set; }
        public Size ImageSize { get; set; } = new Size(32, 32);
        public bool ShowItemText { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public CheckDrawMode CheckDrawMode { get; set; }
        public bool ShowGroupCaption { get; set; } = true;
        public GallerySizeMode AutoSize { get; set; }
        public GallerySizeMode SizeMode { get; set; }
        public ShowScrollBar ShowScrollBar { get; set; }
        public ItemCheckMode ItemCheckMode { get; set; }
        public int DistanceItemImageToText { get; set; }
        public Locations ItemImageLocation { get; set; }
        public ImageLayoutMode ItemImageLayout { get; set; }
        public bool StretchItems { get; set; }
        public event GalleryItemEventHandler ItemCheckedChanged;
        public event GalleryItemEventHandler ItemClick;

        public GalleryItem GetCheckedItem() => Groups.SelectMany(g => g.Items).FirstOrDefault(i => i.Checked);
        /// <summary>
        /// BeginUpdate and EndUpdate only count here, and nothing reads the count, so every change
        /// still takes effect at once. In DevExpress the gallery holds back its refresh until the
        /// last EndUpdate.
        /// </summary>
        public void BeginUpdate() => updates++;
        public void EndUpdate() { if (updates > 0) updates--; }

        internal void OnItemChecked(GalleryItem item)
        {
            if (item.Checked && (ItemCheckMode == ItemCheckMode.SingleRadioInGroup || ItemCheckMode == ItemCheckMode.SingleCheck || ItemCheckMode == ItemCheckMode.SingleRadio))
            {
                var others = ItemCheckMode == ItemCheckMode.SingleRadioInGroup ? item.Group.Items : Groups.SelectMany(g => g.Items);
                foreach (var other in others.Where(o => o != item && o.Checked).ToList()) other.Checked = false;
            }
            ItemCheckedChanged?.Invoke(this, new GalleryItemEventArgs(this, item));
        }

        internal void OnItemClick(GalleryItem item)
        {
            if (ItemCheckMode == ItemCheckMode.SingleRadioInGroup || ItemCheckMode == ItemCheckMode.SingleRadio) item.Checked = true;
            else if (ItemCheckMode != ItemCheckMode.None) item.Checked = !item.Checked;
            ItemClick?.Invoke(this, new GalleryItemEventArgs(this, item));
        }
    }

    /// <summary>A popup menu headed by a gallery: the gallery's visible items come first, then the menu's links.</summary>
    public class GalleryDropDown : PopupMenu
    {
        public GalleryDropDown() { }
        public GalleryDropDown(IContainer container) : base(container) { }
        public GalleryControlGallery Gallery { get; } = new GalleryControlGallery();

        private protected override void OnMenuCreated(ContextMenuStrip strip) => strip.ImageScalingSize = Gallery.ImageSize;

        private protected override void FillMenu(ContextMenuStrip strip)
        {
            BarItemLinkCollection.Clear(strip.Items);
            foreach (var group in Gallery.Groups.Where(g => g.Visible))
            {
                if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                if (Gallery.ShowGroupCaption && !string.IsNullOrEmpty(group.Caption)) strip.Items.Add(new ToolStripLabel(group.Caption) { Font = new Font(strip.Font, FontStyle.Bold) });
                foreach (var item in group.Items.Where(i => i.Visible))
                {
                    // The caption is shown whatever ShowItemText holds, and HoverImage is never
                    // used. In DevExpress, ShowItemText set to false hides the item captions, and
                    // a hover image is shown while the mouse is over an item.
                    var mi = new ToolStripMenuItem(item.Caption, item.Image) { Checked = item.Checked, Enabled = item.Enabled, ToolTipText = item.Hint ?? item.Description };
                    mi.Click += (s, a) => Gallery.OnItemClick(item);
                    strip.Items.Add(mi);
                }
            }
            if (strip.Items.Count > 0 && ItemLinks.Count > 0) strip.Items.Add(new ToolStripSeparator());
            ItemLinks.Append(strip.Items, ViewKind.Menu);
        }
    }
}
