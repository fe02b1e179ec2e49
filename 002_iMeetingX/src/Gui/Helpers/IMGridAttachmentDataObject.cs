/*
 * Wraps one attachment as a grid row. Each column property reads straight through to the wrapped
 * item, so replacing AttachmentItem changes every column, and a null item makes every column read
 * throw.
 */
using System;
using System.Drawing;

namespace iMeetingX.Gui.Helpers
{
    public class IMGridAttachmentDataObject : IMGridDataObject
    {
        private iMeetingX.DataModel.IMAttachmentItem _attachmentItem;

        public IMGridAttachmentDataObject(iMeetingX.DataModel.IMAttachmentItem attachmentItem)
        {
            _attachmentItem = attachmentItem;
        }

        public iMeetingX.DataModel.IMAttachmentItem AttachmentItem
        {
            get { return _attachmentItem; }
            set { _attachmentItem = value; }
        }

        public string Title => _attachmentItem.Title;

        public string Description => _attachmentItem.Description;

        public Image FileIcon => _attachmentItem.FileIcon;

        public string FileType => _attachmentItem.FileType;

        // Shown as text; the grid sorts by FileSizeInt.
        public string FileSize => _attachmentItem.FileSizeString;

        /// <summary>
        /// The numeric size behind the formatted FileSize text.
        /// </summary>
        public long FileSizeInt => _attachmentItem.FileSize;

        public DateTime? LastChange => _attachmentItem.LastChange;
    }
}
