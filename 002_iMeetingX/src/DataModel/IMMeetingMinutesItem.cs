/*
 * Represents the minutes document of one IMMeeting: its participants, entries, file name, a title
 * built from a localized format, and a change counter. The constructor takes its change count from
 * the meeting. UpdateValues copies another item's scalar fields and refills the two lists with the
 * other item's elements. Setting ChangeCount also passes the new value to the attachment item when
 * one is set. LoadXMLRepresentation reads the file name, identifier, title index and change count,
 * then rebuilds Title from one of two localized format strings.
 */
namespace iMeetingX.DataModel {
    using iMeetingX.Properties;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Drawing2D;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Serialization.Json;
    using System.Xml;

    public class IMMeetingMinutesItem : IMDataObject {
        private IMMeeting _meeting;
        private List<IMMeetingParticipant> _participants;
        private List<IMMeetingEntry> _entries;
        private string _filename;
        private string _title;
        private string _titleIndentifier;
        private ulong _titleIndex;
        public uint _changeCount;
        private IMAttachmentItem _attachmentItem;

        public IMMeetingMinutesItem(IMMeeting meeting) {
            this._meeting = meeting;
            this._participants = new List<IMMeetingParticipant>();
            this._entries = new List<IMMeetingEntry>();
            this._filename = null;
            this._title = "Meeting Minutes";
            this._titleIndentifier = null;
            this._attachmentItem = null;
            // The meeting must not be null, because its MeetingMinutesChangeCount is read here.
            this._changeCount = meeting.MeetingMinutesChangeCount;
        }

        /// <summary>
        /// _attachmentItem is not copied. _changeCount is assigned directly, bypassing the
        /// ChangeCount setter, so an attachment item does not receive the new count. The lists are
        /// cleared and refilled rather than replaced, so code holding the Participants or Entries
        /// list sees the new contents.
        /// </summary>
        public void UpdateValues(IMMeetingMinutesItem item) {
            this._meeting = item.Meeting;
            this._filename = item.Filename;
            this._title = item.Title;
            this._titleIndentifier = item.TitleIndentifier;
            this._titleIndex = item.TitleIndex;
            this._changeCount = item.ChangeCount;

            this._participants.Clear();
            this._participants.AddRange(item.Participants);

            this._entries.Clear();
            this._entries.AddRange(item.Entries);
        }

        /// <summary>
        /// Derived from the meeting, so it throws when Meeting has been set to null.
        /// </summary>
        public IMProject Project {
            get {
                return (this._meeting.Project);
            }
        }

        public uint ChangeCount {
            get {
                return (this._changeCount);
            }
            set {
                this._changeCount = value;
                // The attachment item's counter is kept equal to this one only while an attachment
                // item exists.
                if (this._attachmentItem != null)
                    this._attachmentItem.ChangeCount = this._changeCount;
            }
        }

        /// <summary>
        /// Returns the live list, so changes made through it change this item.
        /// </summary>
        public List<IMMeetingParticipant> Participants {
            get {
                return (this._participants);
            }
        }

        public List<IMMeetingEntry> Entries {
            get {
                return (this._entries);
            }
        }

        public IMMeeting Meeting {
            get {
                return (this._meeting);
            }
            set {
                this._meeting = value;
            }
        }

        public string Filename {
            get {
                return (this._filename);
            }
            set {
                this._filename = value;
            }
        }

        public string Title {
            get {
                return (this._title);
            }
            set {
                this._title = value;
            }
        }

        public string TitleIndentifier {
            get {
                return (this._titleIndentifier);
            }
            set {
                this._titleIndentifier = value;
            }
        }

        public ulong TitleIndex {
            get {
                return (this._titleIndex);
            }
            set {
                this._titleIndex = value;
            }
        }

        public override bool LoadXMLRepresentation(XmlNode parentNode) {
            foreach (XmlNode node in parentNode.ChildNodes) {
                // AttachmentId, Participants and Entries elements are recognised but skipped, so
                // this method never fills the lists. Elements with other names are ignored.
                // Unparsable numbers pass 0 as the fallback.
                if (node.Name.Equals("FileName", StringComparison.OrdinalIgnoreCase))
                    this._filename = node.InnerText;
                else if (node.Name.Equals("Identifier", StringComparison.OrdinalIgnoreCase))
                    this._titleIndentifier = node.InnerText;

                else if (node.Name.Equals("TitleIndex", StringComparison.OrdinalIgnoreCase))
                    this._titleIndex = Utils.StringToUInt64(node.InnerText, 0);

                else if (node.Name.Equals("ChangeCount", StringComparison.OrdinalIgnoreCase))
                    this._changeCount = Utils.StringToUInt32(node.InnerText, 0);

                else if (node.Name.Equals("AttachmentId", StringComparison.OrdinalIgnoreCase))
                    continue;

                else if (node.Name.Equals("Participants", StringComparison.OrdinalIgnoreCase))
                    continue;

                else if (node.Name.Equals("Entries", StringComparison.OrdinalIgnoreCase))
                    continue;
            }

            // Only an identifier equal to "MeetingMinutesTitleComplete" (case ignored) selects the
            // complete format. Any other identifier, including null, selects the partial format.
            if (String.Equals(this._titleIndentifier, "MeetingMinutesTitleComplete", StringComparison.OrdinalIgnoreCase)) {
                string formatString = Utils.LocalizedString("MeetingMinutesTitleComplete", Utils.ITStandardStringTable);
                // The localized strings carry printf-style placeholders, which are swapped for {0}
                // so String.Format can fill them. Any literal brace left in the localized text
                // would make String.Format throw a FormatException.
                formatString = formatString.Replace("%@", "{0}");

                // An index of 3 is inserted as "3", while an index of 0 inserts an empty string.
                this._title = String.Format(formatString, (this._titleIndex > 0) ? this._titleIndex.ToString() : "");

            } else {
                string formatString = Utils.LocalizedString("MeetingMinutesTitlePartial", Utils.ITStandardStringTable);
                formatString = formatString.Replace("%lu", "{0}");

                // Unlike the complete format, the partial format inserts the index even when it is
                // 0.
                this._title = String.Format(formatString, this._titleIndex);
            }
            return true;
        }
    }
}
