// Stand-in for the UI library's editor base: a Windows Forms control hosting one native control, with EditValue and Properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        object editValue; bool syncing, entered;
        readonly RepositoryItem properties;

        public BaseEdit()
        {
            properties = Registrator.EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) ?? CreateRepositoryItem();
            properties.OwnerEdit = this;
            SetInner(CreateInner());
            Size = new Size(100, 20);
        }

        /// <summary>Puts a native control in (replacing the previous one) and forwards its input events.</summary>
        protected void SetInner(Control c)
        {
            if (Inner != null) { Controls.Remove(Inner); Inner.Dispose(); }
            Inner = c;
            if (Inner != null)
            {
                Inner.Dock = DockStyle.Fill;
                Controls.Add(Inner);
                Inner.SendToBack();
                Inner.KeyDown += (s, e) => OnKeyDown(e);
                Inner.KeyUp += (s, e) => OnKeyUp(e);
                Inner.KeyPress += (s, e) => OnKeyPress(e);
                Inner.Click += (s, e) => OnClick(e);
                Inner.DoubleClick += (s, e) => OnDoubleClick(e);
                Inner.MouseDown += (s, e) => OnMouseDown(Translate(e));
                Inner.MouseUp += (s, e) => OnMouseUp(Translate(e));
                Inner.MouseMove += (s, e) => OnMouseMove(Translate(e));
                Inner.MouseWheel += (s, e) => OnMouseWheel(Translate(e));
                Inner.MouseEnter += (s, e) => OnMouseEnter(e);
                Inner.MouseLeave += (s, e) => OnMouseLeave(e);
                Inner.DragEnter += (s, e) => OnDragEnter(e);
                Inner.DragOver += (s, e) => OnDragOver(e);
                Inner.DragDrop += (s, e) => OnDragDrop(e);
                Inner.DragLeave += (s, e) => OnDragLeave(e);
                Inner.TextChanged += (s, e) => OnTextChanged(e);
            }
        }
        MouseEventArgs Translate(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + Inner.Left, e.Y + Inner.Top, e.Delta);

        /// <summary>The native control doing the showing and input.</summary>
        protected internal Control Inner { get; private set; }
        protected virtual Control CreateInner() => null;
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties => properties;
        public virtual string EditorTypeName => GetType().Name;
        public UserLookAndFeel LookAndFeel => properties.LookAndFeel;
        /// <summary>
        /// MenuManager, ToolTipController, ToolTip, ToolTipTitle and SuperTip are only held, so no
        /// tooltip or menu comes from them. A DevExpress editor shows its ToolTip or SuperTip on
        /// hover through the tooltip controller.
        /// </summary>
        public IDXMenuManager MenuManager { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public SuperToolTip SuperTip { get; set; }
        /// <summary>
        /// BorderStyle is stored in Properties, but OnPropertiesChanged never applies it to the
        /// native control, so the border does not change. In DevExpress it sets how the editor's
        /// border is drawn.
        /// </summary>
        public BorderStyles BorderStyle { get => properties.BorderStyle; set => properties.BorderStyle = value; }
        public bool IsModified { get; set; }
        public bool ReadOnly { get => properties.ReadOnly; set => properties.ReadOnly = value; }
        public override bool AllowDrop { get => base.AllowDrop; set { base.AllowDrop = value; if (Inner != null) Inner.AllowDrop = value; } }
        public override bool Focused => ContainsFocus;

        public event EventHandler EditValueChanged;
        public event InvalidValueExceptionEventHandler InvalidValue;
        protected virtual void OnInvalidValue(InvalidValueExceptionEventArgs e) => InvalidValue?.Invoke(this, e);
        public event ChangingEventHandler EditValueChanging;

        [Bindable(true)]
        public virtual object EditValue { get => editValue; set => SetEditValue(value, false); }

        /// <summary>Stores a new value, raising EditValueChanging/Changed; pushes it to the native control unless it came from there.</summary>
        protected void SetEditValue(object value, bool fromInner)
        {
            if (Equals(editValue, value)) return;
            var ch = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(ch);
            if (ch.Cancel) { if (fromInner) PushToInner(); return; }
            editValue = ch.NewValue;
            if (fromInner) IsModified = true;
            if (!fromInner || !Equals(ch.NewValue, value)) PushToInner();
            OnEditValueChanged();
        }
        void PushToInner() { syncing = true; try { UpdateInner(); } finally { syncing = false; } }
        /// <summary>Shows EditValue in the native control.</summary>
        protected virtual void UpdateInner() { if (Inner != null) Inner.Text = properties.GetDisplayText(editValue); }
        /// <summary>Reads the native control's value after the user changed it.</summary>
        protected void OnInnerChanged(object value) { if (!syncing) SetEditValue(value, true); }
        protected void RunSynced(Action a) { var s = syncing; syncing = true; try { a(); } finally { syncing = s; } }

        protected virtual void OnEditValueChanging(ChangingEventArgs e) { properties.RaiseEditValueChanging(this, e); EditValueChanging?.Invoke(this, e); }
        protected virtual void OnEditValueChanged() { properties.RaiseEditValueChanged(this, EventArgs.Empty); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnKeyDown(KeyEventArgs e) { properties.RaiseKeyDown(this, e); base.OnKeyDown(e); }
        protected override void OnClick(EventArgs e) { properties.RaiseClick(this, e); base.OnClick(e); }
        protected override void OnDoubleClick(EventArgs e) { properties.RaiseDoubleClick(this, e); base.OnDoubleClick(e); }
        protected override void OnEnter(EventArgs e) { entered = true; properties.RaiseEnter(this, e); base.OnEnter(e); }
        // Mono validates every selectable control of a form that closes; an editor validates only once entered, or by DoValidate.
        protected override void OnValidating(CancelEventArgs e) { if (entered) base.OnValidating(e); }
        protected override void OnValidated(EventArgs e) { if (entered) base.OnValidated(e); entered = ContainsFocus; }
        protected override void OnLeave(EventArgs e) { properties.RaiseLeave(this, e); base.OnLeave(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (Inner != null && Inner.CanFocus) Inner.Focus(); }

        public override string Text { get => Inner != null ? Inner.Text : base.Text; set { if (Inner != null) Inner.Text = value; else base.Text = value; } }

        /// <summary>Re-reads the settings in Properties (read-only state, appearance).</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            if (Inner is TextBoxBase tb) tb.ReadOnly = properties.ReadOnly;
            var a = properties.Appearance;
            if (Inner == null) return;
            if (a.Options.UseFont) Inner.Font = a.GetFont();
            if (!a.ForeColor.IsEmpty) Inner.ForeColor = a.ForeColor;
            if (!a.BackColor.IsEmpty && a.BackColor.A == 255) Inner.BackColor = a.BackColor;
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); OnPropertiesChanged(); }
        protected override void OnCreateControl() { base.OnCreateControl(); PerformLayout(); }

        /// <summary>Validates the editor: raises Validating and, if not cancelled, Validated.</summary>
        public virtual bool DoValidate()
        {
            var e = new CancelEventArgs();
            entered = true;
            OnValidating(e);
            if (e.Cancel) return false;
            OnValidated(EventArgs.Empty);
            return true;
        }
        public virtual void SelectAll() { if (Inner is TextBoxBase tb) tb.SelectAll(); }
        public void Reset() => EditValue = null;
        public virtual void ShowPopup() { }
        public virtual void ClosePopup() { }
        public virtual void CancelPopup() => ClosePopup();
    }
}
