// Stand-in for the UI library's CheckEdit: a CheckBox (or RadioButton for the radio style) with EditValue = ValueChecked/ValueUnchecked.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        CheckStyles shownStyle;
        public CheckEdit() { base.EditValue = false; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected override Control CreateInner() => MakeBox(false);
        Control MakeBox(bool radio)
        {
            ButtonBase b = radio ? (ButtonBase)new RadioButton { AutoCheck = false } : new CheckBox { AutoCheck = false };
            b.Text = Properties.Caption;
            b.Click += (s, e) => Toggle();
            return b;
        }
        void Toggle()
        {
            if (Properties.ReadOnly) return;
            if (Properties.CheckStyle == CheckStyles.Radio)
            {
                Checked = true;
                if (Properties.RadioGroupIndex >= 0 && Parent != null)
                    foreach (Control c in Parent.Controls)
                        if (c != this && c is CheckEdit o && o.Properties.RadioGroupIndex == Properties.RadioGroupIndex) o.Checked = false;
            }
            else if (Properties.AllowGrayed) CheckState = CheckState == CheckState.Unchecked ? CheckState.Checked : CheckState == CheckState.Checked ? CheckState.Indeterminate : CheckState.Unchecked;
            else Checked = !Checked;
            IsModified = true;
        }
        public event EventHandler CheckedChanged;
        public bool Checked { get => Equals(EditValue, Properties.ValueChecked); set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        public CheckState CheckState
        {
            get => Equals(EditValue, Properties.ValueChecked) ? CheckState.Checked : Equals(EditValue, Properties.ValueUnchecked) ? CheckState.Unchecked : CheckState.Indeterminate;
            set => EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed;
        }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        protected override void UpdateInner()
        {
            if (Inner is CheckBox cb) cb.CheckState = CheckState;
            else if (Inner is RadioButton rb) rb.Checked = Checked;
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this);
        }
        protected internal override void OnPropertiesChanged()
        {
            // Only a switch to or from Radio rebuilds the inner control. UserDefined and the
            // numbered styles all show the plain CheckBox here, whereas the library draws a
            // different glyph for each style.
            if (Inner != null && shownStyle != Properties.CheckStyle && (shownStyle == CheckStyles.Radio || Properties.CheckStyle == CheckStyles.Radio))
            {
                shownStyle = Properties.CheckStyle;
                SetInner(MakeBox(shownStyle == CheckStyles.Radio));
                UpdateInner();
            }
            base.OnPropertiesChanged();
            if (Inner == null) return;
            if (Inner.Text != Properties.Caption) { Inner.Text = Properties.Caption; OnTextChanged(EventArgs.Empty); }
            if (Properties.AutoWidth && IsHandleCreated) Width = Inner.PreferredSize.Width + 4;
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); UpdateInner(); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles { Standard, Radio, UserDefined, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10 }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check"; CheckStyles style; bool autoWidth;
        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get => style; set { style = value; OnPropertiesChanged(); } }
        public bool AutoWidth { get => autoWidth; set { autoWidth = value; OnPropertiesChanged(); } }
        public int RadioGroupIndex { get; set; } = -1;
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        /// <summary>Raised by each editor of this item when its check state changes (the editor is the sender).</summary>
        public event EventHandler CheckedChanged;
        internal void RaiseCheckedChanged(CheckEdit editor) => CheckedChanged?.Invoke(editor, EventArgs.Empty);
        public override BaseEdit CreateEditor() => new CheckEdit();
        public override string GetDisplayText(object editValue) => Equals(editValue, ValueChecked) ? "Checked" : Equals(editValue, ValueUnchecked) ? "Unchecked" : "";
    }
}
