/*
 * Plain containers used by undo and redo. IMMeetingUndoData captures a meeting's dates, state,
 * attachments, entry lists and per-item times. IMMeetingAgendaItemUndoData keeps one agenda item's
 * start, finish and delay. IMMeetingAttachmentPair ties an attachment to its meeting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace iMeetingX.DataModel
{
    // State data saved between the undos and redos of a single meeting change

    class IMMeetingUndoData
    {
        public DateTime Start;
        public DateTime Finish;
        /// <summary>
        /// A null here means the meeting had no such date.
        /// </summary>
        public DateTime? InvitationDate;
        public DateTime? ArchivationDate;
        public DateTime? MinutedDate;
        public IMMeetingState State;
        public IMAttachmentItem Invitation;
        public IMAttachmentItem MeetingMinute;
        public List<IMMeetingEntry> Entries;
        public List<IMMeetingEntry> ArchivedEntries;
        public List<IMMeetingAgendaItemUndoData> AgendaItems;

        public IMMeetingUndoData()
        {
            // The lists start empty so callers can add to them without null checks.
            Entries = new List<IMMeetingEntry>();
            ArchivedEntries = new List<IMMeetingEntry>();
            AgendaItems = new List<IMMeetingAgendaItemUndoData>();
        }
    }

    // State data saved between the undos and redos of a single meeting change

    class IMMeetingAgendaItemUndoData
    {
        public DateTime Start;
        public DateTime Finish;
        public TimeSpan Delay;
    }

    public class IMMeetingAttachmentPair
    {
        public IMMeeting Meeting;
        public IMAttachmentItem AttachmentItem;
        public bool WasInvitation;

        public IMMeetingAttachmentPair(IMMeeting meeting, IMAttachmentItem attachmentItem)
        {
            Meeting = meeting;
            AttachmentItem = attachmentItem;
            // This is evaluated once, in the constructor, so later changes to the meeting's
            // LastInvitation do not alter it.
            WasInvitation = ((attachmentItem == meeting.LastInvitation) ? true : false);
        }
    }
}
