// Stand-in for the UI library's repository items: the settings of an editor, shared by a standalone editor or a grid column.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        bool readOnly;
        public RepositoryItem() { LookAndFeel = new UserLookAndFeel(this); }
        /// <summary>The standalone editor these settings belong to (null for a grid column's item).</summary>
        public BaseEdit OwnerEdit { get; internal set; }
        public string Name { get; set; }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; } = "";
        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public ExportMode ExportMode { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event KeyEventHandler KeyDown;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event EventHandler Validating;

        internal void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseClick(object sender, EventArgs e) => Click?.Invoke(sender, e);
        internal void RaiseDoubleClick(object sender, EventArgs e) => DoubleClick?.Invoke(sender, e);
        internal void RaiseEnter(object sender, EventArgs e) => Enter?.Invoke(sender, e);
        internal void RaiseLeave(object sender, EventArgs e) => Leave?.Invoke(sender, e);

        /// <summary>Makes a standalone editor using these settings (used by grid in-place editing).</summary>
        public virtual BaseEdit CreateEditor() => new TextEdit();
        /// <summary>The text shown for a value: DisplayFormat applied, NullText for null.</summary>
        public virtual string GetDisplayText(object editValue) => editValue == null || editValue is DBNull ? NullText : DisplayFormat.GetDisplayText(editValue);
        /// <summary>
        /// BeginUpdate does nothing, so each setter called before EndUpdate still notifies the
        /// owner editor, and EndUpdate always notifies once more. The library holds these notices
        /// back until the matching EndUpdate.
        /// </summary>
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() => OnPropertiesChanged();
        /// <summary>Tells the owner editor to re-read its settings.</summary>
        protected internal virtual void OnPropertiesChanged() => OwnerEdit?.OnPropertiesChanged();
        /// <summary>
        /// Assign copies only ReadOnly, NullText and Appearance here, while the library's Assign
        /// copies all of an item's settings.
        /// </summary>
        public virtual void Assign(RepositoryItem item) { if (item == null) return; ReadOnly = item.ReadOnly; NullText = item.NullText; Appearance.Assign(item.Appearance); }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
        public RepositoryItem this[string name] { get { foreach (var i in this) if (i.Name == name) return i; return null; } }
    }

    public class PersistentRepository : Component
    {
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) : this() { container?.Add(this); }
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>A format string and kind applied to values shown as text.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        public string GetDisplayText(object value)
        {
            if (value == null) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
            {
                try { return FormatString.Contains("{") ? string.Format(Format, FormatString, value) : value is IFormattable f ? f.ToString(FormatString, Format) : value.ToString(); }
                catch (FormatException) { }
            }
            return Convert.ToString(value);
        }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>An editor kind: its name, control type and repository item type.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible)
        { Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType; Painter = painter; DesignTimeVisible = designTimeVisible; }
        /// <summary>
        /// This stub drops the image argument, unlike the library, which keeps it with the editor
        /// kind.
        /// </summary>
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible, System.Drawing.Image image)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible) { }
        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
        public Type ViewInfoType { get; }
        public object Painter { get; }
        public bool DesignTimeVisible { get; }
    }

    public class EditorInfoCollection : Collection<EditorClassInfo>
    {
        public EditorClassInfo this[string name] { get { foreach (var i in this) if (i.Name == name) return i; return null; } }
        public bool Contains(string name) => this[name] != null;
    }

    /// <summary>The registered editor kinds, so an editor finds the repository item type of its EditorTypeName.</summary>
    public class EditorRegistrationInfo
    {
        /// <summary>
        /// Default starts with no editor kinds in this stub, unlike the library, whose default
        /// registry lists its built-in editors. CreateRepositoryItem therefore returns null for any
        /// name that code has not added to Editors.
        /// </summary>
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public EditorInfoCollection Editors { get; } = new EditorInfoCollection();
        internal Repository.RepositoryItem CreateRepositoryItem(string name)
        {
            var t = Editors[name]?.PropertiesType;
            return t == null ? null : (Repository.RepositoryItem)Activator.CreateInstance(t);
        }
    }
}
