// Stand-in for the UI library's list editors: ComboBoxEdit/ImageComboBoxEdit/FontEdit over a ComboBox, LookUpEdit and ColorEdit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ButtonEdit
    {
        public ComboBoxEdit() { Properties.Items.CollectionChanged += (s, e) => FillItems(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected ComboBox Combo => Inner as ComboBox;
        protected override bool IsNativeButton(EditorButton b) => b.Kind == ButtonPredefines.Combo;
        protected override Control CreateInner()
        {
            var cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false, DrawMode = DrawMode.OwnerDrawFixed };
            cb.DrawItem += (s, e) => DrawItem(e);
            cb.SelectedIndexChanged += (s, e) => { OnInnerChanged(ValueOf(cb.SelectedIndex)); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); };
            cb.TextChanged += (s, e) => { if (cb.SelectedIndex < 0 && cb.DropDownStyle != ComboBoxStyle.DropDownList) OnInnerChanged(cb.Text); };
            // QueryPopUp is raised once the list is already dropping down, and its Cancel is never
            // read, so the list always opens. In the library, setting Cancel keeps the popup
            // closed.
            cb.DropDown += (s, e) => { var q = new CancelEventArgs(); QueryPopUp?.Invoke(this, q); Popup?.Invoke(this, EventArgs.Empty); };
            // Closed always reports PopupCloseMode.Normal here, even when the list is dismissed
            // with Escape. The library reports a cancel close mode in that case.
            cb.DropDownClosed += (s, e) => Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal));
            return cb;
        }
        public event EventHandler SelectedIndexChanged;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event ClosedEventHandler Closed;
        public bool IsPopupOpen => Combo.DroppedDown;
        public override void ShowPopup() => Combo.DroppedDown = true;
        public override void ClosePopup() => Combo.DroppedDown = false;

        /// <summary>The edit value of the list item at an index.</summary>
        protected virtual object ValueOf(int index) => index >= 0 && index < Properties.Items.Count ? Properties.Items[index] : null;
        protected virtual int IndexOf(object value) { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(ValueOf(i), value)) return i; return -1; }
        protected virtual string ItemText(int index) => Convert.ToString(Properties.Items[index]);
        protected virtual void DrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0) TextRenderer.DrawText(e.Graphics, ItemText(e.Index), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
        }
        void FillItems()
        {
            RunSynced(() =>
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                for (int i = 0; i < Properties.Items.Count; i++) Combo.Items.Add(ItemText(i));
                Combo.EndUpdate();
            });
            UpdateInner();
        }
        protected override void UpdateInner()
        {
            RunSynced(() =>
            {
                int i = IndexOf(EditValue);
                if (Combo.SelectedIndex != i) Combo.SelectedIndex = i;
                if (i < 0) Combo.Text = Properties.GetDisplayText(EditValue);
            });
        }
        public int SelectedIndex { get => IndexOf(EditValue); set => EditValue = ValueOf(value); }
        public object SelectedItem { get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; } set => EditValue = value; }
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Combo == null) return;
            var style = Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (Combo.DropDownStyle != style) { RunSynced(() => Combo.DropDownStyle = style); UpdateInner(); }
            Combo.Enabled = !Properties.ReadOnly || Enabled;
            Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override object ValueOf(int index) => index >= 0 && index < Properties.Items.Count ? ((ImageComboBoxItem)Properties.Items[index]).Value : null;
        protected override string ItemText(int index) => ((ImageComboBoxItem)Properties.Items[index]).Description;
        protected override void DrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var img = Properties.GetImage(((ImageComboBoxItem)Properties.Items[e.Index]).ImageIndex);
                var r = e.Bounds;
                if (img != null) { e.Graphics.DrawImage(img, r.X + 1, r.Y + (r.Height - Math.Min(img.Height, r.Height)) / 2, Math.Min(img.Width, r.Height), Math.Min(img.Height, r.Height)); r.X += r.Height + 3; r.Width -= r.Height + 3; }
                TextRenderer.DrawText(e.Graphics, ItemText(e.Index), e.Font, r, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
        }
    }

    /// <summary>A combo box listing the installed font families.</summary>
    public class FontEdit : ComboBoxEdit
    {
        public FontEdit() { Properties.Items.AddRange(FontFamily.Families.Select(f => (object)f.Name).ToArray()); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemFontEdit();
        public new RepositoryItemFontEdit Properties => (RepositoryItemFontEdit)base.Properties;
    }

    /// <summary>Shows DisplayMember of the DataSource row whose ValueMember equals EditValue; the drop-down lists the rows.</summary>
    public class LookUpEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        protected override PopupBaseForm CreatePopupForm() => new PopupLookUpEditForm();
        protected override void UpdateInner() => RunSynced(() => Inner.Text = Properties.GetDisplayText(EditValue));
        /// <summary>
        /// In this stub, typed text never becomes a new EditValue; only a ProcessNewValue handler
        /// can set one. The library's lookup searches the rows for typed text.
        /// </summary>
        protected override object ParseText(string text) => EditValue;
        public event ProcessNewValueEventHandler ProcessNewValue;
        protected override void OnValidating(CancelEventArgs e)
        {
            var text = Inner.Text;
            if (ProcessNewValue != null && text.Length > 0 && Properties.GetDisplayText(EditValue) != text)
            {
                var a = new ProcessNewValueEventArgs(text);
                ProcessNewValue(this, a);
                if (a.Handled) EditValue = a.DisplayValue;
            }
            base.OnValidating(e);
        }
        /// <summary>
        /// The popup is a plain list of DisplayMember texts, and Columns, ShowHeader, ShowFooter
        /// and ShowLines are ignored. The library's popup shows the configured columns in a grid
        /// with a header and footer.
        /// </summary>
        protected override Control CreatePopupContent()
        {
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
            var rows = Properties.Rows;
            foreach (var r in rows) list.Items.Add(Convert.ToString(RepositoryItemLookUpEdit.Field(r, Properties.DisplayMember)));
            list.SelectedIndex = rows.IndexOf(Properties.GetRowByKeyValue(EditValue));
            list.Height = list.ItemHeight * Math.Max(1, Math.Min(rows.Count, Properties.DropDownRows)) + 4;
            list.Click += (s, e) => ClosePopup();
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ClosePopup(); };
            return list;
        }
        protected override object GetPopupValue(Control content)
        {
            int i = ((ListBox)content).SelectedIndex;
            var rows = Properties.Rows;
            return i >= 0 && i < rows.Count ? RepositoryItemLookUpEdit.Field(rows[i], Properties.ValueMember) : EditValue;
        }
    }

    /// <summary>Shows a colour; its button opens the colour dialog.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        public ColorEdit() { base.EditValue = Color.Empty; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;
        public event EventHandler ColorChanged;
        public Color Color { get => EditValue is Color c ? c : Color.Empty; set => EditValue = value; }
        protected override object ParseText(string text) => EditValue;
        protected override void UpdateInner() => RunSynced(() => { Inner.Text = Color.IsEmpty ? "" : Color.IsNamedColor ? Color.Name : $"{Color.R}, {Color.G}, {Color.B}"; Inner.BackColor = Color.IsEmpty ? SystemColors.Window : Color; Inner.ForeColor = Color.GetBrightness() < 0.5f && !Color.IsEmpty ? Color.White : Color.Black; });
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ColorChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// Opens the standard Windows colour dialog instead of the library's drop-down palette of
        /// custom, web and system colours, so ShowSystemColors has no effect.
        /// </summary>
        public override void ShowPopup()
        {
            using (var d = new ColorDialog { Color = Color, FullOpen = true, CustomColors = Properties.CustomColors.Select(c => c.B << 16 | c.G << 8 | c.R).ToArray() })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) { Color = d.Color; IsModified = true; }
        }
        protected override Control CreatePopupContent() => new Panel();
    }
}

namespace DevExpress.XtraEditors.Controls
{

    public class ComboBoxItemCollection : Collection<object>
    {
        int updating;
        public event EventHandler CollectionChanged;
        public void AddRange(IEnumerable items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (--updating <= 0) { updating = 0; Changed(); } }
        void Changed() { if (updating == 0) CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] => (ImageComboBoxItem)base[index];
    }

    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) { Value = value; Description = Convert.ToString(value); }
        public ImageComboBoxItem(string description, object value) { Description = description; Value = value; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, int imageIndex) : this(description, null, imageIndex) { }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description;
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width) : this(fieldName) { Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        ComboBoxItemCollection items;
        public ComboBoxItemCollection Items => items ?? (items = CreateItemCollection());
        protected virtual ComboBoxItemCollection CreateItemCollection() => new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public DevExpress.Utils.DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
        public override BaseEdit CreateEditor() => new ComboBoxEdit();
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        protected override ComboBoxItemCollection CreateItemCollection() => new ImageComboBoxItemCollection();
        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;
        /// <summary>An ImageList.</summary>
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        /// <summary>
        /// Only an ImageList in SmallImages yields images; LargeImages and any other image
        /// collection give null. The library also accepts its own image collection types here.
        /// </summary>
        internal Image GetImage(int index)
        {
            if (index < 0) return null;
            if (SmallImages is ImageList il) return index < il.Images.Count ? il.Images[index] : null;
            return null;
        }
        public override string GetDisplayText(object editValue)
        {
            foreach (ImageComboBoxItem i in Items) if (Equals(i.Value, editValue)) return i.Description;
            return base.GetDisplayText(editValue);
        }
        public override BaseEdit CreateEditor() => new ImageComboBoxEdit();
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public override BaseEdit CreateEditor() => new FontEdit();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        public RepositoryItemLookUpEdit() { ShowPopupCloseButton = false; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        /// <summary>
        /// PopupFilterMode, AllowDropDownWhenReadOnly and AcceptEditorTextAsNewValue are stored but
        /// never read in this stub, so, unlike in the library, they change nothing.
        /// </summary>
        public DevExpress.XtraEditors.PopupFilterMode PopupFilterMode { get; set; }
        public bool AllowDropDownWhenReadOnly { get; set; }
        public DevExpress.Utils.DefaultBoolean AcceptEditorTextAsNewValue { get; set; }
        public bool ShowLines { get; set; } = true;
        /// <summary>The rows of DataSource (a list, or a list source).</summary>
        internal List<object> Rows
        {
            get
            {
                var src = DataSource is IListSource ls ? ls.GetList() : DataSource as IEnumerable;
                return src == null ? new List<object>() : src.Cast<object>().ToList();
            }
        }
        internal static object Field(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var p = TypeDescriptor.GetProperties(row)[member];
            return p != null ? p.GetValue(row) : null;
        }
        public object GetRowByKeyValue(object keyValue) => Rows.FirstOrDefault(r => Equals(Field(r, ValueMember), keyValue) || (keyValue != null && Convert.ToString(Field(r, ValueMember)) == Convert.ToString(keyValue)));
        public override string GetDisplayText(object editValue)
        {
            var row = GetRowByKeyValue(editValue);
            return row != null ? Convert.ToString(Field(row, DisplayMember)) : base.GetDisplayText(editValue);
        }
        public override BaseEdit CreateEditor() => new LookUpEdit();
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public Color[] CustomColors { get; set; } = new Color[0];
        public bool ShowSystemColors { get; set; } = true;
        public override BaseEdit CreateEditor() => new ColorEdit();
    }
}

namespace DevExpress.XtraEditors
{
    public enum PopupFilterMode { Default, StartsWith, Contains }
}
