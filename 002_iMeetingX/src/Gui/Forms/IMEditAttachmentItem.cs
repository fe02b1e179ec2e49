/*
 * Edits an attachment of a meeting: its title (the stored file is renamed with it), description and
 * whether mails include it. Its file type, size and date are shown. AttachmentDetails is the same
 * dialog for a given AttachmentItem.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using iMeetingX.DataModel;

namespace iMeetingX.Gui.Forms
{
    /// <summary>
    /// Unlike the other edit dialogs, this one has a public constructor. AttachmentItem must be set
    /// before the dialog is shown, because Apply reads the project and the old values from that
    /// item.
    /// </summary>
    public class IMEditAttachmentItem : IMEditDialog
    {
        protected const string LOCALE_FILE = "IMMeetingAttachmentsViewStrings";
        /// <summary>
        /// Not readonly, because the AttachmentItem setter assigns it after construction.
        /// </summary>
        private IMAttachmentItem _item;
        private readonly TextEdit _title;
        private readonly LabelControl _info;
        private readonly MemoEdit _description;
        private readonly CheckEdit _includeInMails;

        public IMEditAttachmentItem()
            : base(Utils.LocalizedString("EditAttachment", LOCALE_FILE))
        {
            _title = AddField(Utils.LocalizedString("ColumnTitle", LOCALE_FILE), new TextEdit(), 20);
            // A caption-less line that shows the file type, size and last change.
            _info = AddField(null, new LabelControl { AutoSize = false }, 16);
            _description = AddField(Utils.LocalizedString("Description", LOCALE_FILE), new MemoEdit(), 80);
            _includeInMails = AddField(null, new CheckEdit { Text = Utils.LocalizedString("IncludeInMails", LOCALE_FILE) }, 20);
        }

        public IMAttachmentItem AttachmentItem
        {
            get { return _item; }
            // Loads every editor from the item. The value must not be null, since its properties
            // are read at once.
            set
            {
                _item = value;
                _title.Text = _item.Title;
                // {2:g} formats the date as short date plus short time in the current culture.
                _info.Text = String.Format("{0}, {1}, {2:g}", _item.FileType, _item.FileSizeString, _item.LastChange);
                _description.Text = _item.Description;
                _includeInMails.Checked = _item.IncludeInMails;
            }
        }

        public static DialogResult ShowForMeeting(IWin32Window owner, IMMeeting meeting, IMAttachmentItem item)
        {
            if (meeting == null || item == null)
                return DialogResult.Cancel;
            using (IMEditAttachmentItem form = new IMEditAttachmentItem { AttachmentItem = item })
                return form.ShowDialog(owner);
        }

        protected override void Apply()
        {
            IMProject project = _item.Project;
            // The title is trimmed, and an empty description becomes null so it matches an unset
            // one.
            string title = _title.Text.Trim(), description = string.IsNullOrEmpty(_description.Text) ? null : _description.Text;
            // A blank title is never written: the old title stays, and only the other fields may
            // change.
            bool titleChanged = title.Length > 0 && title != _item.Title;
            // When nothing differs, it returns before opening an undo group, so no empty undo step
            // is recorded.
            if (!titleChanged && description == _item.Description && _includeInMails.Checked == _item.IncludeInMails)
                return;
            project.UndoManager.BeginUndoGrouping();
            try
            {
                if (titleChanged)
                    project.ChangeAttachment(_item, "Title", title);
                if (description != _item.Description)
                    project.ChangeAttachment(_item, "Description", description);
                if (_includeInMails.Checked != _item.IncludeInMails)
                    project.ChangeAttachment(_item, "IncludeInMails", _includeInMails.Checked);
            }
            finally
            {
                project.UndoManager.EndUndoGrouping();
            }
            project.UndoManager.SetActionName(Utils.LocalizedString("UndoAttachmentChange", LOCALE_FILE));
        }
    }

    /// <summary>The properties dialog of an attachment.</summary>
    public class AttachmentDetails : IMEditAttachmentItem
    {
    }
}
