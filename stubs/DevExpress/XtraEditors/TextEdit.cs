// Stand-in for the UI library's text editors: TextEdit over a TextBox, and its repository item, mask and menu arguments.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        protected override Control CreateInner()
        {
            var tb = CreateTextBox();
            tb.TextChanged += (s, e) => OnInnerChanged(ParseText(tb.Text));
            tb.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) ShowTextMenu(e.Location); };
            tb.ContextMenuStrip = new ContextMenuStrip();
            tb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && Properties.ValidateOnEnterKey) DoValidate(); };
            return tb;
        }
        protected virtual TextBox CreateTextBox() => new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected TextBox TextBox => Inner as TextBox;
        /// <summary>The native text box doing the editing.</summary>
        public TextBoxBase MaskBox => TextBox;
        /// <summary>The value a typed text stands for (the text itself here).</summary>
        protected virtual object ParseText(string text) => text;
        public int SelectionStart { get => TextBox.SelectionStart; set => TextBox.SelectionStart = value; }
        public int SelectionLength { get => TextBox.SelectionLength; set => TextBox.SelectionLength = value; }
        public string SelectedText { get => TextBox.SelectedText; set => TextBox.SelectedText = value; }
        public void Select(int start, int length) => TextBox.Select(start, length);
        public void Cut() => TextBox.Cut();
        public void Copy() => TextBox.Copy();
        public void Paste() => TextBox.Paste();
        public void Undo() => TextBox.Undo();
        public bool CanUndo => TextBox.CanUndo;

        /// <summary>The edit menu of the text box; Properties.BeforeShowMenu may change it before it shows.</summary>
        void ShowTextMenu(Point pt)
        {
            var tb = TextBox;
            var menu = new DXPopupMenu();
            DXMenuItem Add(string caption, bool enabled, Action a, bool group = false)
            { var i = new DXMenuItem(caption, (s, e) => a()) { Enabled = enabled, BeginGroup = group, Tag = caption }; menu.Items.Add(i); return i; }
            bool sel = tb.SelectionLength > 0, ro = tb.ReadOnly;
            Add("Undo", !ro && tb.CanUndo, tb.Undo);
            Add("Cut", !ro && sel, tb.Cut, true);
            Add("Copy", sel, tb.Copy);
            Add("Paste", !ro && Clipboard.ContainsText(), tb.Paste);
            Add("Delete", !ro && sel, () => tb.SelectedText = "");
            Add("Select All", tb.TextLength > 0, tb.SelectAll, true);
            var args = new BeforeShowMenuEventArgs(menu, pt);
            Properties.RaiseBeforeShowMenu(this, args);
            if (menu.Items.Count > 0) menu.ShowPopup(tb, pt);
        }
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var tb = TextBox;
            if (tb == null) return;
            if (Properties.MaxLength > 0) tb.MaxLength = Properties.MaxLength;
            tb.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
            if (Properties.PasswordChar != '\0') tb.PasswordChar = Properties.PasswordChar;
            tb.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            var h = Properties.Appearance.TextOptions.HAlignment;
            tb.TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; char passwordChar; bool useSystemPassword;
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get => useSystemPassword; set { useSystemPassword = value; OnPropertiesChanged(); } }
        /// <summary>
        /// The prompt is stored only and never drawn in this stub. The library shows it in the
        /// editor when the value is null, and NullValuePromptShowForEmptyValue extends that to
        /// empty text.
        /// </summary>
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
        public event BeforeShowMenuEventHandler BeforeShowMenu;
        internal void RaiseBeforeShowMenu(object sender, BeforeShowMenuEventArgs e) => BeforeShowMenu?.Invoke(sender, e);
        public override BaseEdit CreateEditor() => new TextEdit();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class BeforeShowMenuEventArgs : EventArgs
    {
        public BeforeShowMenuEventArgs(DXPopupMenu menu, Point location) { Menu = menu; Location = location; }
        public DXPopupMenu Menu { get; }
        public Point Location { get; }
        public bool RestoreMenu { get; set; }
    }
    public delegate void BeforeShowMenuEventHandler(object sender, BeforeShowMenuEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }
    public class MaskProperties
    {
        /// <summary>
        /// MaskType is stored only, so typing is never held to the mask here. The library's masks
        /// restrict what can be typed.
        /// </summary>
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool BeepOnError { get; set; }
    }
}
