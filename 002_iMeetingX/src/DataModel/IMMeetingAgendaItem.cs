/*
 * Holds one agenda point of a meeting: a title and notes, each with an edit copy, plus start,
 * finish, delay, duration and a responsible participant. It writes itself to an AgendaItem XML
 * element and reads itself back from one. When start, finish or delay changes through
 * SetValueForKey, the other time fields are recomputed and the owning meeting is told through
 * StartOfAgendaItemDidChange or FinishOfAgendaItemDidChange. PrepareForDelete detaches and
 * remembers the entry links that point at this item, and PerformPostUndoDelete puts them back. The
 * display properties join a shortened title, short-format times and a localized duration text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace iMeetingX.DataModel
{
    public class IMMeetingAgendaItem : IMDataObject
    {
        /// <summary>
        /// The owning meeting is dereferenced by SetValueForKey, PrepareForDelete,
        /// DisplayNameWithIndex, UndoValuesForDateChange and by loading a Responsible element, so
        /// it must be set before any of them runs.
        /// </summary>
        public IMMeeting _meeting;
        /// <summary>
        /// Written as the UID element and read back from it; it stays 0 until it is set or loaded.
        /// </summary>
        private ulong _uid;
        public string _title;
        /// <summary>
        /// This edit copy is overwritten with _title by the Title setter, UpdateValues and XML
        /// loading, so unsaved edit text is lost on any of those.
        /// </summary>
        public string _editTitle;
        public string _notes;
        public string _editNotes;
        public DateTime _start;
        public DateTime _finish;
        public TimeSpan _delay;
        public TimeSpan _duration;
        public IMParticipant _responsible;
        /// <summary>
        /// PrepareForDelete fills this list and PerformPostUndoDelete empties it; nothing else
        /// touches it.
        /// </summary>
        List<IMEntryMeetingLink> _savedMeetingLinks;    // used when deleting this item

        public IMMeetingAgendaItem(IMMeeting meeting)
            : base()
        {
            _meeting = meeting;
            _uid = 0;
            _title = null;
            _editTitle = null;
            _notes = null;
            _editNotes = null;
            _responsible = null;
            // DateTime.MinValue means "not set". SetValueForKey skips all recalculation while
            // either end is MinValue, and the XML writer leaves out a Start or Finish that holds
            // it.
            _start = DateTime.MinValue;
            _finish = DateTime.MinValue;
            _duration = new TimeSpan(0, 0, 0);
            _delay = new TimeSpan(0, 0, 0);
            _savedMeetingLinks = new List<IMEntryMeetingLink>();
        }

        /// <summary>
        /// Copies another item's values into this one. The uid and the saved links are left
        /// unchanged, and both edit copies are reset to the copied title and notes.
        /// </summary>
        public void UpdateValues(IMMeetingAgendaItem item)
        {
            _meeting = item.Meeting;
            _title = item.Title;
            _editTitle = _title;
            _notes = item.Notes;
            _editNotes = _notes;
            _start = item.Start;
            _finish = item.Finish;
            _duration = item.Duration;
            _delay = item.Delay;
            Responsible = item.Responsible;
        }

        public override void SetValueForKey(string key, object value)
        {
            // The delay is captured before the base call so that the delay branch can shift the
            // start by the difference. For example, going from 5 to 15 minutes moves the start 10
            // minutes later.
            TimeSpan oldDelay = _delay;
            base.SetValueForKey(key, value);

            // Keys match without regard to case, so "Start" and "start" take the same branch.
            if (key.Equals("start", StringComparison.OrdinalIgnoreCase))
            {
                // The duration is kept and the finish follows the start. For example, with a
                // duration of 30 minutes, a new start of 10:00 gives a finish of 10:30.
                if (_start != DateTime.MinValue && _finish != DateTime.MinValue)
                {
                    _finish = _start.Add(_duration);
                    _meeting.StartOfAgendaItemDidChange(this);
                }
            }
            else if (key.Equals("finish", StringComparison.OrdinalIgnoreCase))
            {
                if (_start != DateTime.MinValue && _finish != DateTime.MinValue)
                {
                    // A new finish changes the length instead of moving the start. For example,
                    // start 10:00 and finish 11:00 give a duration of 1 hour; a finish before the
                    // start gives a negative TimeSpan.
                    _duration = _finish.Subtract(_start);
                    _meeting.FinishOfAgendaItemDidChange(this);
                }
            }
            else if (key.Equals("delay", StringComparison.OrdinalIgnoreCase))
            {
                if (_start != DateTime.MinValue && _finish != DateTime.MinValue)
                {
                    // Only the start moves here. Finish and duration are not recomputed in this
                    // branch.
                    _start = _start.Add(_delay.Subtract(oldDelay));
                    _meeting.StartOfAgendaItemDidChange(this);
                }
            }
        }

        /// <summary>
        /// Walks every entry of the meeting and unlinks the ones whose link to this meeting points
        /// at this item. The list is cleared first, so repeated calls do not pile up links.
        /// </summary>
        public void PrepareForDelete()
        {
            _savedMeetingLinks.Clear();
            IMEntryMeetingLink meetingLink;
            foreach (IMMeetingEntry entry in _meeting.Entries)
            {
                meetingLink = entry.MeetingLinkWithMeeting(_meeting);
                if (meetingLink != null && meetingLink.AgendaItem == this)
                {
                    _savedMeetingLinks.Add(meetingLink);
                    meetingLink.AgendaItem = null;
                }
                // This is set for every entry the loop visits, including entries with no link to
                // this item.
                entry.Changed = true;
            }
        }

        // NOTE: performed AFTER another undo has restored this incoming relationship


        public void PerformPostUndoDelete()
        {
            // Reattaches exactly the links that PrepareForDelete detached. Clearing the list
            // afterwards makes a second call do nothing.
            foreach (IMEntryMeetingLink meetingLink in _savedMeetingLinks)
            {
                meetingLink.AgendaItem = this;
            }
            _savedMeetingLinks.Clear();
        }

        #region Properties

        public IMMeeting Meeting
        {
            get { return _meeting; }
            set
            {
                _meeting = value;
            }
        }

        public UInt64 Uid
        {
            get { return _uid; }
            set
            {
                _uid = value;
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                _editTitle = _title;
            }
        }

        public string EditTitle
        {
            get { return _editTitle; }
            set
            {
                _editTitle = value;
            }
        }

        /// <summary>
        /// Turns line breaks into spaces and caps the length at 30 characters. For example, a
        /// 40-character title becomes its first 27 characters plus "...", which is 30; a null or
        /// empty title gives "".
        /// </summary>
        private string NormalizedTitle
        {
            get
            {
                if ( !String.IsNullOrEmpty(_title) ) {
                    // Only the Environment.NewLine sequence is replaced. Loading converts stored
                    // line endings to that sequence, so loaded titles match it.
                    string shortTitle = _title.Replace(Environment.NewLine, " ");   // We don't want line breaks here
                    // limit the size to something reasonable (30 characters) before displaying
                    if ( shortTitle.Length > 30 ) {
                        shortTitle = shortTitle.Substring(0, 27) + "...";
                    }
                    return shortTitle;
                }
                return "";
            }
        }

        public string DisplayName
        {
            // Gives text such as "Review 10:00 - 10:30, 30 Minutes", where "t" is the current
            // culture's short time pattern.
            get { return String.Format("{0} {1} - {2}" + ", " + "{3}", NormalizedTitle, _start.ToString("t"), _finish.ToString("t"), DurationString); }
        }

        public string DisplayNameWithIndex
        {
            // The number shown is the item's 1-based position in the meeting's AgendaItems. An
            // item not in that list gets IndexOf -1, which shows as 0.
            get { return String.Format("{0} {1} {2} - {3}" + ", " + "{4}", _meeting.AgendaItems.IndexOf(this) + 1, NormalizedTitle, _start.ToString("t"), _finish.ToString("t"), DurationString); }
        }

        public string DisplayTime
        {
            get { return String.Format("{0} - {1}" + ", " + "{2}", _start.ToString("t"), _finish.ToString("t"), DurationString); }
        }

        public string Notes
        {
            get { return _notes; }
            set
            {
                _notes = value;
                _editNotes = _notes;
            }
        }

        public string EditNotes
        {
            get { return _editNotes; }
            set
            {
                _editNotes = value;
            }
        }

        public DateTime Start
        {
            get { return _start; }
            set
            {
                // Unlike SetValueForKey, these plain setters for Start, Finish and Delay neither
                // recompute other fields nor notify the meeting.
                _start = value;
            }
        }
        public DateTime Finish
        {
            get { return _finish; }
            set
            {
                _finish = value;
            }
        }

        public TimeSpan Delay
        {
            get { return _delay; }
            set
            {
                _delay = value;
            }
        }

        /// <summary>
        /// There is no setter. The value changes only in the constructor, UpdateValues, the finish
        /// branch of SetValueForKey and XML loading.
        /// </summary>
        public TimeSpan Duration
        {
            get { return _duration; }
        }

        public string DurationString
        {
            get
            {
                // The text is built from finish minus start, not from _duration. Only the Hours
                // and Minutes components are used, so whole days and seconds are dropped. For
                // example, 1:05 gives "1 Hour 5 Minutes", 2:00 gives "2 Hours" and 0:00 gives "0
                // Minutes".
                TimeSpan ts = _finish.Subtract(_start);
                StringBuilder sb = new StringBuilder();
                if(ts.Hours > 0) {
                    if(ts.Hours > 1) {
                        sb.AppendFormat("{0} {1}", ts.Hours, Utils.LocalizedString("Hours", Utils.ITStandardStringTable));
                    } else {
                        sb.AppendFormat("{0} {1}", ts.Hours, Utils.LocalizedString("Hour", Utils.ITStandardStringTable));
                    }

                    if(ts.Minutes > 0) {
                        sb.Append(" ");
                        if(ts.Minutes > 1) {
                            sb.AppendFormat("{0} {1}", ts.Minutes, Utils.LocalizedString("Minutes", Utils.ITStandardStringTable));
                        } else {
                            sb.AppendFormat("{0} {1}", ts.Minutes, Utils.LocalizedString("Minute", Utils.ITStandardStringTable));
                        }
                    }
                } else {
                    if(ts.Minutes == 0 || ts.Minutes > 1) {
                        sb.AppendFormat("{0} {1}", ts.Minutes, Utils.LocalizedString("Minutes", Utils.ITStandardStringTable));
                    } else {
                        sb.AppendFormat("{0} {1}", ts.Minutes, Utils.LocalizedString("Minute", Utils.ITStandardStringTable));
                    }
                }
                return sb.ToString();
            }
        }

        public IMParticipant Responsible
        {
            get { return _responsible; }
            set
            {
                _responsible = value;
            }
        }

        // A date change moves the items around this one too, so the meeting's times are kept.
        public object UndoValuesForDateChange
        {
            // The value is stored on the meeting, so all agenda items of one meeting share this
            // single slot.
            get { return _meeting.UndoValuesForDateChange; }
            set
            {
                _meeting.UndoValuesForDateChange = value;
            }
        }

        #endregion

        #region Encoding and Decoding

        /// <summary>
        /// UID and Delay are always written. Title, notes, start, finish and the responsible
        /// participant appear only when set, and the duration is not written because loading
        /// recomputes it.
        /// </summary>
        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation)
        {
            string newIndentation = indentation + "  ";

            sb.AppendFormat("{0}<AgendaItem>\r\n", indentation);
            sb.AppendFormat("{0}<UID>{1}</UID>\r\n", newIndentation, _uid);
            if (!String.IsNullOrEmpty(_title)) {
                // Splitting "]]>" across two CDATA sections keeps the first section from closing
                // early. InnerText joins the sections again on load, giving back "]]>".
                sb.AppendFormat("{0}<Title><![CDATA[{1}]]></Title>\r\n", newIndentation, _title.Replace("]]>", "]]]]><![CDATA[>"));
            }
            if (!String.IsNullOrEmpty(_notes)) {
                sb.AppendFormat("{0}<Notes><![CDATA[{1}]]></Notes>\r\n", newIndentation, _notes.Replace("]]>", "]]]]><![CDATA[>"));
            }
            // TotalSeconds is a double, so a fractional delay is written with its fraction.
            sb.AppendFormat("{0}<Delay>{1}</Delay>\r\n", newIndentation, _delay.TotalSeconds);
            if (_start != DateTime.MinValue) {
                sb.AppendFormat("{0}<Start>{1}</Start>\r\n", newIndentation, Utils.EncodeDateTimeForXML(_start));
            }
            if (_finish != DateTime.MinValue) {
                sb.AppendFormat("{0}<Finish>{1}</Finish>\r\n", newIndentation, Utils.EncodeDateTimeForXML(_finish));
            }
            if (_responsible != null) {
                sb.AppendFormat("{0}<Responsible>{1}</Responsible>\r\n", newIndentation, _responsible.Uid);
            }

            sb.AppendFormat("{0}</AgendaItem>\r\n", indentation);
        }

        /// <summary>
        /// Unknown child elements are ignored, and the method always returns true.
        /// </summary>
        public override bool LoadXMLRepresentation(System.Xml.XmlNode parentNode)
        {
            ulong responsibleUid;
            
            foreach (System.Xml.XmlNode childNode in parentNode.ChildNodes) {
                if (childNode.Name.Equals("UID", StringComparison.OrdinalIgnoreCase)) {
                    _uid = Utils.StringToUInt64(childNode.InnerText, 0);
                } else if (childNode.Name.Equals("Title", StringComparison.OrdinalIgnoreCase)) {
                    _title = childNode.InnerText;
                    if (!String.IsNullOrEmpty(_title)) {
                        // Collapsing "\r\n" to "\n" first keeps the second replace from turning an
                        // existing CRLF into CR plus CRLF.
                        _title = _title.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                    }
                    _editTitle = _title;
                } else if (childNode.Name.Equals("Notes", StringComparison.OrdinalIgnoreCase)) {
                    _notes = childNode.InnerText;
                    if (!String.IsNullOrEmpty(_notes)) {
                        _notes = _notes.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                    }
                    _editNotes = _notes;
                } else if (childNode.Name.Equals("Delay", StringComparison.OrdinalIgnoreCase)) {
                    // The (int) cast truncates the seconds. For example, "90.7" becomes a delay of
                    // 90 seconds.
                    _delay = new TimeSpan(0, 0, (int)Utils.StringToDouble(childNode.InnerText, 0.0)); 
                } else if (childNode.Name.Equals("Start", StringComparison.OrdinalIgnoreCase)) {
                    _start = Utils.StringToDateTime(childNode.InnerText, DateTime.MinValue);
                } else if (childNode.Name.Equals("Finish", StringComparison.OrdinalIgnoreCase)) {
                    _finish = Utils.StringToDateTime(childNode.InnerText, DateTime.MinValue);
                } else if (childNode.Name.Equals("Responsible", StringComparison.OrdinalIgnoreCase)) {
                    responsibleUid = Utils.StringToUInt64(childNode.InnerText, 0);
                    // An archived meeting resolves the uid from its own participants, while other
                    // meetings resolve it from the project.
                    if (_meeting.State == IMMeetingState.Archived) {
                        _responsible = _meeting.ParticipantWithUID(responsibleUid);
                    } else {
                        _responsible = _meeting.Project.ParticipantWithUID(responsibleUid);
                    }
                }
            }

            // The duration is computed after the loop, so the order of the Start and Finish
            // elements does not matter. A missing one stays MinValue and still enters the
            // subtraction.
            _duration = _finish.Subtract(_start);
            return true;
        }
        #endregion
    }
}
