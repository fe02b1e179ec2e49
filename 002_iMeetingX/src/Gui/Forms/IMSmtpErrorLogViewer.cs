/*
 * Small dialog showing the log of a failed mail connection or task as read-only text.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace iMeetingX.Gui.Forms
{
    public class IMSmtpErrorLogViewer : XtraForm
    {
        private const string LOCALE_FILE = "IMActivityListPopoverStrings";

        public static void ShowError(string errorLog)
        {
            using (IMSmtpErrorLogViewer viewer = new IMSmtpErrorLogViewer(errorLog))
            {
                // The owner is whatever form is active; when none is, the dialog has no owner.
                viewer.ShowDialog(Form.ActiveForm);
            }
        }

        public IMSmtpErrorLogViewer(string errorLog)
        {
            MemoEdit memo = new MemoEdit();
            memo.Dock = DockStyle.Fill;
            memo.Properties.ReadOnly = true;
            // Normalizes line breaks for the memo. Null becomes empty, and "a\r\nb\nc" becomes
            // "a\nb\nc" and then "a\r\nb\r\nc", so mixed endings all become CRLF without doubling.
            memo.Text = (errorLog ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");

            SimpleButton btnClose = new SimpleButton();
            btnClose.Text = Utils.LocalizedString("Close", LOCALE_FILE);
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Dock = DockStyle.Bottom;

            this.Text = Utils.LocalizedString("ErrorLog", LOCALE_FILE);
            this.ClientSize = new Size(520, 360);
            this.Padding = new Padding(6);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            // One button serves as both accept and cancel, so Enter and Esc both close the dialog.
            this.AcceptButton = btnClose;
            this.CancelButton = btnClose;
            // The Fill memo is added before the Bottom button, so the button is docked first and
            // the memo takes the remaining space.
            this.Controls.Add(memo);
            this.Controls.Add(btnClose);
        }
    }
}
