/*
 * Models one minutes entry that can be linked to several meetings and that shares the project's
 * attachment and participant registries. Callers record an edit by calling AddChangeLogEntry
 * before changing the field, because it reads the current value as the old one. The log can be
 * written as CSV or embedded in the entry's XML. MakeCopy and MakeArchive both start from
 * UpdateValues, then give the copy its own attachments registered in the project; MakeArchive also
 * unlinks the archiving meeting from the live entry. LoadXMLRepresentation looks meetings,
 * participants and attachments up by Uid in the project, so those must already be there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using DevExpress.Utils;
using System.Management;

namespace iMeetingX.DataModel {
    /// <summary>
    /// Identity, equality, hashing and default ordering all rest on Uid alone, so two instances
    /// with the same Uid count as the same entry in dictionaries and sorted lists whatever their
    /// other fields hold.
    /// </summary>
    public class IMMeetingEntry : IMDataObject, IEquatable<IMMeetingEntry>, IComparable<IMMeetingEntry>, IIMAttachmentItemParent {
        /// <summary>
        /// These three arrays are indexed by casting the matching enum to int, so their order must
        /// follow the enum values. They supply the unlocalized names stored in the change log,
        /// while the Localized properties give the text shown to users.
        /// </summary>
        public static string[] TypeStrings = { "Issue", "Decision", "Note", "Requirement" };
        public static string[] StateStrings = { "Waiting", "Open", "InProgress", "Done", "Obsolete" };
        public static string[] PriorityStrings = { "None", "Low", "Medium", "High" };
        
        /// <summary>
        /// The owning project supplies new Uids, valid titles, the attachment registries, the
        /// participant lookup and the attachments root folder; most members dereference it without
        /// a null check.
        /// </summary>
        private IMProject _project;
        // Participants werden jetzt intern gespeichert. Dictionary Meetings ist uid-to-meetingLink
        private Dictionary<ulong, IMEntryMeetingLink> _meetings;
        /// <summary>
        /// Zero until a Uid is assigned by the project or loaded from XML; FileName,
        /// AttachmentsFolder and all equality members are built from it.
        /// </summary>
        private ulong _uid;
        /// <summary>
        /// Dirty flag; MakeCopy and MakeArchive set it on the copies they return, and nothing in
        /// this class clears it.
        /// </summary>
        private bool _changed;
        /// <summary>
        /// Switches XML output and loading between full MeetingLink elements and a single
        /// AgendaItem element, and moves AttachmentsFolder under the first linked meeting.
        /// </summary>
        private bool _archived;
        private DateTime _created;
        private string _title;
        private string _notes;
        /// <summary>
        /// Space-separated display names of the linked meetings, refreshed only by
        /// RebuildMeetingNames.
        /// </summary>
        private string _meetingNames;
        private IMMeetingEntryType _type;
        private IMMeetingEntryState _state;
        private IMMeetingEntryPriority _priority;
        private IMParticipant _responsible;
        private DateTime? _startDate;
        private DateTime? _dueDate;
        /// <summary>
        /// Meeting whose view is being shown; AgendaItemId resolves the agenda position against
        /// this meeting's link.
        /// </summary>
        private IMMeeting _currentMeeting;
        private List<IMParticipant> _excludedParticipants;
        private List<IMAttachmentItem> _attachments;
        private List<IMMeetingEntryChangeLogEntry> _changeLog;
        /// <summary>
        /// Cached joins of the excluded participants; they stay null while the list is empty and
        /// are refreshed only by RebuildExcludedParticipantsStrings.
        /// </summary>
        private string _excludedParticipantsString;
        private string _excludedParticipantsMails;
        private string _excludedParticipantsUIds;
        

        // Konstruktoren und sonstige Initialisierer 
        public IMMeetingEntry(IMProject project) {
            _uid = 0;
            _changed = false;
            _archived = false;
            _created = System.DateTime.Now;
            _title = null;
            _notes = null;
            _type = IMMeetingEntryType.Issue;
            _project = project;
            _meetings = new Dictionary<ulong, IMEntryMeetingLink>();
            _meetingNames = "";
            _currentMeeting = null;
            _responsible = null;
            _startDate = null;
            _dueDate = null;
            _state = IMMeetingEntryState.Waiting;
            _priority = IMMeetingEntryPriority.None;
            _changeLog = new List<IMMeetingEntryChangeLogEntry>();
            _excludedParticipants = new List<IMParticipant>();
            _attachments = new List<IMAttachmentItem>();
            _excludedParticipantsString = null;
            _excludedParticipantsMails = null;
            _excludedParticipantsUIds = null;
        }

        /// <summary>
        /// Copies every editable value from entry into this one but leaves Archived, Changed and
        /// CurrentMeeting as they are. Attachments and change log entries are shared by reference,
        /// not duplicated, which is why MakeCopy and MakeArchive replace the attachments
        /// afterwards.
        /// </summary>
        public void UpdateValues(IMMeetingEntry entry) {
            _uid = entry.Uid;
            this.Project = entry.Project;
            this.Created = entry.Created;
            this.Title = entry.Title;
            this.Notes = entry.Notes;
            this.Type = entry.Type;
            this.State = entry.State;
            this.Priority = entry.Priority;
            this._responsible = entry.Responsible;
            this._startDate = entry.StartDate;
            this._dueDate = entry.DueDate;
            this.ExcludedParticipants = entry.ExcludedParticipants;
            
            // Each link is rebuilt around the same meeting but with Entry pointing at this object,
            // so the copy's links never refer back to the source entry.
            _meetings.Clear();
            IMEntryMeetingLink newLink;
            foreach (ulong key in entry.Meetings.Keys) {
                newLink = new IMEntryMeetingLink(entry.Meetings[key].Meeting);
                newLink.Entry = this;
                _meetings.Add(key, newLink);
            }
            _attachments.Clear();
            _attachments.AddRange(entry.Attachments);
            _changeLog.Clear();
            _changeLog.AddRange(entry.ChangeLog);
        }

        /// <summary>
        /// Produces an independent duplicate: a fresh Uid from the project, a title made unique by
        /// the project, a change log holding only an entryCreated record, and copied attachments.
        /// Meeting links come over from UpdateValues, so the copy shows up in the same meetings.
        /// </summary>
        public IMMeetingEntry MakeCopy() {
            IMMeetingEntry copyEntry = new IMMeetingEntry(_project);
            copyEntry.UpdateValues(this);
            // Neue UID
            copyEntry.Uid = _project.NextEntryId;
            copyEntry.Title = _project.GetValidEntryName(copyEntry.Title, copyEntry);
            // The log shared from the source is cleared first, so the copy's history starts with
            // its creation alone.
            copyEntry.ChangeLog.Clear();
            copyEntry.AddChangeLogEntry("entryCreated", null);

            // Attachments kopieren und Kopie in Attachments-Array dieser Entry tun
            // (und in Projekt). Bei saveProject werden diese auch ins Projekt kopiert
            IMAttachmentItem newAttachment;
            List<IMAttachmentItem> newAttachments = new List<IMAttachmentItem>();
            // Attachments whose MakeCopy returns null are dropped from the copy. Each new one is
            // added to the project's dictionary by Uid, and Dictionary.Add throws if that Uid is
            // already present.
            foreach (IMAttachmentItem attachmentItem in copyEntry.Attachments) {
                newAttachment = attachmentItem.MakeCopy(copyEntry);
                if (newAttachment != null) {
                    newAttachments.Add(newAttachment);
                    _project.Attachments.Add(newAttachment.Uid, newAttachment);
                }
            }
            copyEntry.Attachments = newAttachments;
            
            // MeetingLinks sind auch kopiert 

            copyEntry.Changed = true;
            return copyEntry;
        }

       
        // Eine Kopie machen, archived = true, aber kein ChangeLog. 
        // Attachments und Abhängigkeiten kopiert (und Kopie in Attachments des Kopie-Objekts)
        public IMMeetingEntry MakeArchive(IMMeeting meeting) {
            IMMeetingEntry copyEntry = new IMMeetingEntry(_project);
            copyEntry.UpdateValues(this);
            copyEntry.Archived = true;
            // Nur Link vom archivierenden Meeting darf bleiben!
            IMEntryMeetingLink link = copyEntry.MeetingLinkWithMeeting(meeting);
            copyEntry.Meetings.Clear();
            copyEntry.Meetings.Add(link.Meeting.Uid, link);
            copyEntry.CurrentMeeting = meeting;

            // The archive must not depend on the live participant list. If the meeting has no
            // archived participant with this Uid yet, a clone is stored there; otherwise the
            // meeting's participant with that Uid is used, so several archived entries share one
            // responsible object.
            if (copyEntry.Responsible != null) {
                if (!(meeting.ArchivedParticipants.ContainsKey(copyEntry.Responsible.Uid))) {
                    // Kopie im Meeting
                    copyEntry.Responsible = copyEntry.Responsible.Clone();
                    meeting.ArchivedParticipants.Add(copyEntry.Responsible.Uid, copyEntry.Responsible);
                }
                else {
                    copyEntry.Responsible = meeting.ParticipantWithUID(copyEntry.Responsible.Uid);
                }
            }

            // Attachments kopieren und Kopie in Attachments-Array dieser Entry tun
            // (und in Projekt). Bei saveProject werden diese auch ins Projekt kopiert
            IMAttachmentItem newAttachment;
            List<IMAttachmentItem> newAttachments = new List<IMAttachmentItem>();
            // Same pattern as in MakeCopy, but attachments are archived for copyEntry, whose
            // AttachmentsFolder now lies under the meeting because Archived is already set.
            foreach (IMAttachmentItem attachmentItem in copyEntry.Attachments) {
                newAttachment = attachmentItem.MakeArchive(copyEntry);
                if (newAttachment != null) {
                    newAttachments.Add(newAttachment);
                    _project.Attachments.Add(newAttachment.Uid, newAttachment);
                }
            }
            copyEntry.Attachments = newAttachments;
            copyEntry.Changed = true;

            // The live entry loses its link to the archived meeting, and its MeetingNames string
            // is rebuilt.
            RemoveMeeting(meeting);
            return copyEntry;
        }

        /// <summary>
        /// Moves each attachment of this entry from the project's active dictionary into
        /// DeletedAttachments after PrepareForDelete; an attachment already in DeletedAttachments
        /// is not added twice. Any exception stops the loop and is discarded, so later attachments
        /// stay where they were.
        /// </summary>
        public void RemoveArchive() {
            try {
                foreach(IMAttachmentItem attachment in _attachments) {
                    attachment.PrepareForDelete();
                    if (_project.Attachments.ContainsKey(attachment.Uid)) {
                        _project.Attachments.Remove(attachment.Uid);
                    }
                    if (!_project.DeletedAttachments.ContainsKey(attachment.Uid)) {
                        _project.DeletedAttachments.Add(attachment.Uid, attachment);
                    }
                }               
            }
            catch { }
        }

        /// <summary>
        /// Derived from Uid only, matching both Equals overloads, so entries that compare equal
        /// hash alike.
        /// </summary>
        public override int GetHashCode() {
            return (int)_uid;
        }

        /// <summary>
        /// Returns true only for another IMMeetingEntry with the same Uid; other fields are
        /// ignored.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            IMMeetingEntry writer = obj as IMMeetingEntry;
            if (writer == null) {
                return false;
            }
            else {
                return (writer.Uid == _uid);
            }
        }

        // implementiert IEquatable<IMMeetingEntry>
        public bool Equals(IMMeetingEntry other) {
            if (other == null) {
                return false;
            }
            return (_uid == other.Uid);
        }

        // implementiert IComparable<IMMeetingEntry>
        public int CompareTo(IMMeetingEntry compareMeeting) {
            // A null value means that this object is greater.
            if (compareMeeting == null) {
                // A null argument sorts before this entry.
                return 1;
            }
            else {
                return Uid.CompareTo(compareMeeting.Uid);
            }
        }
        // für Sortiertung
        public int CompareField(IMMeetingEntry y, string sortKey) {
            if (y == null) {
                return 1;
            }

            if (sortKey.Equals("uid", StringComparison.OrdinalIgnoreCase)) {
                return Uid.CompareTo(y.Uid);
            }
            else if (sortKey.Equals("type", StringComparison.OrdinalIgnoreCase)) {
                return Type.CompareTo(y.Type);
            }
            else if (sortKey.Equals("title", StringComparison.OrdinalIgnoreCase)) {
                if ((Title == null) || (y.Title == null)) {
                    return 1;
                }

                return Title.CompareTo(y.Title);
            }
            else if (sortKey.Equals("responsibleName", StringComparison.OrdinalIgnoreCase)) {
                if ((ResponsibleName == null) || (y.ResponsibleName == null)) {
                    return 1;
                }

                return ResponsibleName.CompareTo(y.ResponsibleName);
            }
            else if (sortKey.Equals("dueDate", StringComparison.OrdinalIgnoreCase)) {
                // Nullable.Compare puts an entry with no due date before any entry that has one.
                return Nullable.Compare<DateTime>(DueDate, y.DueDate);
            }
            else if (sortKey.Equals("state", StringComparison.OrdinalIgnoreCase)) {
                return State.CompareTo(y.State);
            }
            // Default
            return (Uid.CompareTo(y.Uid));
        }

        /// <summary>
        /// Must be called before the matching field changes: OldValue is read from the current
        /// state and NewValue from value. For state, type and priority, value is cast to int and
        /// used as an index into the string arrays, so it has to be an int or enum within range.
        /// Keys match case-insensitively.
        /// </summary>
        public void AddChangeLogEntry(string key, object value) {
            IMMeetingEntryChangeLogEntry entry = new IMMeetingEntryChangeLogEntry();
            entry.Date = DateTime.Now;
            entry.Identifier = key;

            // A creation record carries empty old and new values; only Date and Identifier mean
            // anything.
            if (key.Equals("entryCreated", StringComparison.InvariantCultureIgnoreCase)) {
                entry.OldValue = "";
                entry.NewValue = "";
            }
            else if (key.Equals("state", StringComparison.InvariantCultureIgnoreCase)) {
                entry.OldValue = StateString;
                entry.NewValue = StateStrings[(int)value];
            }
            else if (key.Equals("type", StringComparison.InvariantCultureIgnoreCase)) {
                entry.OldValue = TypeString;
                entry.NewValue = TypeStrings[(int)value];
            }
            else if (key.Equals("priority", StringComparison.InvariantCultureIgnoreCase)) {
                entry.OldValue = PriorityString;
                entry.NewValue = PriorityStrings[(int)value];
            }
            else if (key.Equals("startDate", StringComparison.InvariantCultureIgnoreCase)) {
                DateTime? valueDate;
                valueDate = (value as DateTime?);
                // Dates are stored in the XML encoding rather than a culture format, and a missing
                // date becomes an empty string.
                entry.OldValue = (_startDate == null) ? "" : Utils.EncodeDateTimeForXML((DateTime)_startDate);
                entry.NewValue = (valueDate == null) ? "" : Utils.EncodeDateTimeForXML((DateTime)valueDate);
            }
            else if (key.Equals("dueDate", StringComparison.InvariantCultureIgnoreCase)) {
                DateTime? valueDate;
                valueDate = (value as DateTime?);
                entry.OldValue = (_dueDate == null) ? "" : Utils.EncodeDateTimeForXML((DateTime)_dueDate);
                entry.NewValue = (valueDate == null) ? "" : Utils.EncodeDateTimeForXML((DateTime)valueDate);
            }
            else if (key.Equals("responsible", StringComparison.InvariantCultureIgnoreCase)) {
                IMParticipant participant = (value as IMParticipant);
                entry.OldValue = ResponsibleName;
                entry.NewValue = (participant == null) ? "" : participant.DisplayName;
            }
            else if (key.Equals("excludedParticipants", StringComparison.InvariantCultureIgnoreCase)) {
                // Value has to be a List<IMParticipant>; the names are joined with ", ", e.g. two
                // participants A and B give "A, B". The old value is the cached string from
                // RebuildExcludedParticipantsStrings.
                List<IMParticipant> participants = (value as List<IMParticipant>);

                StringBuilder participantsString = new StringBuilder();
                IMParticipant lastParticipant = (participants.Count > 0) ? participants[participants.Count - 1] : null;

                foreach (IMParticipant participant in participants) {
                    participantsString.Append(participant.DisplayName);
                    if (participant != lastParticipant) {
                        participantsString.Append(", ");
                    }
                }
                entry.OldValue = ExcludedParticipantsString;
                entry.NewValue = participantsString.ToString();
            }
            else if (key.Equals("addMeetingLink", StringComparison.InvariantCultureIgnoreCase)) {
                entry.OldValue = "";
                // Value must be an IMMeeting; the log keeps only its display name, not its Uid.
                entry.NewValue = (value as IMMeeting).DisplayName;
            }
            else if (key.Equals("removeMeetingLink", StringComparison.InvariantCultureIgnoreCase)) {
                entry.OldValue = (value as IMMeeting).DisplayName;
                entry.NewValue = "";
            }
            else if (key.Equals("addAttachment", StringComparison.InvariantCultureIgnoreCase)) {
                entry.OldValue = "";
                entry.NewValue = value as string;
            }
            else if (key.Equals("removeAttachment", StringComparison.InvariantCultureIgnoreCase)) {
                entry.OldValue = value as string;
                entry.NewValue = "";
            }
            else if (key.Equals("addExcludedParticipant", StringComparison.InvariantCultureIgnoreCase)) {
                entry.OldValue = "";
                entry.NewValue = value as string;
            }
            else if (key.Equals("removeExcludedParticipant", StringComparison.InvariantCultureIgnoreCase)) {
                entry.OldValue = value as string;
                entry.NewValue = "";
            }
            else {
                // Any other key takes its old value from ValueForKey and expects value to be a
                // string or null, since both are cast to string.
                entry.OldValue = ((string)ValueForKey(key));
                entry.NewValue = (string) value;
            }
            _changeLog.Add(entry);
        }

        /// <summary>
        /// Writes the change log as CSV, one line per record with the columns date, action, old
        /// value and new value. Nothing is written when the log is empty.
        /// </summary>
        public void SaveChangeLog(string path) {
            if (_changeLog.Count == 0) {
                return;
            }

            if (File.Exists(path)) {
                int i = 2;
                string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                string filename = Path.GetFileNameWithoutExtension(path);
                string ext = Path.GetExtension(path);
                string newPath = Path.Combine(dir, string.Format(filename + " {0}{1}", i, ext));
                while (File.Exists(newPath)) {
                    i++;
                    newPath = Path.Combine(dir, string.Format(filename + " {0}{1}", i, ext));
                    // better safe than sorry...
                    if (i > 1000) {
                        break;
                    }
                }
                path = newPath;
            }
            // The field separator is the current culture's list separator, so the same log can use
            // commas on one machine and semicolons on another; EncodeStringForCSV receives it so
            // it can treat text that contains it.
            string csvSep = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            StringBuilder csvString = new StringBuilder();
            // The file is overwritten (append is false) and encoded as UTF-8.
            using (StreamWriter w = new StreamWriter(path, false, System.Text.Encoding.UTF8, 512)) {
                foreach (IMMeetingEntryChangeLogEntry entry in _changeLog) {
                    csvString.Clear();
                    csvString.Append(Utils.EncodeDateTimeForXML(entry.Date));
                    csvString.Append(csvSep);
                    csvString.Append(Utils.EncodeStringForCSV(entry.LocalizedAction, csvSep));
                    csvString.Append(csvSep);
                    csvString.Append(Utils.EncodeStringForCSV(entry.LocalizedOldValue, csvSep));
                    csvString.Append(csvSep);
                    csvString.Append(Utils.EncodeStringForCSV(entry.LocalizedNewValue, csvSep));
                    
                    w.WriteLine(csvString.ToString());
                }
                w.Close();
            }
        }

        /// <summary>
        /// Gives the text shown in one export column. Dates use the culture's short date pattern
        /// "d", null title or notes become empty, and an unknown key yields an empty string rather
        /// than an error.
        /// </summary>
        public string StringValueForKey(string key) {
            if (key == "uid") {
                return _uid.ToString();
            }
            if (key == "title") {
                return (null == _title) ? "" : _title;
            }
            if (key == "startDate") {
                return (_startDate.HasValue) ? _startDate.Value.ToString("d") : "";
            }
            if (key == "dueDate") {
                return (_dueDate.HasValue) ? _dueDate.Value.ToString("d") : "";
            }
            if (key == "type") {
                return LocalizedTypeString;
            }
            if (key == "state") {
                return LocalizedStateString;
            }
            if (key == "priority") {
                return LocalizedPriorityString;
            }
            if (key == "notes") {
                return (null == _notes) ? "" : _notes;
            }
            if (key == "responsibleName") {
                return ResponsibleName;
            }
            if (key == "meetingNames") {
                return MeetingNames;
            }
            return "";
        }
        /// <summary>
        /// Writes one CSV row with the columns in the order of keys. The flag turns true after the
        /// first field, so the separator goes before every field except the first: keys uid and
        /// title with sep ";" give "12;Title" for an entry with Uid 12.
        /// </summary>
        public void WriteCsv(StreamWriter w, List<string> keys, string sep) {
            StringBuilder csv = new StringBuilder();
            bool first = false;
            foreach (string key in keys) {
                if (first) {
                    csv.Append(sep);
                }
                csv.Append(Utils.EncodeStringForCSV(StringValueForKey(key), sep));
                first = true;
            }
            w.WriteLine(csv.ToString());
        }

        /// <summary>
        /// Rebuilds the three cached strings from _excludedParticipants; with an empty list they
        /// all stay null. Participants with no e-mail add nothing to the mail list: A without mail
        /// and B with mail b@x give names "A, B" and mails "b@x".
        /// </summary>
        public void RebuildExcludedParticipantsStrings() {
            _excludedParticipantsString = null;
            _excludedParticipantsMails = null;
            _excludedParticipantsUIds = null;
            if (_excludedParticipants.Count > 0) {
                StringBuilder names = new StringBuilder();
                StringBuilder mails = new StringBuilder();
                StringBuilder uids = new StringBuilder();
                bool hasMail;
                // The last participant is found by reference so that no separator follows it.
                IMParticipant lastParticipant = _excludedParticipants[_excludedParticipants.Count - 1];

                foreach (IMParticipant participant in _excludedParticipants) {
                    hasMail = !(string.IsNullOrEmpty(participant.Email));
                    names.Append(participant.DisplayName);
                    uids.AppendFormat("{0}", participant.Uid);
                    if (hasMail) {
                        if (mails.Length > 0) {
                            mails.Append("; ");
                        }
                        mails.Append(participant.Email);
                    }
                    if (participant != lastParticipant) {
                        names.Append(", "); 
                        uids.Append(", ");
                    }
                }

                _excludedParticipantsString = names.ToString();
                _excludedParticipantsMails = mails.ToString();
                _excludedParticipantsUIds = uids.ToString();
            }
        }

        // Properties
        public IMProject Project {
            get {
                return _project;
            }
            set {
                _project = value;
            }
        }

        public ulong Uid {
            get {
                return _uid;
            }
            set {
                _uid = value;
            }
        }

        /// <summary>
        /// Built from Uid, e.g. Uid 7 gives "entry7".
        /// </summary>
        public string FileName {
            get {
                return string.Format("entry{0}", (object)_uid);
            }
        }

        public bool Changed {
            get {
                return _changed;
            }
            set {
                _changed = value;
            }
        }

        public bool Archived {
            get {
                return _archived;
            }
            set {
                _archived = value;
            }
        }

        public DateTime Created {
            get {
                return _created;
            }
            set {
                _created = value;
            }
        }

        public string Title {
            get {
                return _title;
            }
            set {
                _title = value;
            }
        }

        /// <summary>
        /// Like Title but never null, which suits display and string comparison.
        /// </summary>
        public string TitleString {
            get {
                return (_title == null) ? "" : _title;
            }
        }

        public string Notes {
            get {
                return _notes;
            }
            set {
                _notes = value;
            }
        }

        public string NotesString {
            get {
                return (_notes == null) ? "" : _notes;
            }
        }

        public IMMeetingEntryType Type {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }

        public int TypeInt {
            get {
                return (int)_type;
            }
        }

        /// <summary>
        /// Indexes TypeStrings by the enum's int value; a value outside the array's range throws.
        /// </summary>
        public String TypeString {
            get {
                return TypeStrings[(int)_type];
            }
        }
        /// <summary>
        /// Values not in the switch give an empty string instead of throwing.
        /// </summary>
        public string LocalizedTypeString {
            get {
                switch (_type) {
                    case IMMeetingEntryType.Issue:
                        return Utils.LocalizedString("EntryTypeIssue", Utils.ITStandardStringTable);
                    case IMMeetingEntryType.Decision:
                        return Utils.LocalizedString("EntryTypeDecision", Utils.ITStandardStringTable);
                    case IMMeetingEntryType.Note:
                        return Utils.LocalizedString("EntryTypeNote", Utils.ITStandardStringTable);
                    case IMMeetingEntryType.Requirement:
                        return Utils.LocalizedString("EntryTypeRequirement", Utils.ITStandardStringTable);
                    default:
                        return "";
                }
            }
        }
        public System.Drawing.Image TypeImage {
            get {
                switch (_type) {
                    case IMMeetingEntryType.Issue:
                        return Properties.Resources.IMMeetingTypeIssue;
                    case IMMeetingEntryType.Decision:
                        return Properties.Resources.IMMeetingTypeDecision;
                    case IMMeetingEntryType.Note:
                        return Properties.Resources.IMMeetingTypeNote;
                    case IMMeetingEntryType.Requirement:
                        return Properties.Resources.IMMeetingTypeRequirement;
                    default:
                        return (null);
                }
            }
        }
        /// <summary>
        /// Same mapping as TypeImage but with the resources suffixed 300.
        /// </summary>
        public System.Drawing.Image TypeImagePrint {
            get {
                switch (_type) {
                    case IMMeetingEntryType.Issue:
                        return Properties.Resources.IMMeetingTypeIssue300;
                    case IMMeetingEntryType.Decision:
                        return Properties.Resources.IMMeetingTypeDecision300;
                    case IMMeetingEntryType.Note:
                        return Properties.Resources.IMMeetingTypeNote300;
                    case IMMeetingEntryType.Requirement:
                        return Properties.Resources.IMMeetingTypeRequirement300;
                    default:
                        return (null);
                }
            }
        }

        // Participants hat nur noch den Verantwortlichen
        public bool HasParticipant(IMParticipant participant) {
            if (_responsible == participant) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates or updates the link to meeting and sets its agenda item while InInit is true.
        /// Unlike AddMeetingLink, it does not call RebuildMeetingNames.
        /// </summary>
        public void SetMeeting(IMMeeting meeting, IMMeetingAgendaItem agendaItem) {
            if (_meetings.ContainsKey(meeting.Uid)) {
                _meetings[meeting.Uid].InInit = true;    // damit keine AgendaItems entstehn
                _meetings[meeting.Uid].AgendaItem = agendaItem;
                _meetings[meeting.Uid].InInit = false;
            }
            else {
                IMEntryMeetingLink link = new IMEntryMeetingLink(meeting);
                link.InInit = true;
                link.AgendaItem = agendaItem;
                link.InInit = false;
                _meetings.Add(meeting.Uid, link);
            }
        }

        /// <summary>
        /// Returns null when the entry has no link to that meeting.
        /// </summary>
        public IMEntryMeetingLink MeetingLinkWithMeeting(IMMeeting meeting) {
            if (_meetings.ContainsKey(meeting.Uid)) {
                return _meetings[meeting.Uid];
            }
            return null;
        }

        

        /// <summary>
        /// Position of this entry's agenda item in the current meeting's AgendaItems. It is -1 when
        /// there is no current meeting, no link to it, no agenda item, or when IndexOf does not
        /// find the item.
        /// </summary>
        public int AgendaItemId {
            get {
                if (_currentMeeting != null) {
                    IMEntryMeetingLink link = MeetingLinkWithMeeting(_currentMeeting);
                    if (link != null) {
                        // AgendaItem kann null sein
                        if (link.AgendaItem == null) {
                            return -1;
                        }
                        else {
                            return _currentMeeting.AgendaItems.IndexOf(link.AgendaItem);
                        }
                    }
                }
                return -1;
            }
        }

        public IMMeeting CurrentMeeting {
            get {
                return _currentMeeting;
            }
            set {
                _currentMeeting = value;
            }
        }

        public bool HasMeeting(IMMeeting meeting) {
            return (_meetings.ContainsKey(meeting.Uid));
        }

        /// <summary>
        /// Does nothing if the meeting is not linked; otherwise it also refreshes MeetingNames.
        /// </summary>
        public void RemoveMeeting(IMMeeting meeting) {
            if (_meetings.ContainsKey(meeting.Uid)) {
                _meetings.Remove(meeting.Uid);
                RebuildMeetingNames();                
            }
        }

        /// <summary>
        /// An existing link to the same meeting is kept and the new one is ignored, so each meeting
        /// appears at most once.
        /// </summary>
        public void AddMeetingLink(IMEntryMeetingLink link) {
            if (!(_meetings.ContainsKey(link.Meeting.Uid))) {
                _meetings.Add(link.Meeting.Uid, link);
                RebuildMeetingNames();
            }
        }

        public void RemoveMeetingLink(IMEntryMeetingLink link) {
            RemoveMeeting(link.Meeting);
        }

        /// <summary>
        /// Each name is followed by a space, so meetings named A and B give "A B ", and no links
        /// give an empty string.
        /// </summary>
        public void RebuildMeetingNames() {
            StringBuilder meetingNames = new StringBuilder();
            foreach (IMEntryMeetingLink link in MeetingLinks) {
                meetingNames.AppendFormat("{0} ", link.Meeting.DisplayName);
            }
            _meetingNames = meetingNames.ToString();
        }

        /// <summary>
        /// The live dictionary is returned, so callers that add or remove through it skip
        /// RebuildMeetingNames.
        /// </summary>
        public Dictionary<ulong, IMEntryMeetingLink> Meetings {
            get {
                return _meetings;
            }
        }

        /// <summary>
        /// Bumps the change counter of every linked meeting so that each of them notices a change
        /// to this entry; DecMeetingsChangeCount undoes it step by step.
        /// </summary>
        public void IncMeetingsChangeCount() {
            // WARNING hier wird das MeetingMinutesChangeCount von Meetings benutzt: Es heißt eigentlich
            // MeetingChangeCount und gilt auch für AttachmentItems, Participants, AgendaItems...
            foreach (IMEntryMeetingLink meetingLink in _meetings.Values) {
                meetingLink.Meeting.MeetingMinutesChangeCount++;
            }
        }

        public void DecMeetingsChangeCount() {
            foreach (IMEntryMeetingLink meetingLink in _meetings.Values) {
                meetingLink.Meeting.MeetingMinutesChangeCount--;
            }
        }

        /// <summary>
        /// The getter hands out a new list, so changing that list leaves the entry untouched. The
        /// setter stores a copy of each given link keyed by its meeting's Uid, so two links to the
        /// same meeting make Dictionary.Add throw.
        /// </summary>
        public List<IMEntryMeetingLink> MeetingLinks {
            get {
                return new List<IMEntryMeetingLink>(_meetings.Values);
            }
            set {
                _meetings.Clear();
                // Value ist eine Liste von Kopien der neuen MeetingLinks
                // Deren Reference zur Entry muss jetzt korrigiert werden ! (die müssen ja auch auf Kopie zeigen)
                foreach (IMEntryMeetingLink link in value) {
                    IMEntryMeetingLink newLink = new IMEntryMeetingLink(link);
                    newLink.Entry = this;
                    _meetings.Add(link.Meeting.Uid, newLink);
                }               
            }
        }

        public int MeetingLinksCount {
            get {
                return _meetings.Count;
            }
        }

        public string MeetingNames {
            get {
                return _meetingNames;
            }
        }
        /// <summary>
        /// Returns the same text as MeetingNames.
        /// </summary>
        public string MeetingName {
            get {
                return _meetingNames;
            }
        }

        public IMParticipant Responsible {
            get {
                return _responsible;
            }
            set {
                _responsible = value;
            }
        }

        /// <summary>
        /// Empty when no one is responsible, so sorting and CSV export never see null here.
        /// </summary>
        public string ResponsibleName {
            get {
                return (_responsible == null) ? "" : _responsible.DisplayName;
            }
        }

        public DateTime? StartDate {
            get {
                return _startDate;
            }
            set {
                _startDate = value;
            }
        }

        /// <summary>
        /// Date used to place the entry on a timeline: the start date, else the due date, else
        /// DateTime.MaxValue, so undated entries go to the far end.
        /// </summary>
        public DateTime StartDateForFilter {
            get {
                if (!_startDate.HasValue) {
                    return _dueDate.HasValue ? _dueDate.Value : DateTime.MaxValue;                    
                }
                return _startDate.Value;
            }
        }

        public DateTime? DueDate {
            get {
                return _dueDate;
            }
            set {
                _dueDate = value;
            }
        }
        
        /// <summary>
        /// An entry with no due date maps to DateTime.MinValue, the opposite end from
        /// StartDateForFilter.
        /// </summary>
        public DateTime DueDateForFilter {
            get {
                if (!_dueDate.HasValue) {
                    return DateTime.MinValue;
                }
                return _dueDate.Value;
            }
        }

        /// <summary>
        /// Zero unless both dates are set; a start on the 1st and a due date on the 4th at the same
        /// time give three days. A due date before the start gives a negative span.
        /// </summary>
        public TimeSpan Duration {
            get {
                if (!_startDate.HasValue || !_dueDate.HasValue) {
                    return new TimeSpan(0); 
                }
                return _dueDate.Value.Subtract(_startDate.Value);
            }
        }

        /// <summary>
        /// Buckets entries by StartDateForFilter: 0 for today or earlier, 1 for exactly midnight
        /// tomorrow, 2 up to the end of this week, 3 up to seven days after that, 4 beyond. The
        /// week end depends on the current culture's first day of week. An entry with no dates maps
        /// to MaxValue and lands in 4.
        /// </summary>
        public int GTDGroup {
            get {
                DayOfWeek firstDay = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
                DateTime start = StartDateForFilter;
                DateTime today = DateTime.Today;
                DateTime tomorrow = today.AddDays(1);
                DateTime endOfWeek = today.EndOfWeek(firstDay);
                DateTime endOfNextWeek = endOfWeek.AddDays(7);
                if (start <= today) {
                    return 0;
                }
                else if (start == tomorrow) {
                    return 1;
                }
                else if (start <= endOfWeek) {
                    return 2;
                }
                else if (start <= endOfNextWeek) {
                    return 3;
                }
                return 4;
            }
        }

        public IMMeetingEntryPriority Priority {
            get {
                return _priority;
            }
            set {
                _priority = value;
            }
        }

        public int PriorityInt {
            get {
                return (int)_priority;
            }
        }

        /// <summary>
        /// Indexes PriorityStrings by the enum's int value, which keeps the change log independent
        /// of the UI language.
        /// </summary>
        public string PriorityString {
            get {
                return PriorityStrings[(int)_priority];
            }
        }
        /// <summary>
        /// None shows as an empty string, not a localized word, so entries without priority show a
        /// blank cell.
        /// </summary>
        public string LocalizedPriorityString {
            get {
                switch (_priority) {
                    case IMMeetingEntryPriority.None:
                        return "";
                    case IMMeetingEntryPriority.Low:
                        return Utils.LocalizedString("EntryPriorityLow", Utils.ITStandardStringTable);
                    case IMMeetingEntryPriority.Medium:
                        return Utils.LocalizedString("EntryPriorityMedium", Utils.ITStandardStringTable);
                    case IMMeetingEntryPriority.High:
                        return Utils.LocalizedString("EntryPriorityHigh", Utils.ITStandardStringTable);
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// None has no flag image, as do values outside the switch.
        /// </summary>
        public System.Drawing.Image PriorityImage {
            get {
                switch (_priority) {
                    case IMMeetingEntryPriority.None:
                        return (null);
                    case IMMeetingEntryPriority.Low:
                        return Properties.Resources.flag_low;
                    case IMMeetingEntryPriority.Medium:
                        return Properties.Resources.flag_medium;
                    case IMMeetingEntryPriority.High:
                        return Properties.Resources.flag_high;
                    default:
                        return (null);
                }
            }
        }

        public IMMeetingEntryState State {
            get {
                return _state;
            }
            set {
                _state = value;
            }
        }

        public int StateInt {
            get {
                return (int)_state;
            }
        }

        /// <summary>
        /// Indexes StateStrings by the enum's int value; the LoadXMLRepresentation adjustment for
        /// old files keeps stored values in line with this array.
        /// </summary>
        public string StateString {
            get {
                return StateStrings[(int)_state];
            }
        }

        public string LocalizedStateString {
            get {
                switch (_state) {
                    case IMMeetingEntryState.Waiting:
                        return Utils.LocalizedString("EntryStateWaiting", Utils.ITStandardStringTable);
                    case IMMeetingEntryState.ToDo:
                        return Utils.LocalizedString("EntryStateOpen", Utils.ITStandardStringTable);
                    case IMMeetingEntryState.InProgress:
                        return Utils.LocalizedString("EntryStateInProgress", Utils.ITStandardStringTable);
                    case IMMeetingEntryState.Done:
                        return Utils.LocalizedString("EntryStateDone", Utils.ITStandardStringTable);
                    case IMMeetingEntryState.Obsolete:
                        return Utils.LocalizedString("EntryStateObsolete", Utils.ITStandardStringTable);
                    default:
                        return "";
                }
            }
        }

        public System.Drawing.Image StateImage {
            get {
                switch (_state) {
                    case IMMeetingEntryState.Waiting:
                        return Properties.Resources.IMStatusWaiting;
                    case IMMeetingEntryState.ToDo:
                        return Properties.Resources.IMStatusToDo;
                    case IMMeetingEntryState.InProgress:
                        return Properties.Resources.IMStatusInProgress;
                    case IMMeetingEntryState.Done:
                        return Properties.Resources.IMStatusDone;
                    case IMMeetingEntryState.Obsolete:
                        return Properties.Resources.IMStatusObsolete;
                    default:
                        return (null);
                }
            }
        }
        
        /// <summary>
        /// The setter copies the items into the entry's own list, so later changes to the passed
        /// list have no effect, and null clears the list. It then rebuilds the cached name, mail
        /// and Uid strings; changes made through the getter's list do not update them.
        /// </summary>
        public List<IMParticipant> ExcludedParticipants {
            get {
                return _excludedParticipants;
            }
            set {
                _excludedParticipants.Clear();
                if ((value != null) && (value.Count > 0)) {
                    _excludedParticipants.AddRange(value);
                }
                RebuildExcludedParticipantsStrings();
            }
        }

        /// <summary>
        /// Null cache maps to an empty string here, while ExcludedParticipantsMails and
        /// ExcludedParticipantsUIds still return null when nobody is excluded.
        /// </summary>
        public string ExcludedParticipantsString {
            get {
                if (null == _excludedParticipantsString) {
                    return "";
                }
                return _excludedParticipantsString;
            }
        }

        public string ExcludedParticipantsMails {
            get {
                return _excludedParticipantsMails;
            }
        }

        public string ExcludedParticipantsUIds {
            get {
                return _excludedParticipantsUIds;
            }
        }

        public List<IMMeetingEntryChangeLogEntry> ChangeLog {
            get {
                return _changeLog;
            }
        }

        // sowohl für Entry als auch Meeting (referenzierende Entries) - bei Entry: erstem Meeting holen
        // Für Attachments
        public string AttachmentsFolder {
            // Uid 42 gives a folder Entry_42. An archived entry keeps it under the first linked
            // meeting's folder, which requires at least one link because First throws on an empty
            // sequence; a live entry keeps it under the project's folder.
            get {
                if (_archived) {
                    return Path.Combine(MeetingLinks.First().Meeting.AttachmentsFolder, string.Format("Entry_{0}", _uid));
                }
                else {
                    return Path.Combine(_project.AttachmentsFolder, string.Format("Entry_{0}", _uid));
                }
            }
        }

        /// <summary>
        /// The setter copies the given items into the existing list rather than replacing it, so
        /// references to Attachments taken earlier stay current.
        /// </summary>
        public List<IMAttachmentItem> Attachments {
            get {
                return _attachments;
            }
            set {
                if ((value == null) || (value.Count == 0)) {
                    _attachments.Clear();
                }
                else {
                    _attachments.Clear();
                    _attachments.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Only file attachments contribute, listed by title in attachment order.
        /// </summary>
        public List<string> AttachmentNames {
            get {
                List<string> names = new List<string>();
                foreach (IMAttachmentItem attachment in _attachments) {
                    if (attachment.Type == IMAttachmentItemType.File) {
                        names.Add(attachment.Title);
                    }
                }
                return names;
            }
        }

        public IMAttachmentItem AttachmentWithUID(ulong uid) {
            foreach (IMAttachmentItem attachment in _attachments) {
                if (attachment.Uid == uid) {
                    return attachment;
                }
            }
            return null;
        }
        // returns nil if name is not used, else the attachment with this filename (not equalling "exclude")
        public IMAttachmentItem AttachmentWithFilename(string name, IMAttachmentItem exclude) {
            foreach (IMAttachmentItem attachment in _attachments) {
                if ((attachment != exclude) && (attachment.FileName.Equals(name))) {
                    return attachment;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Returns a name no other attachment uses. Numbering starts at 2: if "Report.pdf" is taken
        /// the next try is "Report (2).pdf", then "Report (3).pdf", until one is free.
        /// </summary>
        public string GetValidAttachmentFilename(string filename, IMAttachmentItem exclude) {
            int i = 1;
            string validFilename = Utils.MakeValidFilename(filename);            
            string ext = Path.GetExtension(validFilename);
            string format = Path.GetFileNameWithoutExtension(validFilename) + " ({0})" + ext;
            while (AttachmentWithFilename(validFilename, exclude) != null) {
                i++;
                validFilename = string.Format(format, i);
            }
            return validFilename;
        }
        
        // IXMLRepresentation        
        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation) {
            string subIndent = indentation + "  ";
            sb.AppendFormat("{0}<MeetingEntry>\r\n", indentation);
            sb.AppendFormat("{0}<UID>{1}</UID>\r\n", subIndent, _uid);
            if (!(string.IsNullOrEmpty(_title))) {
                sb.AppendFormat("{0}<Title><![CDATA[{1}]]></Title>\r\n", subIndent, _title.Replace("]]>", "]]]]><![CDATA[>"));
            }
            if (!(string.IsNullOrEmpty(_notes))) {
                sb.AppendFormat("{0}<Notes><![CDATA[{1}]]></Notes>\r\n", subIndent, _notes.Replace("]]>", "]]]]><![CDATA[>"));
            }
            sb.AppendFormat("{0}<Type>{1}</Type>\r\n", subIndent, (int)_type);
            sb.AppendFormat("{0}<State>{1}</State>\r\n", subIndent, (int)_state);
            sb.AppendFormat("{0}<Priority>{1}</Priority>\r\n", subIndent, (int)_priority);
            if (_created != DateTime.MinValue) {
                sb.AppendFormat("{0}<CreationDate>{1}</CreationDate>\r\n", subIndent, Utils.EncodeDateTimeForXML(_created));
            }
            if (_startDate.HasValue && (_startDate.Value != DateTime.MinValue)) {
                sb.AppendFormat("{0}<StartDate>{1}</StartDate>\r\n", subIndent, Utils.EncodeDateTimeForXML(_startDate.Value));
            }
            if (_dueDate.HasValue && (_dueDate.Value != DateTime.MinValue)) {
                sb.AppendFormat("{0}<DueDate>{1}</DueDate>\r\n", subIndent, Utils.EncodeDateTimeForXML(_dueDate.Value));
            }

            if (_meetings.Count > 0) {
                // A live entry writes every link in full. An archived one has exactly one link
                // (see MakeArchive), so only that link's agenda item Uid is written.
                if (!(_archived)) {
                    // <MeetingLink>-Tags
                    foreach (IMEntryMeetingLink link in _meetings.Values) {
                        link.XMLRepresentationWithIndentation(sb, subIndent);
                    }
                }
                else {
                    // zusätzlich Tag AgendaItem je nachdem, wo die Besprechung war!
                    IMEntryMeetingLink link = _meetings.First().Value;
                    if (null != link.AgendaItem) {
                        sb.AppendFormat("{0}<AgendaItem>{1}</AgendaItem>\r\n", subIndent, link.AgendaItem.Uid);
                    }
                }                
            }
            
            // responsible
            if (_responsible != null) {
                sb.AppendFormat("{0}<Responsible>{1}</Responsible>\r\n", subIndent, _responsible.Uid);
            }

            // Attachments
            if (_attachments.Count > 0) {                
                // <Attachment15>-Tags                
                foreach (IMAttachmentItem attachmentItem in _attachments) {
                    attachmentItem.XMLRepresentationWithIndentation(sb, subIndent);
                }
            }

            // ChangeLog
            if (_changeLog.Count > 0) {
                foreach (IMMeetingEntryChangeLogEntry changeLogEntry in _changeLog) {
                    changeLogEntry.XMLRepresentationWithIndentation(sb, subIndent);
                }
            }

            sb.AppendFormat("{0}</MeetingEntry>\r\n", indentation);
        }

        /// <summary>
        /// Reads the child elements in any order, with tag names compared case-insensitively, and
        /// always returns true. Archived must already be set before the call, because it decides
        /// whether MeetingLink or AgendaItem elements are used, and an AgendaItem element requires
        /// a link already in _meetings.
        /// </summary>
        public override bool LoadXMLRepresentation(XmlNode parentNode) {
            ulong childUID;
            
            foreach (XmlNode childNode in parentNode.ChildNodes) {
                if (childNode.Name.Equals("UID", StringComparison.OrdinalIgnoreCase)) {
                    _uid = Utils.StringToUInt64(childNode.InnerText, 0);
                }
                else if (childNode.Name.Equals("Title", StringComparison.OrdinalIgnoreCase)) {
                    _title = childNode.InnerText;
                    if (!(string.IsNullOrEmpty(_title))) {
                        // Line breaks are normalized to the platform's newline, so "a\nb" and
                        // "a\r\nb" both become "a" + NewLine + "b".
                        _title = _title.Replace("\r\n", "\n").Replace("\n", System.Environment.NewLine);
                    }
                }
                else if (childNode.Name.Equals("Notes", StringComparison.OrdinalIgnoreCase)) {
                    _notes = childNode.InnerText;
                    if (!(string.IsNullOrEmpty(_notes))) {
                        _notes = _notes.Replace("\r\n", "\n").Replace("\n", System.Environment.NewLine);
                    }
                }
                else if (childNode.Name.Equals("CreationDate", StringComparison.OrdinalIgnoreCase)) {
                    // A missing or unparsable date becomes DateTime.MinValue, which the writer
                    // then omits.
                    _created = Utils.StringToDateTime(childNode.InnerText, DateTime.MinValue);
                }
                else if (childNode.Name.Equals("StartDate", StringComparison.OrdinalIgnoreCase)) {
                    _startDate = Utils.StringToNullableDateTime(childNode.InnerText, null);
                }
                else if (childNode.Name.Equals("DueDate", StringComparison.OrdinalIgnoreCase)) {
                    _dueDate = Utils.StringToNullableDateTime(childNode.InnerText, null);
                }
                else if (childNode.Name.Equals("Type", StringComparison.OrdinalIgnoreCase)) {
                    // Unparsable numbers fall back to 0, the first enum value.
                    _type = (IMMeetingEntryType)Utils.StringToInt32(childNode.InnerText, 0);
                }
                else if (childNode.Name.Equals("State", StringComparison.OrdinalIgnoreCase)) {
                    _state = (IMMeetingEntryState)Utils.StringToInt32(childNode.InnerText, 0);
                }
                else if (childNode.Name.Equals("Priority", StringComparison.OrdinalIgnoreCase)) {
                    _priority = (IMMeetingEntryPriority)Utils.StringToInt32(childNode.InnerText, 0);
                }
                else if (childNode.Name.Equals("Meeting", StringComparison.OrdinalIgnoreCase)) {
                    // alte Version ohne Links in MeetingLink, nur mit Meeting-Tags
                    // ersten Link nehmen
                    if (_meetings.Count == 0) {
                        // The older Meeting tag is used only while no link exists yet, so only the
                        // first valid one counts. Meetings in the Archived state are skipped, and
                        // the entry is added to the meeting's Entries as well.
                        childUID = Utils.StringToUInt64(childNode.InnerText, 0);                                                                                                                                    
                        IMMeeting meeting = _project.MeetingWithUID(childUID);
                        if ((null != meeting) && (meeting.State != IMMeetingState.Archived)) {
                            // Meeting und Entry verlinken
                            _meetings.Add(childUID, new IMEntryMeetingLink(meeting));
                            // Entry in Besprechung eintragen                        
                            meeting.Entries.Add(this);
                        }                
                    }
                }
                else if (childNode.Name.Equals("MeetingLink", StringComparison.OrdinalIgnoreCase)) {
                    if (!(_archived)) {
                        IMEntryMeetingLink link = new IMEntryMeetingLink();
                        link.Entry = this;
                        // Meeting-Link kommt auch von Entry, incl. agendaItem (falls das für die Besprechung existiert) - 
                        // machIfNeeded ist true. AgendaItem wird ggf in entryMeetingLink.setMeeting angelegt
                        if (link.LoadXMLRepresentation(childNode)) {
                            _meetings.Add(link.Meeting.Uid, link);
                            // Entry in Besprechung eintragen                        
                            link.Meeting.Entries.Add(this);
                        }
                    }
                }
                else if (childNode.Name.Equals("AgendaItem", StringComparison.OrdinalIgnoreCase)) {
                    // gehört zu dem einzigen link - nur vorhanden für archivierte Entries
                    if (_archived) {
                        // IMNotFound is the default when parsing fails, so an unparsable Uid
                        // leaves the link's agenda item unchanged.
                        childUID = Utils.StringToUInt64(childNode.InnerText, Utils.IMNotFound);
                        IMEntryMeetingLink link = _meetings.First().Value;
                        if ((null != link) && (Utils.IMNotFound != childUID)) {
                            link.InInit = true;
                            link.AgendaItem = link.Meeting.AgendaItemWithUid(childUID);
                            link.InInit = false;
                        }
                    }
                }
                else if (childNode.Name.Equals("Responsible", StringComparison.OrdinalIgnoreCase)) {
                    childUID = Utils.StringToUInt64(childNode.InnerText, 0);
                    // Looked up in the project, so a participant the project does not know leaves
                    // Responsible unresolved.
                    _responsible = _project.ParticipantWithUID(childUID);
                }
                else if (childNode.Name.Equals("Attachment15", StringComparison.OrdinalIgnoreCase)) {
                    IMAttachmentItem i = new IMAttachmentItem(this);
                    if (i.LoadXMLRepresentation(childNode)) {
                        _attachments.Add(i);
                        // An attachment already registered under the same Uid keeps its earlier
                        // object in the project, while this entry still holds the newly loaded
                        // one.
                        if (!(_project.Attachments.ContainsKey(i.Uid))) {
                            _project.Attachments.Add(i.Uid, i);
                        }
                    }
                }
                else if (childNode.Name.Equals("ChangeLogEntry", StringComparison.OrdinalIgnoreCase)) {
                    IMMeetingEntryChangeLogEntry changeLogEntry = new IMMeetingEntryChangeLogEntry();
                    if (changeLogEntry.LoadXMLRepresentation(childNode)) {
                        _changeLog.Add(changeLogEntry);
                    }
                }
            }

            // Aus den übernommenen meetingLinks Namen machen
            RebuildMeetingNames();

            // kompatibilität zu älteren speicherversionen (< 16)
            if (_project.SaveVersion < 16) {
                // Files with a save version below 16 stored the state one lower, so a stored 2
                // becomes 3; this runs after every tag is read and is applied only once per load.
                _state = (IMMeetingEntryState)((int)_state + 1);                
            }
            return true;
        }
        
    }
}
