/*
 * Base of the small editing dialogs of the Plan view: a fixed dialog with captioned editors stacked
 * from the top and OK/Cancel buttons under them. OK calls Apply, which writes the edits into the
 * project through its undoable operations, and closes the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace iMeetingX.Gui.Forms
{
    public abstract class IMEditDialog : XtraForm
    {
        protected const string ITSTANDARD = Utils.ITStandardStringTable;
        private int _top = 12;

        protected IMEditDialog(string title)
        {
            Text = title;
            Font = new Font("Segoe UI", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 100);
        }

        /// <summary>Adds a caption (when given) and the editor under the ones added before.</summary>
        protected T AddField<T>(string caption, T editor, int height) where T : Control
        {
            if (caption != null)
            {
                Controls.Add(new LabelControl { Text = caption, Location = new Point(12, _top), AutoSize = true });
                _top += 18;
            }
            editor.SetBounds(12, _top, ClientSize.Width - 24, height);
            editor.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(editor);
            _top += height + 10;
            return editor;
        }

        protected override void OnLoad(EventArgs e)
        {
            SimpleButton ok = new SimpleButton { Text = Utils.LocalizedString("OK", ITSTANDARD), Size = new Size(80, 24) };
            SimpleButton cancel = new SimpleButton { Text = Utils.LocalizedString("Cancel", ITSTANDARD), Size = new Size(80, 24), DialogResult = DialogResult.Cancel };
            ok.Location = new Point(ClientSize.Width - 184, _top + 4);
            cancel.Location = new Point(ClientSize.Width - 92, _top + 4);
            ok.Click += (s, a) => { Apply(); DialogResult = DialogResult.OK; };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(ClientSize.Width, _top + 40);
            base.OnLoad(e);
        }

        protected abstract void Apply();
    }
}
