// Stand-in for the UI library's picture, token, zoom track bar, progress and list box controls over Windows Forms controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Shows an image (EditValue: an Image or its bytes); its context menu cuts, copies, pastes, deletes, loads and saves it.</summary>
    public class PictureEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        PictureBox Box => (PictureBox)Inner;
        protected override Control CreateInner()
        {
            var p = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
            p.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right && Properties.ShowMenu) ShowMenu(e.Location); };
            return p;
        }
        public event EventHandler ImageChanged;
        public event DevExpress.XtraEditors.Events.PopupMenuShowingEventHandler PopupMenuShowing;
        public Image Image
        {
            get => EditValue as Image ?? (EditValue is byte[] b && b.Length > 0 ? Image.FromStream(new MemoryStream(b)) : null);
            set => EditValue = value;
        }
        protected override void UpdateInner() => Box.Image = Image ?? Properties.NullImage;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ImageChanged?.Invoke(this, EventArgs.Empty); }
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Box == null) return;
            var m = Properties.SizeMode;
            // Squeeze maps to Zoom here, so a small image is enlarged. The library's Squeeze shows
            // an image that fits at its own size and only shrinks larger ones. StretchHorizontal
            // and StretchVertical both stretch in both directions here, where the library
            // stretches only along the named axis.
            Box.SizeMode = m == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : m == PictureSizeMode.Stretch || m == PictureSizeMode.StretchHorizontal || m == PictureSizeMode.StretchVertical ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
            Box.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            UpdateInner();
        }
        public void CutImage() { CopyImage(); if (!Properties.ReadOnly) Image = null; }
        public void CopyImage() { if (Image != null) Clipboard.SetImage(Image); }
        public void PasteImage() { if (!Properties.ReadOnly && Clipboard.ContainsImage()) Image = Clipboard.GetImage(); }
        public void LoadImage()
        {
            using (var d = new OpenFileDialog { Filter = "Images|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff|All files|*.*" })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(d.FileName)));
        }
        public void SaveImage()
        {
            if (Image == null) return;
            using (var d = new SaveFileDialog { Filter = "PNG|*.png" })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) Image.Save(d.FileName, System.Drawing.Imaging.ImageFormat.Png);
        }
        void ShowMenu(Point pt)
        {
            var menu = new DXPopupMenu();
            bool ro = Properties.ReadOnly, has = Image != null;
            void Add(string caption, bool enabled, Action a, bool group = false) => menu.Items.Add(new DXMenuItem(caption, (s, e) => a()) { Enabled = enabled, BeginGroup = group, Tag = caption });
            Add("Cut", !ro && has, CutImage); Add("Copy", has, CopyImage); Add("Paste", !ro && Clipboard.ContainsImage(), PasteImage);
            Add("Delete", !ro && has, () => Image = null); Add("Load...", !ro, LoadImage, true); Add("Save As...", has, SaveImage);
            var e = new DevExpress.XtraEditors.Events.PopupMenuShowingEventArgs(menu, pt);
            PopupMenuShowing?.Invoke(this, e);
            if (!e.Cancel && menu.Items.Count > 0) menu.ShowPopup(Box, pt);
        }
    }

    public enum TokenEditMode { Default, Manual, TokenList }
    public enum TokenEditValueType { Default, String, List, Enum }
    public enum TokenEditAutoHeightMode { Default, RestrictedExpand, Expand }

    public class TokenEditToken
    {
        public TokenEditToken() { }
        public TokenEditToken(object value) : this(Convert.ToString(value), value) { }
        public TokenEditToken(string description, object value) { Description = description; Value = value; }
        public string Description { get; set; }
        public object Value { get; set; }
        public override string ToString() => Description;
    }

    public class TokenEditTokenCollection : Collection<TokenEditToken>
    {
        internal event EventHandler Changed;
        int updating;
        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (--updating <= 0) { updating = 0; Changed?.Invoke(this, EventArgs.Empty); } }
        public void AddRange(IEnumerable<TokenEditToken> tokens) { BeginUpdate(); foreach (var t in tokens) Add(t); EndUpdate(); }
        protected override void InsertItem(int i, TokenEditToken t) { base.InsertItem(i, t); if (updating == 0) Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); if (updating == 0) Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class TokenEditValidateTokenEventArgs : EventArgs
    {
        public TokenEditValidateTokenEventArgs(string description) { Description = description; Value = description; }
        public string Description { get; }
        public object Value { get; set; }
        public bool IsValid { get; set; } = true;
    }
    public delegate void TokenEditValidateTokenEventHandler(object sender, TokenEditValidateTokenEventArgs e);

    public class TokenEditTokenInfo { public TokenEditToken Token { get; set; } public Rectangle Bounds { get; set; } }
    public class TokenEditCustomDrawTokenGlyphEventArgs : HandledEventArgs
    {
        public TokenEditCustomDrawTokenGlyphEventArgs(Graphics g, TokenEditTokenInfo info, Rectangle glyphBounds) { Graphics = g; Info = info; GlyphBounds = glyphBounds; }
        public Graphics Graphics { get; }
        public TokenEditTokenInfo Info { get; }
        public Rectangle GlyphBounds { get; }
    }
    public delegate void TokenEditCustomDrawTokenGlyphEventHandler(object sender, TokenEditCustomDrawTokenGlyphEventArgs e);
    public class TokenEditCustomDrawTokenBackgroundEventArgs : HandledEventArgs
    {
        public TokenEditCustomDrawTokenBackgroundEventArgs(Graphics g, TokenEditTokenInfo info) { Graphics = g; Info = info; }
        public Graphics Graphics { get; }
        public TokenEditTokenInfo Info { get; }
    }
    public delegate void TokenEditCustomDrawTokenBackgroundEventHandler(object sender, TokenEditCustomDrawTokenBackgroundEventArgs e);
    public class TokenEditBeforeShowPopupPanelEventArgs : EventArgs
    {
        public TokenEditBeforeShowPopupPanelEventArgs(object value, string description) { Value = value; Description = description; }
        public object Value { get; }
        public string Description { get; }
    }
    public delegate void TokenEditBeforeShowPopupPanelEventHandler(object sender, TokenEditBeforeShowPopupPanelEventArgs e);

    /// <summary>A text box of tokens split by Properties.Separators; EditValue is the tokens joined by ", ". Known tokens complete as typed.</summary>
    public class TokenEdit : TextEdit
    {
        public TokenEdit() { Properties.Tokens.Changed += (s, e) => FillCompletion(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTokenEdit();
        public new RepositoryItemTokenEdit Properties => (RepositoryItemTokenEdit)base.Properties;
        public event TokenEditValidateTokenEventHandler ValidateToken;
        /// <summary>
        /// IsPopupOpen is fixed at false and both CloseTextEditor overloads do nothing, because
        /// this stub opens no popup. The library's token editor reports whether its own popup is
        /// open and closes it.
        /// </summary>
        public bool IsPopupOpen => false;
        public void ActivateTextEditor() => Focus();
        public void CloseTextEditor() { }
        public void CloseTextEditor(bool accept) { }
        void FillCompletion()
        {
            var src = new AutoCompleteStringCollection();
            src.AddRange(Properties.Tokens.Select(t => t.Description).ToArray());
            TextBox.AutoCompleteCustomSource = src; TextBox.AutoCompleteSource = AutoCompleteSource.CustomSource; TextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
        }
        /// <summary>The typed tokens, each checked through ValidateToken.</summary>
        public List<object> GetTokens(out bool allValid)
        {
            var seps = Properties.Separators.Count > 0 ? Properties.Separators.ToArray() : new[] { "," };
            var list = new List<object>(); allValid = true;
            foreach (var part in Text.Split(seps, StringSplitOptions.RemoveEmptyEntries))
            {
                var d = part.Trim();
                if (d.Length == 0) continue;
                var e = new TokenEditValidateTokenEventArgs(d);
                var known = Properties.Tokens.FirstOrDefault(t => t.Description == d);
                if (known != null) e.Value = known.Value; else ValidateToken?.Invoke(this, e);
                if (e.IsValid) list.Add(e.Value); else allValid = false;
            }
            return list;
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            GetTokens(out var ok);
            base.OnValidating(e);
            if (!ok && !e.Cancel) { var ie = new InvalidValueExceptionEventArgs("Invalid token"); OnInvalidValue(ie); }
        }
    }

    /// <summary>A track bar whose Value is the EditValue.</summary>
    public class ZoomTrackBarControl : BaseEdit
    {
        public ZoomTrackBarControl() { base.EditValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemZoomTrackBar();
        public new RepositoryItemZoomTrackBar Properties => (RepositoryItemZoomTrackBar)base.Properties;
        TrackBar Bar => (TrackBar)Inner;
        protected override Control CreateInner()
        {
            var t = new TrackBar { TickStyle = TickStyle.None, AutoSize = false };
            t.ValueChanged += (s, e) => OnInnerChanged(t.Value);
            return t;
        }
        public int Value { get => EditValue == null ? 0 : Convert.ToInt32(EditValue); set => EditValue = value; }
        public override object EditValue { get => base.EditValue; set => base.EditValue = value == null ? 0 : Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, Convert.ToInt32(value))); }
        protected override void UpdateInner() => Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Value));
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Bar == null) return;
            Bar.Minimum = Properties.Minimum; Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            Bar.SmallChange = Properties.SmallChange; Bar.LargeChange = Properties.LargeChange;
            RunSynced(UpdateInner);
        }
    }

    /// <summary>A progress bar whose Position is the EditValue.</summary>
    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl() { base.EditValue = 0; TabStop = false; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        protected ProgressBar Bar => (ProgressBar)Inner;
        protected override Control CreateInner() => new ProgressBar();
        public int Position { get => EditValue == null ? 0 : Convert.ToInt32(EditValue); set => EditValue = value; }
        public void Increment(int value) => Position += value;
        protected override void UpdateInner() { if (Bar.Style != ProgressBarStyle.Marquee) Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Position)); }
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Bar == null || Bar.Style == ProgressBarStyle.Marquee) return;
            Bar.Minimum = Properties.Minimum; Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum); UpdateInner();
        }
    }

    /// <summary>A progress bar moving continuously until Properties.Stopped.</summary>
    public class MarqueeProgressBarControl : ProgressBarControl
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
        protected override Control CreateInner() => new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 30 };
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Bar == null) return;
            Bar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : Math.Max(1, Properties.MarqueeAnimationSpeed / 3);
            if (!Properties.StartColor.IsEmpty) Bar.ForeColor = Properties.StartColor;
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        BorderStyles border;
        public ListBoxControl() { LookAndFeel = new UserLookAndFeel(this); IntegralHeight = false; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; }
        public new BorderStyles BorderStyle { get => border; set { border = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        /// <summary>
        /// HotTrackItems and ShowFocusRect are only stored. The Windows list box underneath does
        /// not highlight the item under the mouse or hide its focus rectangle by them, unlike the
        /// library's list box.
        /// </summary>
        public bool HotTrackItems { get; set; }
        public bool ShowFocusRect { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ImageListBoxControl : ListBoxControl
    {
        /// <summary>
        /// ImageList is only stored, and the list draws no images from it, unlike the library's
        /// image list box.
        /// </summary>
        public object ImageList { get; set; }
        /// <summary>A thumbnail of an image file fitting w x h, or null when the file is no image.</summary>
        public Image CalcThumbnail(int width, int height, string path)
        {
            try
            {
                using (var img = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
                {
                    double f = Math.Min((double)width / img.Width, (double)height / img.Height);
                    return new Bitmap(img, Math.Max(1, (int)(img.Width * f)), Math.Max(1, (int)(img.Height * f)));
                }
            }
            catch (Exception) { return null; }
        }
        public object GetViewInfo() => new DevExpress.XtraEditors.ViewInfo.ImageListBoxViewInfo();
    }
}

namespace DevExpress.XtraEditors.Events
{
    public class PopupMenuShowingEventArgs : CancelEventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, Point point) { PopupMenu = menu; Point = point; }
        public DXPopupMenu PopupMenu { get; }
        public Point Point { get; }
        public bool RestoreMenu { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

namespace DevExpress.XtraEditors.Controls
{
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum ProgressViewStyle { Solid, Broken }

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText) { ErrorText = errorText; }
        public string ErrorText { get; set; }
        public object Value { get; set; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
        /// <summary>
        /// PictureAlignment is only stored. The inner picture box places the image by its size mode
        /// alone, while the library's picture editor aligns it by this value.
        /// </summary>
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool ShowMenu { get; set; } = true;
        public Image NullImage { get; set; }
        /// <summary>
        /// ShowMenu in this stub reads neither ShowCameraMenuItem nor ShowZoomSubMenu, so its menu
        /// never has a camera item or a zoom submenu, unlike the library's.
        /// </summary>
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public override BaseEdit CreateEditor() => new PictureEdit();
    }

    public class RepositoryItemTokenEdit : RepositoryItemTextEdit
    {
        public TokenEditTokenCollection Tokens { get; } = new TokenEditTokenCollection();
        public List<string> Separators { get; } = new List<string>();
        public TokenEditMode EditMode { get; set; }
        public TokenEditValueType EditValueType { get; set; }
        public TokenEditAutoHeightMode AutoHeightMode { get; set; }
        public DefaultBoolean DeleteTokenOnGlyphClick { get; set; }
        public bool ShowDropDown { get; set; } = true;
        public bool UseReadOnlyAppearance { get; set; } = true;
        public Control PopupPanel { get; set; }
        /// <summary>
        /// This stub never raises CustomDrawTokenBackground, CustomDrawTokenGlyph or
        /// BeforeShowPopupPanel, and it never shows PopupPanel. The library raises these while
        /// painting tokens and before showing the panel.
        /// </summary>
        public event TokenEditCustomDrawTokenBackgroundEventHandler CustomDrawTokenBackground;
        public event TokenEditCustomDrawTokenGlyphEventHandler CustomDrawTokenGlyph;
        public event TokenEditBeforeShowPopupPanelEventHandler BeforeShowPopupPanel;
        public override BaseEdit CreateEditor() => new TokenEdit();
        public override string GetDisplayText(object v) => v is System.Collections.IEnumerable e && !(v is string) ? string.Join(", ", e.Cast<object>()) : base.GetDisplayText(v);
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int min, max = 10, small = 1, large = 5;
        public int Minimum { get => min; set { min = value; OnPropertiesChanged(); } }
        public int Maximum { get => max; set { max = value; OnPropertiesChanged(); } }
        public int SmallChange { get => small; set { small = value; OnPropertiesChanged(); } }
        public int LargeChange { get => large; set { large = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
        public int Middle { get; set; }
        public override BaseEdit CreateEditor() => new ZoomTrackBarControl();
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int min, max = 100;
        public int Minimum { get => min; set { min = value; OnPropertiesChanged(); } }
        public int Maximum { get => max; set { max = value; OnPropertiesChanged(); } }
        /// <summary>
        /// Step, EndColor, ProgressViewStyle and MaxHeight are only stored, and only the marquee
        /// bar reads StartColor. The library paints the bar as a gradient from StartColor to
        /// EndColor and draws the Broken style in blocks.
        /// </summary>
        public int Step { get; set; } = 10;
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public int MaxHeight { get; set; }
        public override BaseEdit CreateEditor() => new ProgressBarControl();
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemProgressBar
    {
        bool stopped;
        public bool Stopped { get => stopped; set { stopped = value; OnPropertiesChanged(); } }
        public int MarqueeAnimationSpeed { get; set; } = 100;
        /// <summary>
        /// MarqueeWidth never reaches the Windows bar, whose moving block width it cannot set. The
        /// library draws its moving block at this width.
        /// </summary>
        public int MarqueeWidth { get; set; } = 50;
        public override BaseEdit CreateEditor() => new MarqueeProgressBarControl();
    }
}
