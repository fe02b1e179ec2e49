// Stand-in for the UI library's button and popup editors: a TextBox with EditorButtons beside it; popup editors open a drop-down form.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() { Properties.Buttons.CollectionChanged += (s, e) => LayoutButtons(); LayoutButtons(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>Whether a button is drawn by the native control itself (a combo box's arrow).</summary>
        protected virtual bool IsNativeButton(EditorButton b) => false;

        static string GlyphText(ButtonPredefines k)
        {
            switch (k)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.Down: return "\u25BE";
                case ButtonPredefines.Up: return "\u25B4";
                case ButtonPredefines.Left: return "\u25C2";
                case ButtonPredefines.Right: return "\u25B8";
                case ButtonPredefines.Ellipsis: return "\u2026";
                case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "\u2715";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "\u2212";
                case ButtonPredefines.OK: return "\u2713";
                case ButtonPredefines.Search: return "\u2315";
                default: return "";
            }
        }

        /// <summary>Shows one small button for each visible EditorButton, docked right (or left).</summary>
        protected void LayoutButtons()
        {
            SuspendLayout();
            for (int i = Controls.Count - 1; i >= 0; i--) if (Controls[i].Tag is EditorButton) { var c = Controls[i]; Controls.RemoveAt(i); c.Dispose(); }
            foreach (var b in Properties.Buttons)
            {
                if (!b.Visible || IsNativeButton(b)) continue;
                var eb = b;
                // In this stub each visible editor button becomes a child Windows Forms Button
                // whose text is a Unicode glyph or its caption, unlike the library, which paints
                // its editor buttons itself with the active skin instead of hosting child
                // controls.
                var btn = new Button
                {
                    Tag = b, TabStop = false, FlatStyle = FlatStyle.Flat, Dock = b.IsLeft ? DockStyle.Left : DockStyle.Right, Enabled = b.Enabled,
                    Image = b.Image, Text = b.Image != null ? "" : b.Caption.Length > 0 ? b.Caption : GlyphText(b.Kind), Padding = Padding.Empty, Margin = Padding.Empty
                };
                btn.FlatAppearance.BorderSize = 0;
                btn.Width = b.Width > 0 ? b.Width : b.Caption.Length > 0 ? TextRenderer.MeasureText(b.Caption, Font).Width + 8 : 18;
                btn.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) OnButtonPressed(eb); };
                btn.Click += (s, e) => OnClickButton(eb);
                Controls.Add(btn);
            }
            ResumeLayout();
        }
        protected virtual void OnButtonPressed(EditorButton b) { var e = new ButtonPressedEventArgs(b); Properties.RaiseButtonPressed(this, e); ButtonPressed?.Invoke(this, e); }
        protected virtual void OnClickButton(EditorButton b) { var e = new ButtonPressedEventArgs(b); Properties.RaiseButtonClick(this, e); ButtonClick?.Invoke(this, e); }
        /// <summary>Raises the button events as if the button were clicked.</summary>
        public void PerformClick(EditorButton b) { OnButtonPressed(b); OnClickButton(b); }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (TextBox != null)
            {
                TextBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
                TextBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            }
        }
    }

    /// <summary>An editor that opens a drop-down window under itself from its action button, Alt+Down or F4.</summary>
    public abstract class PopupBaseEdit : ButtonEdit, IPopupControl
    {
        PopupBaseForm popup;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        public bool IsPopupOpen => popup != null && popup.Visible;
        public Form PopupWindow => popup;

        /// <summary>The control the drop-down window shows.</summary>
        protected abstract Control CreatePopupContent();
        /// <summary>The value to take when the drop-down closes with acceptance.</summary>
        protected virtual object GetPopupValue(Control content) => EditValue;
        protected virtual void OnPopupClosing(Control content) { }
        protected virtual PopupBaseForm CreatePopupForm() => new PopupBaseForm();

        protected override void OnClickButton(EditorButton b)
        {
            base.OnClickButton(b);
            if (b.Index == Properties.ActionButtonIndex && !Properties.ReadOnly) { if (IsPopupOpen) ClosePopup(); else ShowPopup(); }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down) { ShowPopup(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape && IsPopupOpen) { CancelPopup(); e.Handled = true; }
        }

        public override void ShowPopup()
        {
            if (IsPopupOpen || !IsHandleCreated) return;
            var q = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, q); QueryPopUp?.Invoke(this, q);
            if (q.Cancel) return;
            popup = CreatePopupForm();
            var content = CreatePopupContent();
            var size = Properties.PopupFormSize.IsEmpty ? new Size(Width, Math.Max(content.Height, 20)) : Properties.PopupFormSize;
            if (!Properties.PopupFormMinSize.IsEmpty) size = new Size(Math.Max(size.Width, Properties.PopupFormMinSize.Width), Math.Max(size.Height, Properties.PopupFormMinSize.Height));
            popup.OwnerEdit = this;
            popup.SetContent(content, size, Properties.ShowPopupCloseButton);
            popup.Accepted += (s, e) => ClosePopup(true);
            popup.Deactivate += (s, e) => { if (popup != null && popup.Visible) BeginInvoke((Action)(() => ClosePopup(true))); };
            popup.Location = PointToScreen(new Point(0, Height));
            popup.Show(FindForm());
            Properties.RaisePopup(this, EventArgs.Empty); Popup?.Invoke(this, EventArgs.Empty);
        }
        public override void ClosePopup() => ClosePopup(true);
        public override void CancelPopup() => ClosePopup(false);
        void ClosePopup(bool accept)
        {
            var p = popup;
            if (p == null) return;
            popup = null;
            var content = p.Content;
            var value = accept ? GetPopupValue(content) : EditValue;
            var e = new CloseUpEventArgs(value, accept);
            Properties.RaiseCloseUp(this, e); CloseUp?.Invoke(this, e);
            OnPopupClosing(content);
            p.Content = null;
            p.Hide(); p.Dispose();
            if (e.AcceptValue) EditValue = e.Value;
            var ce = new ClosedEventArgs(accept ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
            Properties.RaiseClosed(this, ce); Closed?.Invoke(this, ce);
            if (CanFocus) Focus();
        }
        protected override void Dispose(bool disposing) { if (disposing) ClosePopup(false); base.Dispose(disposing); }
    }

    /// <summary>Shows its Properties.PopupControl in the drop-down.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        Control oldParent;
        protected override Control CreatePopupContent()
        {
            var c = Properties.PopupControl ?? new PopupContainerControl();
            oldParent = c.Parent;
            c.Visible = true;
            return c;
        }
        protected override void OnPopupClosing(Control content)
        {
            content.Parent = null;
            if (oldParent != null) { content.Visible = false; oldParent.Controls.Add(content); }
        }
    }

    /// <summary>The panel a PopupContainerEdit shows in its drop-down.</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { Visible = false; BorderStyle = BorderStyles.NoBorder; }
        public bool AlwaysScrollActiveControlIntoView { get; set; }
        public PopupContainerEdit OwnerEdit => (FindForm() as PopupBaseForm)?.OwnerEdit as PopupContainerEdit;
    }

    /// <summary>A memo whose closed state shows one line and whose drop-down holds a multi-line text box.</summary>
    public class MemoExEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoExEdit();
        public new RepositoryItemMemoExEdit Properties => (RepositoryItemMemoExEdit)base.Properties;
        protected override Control CreatePopupContent()
        {
            var p = Properties;
            return new TextBox { Multiline = true, AcceptsReturn = true, WordWrap = p.WordWrap, ScrollBars = p.ScrollBars, Text = Convert.ToString(EditValue), Height = 150, ReadOnly = p.ReadOnly, MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767 };
        }
        protected override object GetPopupValue(Control content) => content.Text;
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The borderless drop-down window of a popup editor.</summary>
    public class PopupBaseForm : Form
    {
        Control content;
        public PopupBaseForm()
        {
            FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; KeyPreview = true;
            Padding = new Padding(1); BackColor = SystemColors.ControlDark;
        }
        public event EventHandler Accepted;
        public BaseEdit OwnerEdit { get; internal set; }
        public Control Content
        {
            get => content;
            set { if (content != null && value == null && content.Parent == this) Controls.Remove(content); content = value; }
        }
        internal void SetContent(Control c, Size size, bool closeButton)
        {
            content = c;
            c.Dock = DockStyle.Fill;
            Controls.Add(c);
            if (closeButton)
            {
                var bar = new Panel { Dock = DockStyle.Bottom, Height = 22, BackColor = SystemColors.Control };
                var ok = new Button { Text = "OK", Dock = DockStyle.Right, Width = 60, FlatStyle = FlatStyle.Flat };
                ok.Click += (s, e) => Accepted?.Invoke(this, EventArgs.Empty);
                bar.Controls.Add(ok);
                Controls.Add(bar);
                size.Height += bar.Height;
            }
            ClientSize = size;
        }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); if (e.KeyCode == Keys.Escape) { Hide(); } }
    }

    public class PopupLookUpEditForm : PopupBaseForm { }
}

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        Form PopupWindow { get; }
        void ClosePopup();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool accept) { Value = value; AcceptValue = accept; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode mode) { CloseMode = mode; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
        public override BaseEdit CreateEditor() => new ButtonEdit();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;
        public int ActionButtonIndex { get; set; }
        /// <summary>
        /// This stub only holds this value: the drop-down closes on deactivation whatever it is set
        /// to. In the library, setting it to false keeps the popup open when the user clicks
        /// outside it.
        /// </summary>
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool ImmediatePopup { get; set; }
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        internal void RaiseQueryPopUp(object s, CancelEventArgs e) => QueryPopUp?.Invoke(s, e);
        internal void RaisePopup(object s, EventArgs e) => Popup?.Invoke(s, e);
        internal void RaiseCloseUp(object s, CloseUpEventArgs e) => CloseUp?.Invoke(s, e);
        internal void RaiseClosed(object s, ClosedEventArgs e) => Closed?.Invoke(s, e);
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public override BaseEdit CreateEditor() => new PopupContainerEdit();
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool ShowIcon { get; set; } = true;
        public override BaseEdit CreateEditor() => new MemoExEdit();
    }
}
