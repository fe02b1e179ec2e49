// Stand-in for the UI library's forms and message box: Windows Forms Form/UserControl, and a real modal message box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm() { LookAndFeel = new UserLookAndFeel(this); }
        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormShowMode ShowMode { get; set; }
        public bool AllowFormSkin { get; set; } = true;
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { LookAndFeel = new UserLookAndFeel(this); }
        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A modal message box returning the pressed button, drawn as a small dialog form.</summary>
    public static class XtraMessageBox
    {
        public static bool SmartTextWrap { get; set; }
        public static DialogResult Show(string text) => Show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption) => Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(null, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var f = new MessageForm(text, caption, buttons, icon))
                return owner != null ? f.ShowDialog(owner) : f.ShowDialog();
        }

        class MessageForm : Form
        {
            public MessageForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Text = caption ?? ""; FormBorderStyle = FormBorderStyle.FixedDialog; MaximizeBox = MinimizeBox = false; ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent; AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; Padding = new Padding(12);
                var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
                var img = IconOf(icon);
                if (img != null) table.Controls.Add(new PictureBox { Image = img.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(0, 0, 12, 0) }, 0, 0);
                table.Controls.Add(new Label { Text = text ?? "", AutoSize = true, MaximumSize = new Size(SmartTextWrap ? 420 : 700, 0), Margin = new Padding(0, 4, 0, 12) }, 1, 0);
                var row = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
                var results = ResultsOf(buttons);
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    var r = results[i];
                    var b = new Button { Text = r.ToString(), DialogResult = r, MinimumSize = new Size(75, 23), AutoSize = true };
                    row.Controls.Add(b);
                    if (i == 0) AcceptButton = b;
                    if (r == DialogResult.Cancel || r == DialogResult.No && results.Length == 2 || results.Length == 1) CancelButton = b;
                }
                table.Controls.Add(row, 0, 1); table.SetColumnSpan(row, 2);
                Controls.Add(table);
            }
            static DialogResult[] ResultsOf(MessageBoxButtons b)
            {
                switch (b)
                {
                    case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                    case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                    case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                    case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    default: return new[] { DialogResult.OK };
                }
            }
            static Icon IconOf(MessageBoxIcon i)
            {
                switch (i)
                {
                    case MessageBoxIcon.Error: return SystemIcons.Error;
                    case MessageBoxIcon.Warning: return SystemIcons.Warning;
                    case MessageBoxIcon.Question: return SystemIcons.Question;
                    case MessageBoxIcon.Information: return SystemIcons.Information;
                    default: return null;
                }
            }
        }
    }
}
