/*
 * Turns an archived meeting into display-ready strings and its own copy of the attachment list,
 * for the master rows that the archive view paints itself. The text fields are fixed when the
 * object is built. DocumentsLocation and DocumentsSize are filled in later by the drawing code.
 * CalcDocumentsSize lays the documents out with the same routine the entry rows use, and that
 * routine writes each item's Bounds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using iMeetingX.DataModel;

namespace iMeetingX.Gui.Helpers
{
    /// <summary>
    /// An archived meeting as a master row of the archive view's entries grid; its listed entries
    /// are the detail rows.
    /// </summary>
    public class IMGridArchiveMeetingEntry
    {
        public Point DocumentsLocation;

        public IMGridArchiveMeetingEntry(IMMeeting meeting)
        {
            Meeting = meeting;
            Entries = new List<IMGridArchiveEntry>();
            Title = meeting.Name ?? "";
            // Start and finish in the culture's general short date and time form, joined by " - ".
            Date = string.Format("{0} - {1}", meeting.Start.ToString("g"), meeting.Finish.ToString("g"));
            Duration = meeting.DurationString;
            // A missing invitation date, archiving date or meeting type becomes an empty string,
            // so the painter never has to draw null.
            Invited = meeting.InvitationDate.HasValue ? meeting.InvitationDate.Value.ToString("g") : "";
            Archived = meeting.ArchivationDate.HasValue ? meeting.ArchivationDate.Value.ToString("g") : "";
            Type = meeting.MeetingType != null ? meeting.MeetingType.Name : "";
            Location = meeting.Location ?? "";
            Documents = new List<IMAttachmentItem>(meeting.Attachments);
        }

        public IMMeeting Meeting { get; private set; }
        public List<IMGridArchiveEntry> Entries { get; private set; }
        public string Title { get; private set; }
        public string Date { get; private set; }
        public string Duration { get; private set; }
        public string Invited { get; private set; }
        public string Archived { get; private set; }
        public string Type { get; private set; }
        public string Location { get; private set; }

        public List<IMAttachmentItem> Documents { get; private set; }
        public Size DocumentsSize { get; set; }
        public Rectangle DocumentsBounds { get { return new Rectangle(DocumentsLocation, DocumentsSize); } }

        public Size CalcDocumentsSize(int width, Font font)
        {
            return IMGridArchiveEntry.LayoutDocuments(Documents, DocumentsLocation, width, font);
        }
    }
}
