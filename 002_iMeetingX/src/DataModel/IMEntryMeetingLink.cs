/*
 * Links a meeting entry to a meeting, and optionally to one agenda item of that meeting, and saves
 * and restores the link as XML that holds only uids. Loading resolves those uids through the
 * entry's project, so Entry and its Project must be set first. Only meetings in the Active state
 * are linked. The display properties read through to the meeting, so Meeting must be set before
 * they are used.
 */
using System;
using System.Text;
using System.Xml;

namespace iMeetingX.DataModel
{
    public class IMEntryMeetingLink : IMDataObject
    {
        private IMMeetingAgendaItem _agendaItem;

        public IMEntryMeetingLink()
        {
            Meeting = null;
            _agendaItem = null;
        }

        public IMEntryMeetingLink(IMMeeting meeting)
        {
            Meeting = meeting;
            _agendaItem = null;
        }

        public IMEntryMeetingLink(IMMeeting meeting, IMMeetingAgendaItem agendaItem)
        {
            Meeting = meeting;
            _agendaItem = agendaItem;
        }

        /// <summary>
        /// Copies references only: the new link shares the same meeting, agenda item and entry
        /// objects, and InInit is not copied.
        /// </summary>
        public IMEntryMeetingLink(IMEntryMeetingLink link)
        {
            Meeting = link.Meeting;
            _agendaItem = link.AgendaItem;
            Entry = link.Entry;
        }

        public bool InInit { get; set; }

        public IMMeetingEntry Entry { get; set; }
        public IMMeeting Meeting { get; set; }

        public IMMeetingAgendaItem AgendaItem
        {
            get
            {
                return _agendaItem;
            }
            set
            {
                _agendaItem = value;
            }
        }
        
        public string Title
        {
            get
            {
                return Meeting.DisplayName;
            }
        }
        
        /// <summary>
        /// Adds the agenda item in parentheses when present, e.g. meeting "Weekly" with item
        /// "Budget" gives "Weekly (Budget)".
        /// </summary>
        public string DisplayTitle
        {
            get
            {
                if (AgendaItem != null)
                    return String.Format("{0} ({1})", Meeting.DisplayName, AgendaItem.DisplayName);
                else
                    return Meeting.DisplayName;
            }
        }

        public System.Drawing.Image StateImage
        {
            get
            {
                return Meeting.StateImage;
            }
        }
        
        public override string ToString()
        {
            return String.Format("{0}_{1}",Meeting.Uid, Meeting.DisplayName);
        }

        /// <summary>
        /// Writes a MeetingLink element holding MeetingUID and, if set, AgendaItem, with the
        /// children indented two spaces deeper; Meeting must not be null.
        /// </summary>
        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation)
        {
            String additionalIndentation = indentation + "  ";
            sb.AppendFormat("{0}<MeetingLink>\r\n", indentation);

            sb.AppendFormat("{0}<MeetingUID>{1}</MeetingUID>\r\n", additionalIndentation, Meeting.Uid);

            if (_agendaItem != null)
                sb.AppendFormat("{0}<AgendaItem>{1}</AgendaItem>\r\n", additionalIndentation, _agendaItem.Uid);

            sb.AppendFormat("{0}</MeetingLink>\r\n", indentation);
        }

        /// <summary>
        /// Element names match case-insensitively, and numbers that fail to parse become
        /// Utils.IMNotFound. The method returns true only when an active meeting was found, and the
        /// agenda item is looked up only after that. If no MeetingUID is read, Meeting keeps its
        /// earlier value and the result reflects that value.
        /// </summary>
        public override bool LoadXMLRepresentation(XmlNode parentNode)
        {
            ulong meetingUid = Utils.IMNotFound;
            ulong agendaItemUid = Utils.IMNotFound;

            foreach (XmlNode node in parentNode.ChildNodes)
            {
                if (node.Name.Equals("MeetingUID", StringComparison.OrdinalIgnoreCase))
                {
                    meetingUid = Utils.StringToUInt64(node.InnerText, Utils.IMNotFound);
                }
                else if (node.Name.Equals("AgendaItem", StringComparison.OrdinalIgnoreCase))
                {
                    agendaItemUid = Utils.StringToUInt64(node.InnerText, Utils.IMNotFound);
                }
            }

            if (meetingUid != Utils.IMNotFound)
            {
                this.Meeting = Entry.Project.MeetingWithUID(meetingUid);

                // if not in state active then meeting is not linked
                if (Meeting != null && Meeting.State != IMMeetingState.Active)
                    Meeting = null;

                if (Meeting != null && agendaItemUid != Utils.IMNotFound)
                {
                    _agendaItem = Meeting.AgendaItemWithUid(agendaItemUid);
                }
            }

            return Meeting != null;
        }

    }
}
