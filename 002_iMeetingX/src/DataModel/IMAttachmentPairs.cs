/*
 * Three holder classes each bind one meeting entry to one related object, an attachment item, a
 * participant or a meeting link, so both travel together as a single value.
 */
namespace iMeetingX.DataModel
{
    public class IMEntryAttachmentPair
    {
        public IMMeetingEntry Entry;
        public IMAttachmentItem AttachmentItem;
        /// <summary>
        /// Stores both references as given, with no null check, so either side of a pair may be
        /// null.
        /// </summary>
        public IMEntryAttachmentPair(IMMeetingEntry entry, IMAttachmentItem attachmentItem)
        {
            this.Entry = entry;
            this.AttachmentItem = attachmentItem;
        }
    }

    public class IMEntryParticipantPair
    {
        public IMMeetingEntry Entry;
        public IMParticipant Participant;
        public IMEntryParticipantPair(IMMeetingEntry entry, IMParticipant participant)
        {
            this.Entry = entry;
            this.Participant = participant;
        }
    }

    public class IMEntryMeetingLinkPair
    {
        public IMMeetingEntry Entry;
        public IMEntryMeetingLink Link;
        public IMEntryMeetingLinkPair(IMMeetingEntry entry, IMEntryMeetingLink link)
        {
            this.Entry = entry;
            this.Link = link;
        }
    }
}
