/*
 * The feedback dialog (happy, sad, support request): a message, an optional e-mail address to answer
 * to and files to attach. OK hands them to the application context, which sends them in the
 * background as a feedback task.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using iMeetingX.Tasks;

namespace iMeetingX.Gui.Forms
{
    /// <summary>
    /// Places its controls at fixed positions in a 420 by 400 client area. Only OK with a non-blank
    /// message sends anything.
    /// </summary>
    public class IMFeedbackForm : XtraForm
    {
        private readonly IMFeedbackType _feedbackType;
        private readonly MemoEdit _message = new MemoEdit();
        private readonly TextEdit _email = new TextEdit();
        private readonly ListBoxControl _files = new ListBoxControl();

        public static void ShowForm(IWin32Window owner, IMFeedbackType feedbackType)
        {
            using (IMFeedbackForm form = new IMFeedbackForm(feedbackType))
            {
                // The dialog result is not used, because sending happens inside the dialog itself.
                form.ShowDialog(owner);
            }
        }

        public IMFeedbackForm(IMFeedbackType feedbackType)
        {
            string[] titles = { "TellUsWhatYouLike", "TellUsWhatCanBeBetter", "SupportRequest" };
            _feedbackType = feedbackType;
            // titles is indexed by the feedback type's numeric value, so that value must be 0, 1
            // or 2.
            Text = Utils.LocalizedString(titles[(int)feedbackType], Utils.ITStandardStringTable);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 400);

            addLabel("FeedbackMessage", 8);
            _message.SetBounds(12, 26, 396, 150);
            addLabel("FeedbackEmail", 184);
            _email.SetBounds(12, 202, 396, 22);
            addLabel("FeedbackFiles", 232);
            _files.SetBounds(12, 250, 300, 100);
            addButton("AddFile", 320, 250, (s, e) => addFiles());
            // Removes only the selected entry; when none is selected, nothing happens.
            addButton("RemoveFile", 320, 280, (s, e) => { if (_files.SelectedIndex >= 0) _files.Items.RemoveAt(_files.SelectedIndex); });
            // OK runs send, which closes the form only after a successful hand-off. Cancel has no
            // click handler and closes the form through its DialogResult.
            AcceptButton = addButton("OK", 236, 364, (s, e) => send());
            CancelButton = addButton("Cancel", 324, 364, null);
            ((SimpleButton)CancelButton).DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { _message, _email, _files });
        }

        private void addLabel(string key, int top)
        {
            Controls.Add(new LabelControl { Text = Utils.LocalizedString(key, Utils.ITStandardStringTable), Location = new Point(12, top), AutoSize = true });
        }

        private SimpleButton addButton(string key, int left, int top, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Text = Utils.LocalizedString(key, Utils.ITStandardStringTable), Bounds = new Rectangle(left, top, 84, 24) };
            if (click != null) button.Click += click;
            Controls.Add(button);
            return button;
        }

        private void addFiles()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (string file in dialog.FileNames)
                        if (!_files.Items.Contains(file)) _files.Items.Add(file);
                }
            }
        }

        private void send()
        {
            // A message of only whitespace is refused: focus goes back to the message box and the
            // dialog stays open.
            if (_message.Text.Trim().Length == 0)
            {
                _message.Focus();
                return;
            }
            // The message is passed untrimmed, the address trimmed (it may be empty), and the
            // files in list order.
            IMApplicationContext.SendFeedback(_feedbackType, _message.Text, _email.Text.Trim(), _files.Items.Cast<string>().ToArray());
            DialogResult = DialogResult.OK;
        }
    }
}
