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
        public static DialogResult Show(IWin32Window owner, string text) => Show(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption) => Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(null, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Drawn as a plain Windows Forms dialog, so the look-and-feel skin that the library
            // gives its message box is not used here.
            using (var f = new MessageForm(text, caption, buttons, icon))
                return owner != null ? f.ShowDialog(owner) : f.ShowDialog();
        }

        class MessageForm : Form
        {
            public MessageForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Text = caption ?? ""; FormBorderStyle = FormBorderStyle.FixedDialog; MaximizeBox = MinimizeBox = false; ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
                int x = 14, y = 14, iconH = 0;
                var ic = IconOf(icon);
                if (ic != null) { Controls.Add(new PictureBox { Image = ic.ToBitmap(), Bounds = new Rectangle(x, y, 32, 32), SizeMode = PictureBoxSizeMode.CenterImage }); x += 44; iconH = 32; }
                var size = TextRenderer.MeasureText(text ?? "", Font, new Size(SmartTextWrap ? 420 : 700, 0), TextFormatFlags.WordBreak);
                Controls.Add(new Label { Text = text ?? "", Bounds = new Rectangle(x, y + Math.Max(0, (iconH - size.Height) / 2), size.Width + 4, size.Height + 4) });
                var results = ResultsOf(buttons);
                int rowY = y + Math.Max(iconH, size.Height + 4) + 16, bw = 80, width = Math.Max(x + size.Width + 18, results.Length * (bw + 6) + 22);
                for (int i = 0; i < results.Length; i++)
                {
                    var r = results[i];
                    // Button captions are the DialogResult names (OK, Yes, Retry and so on), not
                    // the localized texts that the library's message box shows.
                    var b = new Button { Text = r.ToString(), DialogResult = r, Bounds = new Rectangle(width - 14 - (results.Length - i) * (bw + 6) + 6, rowY, bw, 26) };
                    Controls.Add(b);
                    if (i == 0) AcceptButton = b;
                    if (r == DialogResult.Cancel || r == DialogResult.No && results.Length == 2 || results.Length == 1) CancelButton = b;
                }
                ClientSize = new Size(width, rowY + 40);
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
