/*
 * Links one IMParticipant to one meeting, with an attendance state, notes and an editable copy of
 * the notes, and a list of entries. DisplayName, SortName and Image read from the linked
 * participant, while the DisplayName and Image setters store into this object's own fields. In
 * XML, the participant is written by uid. On load, the uid is resolved through the meeting or the
 * project depending on whether the meeting is archived. The state indexes StateStrings and selects
 * the localized text and the icon.
 */
namespace iMeetingX.DataModel {
    using iMeetingX.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Serialization.Json;
    using System.Text;
    using System.Xml;

    public enum IMParticipantSortKey {
        FullNameSortKey,
        FullName1stSortKey,
        JobTitleSortKey,
        CompanySortKey
    }

    public class IMMeetingParticipant : IMDataObject, IComparable<IMMeetingParticipant> {
        public IMMeeting _meeting;
        public IMParticipant _participant;
        public string _notes;
        public string _editNotes;
        public string _displayName;
        public Image _image;
        public double _rowHeight;
        public IMMeetingParticipantState _state;
        public List<IMMeetingEntry> _entries;

        public IMMeetingParticipant(IMMeeting meeting) {
            this._meeting = meeting;
            this._participant = null;
            this._notes = null;
            this._editNotes = null;
            this._displayName = null;
            this._image = null;
            this._state = IMMeetingParticipantState.Present;
            this._entries = new List<IMMeetingEntry>();
        }

        /// <summary>
        /// Returns 1 when the other object, its participant or this participant is null, which
        /// places this object after the other. Otherwise it orders by the linked participants'
        /// SortName using string.CompareTo, so a null SortName on this side throws.
        /// </summary>
        public int CompareTo(IMMeetingParticipant compareParticipant) {
            if (compareParticipant == null || compareParticipant.Participant == null || this.Participant == null)
                return 1;
            return Participant.SortName.CompareTo(compareParticipant.Participant.SortName);
        }

        /// <summary>
        /// Applies the same rule as CompareTo to two arguments and ignores this instance, which
        /// makes it usable as a Comparison delegate.
        /// </summary>
        public int CompareName(IMMeetingParticipant x, IMMeetingParticipant y) {
            if (x == null || y == null || y.Participant == null || x.Participant == null)
                return 1;
            return x.Participant.SortName.CompareTo(y.Participant.SortName);
        }

        /// <summary>
        /// Copies through the setters, so Notes also resets _editNotes. The DisplayName and Image
        /// setters store the other participant's values in this object's fields. Entries is cleared
        /// and refilled, so the same list instance is kept.
        /// </summary>
        public void UpdateValues(IMMeetingParticipant other) {
            this.Meeting = other.Meeting;
            this.Participant = other.Participant;
            this.Notes = other.Notes;
            this.DisplayName = other.DisplayName;
            this.Image = other.Image;
            this.State = other.State;
            this._entries.Clear();
            this._entries.AddRange(other.Entries);
        }

        public IMMeeting Meeting {
            get {
                return (this._meeting);
            }
            set {
                this._meeting = value;
            }
        }

        public IMParticipant Participant {
            get {
                return (this._participant);
            }
            set {
                this._participant = value;
            }
        }

        public string Notes {
            get {
                return _notes;
            }
            set {
                this._notes = value;
                // Assigning Notes also discards any pending edit.
                this._editNotes = value;
            }
        }

        public string DisplayName {
            get {
                // Throws a NullReferenceException while no participant is linked; SortName and
                // Image behave the same way.
                return this._participant.DisplayName;
            }
            set {
                this._displayName = value;
            }
        }

        public string SortName {
            get {
                return (this._participant.SortName);
            }
        }

        public Image Image {
            get {
                return (this._participant.Image);
            }
            set {
                this._image = value;
            }
        }

        public IMMeetingParticipantState State {
            get {
                return (this._state);
            }
            set {
                this._state = value;
            }
        }

        /// <summary>
        /// Indexed by the integer value of the state, so the order must match the enum's member
        /// order.
        /// </summary>
        static public string[] StateStrings = new string[] { @"Present", @"AbsentExcused", @"AbsentUnexcused" };

        public string StateString {
            get {
                // A state outside 0–2, such as one cast from "5" when loading XML, throws an
                // IndexOutOfRangeException here.
                return StateStrings[(int)this._state];
            }
        }

        public string LocalizedStateString {
            get {
                switch (this._state) {
                case IMMeetingParticipantState.Present:
                    return (Utils.LocalizedString("ParticipantStatePresence", Utils.ITStandardStringTable));
                case IMMeetingParticipantState.AbsentExcused:
                    return (Utils.LocalizedString("ParticipantStateAbsentExcused", Utils.ITStandardStringTable));
                case IMMeetingParticipantState.AbsentUnExcused:
                    return (Utils.LocalizedString("ParticipantStateAbsentUnExcused", Utils.ITStandardStringTable));
                }
                // States not listed above get an empty string. StateImage returns null for them in
                // the same way.
                return ("");
            }
        }

        public Image StateImage {
            get {
                switch (this._state) {
                case IMMeetingParticipantState.Present:
                    return (Resources.IMParticipantStatePresent);
                case IMMeetingParticipantState.AbsentExcused:
                    return (Resources.IMParticipantStateAbsentExcused);
                case IMMeetingParticipantState.AbsentUnExcused:
                    return (Resources.IMParticipantStateAbsentUnexcused);
                }
                return (null);
            }
        }

        public List<IMMeetingEntry> Entries {
            get {
                return (this._entries);
            }
        }

        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation) {
            string additional_indentation = indentation + "  ";
            sb.AppendFormat("{0}<MeetingParticipant>\r\n", indentation);
            // Requires a linked participant, since its Uid is read. State is written as an
            // integer. Notes are written only when non-empty, with "]]>" split across CDATA
            // sections. DisplayName is not written.
            sb.AppendFormat("{0}<ParticipantUID>{1}</ParticipantUID>\r\n", additional_indentation, this._participant.Uid);
            sb.AppendFormat("{0}<State>{1}</State>\r\n", additional_indentation, (int)_state);
            if (!String.IsNullOrEmpty(this._notes)) {
                sb.AppendFormat("{0}<Notes><![CDATA[{1}]]></Notes>\r\n", additional_indentation, this._notes.Replace("]]>", "]]]]><![CDATA[>"));
            }
            sb.AppendFormat("{0}</MeetingParticipant>\r\n", indentation);
        }

        public override bool LoadXMLRepresentation(XmlNode parentNode) {
            foreach (XmlNode node in parentNode.ChildNodes) {
                // For an archived meeting, a "UID" element looks first in the meeting's own
                // participants, then in the project. A match found in the project is added to the
                // archive, and the object returned by AddParticipantToArchive is used. Otherwise
                // the project is searched. Unparsable text passes 0 as the fallback.
                if (node.Name.Equals("UID", StringComparison.OrdinalIgnoreCase)) {
                    ulong uid = Utils.StringToUInt64(node.InnerText, 0);
                    if (this._meeting.State == IMMeetingState.Archived) {
                        this._participant = this._meeting.ParticipantWithUID(uid);
                        if (this._participant == null) {
                            this._participant = this._meeting.Project.ParticipantWithUID(uid);
                            if (this._participant != null)
                                this._participant = this._meeting.AddParticipantToArchive(this._participant);
                        }
                    } else {
                        this._participant = this._meeting.Project.ParticipantWithUID(uid);
                    }
                } else if (node.Name.Equals("ParticipantUID", StringComparison.OrdinalIgnoreCase)) {
                    ulong uid = Utils.StringToUInt64(node.InnerText, 0);
                    // Unlike "UID", an archived meeting searches only its own participants here
                    // and adds nothing to the archive.
                    if (this._meeting.State == IMMeetingState.Archived) {
                        this._participant = this._meeting.ParticipantWithUID(uid);
                    } else {
                        this._participant = this._meeting.Project.ParticipantWithUID(uid);
                    }
                } else if (node.Name.Equals("State", StringComparison.OrdinalIgnoreCase)) {
                    // The integer is cast without a range check; see StateString.
                    this._state = (IMMeetingParticipantState)Utils.StringToInt32(node.InnerText, 0);
                } else if (node.Name.Equals("DisplayName", StringComparison.OrdinalIgnoreCase)) {
                    this._displayName = node.InnerText;
                    // The loaded name is pushed onto the participant only if one has already been
                    // resolved, so a UID or ParticipantUID element must come before DisplayName
                    // for this to happen.
                    if (this._meeting.State == IMMeetingState.Archived && this._participant != null)
                        this._participant.DisplayName = this._displayName;
                } else if (node.Name.Equals("Notes", StringComparison.OrdinalIgnoreCase)) {
                    this._notes = node.InnerText;
                    if (!String.IsNullOrEmpty(this._notes))
                        this._notes = this._notes.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                    this._editNotes = this._notes;
                }
            }
            // Reports failure when no participant could be resolved from the uid.
            return (this._participant != null);
        }
    }
}
