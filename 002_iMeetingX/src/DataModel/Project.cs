/*
 * Holds a meeting project: participants, groups, meeting types, meetings and templates, entries,
 * attachments, filters and report settings, most in a live dictionary paired with a deleted one
 * that the next save turns into removals. The public edit methods register their inverse with the
 * undo manager, apply the edit, mark objects changed and mostly raise an event unless
 * DisableNotify is set; undo callbacks call the same methods, which register the reverse. Loading
 * reads an .imxd structured file or zlib-compressed XML; saving always writes the structured file,
 * only changed items unless a complete write is asked for. A background worker mirrors attachment
 * files into a per-project folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using Ionic.Zlib;
using Microsoft.Office.Interop.Outlook;
using iMeetingX.Gui.Helpers;
using iMeetingX.Properties;
using Exception = System.Exception;

namespace iMeetingX.DataModel
{
	// File types
	public enum IMFileFormat
	{
		/// <summary>
		/// Values are numbered from zero in declaration order: XML 0, ZIP 1, SQLITE 2, OLE 3, so
		/// inserting a member shifts every later number.
		/// </summary>
		IM_FILE_FORMAT_XML = 0, IM_FILE_FORMAT_ZIP,
		IM_FILE_FORMAT_SQLITE, OLE
	}

	/// <summary>
	/// The undo callbacks below receive the (item, key, value) triple they were registered with;
	/// the key names the method the callback should call, and a key they do not recognise is
	/// treated as a property name for the matching Change method.
	/// </summary>
	public class IMProject : IMDataObject
	{
		#region Private member

		// XML Representation
		int _saveVersion;
		/// <summary>
		/// Identifies the project; it names the attachment cache folder, is written as the GUID
		/// element, and is replaced together with _attachmentFolder when a loaded file carries a
		/// GUID.
		/// </summary>
		string _guid;
		string _name;
		string _fileName;
		/// <summary>
		/// Per-project folder under the local application data directory where attachment files are
		/// unpacked; it is derived from _guid, so the two must change together as
		/// LoadXMLRepresentation does.
		/// </summary>
		string _attachmentFolder;
		/// <summary>
		/// Null until a file has been loaded or saved; LoadFromFile resets it to null on failure
		/// and saveToSQLite sets it to the time of a successful commit.
		/// </summary>
		DateTime? _lastWriteTime;
		DateTime _created;
		ulong _authorUid;
		IMParticipant _author;
		/// <summary>
		/// Holds the MeetingEntries element found by LoadXMLRepresentation until openXMLFile has
		/// loaded participants and meetings; loadEntriesFromNode then consumes it and it is cleared
		/// again.
		/// </summary>
		XmlNode _entriesNode;

		/// <summary>
		/// Meeting types in display order; list order is what the Move and Insert methods change,
		/// while _meetingTypesIndex only maps uids to types for MeetingTypeWithUID.
		/// </summary>
		List<IMMeetingType> _meetingTypes;
		Dictionary<UInt64, IMMeetingType> _meetingTypesIndex;

		/// <summary>
		/// Live participants keyed by uid. Remove moves an object into the matching deleted
		/// dictionary and Add moves it back, so after either call an object sits in only one of the
		/// pair; saveToSQLite removes the stored rows of the deleted ones.
		/// </summary>
		Dictionary<UInt64, IMParticipant> _participants;
		Dictionary<UInt64, IMParticipant> _deletedParticipants;

		Dictionary<UInt64, IMDistributionGroup> _distributionGroups;
		Dictionary<UInt64, IMDistributionGroup> _deletedDistributionGroups;

		Dictionary<UInt64, IMMeeting> _meetings;
		Dictionary<UInt64, IMMeeting> _deletedMeetings;
		
		Dictionary<UInt64, IMMeetingEntry> _entries;
		Dictionary<UInt64, IMMeetingEntry> _deletedEntries;
		/// <summary>
		/// User-made entry filters in display order; the Insert and RemoveAt undo paths address
		/// them by index.
		/// </summary>
		List<IMMeetingEntryFilter> _customFilters;
		/// <summary>
		/// View settings of the built-in smart lists keyed by filter name; the constructor seeds
		/// four of them and a loaded file replaces them name by name.
		/// </summary>
		Dictionary<String, EntryFilterViewSettings> _standardFilterViewSettings;

		Dictionary<UInt64, IMAttachmentItem> _attachments;
		Dictionary<UInt64, IMAttachmentItem> _deletedAttachments;

		/// <summary>
		/// Icon cache keyed by file extension without its leading dot, as GetImageForFileType
		/// stores it; the keys are saved as IconsUids and each image as a PNG row, so whatever is
		/// cached is written with the project.
		/// </summary>
		Dictionary<String, Image> _fileIcons;

		IMEventCalendar _eventCalendar;
		
		/// <summary>
		/// Report settings keyed by report name; initReportConfigs creates the three known reports
		/// and loading only updates those existing objects, never adding keys.
		/// </summary>
		Dictionary<String, IMPrintInfo> _reportConfigs;
		/// <summary>
		/// Id counters: each Next...Id property returns the current value and then increments it,
		/// so the value held here is the uid the next new object gets. Loading recomputes them from
		/// the stored counters and the highest uid found.
		/// </summary>
		UInt64 _lastEntryId;
		UInt64 _lastDistributionGroupId;
		UInt64 _lastParticipantId;
		UInt64 _lastMeetingTypeId;
		UInt64 _lastMeetingId;
		UInt64 _lastAttachmentId;

		IMDisplayConfig _displayConfig;
		// XML Representation

		List<String> _participantUids;
		/// <summary>
		/// Uid lists read from the project XML as comma-separated text; openSQLiteDb uses them to
		/// fetch each stored object by uid and clears them afterwards, so outside a load they are
		/// empty.
		/// </summary>
		List<String> _groupUids;
		List<String> _meetingUids;
		List<String> _entryUids;
		List<String> _attachmentUids;
		List<String> _fileIconUids;

		/// <summary>
		/// Folder of the opened file; openXMLFile and the report-image lookup in
		/// LoadXMLRepresentation resolve their subfolders against it, and it stays null for a
		/// project never loaded.
		/// </summary>
		string _currentProjectFolderPath;

		// Undo
		IMUndoManager _undoManager;
		// Save & cleanup
		UInt64 _changeCount;
		/// <summary>
		/// _changed is a plain dirty flag set by many edit methods, while _changeCount counts
		/// undoable actions registered outside an undo and drops by one per undo; IsModified reads
		/// only the counter, and SaveToFile resets both.
		/// </summary>
		bool _changed;
        /// <summary>
        /// Snapshot of the undo manager's ChangeCount taken on each successful save.
        /// </summary>
        int _undoManagerChangeCountOffset;

		/// <summary>
		/// True only between the undo manager's will-undo and did-undo callbacks; edit methods read
		/// it through IsUndo to lower meeting and entry change counters instead of raising them, so
		/// an undone edit leaves the counters where they were.
		/// </summary>
		bool _isUndo;
		/// <summary>
		/// When true, edit methods still change data and register undo actions but raise none of
		/// the events below.
		/// </summary>
		bool _disableNotify;

		/// <summary>
		/// Count events fire after an object is added to or removed from a collection; the event
		/// argument's Item carries the object or, for multi-moves, the moved list.
		/// </summary>
		public event IMEventHandler NumberOfGroupsDidChanged;
		public event IMEventHandler NumberOfParticipantsDidChanged;
		public event IMEventHandler NumberOfEntriesDidChanged;
		public event IMEventHandler NumberOfEntryMeetingLinksDidChanged;
		public event IMEventHandler NumberOfEntryAttachmentsDidChanged;
		public event IMEventHandler NumberOfEntryExcludedParticipantsDidChanged;
		public event IMEventHandler NumberOfFiltersDidChanged;
		public event IMEventHandler NumberOfMeetingTypesDidChanged;
		public event IMEventHandler NumberOfMeetingsDidChanged;
		public event IMEventHandler NumberOfTemplatesDidChanged;
		public event IMEventHandler NumberOfMeetingParticipantsDidChanged;
		public event IMEventHandler NumberOfMeetingObjectivesDidChanged;
		public event IMEventHandler NumberOfMeetingAgendaItemsDidChanged;
		public event IMEventHandler NumberOfMeetingAttachmentItemsDidChanged;

		/// <summary>
		/// Raised before each undo with whatever user info the undo manager hands to
		/// onUndoManagerWillUndo.
		/// </summary>
		public event IMUndoEventHandler BeforeUndo;

		/// <summary>
		/// Property events carry the edited object in Item and, where the edit had them, the key
		/// and the new value.
		/// </summary>
		public event IMEventHandler ProjectPropsDidChanged;
		public event IMEventHandler DisplayConfigDidChanged;
		public event IMEventHandler PrintInfoDidChanged;
		public event IMEventHandler GroupPropsDidChanged;
		public event IMEventHandler ParticipantPropsDidChanged;
		public event IMEventHandler EntryPropsDidChanged;
		public event IMEventHandler EntryMeetingLinkDidChanged;
		public event IMEventHandler FilterPropsDidChanged;
		public event IMEventHandler FilterPropsViewConfigDidChanged;
		public event IMEventHandler MeetingTypesPropsDidChanged;
		public event IMEventHandler MeetingPropsDidChanged;
		public event IMEventHandler AttachmentPropsDidChanged;
		public event IMEventHandler MeetingParticipantPropsDidChanged;
		public event IMEventHandler MeetingObjectivePropsDidChanged;
		public event IMEventHandler MeetingAgendaItemPropsDidChanged;

		#endregion

		#region Allgemein
		/// <summary>
		/// Builds a fresh unsaved project: a default name with the application's running index,
		/// five meeting types, four templates, three report settings and four smart-list view
		/// settings, with change tracking at zero so a new project reports no counted changes.
		/// </summary>
		public IMProject()
		{
			_guid = System.Guid.NewGuid().ToString();
			_created = System.DateTime.Now;
			// The path is only computed here; AttachmentsFolder creates the directory on first
			// access.
			_attachmentFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"iMeetingX\Attachments\" + _guid);

			// Reads the application context's nextNewProjectIndex; an index of 3 gives the
			// localized default name followed by " 3".
			_name = string.Format("{0} {1}", Utils.LocalizedString("DefaultNewProjectName", Utils.ITStandardStringTable), IMApplicationContext.Current.nextNewProjectIndex);
			// Lists and Dictionaries
			_meetingTypes = new List<IMMeetingType>();
			_meetingTypesIndex = new Dictionary<UInt64, IMMeetingType>();

			_participants = new Dictionary<UInt64, IMParticipant>();
			_deletedParticipants = new Dictionary<UInt64, IMParticipant>();

			_distributionGroups = new Dictionary<UInt64, IMDistributionGroup>();
			_deletedDistributionGroups = new Dictionary<UInt64, IMDistributionGroup>();

			_meetings = new Dictionary<UInt64, IMMeeting>();
			_deletedMeetings = new Dictionary<UInt64, IMMeeting>();

			_attachments = new Dictionary<ulong, IMAttachmentItem>();
			_deletedAttachments = new Dictionary<ulong, IMAttachmentItem>();

			_entries = new Dictionary<UInt64, IMMeetingEntry>();
			_deletedEntries = new Dictionary<UInt64, IMMeetingEntry>();
			_customFilters = new List<IMMeetingEntryFilter>();
			_standardFilterViewSettings = new Dictionary<String, EntryFilterViewSettings>();

			_fileIcons = new Dictionary<string, Image>();

			_reportConfigs = new Dictionary<string, IMPrintInfo>();
			_displayConfig = new IMDisplayConfig();

			// Temp keeper
			_participantUids = new List<string>();
			_groupUids = new List<string>();
			_meetingUids = new List<string>();
			_entryUids = new List<string>();
			_attachmentUids = new List<string>();
			_fileIconUids = new List<string>();

			_lastEntryId = 0;
			_lastDistributionGroupId = 0;
			_lastParticipantId = 0;
			// Meeting type uids start at 1, so initMeetingTypes gives the five defaults uids 1 to
			// 5 and leaves the counter at 6; meeting ids start at 0, so the four templates get
			// uids 0 to 3, matching the literal keys initMeetingTemplates uses.
			_lastMeetingTypeId = 1;
			_lastMeetingId = 0;
			_lastAttachmentId = 0;

			_eventCalendar = null;

			// Nil
			_author = null;

			// On start save should do nothing
			_changeCount = 0;
			_changed = false;
			_disableNotify = false;
			_isUndo = false;

			// Standard entries
			initMeetingTypes();
			initMeetingTemplates();

			// Print Configs
			initReportConfigs();

			// Filters
			EntryFilterViewSettings x = new EntryFilterViewSettings();
			// The first smart list takes its view settings from the application settings; the
			// other three are separate objects copied from it by the copy constructor, each given
			// its own filter name.
			x.FilterName = "SmartListAllOpenActivities";
			x.EntriesGroupByDate = true;
			x.EntriesSortKey = Settings.Default.PerformEntriesSortKey;
			x.EntriesSortAscending = Settings.Default.PerformEntriesSortAscending;
			x.EntriesShowWholeTitle = Settings.Default.PerformEntriesShowWholeTitle;
			x.EntriesShowDescription = Settings.Default.PerformEntriesShowDescription;
			x.EntriesShowMeetings = Settings.Default.PerformEntriesShowMeetings;
			x.EntriesMaxMeetings = Settings.Default.PerformEntriesMaxMeetings;
			x.EntriesMaxDescriptionLines = Settings.Default.PerformEntriesMaxDescriptionLines;
			_standardFilterViewSettings[x.FilterName] = x;

			x = new EntryFilterViewSettings(x);
			x.FilterName = "SmartListOverdue";
			_standardFilterViewSettings[x.FilterName] = x;

			x = new EntryFilterViewSettings(x);
			x.FilterName = "SmartListMyOpenActivities";
			_standardFilterViewSettings[x.FilterName] = x;

			x = new EntryFilterViewSettings(x);
			x.FilterName = "SmartListOtherOpenActivities";
			_standardFilterViewSettings[x.FilterName] = x;

            _undoManagerChangeCountOffset = 0;

			// Undo
			_undoManager = new IMUndoManager();
			// Hooks the undo manager's callbacks: user info for each action, counting of
			// registered actions, and the will/did pair that brackets every undo and drives
			// _isUndo.
			_undoManager.GetUserInfoForOperationDelegate = getUserInfoForUndoOperation;
			_undoManager.DidRegisterUndoAction = onUndoManagerDidRegisterUndoAction;
			_undoManager.WillUndoDelegate = onUndoManagerWillUndo;
			_undoManager.DidUndoDelegate = onUndoManagerDidUndo;

			// Worker that unpacks attachments after a structured-file load; it supports
			// cancellation, which DoCleanup requests.
			_copyAttachmentsWorker = new BackgroundWorker();
			_copyAttachmentsWorker.WorkerSupportsCancellation = true;
			_copyAttachmentsWorker.DoWork += copyAttachmentsWorker_DoWork;
		}

		/// <summary>
		/// Uppercase hexadecimal, two characters per byte: { 0x0A, 0xFF } gives "0AFF"; an empty
		/// array gives an empty string.
		/// </summary>
		private static string ByteArrayToString(byte[] buffer)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte b in buffer)
			{
				sb.Append(b.ToString("X2"));
			}
			return sb.ToString();
		}

		private static string MemoryStreamToString(MemoryStream ms)
		{
			// ToArray copies only the written length, not the stream's whole internal buffer, so
			// the UTF-8 decode sees no trailing zero bytes.
			byte[] buf = ms.ToArray();
			return Encoding.UTF8.GetString(buf);
		}

		private static MemoryStream StringToMemoryStream(string s)
		{
			return new MemoryStream(Encoding.UTF8.GetBytes(s));
		}

		/// <summary>
		/// Copies in 1024-byte chunks until Read returns 0 and flushes the destination; neither
		/// stream is closed or rewound.
		/// </summary>
		private static void CopyStream(Stream src, Stream dest)
		{
			byte[] buf = new byte[1024];
			int got = src.Read(buf, 0, buf.Length);
			while (got > 0)
			{
				dest.Write(buf, 0, got);
				got = src.Read(buf, 0, buf.Length);
			}
			dest.Flush();
		}

		private object getUserInfoForUndoOperation()
		{
			// Captures the current view index each time an action is registered;
			// onUndoManagerWillUndo passes the user info it receives on to BeforeUndo handlers.
			return new IMUndoDisplayConfig() { CurrentViewIndex = _displayConfig.CurrentViewIndex };
		}

		private void onUndoManagerDidRegisterUndoAction(object userInfo)
		{
			// Actions registered while an undo runs are the undo's own reverse actions and are not
			// counted, so _changeCount tracks only edits made outside undo.
			if (!_isUndo)
			{
				_changed = true;
				_changeCount++;
			}
		}

		private void onUndoManagerWillUndo(object userInfo)
		{
			// Set before the handlers run, so anything they or the undone action change sees
			// IsUndo as true.
			_isUndo = true;
			if (BeforeUndo != null)
			{
				IMUndoEventArgs e = new IMUndoEventArgs();
				e.Project = this;
				e.UserInfo = userInfo;
				BeforeUndo(this, e);
			}
		}

		private void onUndoManagerDidUndo(object userInfo)
		{
			_isUndo = false;
			// The counter is unsigned; without this guard 0 minus 1 would wrap to UInt64.MaxValue
			// and IsModified would stay true.
			if (_changeCount > 0)
			{
				_changeCount--;
			}
		}

		/// <summary>
		/// The worker is only asked to cancel and stops between attachments. A project with no file
		/// name deletes its whole attachment folder and its Outlook calendar; a saved one stores
		/// the display config and deletes the cached files of attachments in _deletedAttachments,
		/// ignoring failures file by file.
		/// </summary>
		public void DoCleanup()
		{
			if (_copyAttachmentsWorker.IsBusy)
			{
				_copyAttachmentsWorker.CancelAsync();
			}

			if (FileName == null || FileName.Length == 0)
			{
				if (Directory.Exists(_attachmentFolder))
				{
					CleanUpAttachments();
				}
				// Remove outlook calendar
				removeEventCalendar();
			}
			else
			{
				SaveDisplayConfig();
				foreach (IMAttachmentItem item in _deletedAttachments.Values)
				{
					if (File.Exists(item.FilePath))
					{
						try
						{
							File.Delete(item.FilePath);
						}
						catch
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// Replaces each character of the set / \ ? * : | " &lt; &gt; + [ ] ; &amp; ~ with a space,
		/// one for one, so the length stays the same: "Q1/Q2: Plan" becomes "Q1 Q2  Plan".
		/// </summary>
		private string makeValidOutlookFolderName(string name)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in name)
			{
				switch (c)
				{
					case '/': case '\\': case '?': case '*': case ':': case '|': case '"': case '<': case '>': case '+': case '[': case ']':
					case ';': case '&': case '~':
						sb.Append(' ');
						break;
					default:
						sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Picks a subfolder name under the default calendar that is not yet taken: the cleaned
		/// project name, or the localized default for a blank name. If "Alpha" exists it tries
		/// "Alpha (2)", "Alpha (3)" and so on. After "(10000)" has been tried the loop stops and
		/// that name is returned without another check.
		/// </summary>
		private string getUniqueCalendarName(MAPIFolder primaryCalendar)
		{
			Dictionary<string, MAPIFolder> existingFolders = new Dictionary<string, MAPIFolder>();
			foreach (MAPIFolder fldr in primaryCalendar.Folders)
			{
				existingFolders.Add(fldr.Name, fldr);
			}
			int idx = 2;
			string calName = makeValidOutlookFolderName(string.IsNullOrWhiteSpace(_name) ? Utils.LocalizedString("DefaultNewProjectName", Utils.ITStandardStringTable) : _name);
			string postfix = calName + " ({0})";
			while (existingFolders.ContainsKey(calName))
			{
				calName = string.Format(postfix, idx);
				idx++;
				if (idx > 10000) {
					break;
				}
			}
			return calName;
		}

		/// <summary>
		/// Links the project to Outlook; it returns at once without a calendar object or without
		/// Outlook. An automatic calendar is created as a new subfolder whose EntryID and name are
		/// stored; otherwise the stored identifier must resolve to an existing folder. Then every
		/// active meeting writes its event into that folder. Any failure drops _eventCalendar and
		/// rethrows, so the project ends with no calendar rather than a half-linked one.
		/// </summary>
		private void addEventCalendar()
		{
			if (_eventCalendar == null || !Utils.HaveOutlook)
			{
				return;
			}
			Microsoft.Office.Interop.Outlook.Application app = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
			MAPIFolder primaryCalendar = app.Session.GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
			MAPIFolder theCalendar = null;
			try
			{
				if (_eventCalendar.IsAutoCal)
				{
					string calName = getUniqueCalendarName(primaryCalendar);
					theCalendar = primaryCalendar.Folders.Add(calName, OlDefaultFolders.olFolderCalendar);
					_eventCalendar.OutlookIdentifier = theCalendar.EntryID;
					_eventCalendar.Name = calName;
				}
				else
				{
					theCalendar = app.Session.GetFolderFromID(_eventCalendar.OutlookIdentifier);
					if (theCalendar == null)
					{
						throw new Exception("Calendar not found.");
					}
				}

				foreach (IMMeeting meeting in _meetings.Values)
				{
					if (meeting.State == IMMeetingState.Active) {
						meeting.CreateEventInCalendar(theCalendar);
					}
				}
			} catch (Exception ex)
			{
				_eventCalendar = null;
				app = null;
				primaryCalendar = null;
				theCalendar = null;
				throw ex;
			}
		}

		/// <summary>
		/// Reverses addEventCalendar: an automatic calendar folder is deleted as a whole, while a
		/// user-chosen calendar keeps its folder and only loses the events of each meeting in
		/// _meetings, active or not. Nothing happens without a stored identifier or without
		/// Outlook.
		/// </summary>
		private void removeEventCalendar()
		{
			if (_eventCalendar != null && !string.IsNullOrEmpty(_eventCalendar.OutlookIdentifier) && Utils.HaveOutlook)
			{
				Microsoft.Office.Interop.Outlook.Application app = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
				MAPIFolder findCal = app.Session.GetFolderFromID(_eventCalendar.OutlookIdentifier);
				if (findCal != null)
				{
					if (_eventCalendar.IsAutoCal)
					{
						findCal.Delete();
					}
					else
					{
						foreach (IMMeeting meeting in _meetings.Values)
						{
							meeting.RemoveEventFromCalendar(findCal);
						}
					}
				}
				findCal = null;
			}
		}

		/// <summary>
		/// Creates the five default meeting types with consecutive uids from NextMeetingTypeId;
		/// their names come from the standard string table, so they follow the UI language at
		/// creation time.
		/// </summary>
		private void initMeetingTypes()
		{
			// "Projektplanung"
			IMMeetingType meetingType = new IMMeetingType(this);
			meetingType.Uid = NextMeetingTypeId;
			meetingType.Name = Utils.LocalizedString("ProjectPlanning", Utils.ITStandardStringTable);
			_meetingTypes.Add(meetingType);

			// "Projektsteuerung"
			meetingType = new IMMeetingType(this);
			meetingType.Uid = NextMeetingTypeId;
			meetingType.Name = Utils.LocalizedString("ProjectControlling", Utils.ITStandardStringTable);
			meetingType.Project = this;
			_meetingTypes.Add(meetingType);

			// "Projektabschluss"
			meetingType = new IMMeetingType(this);
			meetingType.Uid = NextMeetingTypeId;
			meetingType.Name = Utils.LocalizedString("ProjectClosing", Utils.ITStandardStringTable);
			meetingType.Project = this;
			_meetingTypes.Add(meetingType);

			// "Jour Fix"
			meetingType = new IMMeetingType(this);
			meetingType.Uid = NextMeetingTypeId;
			meetingType.Name = Utils.LocalizedString("JourFix", Utils.ITStandardStringTable);
			meetingType.Project = this;
			_meetingTypes.Add(meetingType);

			// "Kundenmeeting"
			meetingType = new IMMeetingType(this);
			meetingType.Uid = NextMeetingTypeId;
			meetingType.Name = Utils.LocalizedString("CustomerMeeting", Utils.ITStandardStringTable);
			meetingType.Project = this;
			_meetingTypes.Add(meetingType);
		}

		/// <summary>
		/// Builds four template meetings, each with State Template, start and finish both at 08:00
		/// today, the first meeting type, agenda notes listing typical attachments one per line, a
		/// set of objectives and zero-length agenda items at the meeting start. All texts are
		/// localized keys numbered per template.
		/// </summary>
		private void initMeetingTemplates()
		{
            IMMeetingObjective mO;
            IMMeetingAgendaItem mAI;
            IMMeeting meeting;
            StringBuilder sb;

            // Item 0
            meeting = new IMMeeting(this);
            // The uid comes from the counter (0 here) and must equal the literal dictionary key
            // used below, which holds because the constructor runs this with _lastMeetingId at 0.
            meeting.Uid = NextMeetingId;
            meeting.State = IMMeetingState.Template;
            meeting.Name = Utils.LocalizedString("Template01Title", Utils.ITStandardStringTable);
            // Finish equals start, so the template has zero duration.
            meeting.Start = Utils.TodayWithTime(8, 0, 0);
            meeting.Finish = meeting.Start;
            meeting.MeetingType = _meetingTypes[0];
            // Notes text is the heading line followed by each attachment name after a newline,
            // e.g. heading\nfirst\nsecond\nthird.
            sb = new StringBuilder();
            sb.Append(Utils.LocalizedString("TypicalAttachments", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template01Attachment01", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template01Attachment02", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template01Attachment03", Utils.ITStandardStringTable));
            meeting.AgendaNotes = sb.ToString();
            meeting.MakeDisplayName();
            // Objectives
            mO = new IMMeetingObjective(meeting);
            // Objectives and agenda items are added straight to the meeting's lists, bypassing
            // MeetingAddObjective and MeetingAddAgendaItem, so building templates registers no
            // undo actions.
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template01Objective01", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.NoneObjective;
            mO.Title = Utils.LocalizedString("Template01NonObjective01", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.NoneObjective;
            mO.Title = Utils.LocalizedString("Template01NonObjective02", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            // Agenda 
            mAI = new IMMeetingAgendaItem(meeting);
            // Each agenda item starts and ends at the meeting start, giving a list of zero-length
            // slots.
            mAI.Title = Utils.LocalizedString("Template01Agenda01", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template01Agenda02", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template01Agenda03", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template01Agenda04", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template01Agenda05", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template01Agenda06", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template01Agenda07", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            // Key 0 matches the uid assigned above; a mismatch would make MeetingWithUID miss the
            // template.
            _meetings.Add(0, meeting);
			// Item 1

            meeting = new IMMeeting(this);
            meeting.Uid = NextMeetingId;
            meeting.State = IMMeetingState.Template;
            meeting.Name = Utils.LocalizedString("Template02Title", Utils.ITStandardStringTable);
            meeting.Start = Utils.TodayWithTime(8, 0, 0);
            meeting.Finish = meeting.Start;
            meeting.MeetingType = _meetingTypes[0];
            sb = new StringBuilder();
            sb.Append(Utils.LocalizedString("TypicalAttachments", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template02Attachment01", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template02Attachment02", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template02Attachment03", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template02Attachment04", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template02Attachment05", Utils.ITStandardStringTable));
            meeting.AgendaNotes = sb.ToString();
            meeting.MakeDisplayName();
            // Objectives
            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template02Objective01", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template02Objective02", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template02Objective03", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template02Objective04", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template02Objective05", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.NoneObjective;
            mO.Title = Utils.LocalizedString("Template02NonObjective01", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            // Agenda 
            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda01", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda02", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda03", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda04", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda05", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda06", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda07", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda08", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda09", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda10", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda11", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda12", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template02Agenda13", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            _meetings.Add(1, meeting);
			// Item 2

            meeting = new IMMeeting(this);
            meeting.Uid = NextMeetingId;
            meeting.State = IMMeetingState.Template;
            meeting.Name = Utils.LocalizedString("Template03Title", Utils.ITStandardStringTable);
            meeting.Start = Utils.TodayWithTime(8, 0, 0);
            meeting.Finish = meeting.Start;
            meeting.MeetingType = _meetingTypes[0];
            sb = new StringBuilder();
            sb.Append(Utils.LocalizedString("TypicalAttachments", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template03Attachment01", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template03Attachment02", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template03Attachment03", Utils.ITStandardStringTable));
            meeting.AgendaNotes = sb.ToString();
            meeting.MakeDisplayName();
            // Objectives
            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template03Objective01", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template03Objective02", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template03Objective03", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template03Objective04", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template03Objective05", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            // Agenda 
            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda01", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda02", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda03", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda04", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda05", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda06", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda07", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda08", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda09", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda10", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda11", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template03Agenda12", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            _meetings.Add(2, meeting);
			// Item 3

            meeting = new IMMeeting(this);
            meeting.Uid = NextMeetingId;
            meeting.State = IMMeetingState.Template;
            meeting.Name = Utils.LocalizedString("Template04Title", Utils.ITStandardStringTable);
            meeting.Start = Utils.TodayWithTime(8, 0, 0);
            meeting.Finish = meeting.Start;
            meeting.MeetingType = _meetingTypes[0];
            sb = new StringBuilder();
            sb.Append(Utils.LocalizedString("TypicalAttachments", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template04Attachment01", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template04Attachment02", Utils.ITStandardStringTable));
            sb.AppendFormat("\n{0}", Utils.LocalizedString("Template04Attachment03", Utils.ITStandardStringTable));
            meeting.AgendaNotes = sb.ToString();
            meeting.MakeDisplayName();
            // Objectives
            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template04Objective01", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template04Objective02", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template04Objective03", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            mO = new IMMeetingObjective(meeting);
            mO.Type = IMObjectiveType.Objective;
            mO.Title = Utils.LocalizedString("Template04Objective04", Utils.ITStandardStringTable);
            meeting.Objectives.Add(mO);

            // Agenda 
            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template04Agenda01", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template04Agenda02", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template04Agenda03", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template04Agenda04", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template04Agenda05", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template04Agenda06", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template04Agenda07", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template04Agenda08", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template04Agenda09", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            mAI = new IMMeetingAgendaItem(meeting);
            mAI.Title = Utils.LocalizedString("Template04Agenda10", Utils.ITStandardStringTable);
            mAI.Start = meeting.Start;
            mAI.Finish = meeting.Finish;
            meeting.AgendaItems.Add(mAI);

            // Last template, key 3; the counter is left at 4 for the first real meeting.
            _meetings.Add(3, meeting);
        }

		/// <summary>
		/// Maps the three report keys to their localized titles from the meeting docs table; any
		/// other key yields null.
		/// </summary>
		public string StandardTitleForReport(string key)
		{
			if (key == "IMReportInvitation")
			{
				return Utils.LocalizedString("Invitation", "IMMeetingDocsStrings");
			}
			else if (key == "IMReportMeetingMinutes")
			{
				return Utils.LocalizedString("MeetingMinutes", "IMMeetingDocsStrings");
			}
			else if (key == "IMReportMeetingEntries")
			{
				return Utils.LocalizedString("MeetingEntries", "IMMeetingDocsStrings");
			}
			return null;
		}


		/// <summary>
		/// Creates the settings for the three reports. The invitation keeps IMPrintInfo's defaults;
		/// the minutes report adds participant presence, agenda responsibles and an entries section
		/// with ids and grouping; the entries report turns off participants, objectives, agenda and
		/// attachments and shows only entries with ids, ungrouped.
		/// </summary>
		private void initReportConfigs()
		{
			IMPrintInfo printInfo = new IMPrintInfo(this);
			printInfo.ReportName = "IMReportInvitation";
			printInfo.Title = Utils.LocalizedString("Invitation", "IMMeetingDocsStrings");
			_reportConfigs[printInfo.ReportName] = printInfo;

            printInfo = new IMPrintInfo(this);
			printInfo.ReportName = "IMReportMeetingMinutes";
			printInfo.Title = Utils.LocalizedString("MeetingMinutes", "IMMeetingDocsStrings");
			printInfo.DrawsParticipantsPresence = true;
			printInfo.DrawsAgendaResponsible = true;
			printInfo.HasEntries = true;
            printInfo.CanGroupEntries = true;
			printInfo.DrawsEntries = true;
			printInfo.DrawsEntriesIds = true;
			_reportConfigs[printInfo.ReportName] = printInfo;

            printInfo = new IMPrintInfo(this);
			printInfo.ReportName = "IMReportMeetingEntries";
			printInfo.Title = Utils.LocalizedString("MeetingEntries", "IMMeetingDocsStrings");
			printInfo.HasParticipants = false;
			printInfo.DrawsParticipants = false;
			printInfo.DrawsParticipantsIds = false;
			printInfo.HasObjectives = false;
			printInfo.DrawsObjectives = false;
			printInfo.DrawsObjectivesIds = false;
			printInfo.HasAgenda = false;
			printInfo.DrawsAgenda = false;
			printInfo.DrawsAgendaIds = false;
			printInfo.DrawsAgendaResponsible = false;
			printInfo.DrawsAgendaAppointments = false;
			printInfo.HasAttachments = false;
			printInfo.DrawsAttachments = false;
			printInfo.DrawsAttachmentsIds = false;
			printInfo.HasEntries = true;
            printInfo.CanGroupEntries = false;
			printInfo.DrawsEntries = true;
			printInfo.DrawsEntriesIds = true;
			_reportConfigs[printInfo.ReportName] = printInfo;
		}

		/// <summary>
		/// Builds a new sample meeting on every read; nothing is added to the project's
		/// dictionaries or the undo history, and its participants, attachment and entries exist
		/// only inside the returned meeting.
		/// </summary>
		public IMMeeting DemoMeeting
        {
			get
			{
				IMMeeting meeting = new IMMeeting(this);
				meeting.Uid = 0;
				meeting.State = IMMeetingState.Archived;
				meeting.Name = "Demo Meeting";
				meeting.Location = "Company Headquarter";
				meeting.Start = Utils.TodayWithTime(8, 0, 0);
				meeting.Finish = meeting.Start;
				meeting.MakeDisplayName();

				// Participants
				for (int i = 0; i < 5; i++)
				{
					// Five participants named "Participant 1" to "Participant 5", added directly
					// so the list keeps insertion order, which the agenda loop relies on.
					IMParticipant participant = new IMParticipant(this);
					participant.FirstName = String.Format("Participant {0}", i + 1);
					participant.Company = "Company";
					participant.DisplayName = participant.FirstName;
					IMMeetingParticipant meetingParticipant = new IMMeetingParticipant(meeting);
					meetingParticipant.Participant = participant;
					meeting.Participants.Add(meetingParticipant);
				}

				// Objectives
				for (int i = 0; i < 5; i++)
				{
					IMMeetingObjective objective = new IMMeetingObjective(meeting);
					objective.Type = IMObjectiveType.Objective;
					objective.Title = String.Format("Objective {0}", i + 1);
					meeting.Objectives.Add(objective);
				}

				// Agenda
				DateTime dt = meeting.Start;
				// Agenda items are chained in 30-minute slots: 08:00-08:30, 08:30-09:00 and so on
				// up to 10:00-10:30 for item 5. Item i takes participant i as responsible, so both
				// loops must keep the same count.
				for (int i = 0; i < 5; i++)
				{
					IMMeetingAgendaItem agendaItem = new IMMeetingAgendaItem(meeting);
					agendaItem.Title = String.Format("Item {0}", i + 1);
					agendaItem.Start = dt;
					agendaItem.Finish = agendaItem.Start.AddMinutes(30);
					agendaItem.Responsible = meeting.Participants[i].Participant;
					meeting.AgendaItems.Add(agendaItem);
					// Reports each new finish to the meeting before the next slot is computed from
					// it.
					meeting.FinishOfAgendaItemDidChange(agendaItem);
					dt = agendaItem.Finish;
				}

				// Attachments
				IMAttachmentItem ai = new IMAttachmentItem(meeting);
				ai.Title = "Attachment01.pdf";
				meeting.Attachments.Add(ai);

                // Entries
                for (int i = 0; i < 5; i++)
                {
                    IMMeetingEntry entry = new IMMeetingEntry(this);
                    // Entry uids 0 to 4 are set directly rather than from NextEntryId, and the
                    // entries are never put into _entries.
                    entry.Uid = (ulong)i;
                    entry.Type = IMMeetingEntryType.Issue;
                    entry.Title = String.Format("Entry {0}", i + 1);
					entry.SetMeeting(meeting, null);
                    meeting.Entries.Add(entry);
				}
				return meeting;
			}
		}

		public IMDisplayConfig DisplayConfig
		{
			get { return _displayConfig; }
		}

		public IMUndoManager UndoManager
		{
			get { return _undoManager; }
		}

		public bool IsUndo
		{
			get { return _isUndo; }
		}

		/// <summary>
		/// Getter with a side effect: it creates the folder on first access, so callers always get
		/// an existing directory.
		/// </summary>
		public string AttachmentsFolder
		{
			get
			{
				if (!Directory.Exists(_attachmentFolder)) {
					Directory.CreateDirectory(_attachmentFolder);
				}
				return _attachmentFolder;
			}
		}

		public string Guid
		{
			get { return _guid; }
		}

		public bool Changed
		{
			get { return _changed; }
			set { _changed = value; }
		}

        /// <summary>
        /// True when any attachment's cached file has a write time later than the item's
        /// LastChange, i.e. the file on disk was written after the item last recorded it. A missing
        /// folder or file counts as unchanged.
        /// </summary>
        public bool AttachmentsChanged
        {
			get
			{
				if (Directory.Exists(_attachmentFolder))
				{
					foreach (IMAttachmentItem item in _attachments.Values)
					{
						string path = item.FilePath;
						if (File.Exists(path))
						{
							FileInfo info = new FileInfo(path);
							DateTime dt = info.LastWriteTime;
							if (dt > item.LastChange)
							{
								return true;
							}
						}
					}
				}
				return false;
			}
        }

		/// <summary>
		/// Modified means at least one counted undoable edit since the last save, or an attachment
		/// file newer than its record; _changed is not consulted here.
		/// </summary>
		public bool IsModified
		{
			get
			{
				bool ret = (_changeCount > 0);
				if (!ret)
				{
					ret = AttachmentsChanged;
				}
				return ret;
			}
		}

        public DateTime Created
        {
			get { return _created; }
        }

		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		public string CurrentProjectFolderPath
		{
			get { return _currentProjectFolderPath; }
		}

		public DateTime? LastWriteTime
		{
			get { return _lastWriteTime; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

        public string DisplayName
        {
			get
			{
				if (!string.IsNullOrEmpty(_name)) {
					return _name;
				}
				return Utils.LocalizedString("DefaultNewProjectName", Utils.ITStandardStringTable);
			}
        }

		public int SaveVersion
		{
			get { return _saveVersion; }
		}

		public IMEventCalendar EventCalendar
		{
			get { return _eventCalendar; }

			// Replacing the calendar first removes the old one from Outlook, then links the new
			// one; addEventCalendar may throw and leaves the property null in that case.
			set // Only for init project while opening!!
			{
				if (_eventCalendar != null)
				{
					removeEventCalendar();
				}
				_eventCalendar = value;
				if (_eventCalendar != null)
				{
					addEventCalendar();
				}
			}
		}

		public IMParticipant Author
		{
			get { return _author; }
			set { _author = value; }
		}

		public bool DisableNotify
		{
			get { return _disableNotify; }
			set { _disableNotify = value; }
		}

		public Dictionary<ulong, IMParticipant> Participants
        {
			get { return _participants; }
        }

        /// <summary>
        /// A new list sorted by SortName on each read; editing it does not change the project.
        /// </summary>
        public List<IMParticipant> ParticipantsSorted
        {
			get
			{
				return (from p in _participants.Values
						orderby p.SortName
						select p).ToList();
			}
		}

		public Dictionary<ulong, IMParticipant> DeletedParticipants
		{
			get { return _deletedParticipants; }
		}

		public Dictionary<ulong, IMDistributionGroup> DistributionGroups
		{
			get { return _distributionGroups; }
		}

		public Dictionary<ulong, IMDistributionGroup> DeletedDistributionGroups
		{
			get { return _deletedDistributionGroups; }
		}

		public List<IMMeetingType> MeetingTypes
        {
			get { return _meetingTypes; }
        }

		public Dictionary<ulong, IMMeeting> Meetings
        {
			get { return _meetings; }
        }

		public Dictionary<ulong, IMMeeting> DeletedMeetings
        {
			get { return _deletedMeetings; }
        }

		/// <summary>
		/// Only meetings in the Active state, sorted by Name, as a new list each time.
		/// </summary>
		public List<IMMeeting> MeetingsActive
		{
			get
			{
				return (from m in _meetings.Values
						where m.State == IMMeetingState.Active
						orderby m.Name
						select m).ToList();
			}
		}

        public Dictionary<ulong, IMAttachmentItem> Attachments
        {
            get { return _attachments; }
        }

        public Dictionary<ulong, IMAttachmentItem> DeletedAttachments
        {
            get { return _deletedAttachments; }
        }

		public Dictionary<ulong, IMMeetingEntry> Entries
        {
			get { return _entries; }
        }

		public Dictionary<ulong, IMMeetingEntry> DeletedEntries
        {
			get { return _deletedEntries; }
        }

		public List<IMMeetingEntryFilter> CustomFilters
		{
			get { return _customFilters; }
		}

		/// <summary>
		/// Case-insensitive match on Title under the invariant culture; passing the filter being
		/// renamed as exclude keeps it from matching its own name.
		/// </summary>
		public IMMeetingEntryFilter CustomFilterWithName(string name, IMMeetingEntryFilter exclude)
		{
			foreach (IMMeetingEntryFilter item in _customFilters)
			{
				if (item != exclude && item.Title.Equals(name, StringComparison.InvariantCultureIgnoreCase))
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns null for a name with no stored settings, e.g. after ChangeEntryFilter removed
		/// them with a null value.
		/// </summary>
		public EntryFilterViewSettings StandardFilterViewSetting(string name)
		{
			if (_standardFilterViewSettings.ContainsKey(name))
			{
				return _standardFilterViewSettings[name];
			}
			return null;
		}

		/// <summary>
		/// Counts every meeting that is not a template, so archived meetings are included;
		/// TemplatesCount counts the rest.
		/// </summary>
		public UInt64 MeeetingsCount
		{
			get
			{
				UInt64 cnt = 0;
				foreach (IMMeeting meeting in _meetings.Values)
				{
					if (meeting.State != IMMeetingState.Template)
					{
						cnt++;
					}
				}
				return cnt;
			}
		}

		public UInt64 TemplatesCount
		{
			get
			{
				UInt64 cnt = 0;
				foreach (IMMeeting meeting in _meetings.Values)
				{
					if (meeting.State == IMMeetingState.Template)
					{
						cnt++;
					}
				}
				return cnt;
			}
		}

		/// <summary>
		/// Appends a number until no other custom filter has the name: with "Open" and "Open 2"
		/// taken it returns "Open 3". The suffix is always added to the original name, never to an
		/// earlier attempt. Null or blank names come back unchanged.
		/// </summary>
		public string GetValidFilterName(string name, IMMeetingEntryFilter exclude)
		{
			if (string.IsNullOrWhiteSpace(name))
			{
				return name;
			}
			string ret = name;
			string postfix = ret + " {0}";
			ulong cnt = 2;
			while (CustomFilterWithName(ret, exclude) != null)
			{
				ret = string.Format(postfix, cnt++);
			}
			return ret;
		}

		/// <summary>
		/// Same numbering as GetValidFilterName, but only active meetings count as clashes, so a
		/// template or an archived meeting may share the name.
		/// </summary>
		public string GetValidMeetingName(string name, IMMeeting exclude)
		{
			if (string.IsNullOrWhiteSpace(name))
			{
				return name;
			}
			string ret = name;
			string postfix = ret + " {0}";
			ulong cnt = 2;
			while (ActiveMeetingWithName(ret, exclude) != null)
			{
				ret = string.Format(postfix, cnt++);
			}
			return ret;
		}

		/// <summary>
		/// Same numbering over entry titles, case-insensitive; entries with a null title never
		/// clash.
		/// </summary>
		public string GetValidEntryName(string name, IMMeetingEntry exclude)
		{
			if (string.IsNullOrWhiteSpace(name))
			{
				return name;
			}
			string ret = name;
			string postfix = ret + " {0}";
			ulong cnt = 2;
			while (EntryWithName(ret, exclude) != null)
			{
				ret = string.Format(postfix, cnt++);
			}
			return ret;
		}

		/// <summary>
		/// Ignores the stored counter and recomputes from the highest uid among live entries: with
		/// uids 0, 3 and 7 it returns 8 and leaves the counter at 9; with no entries it returns 0.
		/// Uids held in _deletedEntries are not looked at.
		/// </summary>
		public UInt64 NextEntryId
		{
			get
			{
				if (_entries.Count > 0)
				{
					IMMeetingEntry item = (from e in _entries.Values
										   orderby e.Uid
										   select e).Last();
					_lastEntryId = item.Uid + 1;
				}
				else
				{
					_lastEntryId = 0;
				}
				return _lastEntryId++;
			}
		}

		/// <summary>
		/// These counters simply post-increment: the first call after loading returns the stored
		/// value itself.
		/// </summary>
		public UInt64 NextDistributionGroupId
		{
			get { return _lastDistributionGroupId++; }
		}

		public UInt64 NextParticipantId
		{
			get { return _lastParticipantId++; }
		}

		public UInt64 NextMeetingTypeId
		{
			get { return _lastMeetingTypeId++; }
		}

		public UInt64 NextMeetingId
		{
			get { return _lastMeetingId++; }
		}

		public UInt64 NextAttachmentId
		{
			get { return _lastAttachmentId++; }
		}

		public Dictionary<string, IMPrintInfo> PrintInfos
		{
			get { return _reportConfigs; }
		}

		/// <summary>
		/// Uses the indexer, so an unknown key throws KeyNotFoundException; LoadXMLRepresentation
		/// calls it with report names read from the file.
		/// </summary>
		public IMPrintInfo PrintInfoForReport(string key)
		{
			return _reportConfigs[key];
		}

		#endregion

		#region Get object with uid

		public IMParticipant ParticipantWithUID(UInt64 uid)
		{
			if (_participants.ContainsKey(uid))
			{
				return _participants[uid];
			}
			return null;
		}

        /// <summary>
        /// Returns the first case-insensitive match in dictionary enumeration order, which the
        /// Dictionary type does not guarantee, so with duplicate display names either may come
        /// back.
        /// </summary>
        public IMParticipant ParticipantWithDisplayName(string name)
        {
            foreach (IMParticipant item in Participants.Values)
            {
                if(item.DisplayName.Equals(name, StringComparison.InvariantCultureIgnoreCase)) 
                {
                    return item;
                }
            }
            return null;
        }

		public IMParticipant ParticipantWithDisplayName(string name, IMParticipant exclude)
		{
			foreach (IMParticipant item in Participants.Values)
			{
				if (item != exclude && item.DisplayName.Equals(name, StringComparison.InvariantCultureIgnoreCase))
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// A participant is in use if it is the author, takes part in any meeting whose state
		/// orders before Archived, or is referenced by any live entry; the state test depends on
		/// the numeric order of IMMeetingState.
		/// </summary>
		public bool IsParticipantInUse(IMParticipant participant)
		{
			if (_author == participant)
			{
				return true;
			}

			foreach (IMMeeting meeting in _meetings.Values)
			{
				if (meeting.State < IMMeetingState.Archived && meeting.HasParticipant(participant))
				{
					return true;
				}
			}

            foreach (IMMeetingEntry entry in _entries.Values)
            {
                if (entry.HasParticipant(participant))
                {
                    return true;
                }
            }
            return false;
        }

		public bool IsAttachmentInUse(IMAttachmentItem attachmentItem)
		{
			return true;
		}

		public List<IMMeeting> MeetingsWithAttachment(IMAttachmentItem attachmentItem)
		{
			return null;
		}

		public List<IMMeetingEntry> EntriesWithAttachment(IMAttachmentItem attachmentItem)
		{
			return null;
        }

		/// <summary>
		/// Looks in the uid index, not the list; the index is filled by AddMeetingType,
		/// InsertMeetingType and loading, and nothing here removes from it.
		/// </summary>
		public IMMeetingType MeetingTypeWithUID(UInt64 uid)
		{
			if (_meetingTypesIndex.ContainsKey(uid))
			{
				return _meetingTypesIndex[uid];
			}
			return null;
		}

		public IMMeetingType MeetingTypeWithName(string name, IMMeetingType exclude)
		{
			foreach (IMMeetingType item in MeetingTypes)
			{
				if (item != exclude && item.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Indexes are used as given; one outside the list throws.
		/// </summary>
		public List<IMMeetingType> MeetingTypesAtIndexes(int[] indexes)
		{
			List<IMMeetingType> ret = new List<IMMeetingType>();
			foreach (int idx in indexes)
			{
				ret.Add(MeetingTypes[idx]);
			}
			return ret;
		}

        public IMMeeting MeetingWithDisplayName(string name)
        {
            foreach (IMMeeting item in Meetings.Values)
            {
                if (item.DisplayName.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }

        public IMMeeting MeetingWithDisplayName(string name, IMMeeting exclude)
        {
            foreach (IMMeeting item in Meetings.Values)
            {
                if (item != exclude && item.DisplayName.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Meetings whose Name is null are skipped instead of being compared.
        /// </summary>
        public IMMeeting MeetingWithName(string name, IMMeeting exclude)
        {
            foreach (IMMeeting item in Meetings.Values)
            {
                if (item != exclude && item.Name != null && item.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }

		public IMMeeting ActiveMeetingWithName(string name, IMMeeting exclude)
		{
			foreach (IMMeeting item in Meetings.Values)
			{
				if (item != exclude && item.State == IMMeetingState.Active && item.Name != null && item.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
				{
					return item;
				}
			}
			return null;
		}

		public IMMeeting MeetingWithUID(UInt64 uid)
		{
			if (_meetings.ContainsKey(uid))
			{
				return _meetings[uid];
			}
			return null;
		}

		/// <summary>
		/// ".pdf" and "pdf" map to the same key. Found icons are cached; when no icon is found the
		/// generic document image is returned and nothing is cached, so the lookup is tried again
		/// next time. Keys are case-sensitive, so "PDF" and "pdf" are cached separately.
		/// </summary>
		public Image GetImageForFileType(string extension)
		{
			if (string.IsNullOrEmpty(extension))
			{
				return null;
			}
			if (extension[0] == '.')
			{
				extension = extension.Substring(1);
			}

			Image ret = null;
			if (_fileIcons.ContainsKey(extension))
			{
				ret = _fileIcons[extension];
            }
            else
            {
                ret = Utils.GetFileIconImage2("." + extension, Utils.IconSize.Large, false);
				if (ret != null)
				{
					_fileIcons.Add(extension, ret);
				}
				else
				{
					ret = Resources.Document;
				}
            }
            return ret;
		}

		public IMAttachmentItem AttachmentWithUid(UInt64 uid)
		{
			if (_attachments.ContainsKey(uid))
			{
				return _attachments[uid];
			}
			return null;
		}

		/// <summary>
		/// Exact, case-sensitive comparison of FileName, unlike the name lookups above.
		/// </summary>
		public IMAttachmentItem AttachmentWithFilename (string name, IMAttachmentItem exclude)
		{
            foreach (IMAttachmentItem item in _attachments.Values)
            {
                if (item != exclude && item.FileName.Equals(name))
                {
                    return item;
                }
            }
            return null;
        }

		/// <summary>
		/// Linear scan of all live entries, asking each whether it links to the meeting; the result
		/// follows dictionary order.
		/// </summary>
		public List<IMMeetingEntry> EntriesForMeeting(IMMeeting meeting)
		{
			List<IMMeetingEntry> ret = new List<IMMeetingEntry>();

			foreach (IMMeetingEntry entry in _entries.Values)
			{
				if (entry.HasMeeting(meeting))
				{
					ret.Add(entry);
				}
			}
			return ret;
		}

		public IMMeetingEntry EntryWithUid(UInt64 uid)
		{
			if (_entries.ContainsKey(uid))
			{
				return _entries[uid];
			}
			return null;
		}

		public IMMeetingEntry EntryWithName(string name, IMMeetingEntry exclude)
		{
			foreach (IMMeetingEntry item in _entries.Values)
			{
				if (item != exclude && item.Title != null && item.Title.Equals(name, StringComparison.InvariantCultureIgnoreCase))
				{
					return item;
				}
			}
			return null;
		}

		#endregion

		#region Attachment stuff
		/// <summary>
		/// Depth-first: deletes the files of a folder, then empties and deletes each subfolder; the
		/// folder passed in stays, empty. Any failure propagates to the caller.
		/// </summary>
		private void _empyDirectory(String path)
		{
			String[] fileNames = Directory.GetFiles(path);
			foreach (String fileName in fileNames)
			{
				File.Delete(fileName);
			}

			String[] dirNames = Directory.GetDirectories(path);
			foreach (String dirName in dirNames)
			{
				_empyDirectory(dirName);
				Directory.Delete(dirName);
			}
		}

		/// <summary>
		/// Removes the attachment folder and everything under it; errors are swallowed, so a locked
		/// file can leave part of the folder behind.
		/// </summary>
		public void CleanUpAttachments()
		{
			if (Directory.Exists(_attachmentFolder))
			{
				try
				{
					_empyDirectory(_attachmentFolder);
					Directory.Delete(_attachmentFolder);
				}
				catch
				{
				}
			}
		}

		#endregion

		/// <summary>
		/// Copies one stored attachment out of the project file on disk to path, creating the
		/// target folder first; it sees the file as last saved, not unsaved edits. Returns false
		/// with the exception message in error on any failure.
		/// </summary>
		public bool ExportAttachment(ulong uid, string path, out string error)
		{
			bool ret = false;
			error = "";
			try
			{
				using (IMStructuredFile ssf = new IMStructuredFile(_fileName, true))
				{
					string dir = Path.GetDirectoryName(path);
					if (!Directory.Exists(dir))
					{
						Directory.CreateDirectory(dir);
					}
					ssf.ExportAttachment(uid, path);
					ssf.CloseDatabase();
					ret = true;
				}
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			return ret;
		}

		BackgroundWorker _copyAttachmentsWorker;

		/// <summary>
		/// Resolves both paths to full form and requires the candidate to start with the folder
		/// plus a separator, case-insensitively. The separator keeps a sibling such as
		/// C:\Data\AttachmentsOld\x from matching C:\Data\Attachments, and a FileName with ..
		/// segments resolves outside and fails.
		/// </summary>
		private static bool isPathInsideFolder(string folder, string path)
		{
			string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string full = Path.GetFullPath(path);
			return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Background job started by openSQLiteDb with the project as argument. It lists every file
		/// already in the attachment folder, then for each attachment that is not archived keeps an
		/// up-to-date copy or exports it again from the project file; files still listed afterwards
		/// belong to no attachment and are deleted.
		/// </summary>
		private void copyAttachmentsWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker workerSender = sender as BackgroundWorker;
			IMProject project = e.Argument as IMProject;
			string filename = project.FileName;
			string directory = AttachmentsFolder;
			if (!Directory.Exists(directory))
			{
				Directory.CreateDirectory(directory);
			}
			// Collected before the loop so every file matched to an attachment can be struck off;
			// what remains is deleted at the end.
			List<string> allFiles = Directory.GetFiles(directory, "*.*", SearchOption.AllDirectories).ToList();
			using (IMStructuredFile ssf = new IMStructuredFile(filename, true))
			{
				foreach (IMAttachmentItem item in project.Attachments.Values)
				{
					if (workerSender.CancellationPending)
					{
						e.Cancel = true;
						break;
					}

					if (item.State != IMAttachmentItemState.Archived)
					{
						// Each attachment goes to its parent's folder, which can differ from the
						// project folder read above.
						directory = item.Parent.AttachmentsFolder;
						string path = Path.Combine(directory, item.FileName);
						// Names that would resolve outside that folder are skipped entirely,
						// neither exported nor struck off.
						if (!isPathInsideFolder(directory, path))
						{
							continue;
						}
						if (File.Exists(path))
						{
							allFiles.Remove(path);
							FileInfo info = new FileInfo(path);
							// A file at least as new as the item's LastChange is kept and
							// LastChange moves up to the file time; only older or missing files
							// are exported again.
							if (info.LastWriteTime >= item.LastChange)
							{
								item.LastChange = info.LastWriteTime;
								continue;
							}
						}
						try
						{
							if (!Directory.Exists(directory))
							{
								Directory.CreateDirectory(directory);
							}
							ssf.ExportAttachment(item.Uid, path);
							FileInfo info = new FileInfo(path);
							item.LastChange = info.LastWriteTime;
						}
						catch { }
					}
				}
				ssf.CloseDatabase();
			}
			// This pass also runs when the loop ended early on cancellation, in which case files
			// of attachments not yet visited are still in the list.
			if (allFiles.Count > 0)
			{
				foreach(string fileName in allFiles)
				{
					try
					{
						File.Delete(fileName);
					} catch { }
				}

			}

		}
		#region Project read/write
		/// <summary>
		/// Records the file's folder, name and write time first, since the loaders read
		/// _currentProjectFolderPath. The .imxd extension in any letter case selects the structured
		/// file; anything else is read as compressed XML. On failure these three fields are reset
		/// and false is returned with the message, but the collections keep whatever the failed
		/// load had already cleared or filled.
		/// </summary>
		public bool LoadFromFile(string filename, out string error)
		{
			error = "";

			_currentProjectFolderPath = Path.GetDirectoryName(filename);
			_fileName = filename;
			FileInfo info = new FileInfo(filename);
			_lastWriteTime = info.LastWriteTime;
			try
			{
				if (Path.GetExtension(filename).ToLower() == ".imxd")
				{
					// SQLite file
					openSQLiteDb(filename);
				}
				else
				{
					// XML File
					openXMLFile(filename);
				}
				return true;
			}
			catch (Exception e)
			{
				error = e.Message;
				_fileName = null;
				_currentProjectFolderPath = null;
				_lastWriteTime = null;
				return false;
			}
		}

		/// <summary>
		/// Reads the XML layout: a zlib-compressed project file plus participants and meetings
		/// folders with one compressed XML file per object, and a pictures folder for images. Order
		/// matters: the project XML first (groups, types, entries node), then participants so the
		/// author and group members can be resolved, then meetings, then entries.
		/// </summary>
		private void openXMLFile(string path)
		{
			string indexfile;

			string projPath = Path.Combine(_currentProjectFolderPath, "participants");
			string meetingPath = Path.Combine(_currentProjectFolderPath, "meetings");
			string picturePath = Path.Combine(_currentProjectFolderPath, "pictures");
			string attachmentsPath = Path.Combine(_currentProjectFolderPath, "attachments");

			XmlDocument xmlDoc = new XmlDocument();

			// Default version for files without a SaveVersion element; the pre-15 counter
			// adjustments depend on it.
			_saveVersion = 10;
			_authorUid = Utils.IMNotFound;

			_lastEntryId = 0;
			_lastDistributionGroupId = 0;
			_lastParticipantId = 0;
			_lastMeetingTypeId = 0;
			_lastMeetingId = 0;
			_lastAttachmentId = 0;

			// Clear all lists and Dictionaries
			_participants.Clear();
			_distributionGroups.Clear();
			_meetingTypes.Clear();
			_meetings.Clear();
			_entries.Clear();
			_customFilters.Clear();

			_deletedParticipants.Clear();
			_deletedDistributionGroups.Clear();
			_deletedMeetings.Clear();
			_deletedEntries.Clear();
			_deletedAttachments.Clear();

			_entriesNode = null;
			// Load project.xml
			using (Stream stream = File.OpenRead(path))
			{
				// The third argument leaves the file stream open for the outer using block to
				// close.
				using (ZlibStream z = new ZlibStream(stream, Ionic.Zlib.CompressionMode.Decompress, true))
				{
					xmlDoc.Load(z);
					LoadXMLRepresentation(xmlDoc.DocumentElement);
				}
			}

			// read all participants
			if (Directory.Exists(projPath))
			{
				foreach (string filePath in Directory.EnumerateFiles(projPath))
				{
					using (Stream stream = File.OpenRead(filePath))
					{
						using (ZlibStream z = new ZlibStream(stream, Ionic.Zlib.CompressionMode.Decompress, true))
						{
							xmlDoc.Load(z);
							IMParticipant item = new IMParticipant(this);
							if (item.LoadXMLRepresentation(xmlDoc.DocumentElement))
							{
								_participants.Add(item.Uid, item);
								// Pictures are looked up by the participant's image file name in
								// the pictures folder; Image.FromFile keeps that file open for the
								// image's lifetime.
								indexfile = Path.Combine(picturePath, item.ImageFileName);
								if (File.Exists(indexfile))
								{
									item.Image = Image.FromFile(indexfile);
								}
								if (item.Uid > _lastParticipantId)
								{
									_lastParticipantId = item.Uid;
								}
							}
						}
					}
				}
				// The counter becomes the highest uid plus one: uids 0, 4 and 2 give 5.
				if (Participants.Count > 0)
				{
					_lastParticipantId++;
				}

				// Fix author
				if (_authorUid != Utils.IMNotFound)
				{
					// Resolved only now; when LoadXMLRepresentation met the Author element no
					// participants were loaded yet, so it kept just the uid.
					_author = ParticipantWithUID(_authorUid);
				}

				// Fix distribution group players
				foreach (IMDistributionGroup group in _distributionGroups.Values)
				{
					// Groups were read with member uids only; each uid naming a loaded participant
					// becomes that object, and unknown uids are dropped.
					if (group.ParticipantsIds.Count > 0)
					{
						foreach (UInt64 puid in group.ParticipantsIds)
						{
							IMParticipant item = ParticipantWithUID(puid);
							if (item != null)
							{
								group.Participants.Add(item);
							}
						}
					}
				}
			}

			// read all meetings
			if (Directory.Exists(meetingPath))
			{
				foreach (string filePath in Directory.EnumerateFiles(meetingPath))
				{
					using (Stream stream = File.OpenRead(filePath))
					{
						using (ZlibStream z = new ZlibStream(stream, Ionic.Zlib.CompressionMode.Decompress, true))
						{
							xmlDoc.Load(z);
							IMMeeting item = new IMMeeting(this);
							if (item.LoadXMLRepresentation(xmlDoc.DocumentElement))
							{
								_meetings.Add(item.Uid, item);
								if (item.Uid > _lastMeetingId)
								{
									_lastMeetingId = item.Uid;
								}
							}
						}
					}
				}
				if (_meetings.Count > 0)
				{
					_lastMeetingId++;
				}
			}

			// read all entries
			loadEntriesFromNode(_entriesNode);
			_entriesNode = null;

			// get attachments for reports
			foreach (IMPrintInfo item in _reportConfigs.Values)
			{
				// Header and footer images come from the pictures folder by the file names stored
				// in each report's settings.
				indexfile = Path.Combine(picturePath, item.HeaderImageFilename);
				if (File.Exists(indexfile))
				{
					item.HeaderImage = Image.FromFile(indexfile);
				}
				indexfile = Path.Combine(picturePath, item.FooterImageFilename);
				if (File.Exists(indexfile))
				{
					item.FooterImage = Image.FromFile(indexfile);
				}
			}
		}

		/// <summary>
		/// Loads an .imxd file: the project XML first, which refills counters, types, filters,
		/// report settings and the uid lists; then display config, file icons, and each
		/// participant, group, meeting and entry fetched by uid. Object counters end as the larger
		/// of the stored value and highest uid plus one. The uid lists are cleared afterwards and,
		/// if attachments are registered, the background worker starts unpacking them.
		/// </summary>
		private void openSQLiteDb(string path)
		{
			XmlDocument xmlDoc = new XmlDocument();

			// Loading SQLITE format
			using (IMStructuredFile ssf = new IMStructuredFile(path, true))
			{
				_authorUid = Utils.IMNotFound;
				_lastEntryId = 0;
				_lastDistributionGroupId = 0;
				_lastParticipantId = 0;
				_lastMeetingTypeId = 0;
				_lastMeetingId = 0;
				_lastAttachmentId = 0;

				// Clear all lists and Dictionaries
				_participants.Clear();
				_distributionGroups.Clear();
				_meetingTypes.Clear();
				_meetings.Clear();
				_entries.Clear();
				_customFilters.Clear();

				_deletedParticipants.Clear();
				_deletedDistributionGroups.Clear();
				_deletedMeetings.Clear();
				_deletedEntries.Clear();
				_deletedAttachments.Clear();

				_fileIcons.Clear();

				// project.xml
				String xmlRepresentation;
				UInt64 uid;

				xmlRepresentation = ssf.GetDataForProject();
				if (!String.IsNullOrEmpty(xmlRepresentation))
				{
					xmlDoc.LoadXml(xmlRepresentation);
					LoadXMLRepresentation(xmlDoc.DocumentElement);

					// PrintInfos
					// An image reads from its stream for as long as it lives, so these streams stay open.
					foreach (IMPrintInfo item in _reportConfigs.Values)
					{
						byte[] data = ssf.GetDataForPicture(item.HeaderImageFilename);
						if (data != null)
						{
							Image image = Image.FromStream(new MemoryStream(data));
							if (image != null)
							{
								item.HeaderImage = image;
							}
						}
						data = ssf.GetDataForPicture(item.FooterImageFilename);
						if (data != null)
						{
							Image image = Image.FromStream(new MemoryStream(data));
							if (image != null)
							{
								item.FooterImage = image;
							}
						}
					}
				}
				else
				{
					// Somethings wrong, build new Meeting types so user has no clue
					initMeetingTypes();
					// LoadFromFile catches this and returns its localized text as the error.
					throw new Exception(Utils.LocalizedString("CorruptOrWrongFormatMessage", Utils.ITStandardStringTable));
				}

				// imConfig.xml
				xmlRepresentation = ssf.GetDataForDisplayConfig();
				if (!String.IsNullOrEmpty(xmlRepresentation))
				{
					IMDisplayConfig conf = new IMDisplayConfig();
					xmlDoc.LoadXml(xmlRepresentation);
					// A display config that fails to parse is ignored and the current one stays.
					if (conf.LoadXMLRepresentation(xmlDoc.DocumentElement))
					{
						_displayConfig = conf;
					}
				}

				// Files without meeting types get the five defaults.
				if (_meetingTypes.Count == 0)
				{
					initMeetingTypes();
				}

				foreach (String ext in _fileIconUids)
				{
					// Each cached icon is rebuilt from its stored PNG bytes, keyed by the
					// extension listed in IconsUids.
					Image image = Image.FromStream(new MemoryStream(ssf.GetDataForFileIcon(ext)));
					if (image != null)
					{
						_fileIcons.Add(ext, image);
					}
				}
				UInt64 highestUid;
				// participants ...
				highestUid = 0;
				foreach (String uidString in _participantUids)
				{
					uid = Utils.StringToUInt64(uidString, Utils.IMNotFound);
					if (uid != Utils.IMNotFound)
					{
						// Objects are stored under the uid from the list; one whose record is
						// empty or fails to load is left out without an error.
						xmlRepresentation = ssf.GetDataForParticipant(uid);
						if (!String.IsNullOrEmpty(xmlRepresentation))
						{
							IMParticipant item = new IMParticipant(this);
							xmlDoc.LoadXml(xmlRepresentation);
							if (item.LoadXMLRepresentation(xmlDoc.DocumentElement))
							{
								_participants.Add(uid, item);
								if (uid > highestUid)
								{
									highestUid = uid;
								}

								// Participant pictures are rows keyed by the participant's
								// FileName; a participant without one simply has no image.
								byte[] data = ssf.GetDataForPicture(item.FileName);
								if (data != null)
								{
									Image image = Image.FromStream(new MemoryStream(data));
									if (image != null)
									{
										item.Image = image;
									}
								}
							}
						}
					}
				}

				// Counter rule: keep the stored LastParticipantUid unless the highest uid plus one
				// is larger. Stored 3 with highest 7 gives 8; stored 10 with highest 7 stays 10.
				// With no participants it is reset to 0 whatever was stored.
				if (_participants.Count > 0 && ((highestUid + 1) > _lastParticipantId))
				{
					_lastParticipantId = highestUid + 1;
				}
				if (_participants.Count == 0)
				{
					_lastParticipantId = 0;
				}

				// Fix author
				if (_authorUid != Utils.IMNotFound)
				{
					// Resolved after participants, as in openXMLFile, since the project XML was
					// read before any participant existed.
					_author = ParticipantWithUID(_authorUid);
				}

				// groups ...
				highestUid = 0;
				foreach (String uidString in _groupUids)
				{
					uid = Utils.StringToUInt64(uidString, Utils.IMNotFound);
					if (uid != Utils.IMNotFound)
					{
						xmlRepresentation = ssf.GetDataForGroup(uid);
						if (!String.IsNullOrEmpty(xmlRepresentation))
						{
							IMDistributionGroup group = new IMDistributionGroup(this);
							xmlDoc.LoadXml(xmlRepresentation);
							if (group.LoadXMLRepresentation(xmlDoc.DocumentElement))
							{
								_distributionGroups.Add(uid, group);
								if (uid > highestUid)
								{
									highestUid = uid;
								}
							}
						}
					}
				}

				// Same counter rule as for participants, applied to groups.
				if (_distributionGroups.Count > 0 && ((highestUid + 1) > _lastDistributionGroupId))
				{
					_lastDistributionGroupId = highestUid + 1;
				}
				if (_distributionGroups.Count == 0)
				{
					_lastDistributionGroupId = 0;
				}

				// meetings ...
				highestUid = 0;
				foreach (String uidString in _meetingUids)
				{
					uid = Utils.StringToUInt64(uidString, Utils.IMNotFound);
					if (uid != Utils.IMNotFound)
					{
						xmlRepresentation = ssf.GetDataForMeeting(uid);
						if (!String.IsNullOrEmpty(xmlRepresentation))
						{
							IMMeeting item = new IMMeeting(this);
							xmlDoc.LoadXml(xmlRepresentation);
							if (item.LoadXMLRepresentation(xmlDoc.DocumentElement))
							{
								// Meetings are keyed by the uid they read from their own XML,
								// while the counter follows the uid from the list.
								_meetings.Add(item.Uid, item);
								if (uid > highestUid)
								{
									highestUid = uid;
								}
							}
						}
					}
				}

				if (_meetings.Count > 0 && ((highestUid + 1) > _lastMeetingId))
				{
					_lastMeetingId = highestUid + 1;
				}
				if (_meetings.Count == 0)
				{
					_lastMeetingId = 0;
				}

				// entries ...
				highestUid = 0;
				foreach (String uidString in _entryUids)
				{
					uid = Utils.StringToUInt64(uidString, Utils.IMNotFound);
					if (uid != Utils.IMNotFound)
					{
						xmlRepresentation = ssf.GetDataForEntry(uid);
						if (!String.IsNullOrEmpty(xmlRepresentation))
						{
							IMMeetingEntry entry = new IMMeetingEntry(this);
							xmlDoc.LoadXml(xmlRepresentation);
							if (entry.LoadXMLRepresentation(xmlDoc.DocumentElement))
							{
								_entries.Add(uid, entry);
								if (uid > highestUid)
								{
									highestUid = uid;
								}
							}
						}
					}
				}

				if (_entries.Count > 0 && ((highestUid + 1) > _lastEntryId))
				{
					_lastEntryId = highestUid + 1;
				}
				if (_entries.Count == 0)
				{
					_lastEntryId = 0;
				}

				// Fix invitations
				if (_saveVersion < 15)
				{
					// For files below version 15, meetings whose Pre15State is at or above
					// Pre15Invitation and that carry an invitation date get an invitation made for
					// that date, and Changed is cleared so the conversion alone does not count as
					// an edit to save.
					foreach (IMMeeting meeting in _meetings.Values)
					{
						if (meeting.Pre15State >= (int)IMMeetingState.Pre15Invitation)
						{
							if (meeting.InvitationDate != null)
							{
								meeting.MakeInvitation(meeting.InvitationDate.Value);
								meeting.Changed = false;
							}
						}
					}
				}
				// sqlite3 finish
				ssf.CloseDatabase();
			}
			// Cleared so these lists only hold data during a load.
			_participantUids.Clear();
			_groupUids.Clear();
			_meetingUids.Clear();
			_entryUids.Clear();
			_attachmentUids.Clear();
			_fileIconUids.Clear();

			// Unpacking runs in the background and opens the project file again with its own
			// handle, after this one has been closed.
			if (_attachments.Count > 0)
			{
				_copyAttachmentsWorker.RunWorkerAsync(this);
			}

		}

		/// <summary>
		/// Writes a header row of localized column names, then one row per entry, written by the
		/// entry itself with the same keys. Columns are separated by the current culture's list
		/// separator, e.g. ";" under German settings and "," under US English. An existing file at
		/// path is overwritten, in UTF-8.
		/// </summary>
		public void ExportEntriesToCsv(string path, List<IMMeetingEntry> entries)
		{
			using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8, 512))
			{
				List<String> keys = new List<string>() { "uid", "title", "startDate", "dueDate", "type", "state", "priority", "notes", "responsibleName", "meetingNames" };

				string listSeparator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

				StringBuilder sb = new StringBuilder();
				// Despite its name, first is false only before the first column, so no separator
				// precedes the first header.
				bool first = false;
				foreach (String key in keys)
				{
					if (first)
					{
						sb.Append(listSeparator);
					}
					sb.Append(Utils.LocalizedString(key, "IMPerformViewStrings"));
					first = true;
				}
				sw.WriteLine(sb.ToString());

				foreach (IMMeetingEntry entry in entries)
				{
					entry.WriteCsv(sw, keys, listSeparator);
				}
			}
		}

		/// <summary>
		/// Stores only the display config into an existing .imxd file; this extension check is
		/// case-sensitive. Commits on success, rolls back and rethrows on failure, and returns true
		/// also when there was nothing to write.
		/// </summary>
		public bool SaveDisplayConfig()
		{
			if (!String.IsNullOrEmpty(_fileName) && File.Exists(_fileName) && Path.GetExtension(_fileName) == ".imxd")
			{
				using (IMStructuredFile ssf = new IMStructuredFile(_fileName, false))
				{
					try
					{
						ssf.SetDataForDisplayConfig(_displayConfig.xmlString);
						ssf.Commit();
						ssf.CloseDatabase();
					} catch (Exception e)
					{
						ssf.Rollback();
						ssf.CloseDatabase();
						throw e;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Writes through saveToSQLite and, only on success, adopts path as the file name, clears
		/// every dirty flag and counter including per-item and report-image flags, then records the
		/// undo manager's change count. On failure the message goes to error and all flags stay
		/// set, so the next save writes the same items again.
		/// </summary>
		public bool SaveToFile(string path, IMFileFormat format, bool writeComplete, out string error)
		{
			error = "";
			try
			{
				saveToSQLite(path, writeComplete);

				_fileName = path;

				_changed = false;
				_changeCount = 0;
				foreach (IMPrintInfo printInfo in _reportConfigs.Values)
				{
					printInfo.HeaderImageChanged = false;
					printInfo.FooterImageChanged = false;
				}
				foreach (IMParticipant participant in _participants.Values)
				{
					participant.Changed = false;
				}
				foreach (IMDistributionGroup group in _distributionGroups.Values)
				{
					group.Changed = false;
				}
				foreach (IMMeeting meeting in _meetings.Values)
				{
					meeting.Changed = false;
				}
				foreach (IMMeetingEntry entry in _entries.Values)
				{
					entry.Changed = false;
				}
				foreach (IMAttachmentItem attachmentItem in _attachments.Values)
				{
					attachmentItem.Changed = false;
                    attachmentItem.FileChanged = false;
				}
				
				_undoManagerChangeCountOffset = _undoManager.ChangeCount;
				return true;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			return false;
		}

		/// <summary>
		/// With writeComplete an existing file is deleted so everything is written fresh; otherwise
		/// the save is incremental: the project record, display config and icons are always
		/// written, other rows only for items flagged changed, and rows of deleted items are
		/// removed. All of it runs in one transaction that is rolled back on any error.
		/// </summary>
		private void saveToSQLite(string path, bool writeComplete)
		{
			if (!File.Exists(path))
			{
				// Check and create directory
				string dir = Path.GetDirectoryName(path);
				if (!Directory.Exists(dir))
				{
					Directory.CreateDirectory(dir);
				}
			} 
			else if (writeComplete)
			{
				File.Delete(path);
			}
			using (IMStructuredFile ssf = new IMStructuredFile(path, false))
			{
				try
				{
					// The project record carries the uid lists the next load follows, so it is
					// written on every save.
					ssf.SetDataForProject(xmlString);
					ssf.SetDataForDisplayConfig(_displayConfig.xmlString);
					foreach (string ext in _fileIcons.Keys)
					{
						using (MemoryStream ms = new MemoryStream())
						{
							_fileIcons[ext].Save(ms, ImageFormat.Png);
							ssf.SetDataForFileIcon(ms.GetBuffer(), ext);
						}
					}

					foreach (IMPrintInfo item in _reportConfigs.Values)
					{
						// A header image row is rewritten when changed or on a complete write; a
						// null image removes the stored row. The footer follows the same rule.
						if (item.HeaderImageChanged || writeComplete)
						{
							if (item.HeaderImage != null)
							{
								using (MemoryStream ms = new MemoryStream())
								{
									item.HeaderImage.Save(ms, ImageFormat.Png);
									ssf.SetDataForPicture(ms.GetBuffer(), item.HeaderImageFilename);
								}
							}
							else
							{
								ssf.RemoveDataForPicture(item.HeaderImageFilename);
							}
						}
						if (item.FooterImageChanged || writeComplete)
						{
							if (item.FooterImage != null)
							{
								using (MemoryStream ms = new MemoryStream())
								{
                                    item.FooterImage.Save(ms, ImageFormat.Png);
									ssf.SetDataForPicture(ms.GetBuffer(), item.FooterImageFilename);
								}
							}
							else
							{
								ssf.RemoveDataForPicture(item.FooterImageFilename);
							}
						}
					}

					// Attachments are handled before participants, groups, meetings and entries:
					// an attachment whose file changed marks its parent changed, and the parent's
					// record is then written later in this same save.
					if (_deletedAttachments.Count > 0 || _attachments.Count > 0)
					{
						string directory = AttachmentsFolder;
						if (Directory.Exists(directory))
						{
							// Remove deleted files
							foreach (IMAttachmentItem item in _deletedAttachments.Values)
							{
								ssf.RemoveDataForAttachment(item.Uid);
							}

							String attachmentPath;
							DateTime dt;
							bool hasChange, isOk;
							
							// Save attachments changed
							foreach (IMAttachmentItem item in  _attachments.Values)
							{
								attachmentPath = item.FilePath;
								if (attachmentPath != null)
								{
									hasChange = false;
									isOk = false;
									dt = DateTime.Now;
									if (File.Exists(attachmentPath))
									{
										FileInfo info = new FileInfo(attachmentPath);
										dt = info.LastWriteTime;
										// A cached file newer than LastChange is taken as edited:
										// hasChange is set and the stored copy replaced.
										if (dt > item.LastChange)
										{
											hasChange = true;
										}
										isOk = true;
									}
									else if (writeComplete)
									{
										hasChange = false;
										// On a complete write a missing cached file is first
										// recreated by the item; if that fails the attachment is
										// skipped and no row is written for it.
										if (item.SaveFile(item.FilePath, out string error))
										{
                                            isOk = true;
                                        }
                                    }
									if (isOk)
									{
										// Rows are replaced by delete-then-insert; LastChange
										// advances only when the file itself changed.
										if (hasChange || item.FileChanged || writeComplete)
										{
											ssf.RemoveDataForAttachment(item.Uid);
											ssf.SetDataForAttachment(attachmentPath, item.Uid);
											if (hasChange)
											{
												item.LastChange = dt;
                                                item.Changed = true;
                                                item.Parent.Changed = true;
                                            }
                                        }
									}
								}
							}
                        }
					}

					if (_deletedParticipants.Count > 0 || _participants.Count > 0)
					{
						foreach (IMParticipant participant in _deletedParticipants.Values)
						{
							ssf.RemoveDataForParticipant(participant.Uid);
							// A deleted participant's picture row goes with it.
							ssf.RemoveDataForPicture(participant.FileName);
						}

						foreach (IMParticipant participant in _participants.Values)
						{
							if (participant.Changed || writeComplete)
							{
								ssf.SetDataForParticipant(participant.xmlString, participant.Uid);
								// Pictures are re-encoded as PNG; a participant without an image
								// has its picture row removed.
								if (participant.Image != null)
								{
									using (MemoryStream ms = new MemoryStream())
									{
										participant.Image.Save(ms, ImageFormat.Png);
										ssf.SetDataForPicture(ms.GetBuffer(), participant.FileName);
									}
								}
								else
								{
									ssf.RemoveDataForPicture(participant.FileName);
								}
							}
						}
					}

					if (_deletedDistributionGroups.Count > 0 || _distributionGroups.Count > 0)
					{
						foreach (IMDistributionGroup group in _deletedDistributionGroups.Values)
						{
							ssf.RemoveDataForGroup(group.Uid);
						}

						foreach (IMDistributionGroup group in _distributionGroups.Values)
						{
							if (group.Changed || writeComplete)
							{
								ssf.SetDataForGroup(group.xmlString, group.Uid);
							}
						}
					}

					if (_deletedMeetings.Count > 0 || _meetings.Count > 0)
					{
						foreach (IMMeeting meeting in _deletedMeetings.Values)
						{
							ssf.RemoveDataForMeeting(meeting.Uid);
						}

						foreach (IMMeeting meeting in _meetings.Values)
						{
							if (meeting.Changed || writeComplete)
							{
								ssf.SetDataForMeeting(meeting.xmlString, meeting.Uid);
							}
						}
					}

					if (_deletedEntries.Count > 0 || _entries.Count > 0)
					{
						foreach (IMMeetingEntry entry in _deletedEntries.Values)
						{
							ssf.RemoveDataForEntry(entry.Uid);
						}

						foreach (IMMeetingEntry entry in _entries.Values)
						{
							if (entry.Changed || writeComplete)
							{
								ssf.SetDataForEntry(entry.xmlString, entry.Uid);
							}
						}
					}
					
					// Deleted-item dictionaries are cleared only after the commit, so a failed
					// save still knows what to remove next time; _deletedAttachments is not
					// cleared here, and DoCleanup later deletes the cached files it lists.
					ssf.Commit();
					ssf.CloseDatabase();
					_deletedParticipants.Clear();
					_deletedDistributionGroups.Clear();
					_deletedMeetings.Clear();
					_deletedEntries.Clear();
                    _lastWriteTime = DateTime.Now;
				}
				catch (Exception e)
				{
					ssf.Rollback();
					ssf.CloseDatabase();
					throw e;
				}
			}
		}


        #region XML Representation
        /// <summary>
        /// Writes the project record: a Project root with the file namespace, save version 19,
        /// name, calendar, creation date, author uid, GUID, all id counters, report, meeting type
        /// and filter settings, then the uid lists of the live dictionaries, e.g.
        /// &lt;ParticipantsUids&gt;0,2,5&lt;/ParticipantsUids&gt;. Participants, groups, meetings
        /// and entries themselves are stored as separate rows. Child elements are indented by
        /// indentation plus two spaces; the root line is not.
        /// </summary>
        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation)
        {
            string idnt = indentation + "  ";

            sb.Append("<Project xmlns=\"http://imeetingx.velvotix.at/files\">\r\n");
            // The version is a constant; the loaders compare the stored value against 15 to handle
            // files written before that version.
            sb.AppendFormat("{0}<SaveVersion>19</SaveVersion>\r\n", idnt);
            if (!String.IsNullOrEmpty(_name))
            {
                sb.AppendFormat("{0}<Name>{1}</Name>\r\n", idnt, Utils.EncodeStringForXML(_name));
            }
            if (_eventCalendar != null)
            {
                _eventCalendar.XMLRepresentationWithIndentation(sb, idnt);
            }

            // DateTime.MinValue means no creation date and writes no element.
            if (_created != DateTime.MinValue)
            {
                sb.AppendFormat("{0}<CreationDate>{1}</CreationDate>\r\n", idnt, Utils.EncodeDateTimeForXML(_created));
            }
            if (_author != null)
            {
                sb.AppendFormat("{0}<Author>{1}</Author>\r\n", idnt, _author.Uid);
            }
            sb.AppendFormat("{0}<GUID>{1}</GUID>\r\n", idnt, Utils.EncodeStringForXML(_guid));

            sb.AppendFormat("{0}<LastParticipantUid>{1}</LastParticipantUid>\r\n", idnt, _lastParticipantId);
            sb.AppendFormat("{0}<LastGroupUid>{1}</LastGroupUid>\r\n", idnt, _lastDistributionGroupId);
            sb.AppendFormat("{0}<LastMeetingUid>{1}</LastMeetingUid>\r\n", idnt, _lastMeetingId);
            sb.AppendFormat("{0}<LastEntryUid>{1}</LastEntryUid>\r\n", idnt, _lastEntryId);
            sb.AppendFormat("{0}<LastAttachmentUid>{1}</LastAttachmentUid>\r\n", idnt, _lastAttachmentId);
            sb.AppendFormat("{0}<LastMeetingTypeUid>{1}</LastMeetingTypeUid>\r\n", idnt, _lastMeetingTypeId);

            sb.AppendFormat("{0}<ReportConfigs>\r\n", idnt);
            foreach (IMPrintInfo item in _reportConfigs.Values)
            {
                item.XMLRepresentationWithIndentation(sb, idnt);
            }
            sb.AppendFormat("{0}</ReportConfigs>\r\n", idnt);

            if (_meetingTypes.Count > 0)
            {
                sb.AppendFormat("{0}<MeetingTypes>\r\n", idnt);
                foreach (IMMeetingType item in _meetingTypes)
                {
                    item.XMLRepresentationWithIndentation(sb, idnt);
                }
                sb.AppendFormat("{0}</MeetingTypes>\r\n", idnt);
            }
            if (_standardFilterViewSettings.Count > 0)
            {
                sb.AppendFormat("{0}<StandardFilterViewSettings>\r\n", idnt);
                foreach (string key in _standardFilterViewSettings.Keys)
                {
                    _standardFilterViewSettings[key].XMLRepresentationWithIndentation(sb, idnt, key);
                }
                sb.AppendFormat("{0}</StandardFilterViewSettings>\r\n", idnt);
            }
            if (_customFilters.Count > 0)
            {
                sb.AppendFormat("{0}<CustomFilter>\r\n", idnt);
                foreach (IMMeetingEntryFilter item in _customFilters)
                {
                    item.XMLRepresentationWithIndentation(sb, idnt);
                }
                sb.AppendFormat("{0}</CustomFilter>\r\n", idnt);
            }
            if (_participants.Count > 0)
            {
                sb.AppendFormat("{0}<ParticipantsUids>{1}</ParticipantsUids>\r\n", idnt, String.Join(",", _participants.Keys));
            }
            if (_distributionGroups.Count > 0)
            {
                sb.AppendFormat("{0}<GroupUids>{1}</GroupUids>\r\n", idnt, String.Join(",", _distributionGroups.Keys));
            }
            if (_meetings.Count > 0)
            {
                sb.AppendFormat("{0}<MeetingUids>{1}</MeetingUids>\r\n", idnt, String.Join(",", _meetings.Keys));
            }
            if (_entries.Count > 0)
            {
                sb.AppendFormat("{0}<EntriesUids>{1}</EntriesUids>\r\n", idnt, String.Join(",", _entries.Keys));
            }
            if (_attachments.Count > 0)
            {
                sb.AppendFormat("{0}<AttachmentsUids>{1}</AttachmentsUids>\r\n", idnt, String.Join(",", _attachments.Keys));
            }
            if (_fileIcons.Count > 0)
            {
                sb.AppendFormat("{0}<IconsUids>{1}</IconsUids>\r\n", idnt, String.Join(",", _fileIcons.Keys));
            }
            sb.Append("</Project>\r\n");
        }

        /// <summary>
        /// Reads the project record, matching element names case-insensitively and ignoring unknown
        /// ones. It refills the uid lists, counters and settings; Author is resolved at once but
        /// only finds a participant already loaded, so callers resolve it again from _authorUid. A
        /// linked Outlook calendar is then checked: a missing folder unlinks it, and a folder with
        /// another name is renamed to the project name. It returns true even when elements fail to
        /// parse.
        /// </summary>
        public override bool LoadXMLRepresentation(XmlNode parentNode)
        {
            _participantUids.Clear();
            _groupUids.Clear();
            _meetingUids.Clear();
            _entryUids.Clear();
            _attachmentUids.Clear();
            _fileIconUids.Clear();

            foreach (XmlNode tag in parentNode.ChildNodes)
            {
                if (tag.Name.Equals("SaveVersion", StringComparison.OrdinalIgnoreCase))
                {
                    // A SaveVersion that does not parse counts as 10. The writer emits SaveVersion
                    // first, so the version checks further down see the file's value.
                    _saveVersion = Utils.StringToInt32(tag.InnerText, 10);
                }
                else if (tag.Name.Equals("Name", StringComparison.OrdinalIgnoreCase))
                {
                    _name = tag.InnerText;
                }
                else if (tag.Name.Equals("EventCalendar", StringComparison.OrdinalIgnoreCase))
                {
                    IMEventCalendar ec = new IMEventCalendar();
                    if (ec.LoadXMLRepresentation(tag))
                    {
                        _eventCalendar = ec;
                    }
                }
                else if (tag.Name.Equals("CreationDate", StringComparison.OrdinalIgnoreCase))
                {
                    _created = Utils.StringToDateTime(tag.InnerText, DateTime.Now);
                }
                else if (tag.Name.Equals("Author", StringComparison.OrdinalIgnoreCase))
                {
                    UInt64 uid = Utils.StringToUInt64(tag.InnerText, Utils.IMNotFound);
                    if (uid != Utils.IMNotFound)
                    {
                        _authorUid = uid;
                        _author = ParticipantWithUID(uid);
                    }
                    else
                    {
                        _authorUid = Utils.IMNotFound;
                        _author = null;
                    }
                }
                else if (tag.Name.Equals("GUID", StringComparison.OrdinalIgnoreCase))
                {
                    _guid = tag.InnerText;
                    // A new GUID moves the attachment cache folder with it.
                    _attachmentFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"iMeetingX\Attachments\" + _guid);
                }
                else if (tag.Name.Equals("LastParticipantUid", StringComparison.OrdinalIgnoreCase))
                {
                    _lastParticipantId = Utils.StringToUInt64(tag.InnerText, 0);
                }
                else if (tag.Name.Equals("LastGroupUid", StringComparison.OrdinalIgnoreCase))
                {
                    _lastDistributionGroupId = Utils.StringToUInt64(tag.InnerText, 0);
                }
                else if (tag.Name.Equals("LastMeetingUid", StringComparison.OrdinalIgnoreCase))
                {
                    _lastMeetingId = Utils.StringToUInt64(tag.InnerText, 0);
                }
                else if (tag.Name.Equals("LastEntryUid", StringComparison.OrdinalIgnoreCase))
                {
                    _lastEntryId = Utils.StringToUInt64(tag.InnerText, 0);
                }
                else if (tag.Name.Equals("LastAttachmentUid", StringComparison.OrdinalIgnoreCase))
                {
                    _lastAttachmentId = Utils.StringToUInt64(tag.InnerText, 0);
                }
                else if (tag.Name.Equals("LastMeetingTypeUid", StringComparison.OrdinalIgnoreCase))
                {
                    _lastMeetingTypeId = Utils.StringToUInt64(tag.InnerText, 0);
                }
                else if (tag.Name.Equals("ReportConfigs", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (XmlNode node in tag.ChildNodes)
                    {
                        IMPrintInfo printInfo = null;
                        foreach (XmlNode prop in node.ChildNodes)
                        {
                            if (prop.Name.Equals("ReportName", StringComparison.OrdinalIgnoreCase))
                            {
                                // The first ReportName child picks the existing settings object to
                                // update; loading never adds reports.
                                printInfo = PrintInfoForReport(prop.InnerText);
                                break;
                            }
                        }
                        if (printInfo != null)
                        {
                            if (printInfo.LoadXMLRepresentation(node))
                            {
                                string indexfile;
                                // Relies on _currentProjectFolderPath from LoadFromFile to find
                                // pictures next to the project file.
                                string picturePath = Path.Combine(_currentProjectFolderPath, "pictures");
                                indexfile = Path.Combine(picturePath, printInfo.HeaderImageFilename);
                                if (File.Exists(indexfile))
                                {
                                    printInfo.HeaderImage = Image.FromFile(indexfile);
                                }
                                indexfile = Path.Combine(picturePath, printInfo.FooterImageFilename);
                                if (File.Exists(indexfile))
                                {
                                    printInfo.FooterImage = Image.FromFile(indexfile);
                                }
                            }
                        }
                    }
                }
                else if (tag.Name.Equals("DistributionGroups", StringComparison.OrdinalIgnoreCase))
                {
                    // Groups stored inline in the project record: the counter is the highest uid,
                    // raised by one only for files older than version 15.
                    _lastDistributionGroupId = 0;
                    foreach (XmlNode node in tag.ChildNodes)
                    {
                        IMDistributionGroup group = new IMDistributionGroup(this);
                        if (group.LoadXMLRepresentation(node))
                        {
                            _distributionGroups.Add(group.Uid, group);
                            if (group.Uid > _lastDistributionGroupId)
                            {
                                _lastDistributionGroupId = group.Uid;
                            }
                        }
                    }
                    if ((DistributionGroups.Count > 0) && (_saveVersion < 15))
                    {
                        _lastDistributionGroupId++;
                    }
                }
                else if (tag.Name.Equals("MeetingTypes", StringComparison.OrdinalIgnoreCase))
                {
                    _lastMeetingTypeId = 0;
                    foreach (XmlNode node in tag.ChildNodes)
                    {
                        IMMeetingType meetingType = new IMMeetingType(this);
                        if (meetingType.LoadXMLRepresentation(node))
                        {
                            _meetingTypes.Add(meetingType);
                            _meetingTypesIndex.Add(meetingType.Uid, meetingType);
                            // The counter ends one above the highest type uid: uids 1, 2 and 6
                            // give 7.
                            if (meetingType.Uid >= _lastMeetingTypeId)
                            {
                                _lastMeetingTypeId = meetingType.Uid + 1;
                            }
                        }
                        if ((MeetingTypes.Count > 0) && (_saveVersion < 15))
                        {
                            _lastMeetingTypeId++;
                        }
                    }
                }
                else if (tag.Name.Equals("MeetingEntries", StringComparison.OrdinalIgnoreCase))
                {
                    // Only kept here; openXMLFile loads the entries after participants and
                    // meetings.
                    _entriesNode = tag;
                }
                else if (tag.Name.Equals("StandardFilterViewSettings", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (XmlNode node in tag.ChildNodes)
                    {
                        EntryFilterViewSettings setting = new EntryFilterViewSettings();
                        if (setting.LoadXMLRepresentation(node))
                        {
                            _standardFilterViewSettings[setting.FilterName] = setting;
                        }
                    }
                }
                else if (tag.Name.Equals("CustomFilter", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (XmlNode node in tag.ChildNodes)
                    {
                        // Each filter from the file is flagged custom before it loads and is
                        // appended to CustomFilters in file order.
                        IMMeetingEntryFilter filter = new IMMeetingEntryFilter(this, "CustomFilter");
                        filter.IsCustomFilter = true;
                        if (filter.LoadXMLRepresentation(node))
                        {
                            CustomFilters.Add(filter);
                        }
                    }
                }
                else if (tag.Name.Equals("ParticipantsUids", StringComparison.OrdinalIgnoreCase))
                {
                    // Comma-separated uids as written by XMLRepresentationWithIndentation; they
                    // stay strings until openSQLiteDb parses them.
                    _participantUids.AddRange(tag.InnerText.Split(','));
                }
                else if (tag.Name.Equals("GroupUids", StringComparison.OrdinalIgnoreCase))
                {
                    _groupUids.AddRange(tag.InnerText.Split(','));
                }
                else if (tag.Name.Equals("MeetingUids", StringComparison.OrdinalIgnoreCase))
                {
                    _meetingUids.AddRange(tag.InnerText.Split(','));
                }
                else if (tag.Name.Equals("EntriesUids", StringComparison.OrdinalIgnoreCase))
                {
                    _entryUids.AddRange(tag.InnerText.Split(','));
                }
                else if (tag.Name.Equals("AttachmentsUids", StringComparison.OrdinalIgnoreCase))
                {
                    _attachmentUids.AddRange(tag.InnerText.Split(','));
                }
                else if (tag.Name.Equals("IconsUids", StringComparison.OrdinalIgnoreCase))
                {
                    _fileIconUids.AddRange(tag.InnerText.Split(','));
                }
            }
            // The Outlook calls are wrapped so any COM error leaves the calendar link as loaded
            // and never fails the load.
            if (_eventCalendar != null && !string.IsNullOrEmpty(_eventCalendar.OutlookIdentifier) && Utils.HaveOutlook)
            {
                MAPIFolder theCalendar = null;
                try
                {
                    Microsoft.Office.Interop.Outlook.Application app = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                    theCalendar = app.Session.GetFolderFromID(_eventCalendar.OutlookIdentifier);
                    if (theCalendar == null)
                    {
                        _eventCalendar = null;
                    }
                    else if (theCalendar.Name != _name)
                    {
                        theCalendar.Name = _name;
                    }
                }
                catch
                {
                }
                finally
                {
                    theCalendar = null;
                }
            }
            return true;
        }

		/// <summary>
		/// No-op when the file had no MeetingEntries element. Each child becomes an entry keyed by
		/// its own uid, and the counter tracks the highest uid seen.
		/// </summary>
		private void loadEntriesFromNode(XmlNode node)
		{
			if (node == null)
			{
				return;
			}

			_lastEntryId = 0;
			foreach (XmlNode child in node.ChildNodes)
			{
				IMMeetingEntry entry = new IMMeetingEntry(this);
				if (entry.LoadXMLRepresentation(child))
				{
					_entries.Add(entry.Uid, entry);
					if (entry.Uid > _lastEntryId)
					{
						_lastEntryId = entry.Uid;
					}
				}
				if (Entries.Count > 0 && _saveVersion < 15)
				{
					_lastEntryId++;
				}
			}
		}
        #endregion

        #region change functions
        /// <summary>
        /// A null handler means no subscribers; the project is always the sender.
        /// </summary>
        private void PostNotification(IMEventHandler handler, IMChangeValueEventArgs e)
		{
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Undo pattern used throughout: the callback calls the public method again with the stored
		/// old value, and that method registers the current value as its own reverse, so redo needs
		/// no separate code. While an undo runs, _isUndo keeps such registrations from counting as
		/// edits.
		/// </summary>
		private void _undoProjectChange(object item, string key, object value)
		{
			ChangeProjectValue(key, value);
			if (!_disableNotify)
			{
				PostNotification(ProjectPropsDidChanged, new IMChangeValueEventArgs());
			}
		}

		public void ChangeProjectValue(string key, object value)
		{
			// The old value is read before the set; reading it afterwards would record the new
			// value and make the undo do nothing.
			object undoValue = ValueForKey(key);
			_undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoProjectChange(item, undoKey, undoVal), this, key, undoValue);
			SetValueForKey(key, value);
			Changed = true;
			if (!_disableNotify)
			{
				PostNotification(ProjectPropsDidChanged, new IMChangeValueEventArgs());
			}
		}

		private void _undoDisplayConfigChange(object item, string key, object value)
		{
			ChangeDisplayConfig(item as IMViewConfigBase, key, value);
		}

		public void ChangeDisplayConfig(IMViewConfigBase cfg, string key, object value)
		{
			// The config object itself is the undo item, so undo writes back into the same
			// instance.
			_undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoDisplayConfigChange(item, undoKey, undoVal), cfg, key, cfg.ValueForKey(key));
			cfg.SetValueForKey(key, value);
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = cfg;
				e.Key = key;
				e.Value = value;
				PostNotification(DisplayConfigDidChanged, e);
			}
		}

		private void _undoPrintInfoChange(object item, string key, object value)
		{
			ChangePrintInfoValue(item as IMPrintInfo, key, value);
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = item;
				e.Value = value;
				e.Key = key;
				PostNotification(PrintInfoDidChanged, e);
			}
		}

		public void ChangePrintInfoValue(IMPrintInfo item, string key, object value)
		{
			object undoValue = item.ValueForKey(key);
			_undoManager.RegisterUndoAction(this, (prItem, undoKey, undoVal) => _undoPrintInfoChange(prItem, undoKey, undoVal), item, key, undoValue);
			item.SetValueForKey(key, value);
            // Image keys set the changed flags that make an incremental save rewrite the picture
            // rows.
            if (key == "HeaderImage")
            {
                item.HeaderImageChanged = true;
            }
            if (key == "FooterImage")
            {
                item.FooterImageChanged = true;
            }
			
            _changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = item;
				e.Value = value;
				e.Key = key;
				PostNotification(PrintInfoDidChanged, e);
			}
		}

		/// <summary>
		/// Swaps whole report settings: snapshots the current values into a fresh IMPrintInfo with
		/// the same report name, registers that snapshot for redo, then applies the stored one.
		/// LoadPrintInfoValues and ResetPrintInfo register this callback but raise no event
		/// themselves; only undo and redo notify.
		/// </summary>
		private void _undoLoadPrintInfoValues(object item, string key, object value)
		{
			IMPrintInfo undoValue = new IMPrintInfo(((IMPrintInfo)item).Project);
			undoValue.UpdateValues((IMPrintInfo)item);
			undoValue.ReportName = ((IMPrintInfo)item).ReportName;
			_undoManager.RegisterUndoAction(this, (prItem, undoKey, undoVal) => _undoLoadPrintInfoValues(prItem, undoKey, undoVal), item, "", undoValue);
			((IMPrintInfo)item).UpdateValues((IMPrintInfo)value);
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = item;
				e.Value = null;
				e.Key = key;
				PostNotification(PrintInfoDidChanged, e);
			}
		}

		/// <summary>
		/// Snapshot first, then load the other settings, so one undo restores every value at once.
		/// </summary>
		public void LoadPrintInfoValues(IMPrintInfo item, IMPrintInfo otherItem)
		{
			IMPrintInfo undoValue = new IMPrintInfo(item.Project);
			undoValue.UpdateValues(item);
			undoValue.ReportName = item.ReportName;
			_undoManager.RegisterUndoAction(this, (prItem, undoKey, undoVal) => _undoLoadPrintInfoValues(prItem, undoKey, undoVal), item, "", undoValue);
			item.LoadValues(otherItem);
		}

		public void ResetPrintInfo(IMPrintInfo item)
		{
			IMPrintInfo undoValue = new IMPrintInfo(item.Project);
			undoValue.UpdateValues(item);
			undoValue.ReportName = item.ReportName;
			_undoManager.RegisterUndoAction(this, (prItem, undoKey, undoVal) => _undoLoadPrintInfoValues(prItem, undoKey, undoVal), item, "", undoValue);
			item.Reset();
		}

		/// <summary>
		/// The stored key names the inverse operation; any other key is a group property name.
		/// </summary>
		private void _undoDistributionGroupChange(object item, string key, object value)
		{
			if (key == "RemoveDistributionGroup")
			{
				RemoveDistributionGroup(item as IMDistributionGroup);
			}
			else if (key == "AddDistributionGroup")
			{
				AddDistributionGroup(item as IMDistributionGroup);
			}
			else if (key == "RemoveParticipantsFromDistributionGroup")
			{
				RemoveParticipantsFromDistributionGroup(item as IMDistributionGroup, value as List<IMParticipant>);
			}
			else if (key == "AddParticipantsToDistributionGroup")
			{
				AddParticipantsToDistributionGroup(item as IMDistributionGroup, value as List<IMParticipant>);
			}
			else
			{
				ChangeDistributionGroup(item as IMDistributionGroup, key, value);
			}
		}

		/// <summary>
		/// Re-adding replaces any group with the same uid and takes it out of the deleted set, so
		/// the next save keeps its row.
		/// </summary>
		public void AddDistributionGroup(IMDistributionGroup group)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoDistributionGroupChange(item, key, value), group, "RemoveDistributionGroup", group);
			if (!_distributionGroups.ContainsKey(group.Uid))
			{
				_distributionGroups.Add(group.Uid, group);
			}
			else
			{
				_distributionGroups[group.Uid] = group;
			}
			if (_deletedDistributionGroups.ContainsKey(group.Uid))
			{
				_deletedDistributionGroups.Remove(group.Uid);
			}
            group.Project = this;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = group;
				PostNotification(NumberOfGroupsDidChanged, e);
			}
		}

		/// <summary>
		/// The group object is kept in the deleted set, so the next save removes its row and undo
		/// can bring back the same object.
		/// </summary>
		public void RemoveDistributionGroup(IMDistributionGroup group) 
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoDistributionGroupChange(item, key, value), group, "AddDistributionGroup", group);
			if (!_deletedDistributionGroups.ContainsKey(group.Uid))
			{
				_deletedDistributionGroups.Add(group.Uid, group);
			}
			if (_distributionGroups.ContainsKey(group.Uid))
			{
				_distributionGroups.Remove(group.Uid);
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = group;
				PostNotification(NumberOfGroupsDidChanged, e);
			}
		}

		public void ChangeDistributionGroup(IMDistributionGroup group, string key, object value)
		{
			object undoValue = group.ValueForKey(key);
			_undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoDistributionGroupChange(item, undoKey, undoVal), group, key, undoValue);
			group.SetValueForKey(key, value);
			group.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = group;
				e.Key = key;
				e.Value = value;
				PostNotification(GroupPropsDidChanged, e);
			}
		}

		public void AddParticipantsToDistributionGroup(IMDistributionGroup group, List<IMParticipant> participants)
		{
			// The caller's list object itself is stored as the undo value; changing it afterwards
			// changes what undo removes.
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoDistributionGroupChange(item, key, value), group, "RemoveParticipantsFromDistributionGroup", participants);
			group.Participants.AddRange(participants);
			group.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = group;
				e.Key = "participants";
				PostNotification(GroupPropsDidChanged, e);
			}
		}
		public void RemoveParticipantsFromDistributionGroup(IMDistributionGroup group, List<IMParticipant> participants)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoDistributionGroupChange(item, key, value), group, "AddParticipantsToDistributionGroup", participants);
			foreach (IMParticipant item in participants)
			{
				group.Participants.Remove(item);
			}
			group.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = group;
				e.Key = "participants";
				PostNotification(GroupPropsDidChanged, e);
			}
		}

		/// <summary>
		/// UpdateParticipant is undone by swapping: the current values are cloned and registered
		/// for redo, then the stored clone's values are copied back into the same participant
		/// object, so references to it stay valid.
		/// </summary>
		private void _undoParticipantChange(object item, string key, object value)
		{
			if (key == "AddParticipant")
			{
				AddParticipant(item as IMParticipant);
			}
			else if (key == "RemoveParticipant")
			{
				RemoveParticipant(item as IMParticipant);
			}
			else if (key == "UpdateParticipant")
			{
				IMParticipant pp = item as IMParticipant;
				IMParticipant pp1 = pp.Clone();
				_undoManager.RegisterUndoAction(this, (p, k, v) => _undoParticipantChange(p, k, v), pp, "UpdateParticipant", pp1);
				pp.UpdateValues(value as IMParticipant);
				pp.Changed = true;
				if (!_disableNotify)
				{
					IMChangeValueEventArgs e = new IMChangeValueEventArgs();
					e.Item = pp;
					PostNotification(ParticipantPropsDidChanged, e);
				}
			}
			else
			{
				ChangeParticipant(item as IMParticipant, key, value);
			}
		}

		public void AddParticipant(IMParticipant participant)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoParticipantChange(item, key, value), participant, "RemoveParticipant", participant);
			if (_deletedParticipants.ContainsKey(participant.Uid))
			{
				_deletedParticipants.Remove(participant.Uid);
			}
			if (!_participants.ContainsKey(participant.Uid))
			{
				_participants.Add(participant.Uid, participant);
			}
			else
			{
				_participants[participant.Uid] = participant;
			}
            participant.Project = this;
            participant.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				PostNotification(NumberOfParticipantsDidChanged, e);
			}
		}

		/// <summary>
		/// Removing the author clears the author and registers the re-add inside one undo group, so
		/// a single undo restores both. The participant moves to the deleted set; references from
		/// meetings and entries are not touched here.
		/// </summary>
		public void RemoveParticipant(IMParticipant participant)
		{
			if (_author == participant)
			{
                _undoManager.BeginUndoGrouping();
				try
				{
					ChangeProjectValue("Author", null);
					_undoManager.RegisterUndoAction(this, (item, key, value) => _undoParticipantChange(item, key, value), participant, "AddParticipant", participant);
				}
				finally
				{
					_undoManager.EndUndoGrouping();
				}
            }
			else
			{
				_undoManager.RegisterUndoAction(this, (item, key, value) => _undoParticipantChange(item, key, value), participant, "AddParticipant", participant);
			}
			if (!_deletedParticipants.ContainsKey(participant.Uid))
			{
				_deletedParticipants.Add(participant.Uid, participant);
			}
			if (_participants.ContainsKey(participant.Uid))
			{
				_participants.Remove(participant.Uid);
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				PostNotification(NumberOfParticipantsDidChanged, e);
			}
		}

		public void ChangeParticipant(IMParticipant participant, string key, object value)
		{
			object undoValue = participant.ValueForKey(key);
			_undoManager.RegisterUndoAction(this, (item, undoKey, undoValue2) => _undoParticipantChange(item, undoKey, undoValue2), participant, key, undoValue);
			participant.SetValueForKey(key, value);
			participant.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				e.Value = value;
				e.Key = key;
				PostNotification(ParticipantPropsDidChanged, e);
			}
		}

        /// <summary>
        /// Copies the contact fields from the resource and rebuilds the display name; an image is
        /// taken only when the resource has one, so an existing picture survives an update without
        /// one. One undo restores the whole earlier clone.
        /// </summary>
        public void UpdateParticipant(IMParticipant participant, IMResource resource)
        {
            IMParticipant undoParticipant = participant.Clone();
            _undoManager.RegisterUndoAction(this, (item, key, value) => _undoParticipantChange(item, key, value), participant, "UpdateParticipant", undoParticipant);
            participant.FirstName = resource.Firstname;
            participant.LastName = resource.Lastname;
            participant.Title1 = resource.Title;
            participant.Title2 = resource.Suffix;
            participant.Company = resource.Company;
            participant.Department = resource.Department;
            participant.Phone = resource.Phone;
            participant.Email = resource.Email;
            participant.Street = resource.Street;
            participant.State = resource.State;
            participant.Zip = resource.Zip;
            participant.City = resource.City;
            participant.Country = resource.Country;
            participant.MakeDisplayName();
            if (resource.Image != null)
            {
                participant.Image = resource.Image;
            }
            participant.Changed = true;
            if (!_disableNotify)
            {
                IMChangeValueEventArgs e = new IMChangeValueEventArgs();
                e.Item = participant;
                PostNotification(ParticipantPropsDidChanged, e);
            }
        }

        /// <summary>
        /// Dispatches meeting type undo keys. MoveMeetingTypes swaps whole orderings: the current
        /// order is registered for redo and the stored order replaces the list.
        /// </summary>
        private void _undoMeetingTypeChange(object item, string key, object value)
		{
			if (key == "AddMeetingType") 
			{
				AddMeetingType(item as IMMeetingType);
			}
			else if (key == "InsertMeetingType") 
			{
				InsertMeetingType(item as IMMeetingType, (int)value);
			}
			else if (key == "RemoveMeetingType") 
			{
				RemoveMeetingType(item as IMMeetingType);
			}
			else if (key == "RemoveMeetingTypeAt") 
			{
				RemoveMeetingTypeAt((int)value);
			}
			else if (key == "MoveMeetingType")
			{
				// Finds where the type is now and moves it back to the stored index. Example:
				// [A,B,C,D] moved from 0 to 3 became [B,C,A,D]; undo finds A at 2 and moves it to
				// 0, giving [A,B,C,D].
				int index = _meetingTypes.IndexOf(item as IMMeetingType);
				MoveMeetingType(index, (int)value);
			}
			else if (key == "MoveMeetingTypes")
			{
				List<IMMeetingType> target = value as List<IMMeetingType>;
				List<IMMeetingType> undoValue = new List<IMMeetingType>(_meetingTypes);
				_undoManager.RegisterUndoAction(this, (item1, key1, value1) => _undoMeetingTypeChange(item1, key1, value1), null, "MoveMeetingTypes", undoValue);
				_meetingTypes.Clear();
				_meetingTypes.AddRange(target);
				if (!_disableNotify)
				{
					IMChangeValueEventArgs e = new IMChangeValueEventArgs();
					e.Item = target;
					PostNotification(NumberOfMeetingTypesDidChanged, e);
				}
			}
			else 
			{
				ChangeMeetingType(item as IMMeetingType, key, value); 
			}
		}

		public void AddMeetingType(IMMeetingType meetingType)
		{
			// Undo removes the type again by searching for it, so no index is stored.
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingTypeChange(item, key, value), meetingType, "RemoveMeetingType", null);
			meetingType.Project = this;
			_meetingTypes.Add(meetingType);
			_changed = true;
            // The uid index only grows here; a type already indexed keeps its entry.
            if (!_meetingTypesIndex.ContainsKey(meetingType.Uid))
            {
                _meetingTypesIndex.Add(meetingType.Uid, meetingType);
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meetingType;
				PostNotification(NumberOfMeetingTypesDidChanged, e);
			}
		}

		public void InsertMeetingType(IMMeetingType meetingType, int index)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingTypeChange(item, key, value), meetingType, "RemoveMeetingType", null);
			meetingType.Project = this;
			_meetingTypes.Insert(index, meetingType);
			_changed = true;
            if (!_meetingTypesIndex.ContainsKey(meetingType.Uid))
            {
                _meetingTypesIndex.Add(meetingType.Uid, meetingType);
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meetingType;
				e.Value = index;
				PostNotification(NumberOfMeetingTypesDidChanged, e);
			}
		}

		public void RemoveMeetingType(IMMeetingType meetingType)
		{
            // The index is recorded before removal so undo reinserts the type at the same place.
            int index = _meetingTypes.IndexOf(meetingType);
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingTypeChange(item, key, value), meetingType, "InsertMeetingType", index);
			_meetingTypes.RemoveAt(index);
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meetingType;
				e.Value = index;
				PostNotification(NumberOfMeetingTypesDidChanged, e);
			}
		}

		public void RemoveMeetingTypeAt(int index) {
            IMMeetingType meetingType = _meetingTypes[index];
            _undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingTypeChange(item, key, value), meetingType, "InsertMeetingType", index);
			_meetingTypes.RemoveAt(index);
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meetingType;
				e.Value = index;
				PostNotification(NumberOfMeetingTypesDidChanged, e);
			}
		}

		/// <summary>
		/// toIndex is counted in the list before removal, so a move downwards is shifted by one:
		/// moving 0 to 3 in [A,B,C,D] removes A and inserts it at 2, giving [B,C,A,D].
		/// </summary>
		public void MoveMeetingType(int fromIndex, int toIndex) {
            IMMeetingType meetingType = _meetingTypes[fromIndex];
            _undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingTypeChange(item, key, value), meetingType, "MoveMeetingType", fromIndex);
            if (toIndex > fromIndex)
            {
                toIndex--;
            }
            _meetingTypes.RemoveAt(fromIndex);
            _meetingTypes.Insert(toIndex, meetingType);
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meetingType;
				e.Value = fromIndex;
				PostNotification(NumberOfMeetingTypesDidChanged, e);
			}
		}

        /// <summary>
        /// Indexes must be ascending: they are removed from the highest down so earlier ones stay
        /// valid, then the collected items are reversed back to their order and inserted at
        /// toIndex, counted in the shortened list. [A,B,C,D,E] with {1,3} to 0 gives [B,D,A,C,E].
        /// Undo restores the whole old list.
        /// </summary>
        public void MoveMeetingTypes(int[] indexes, int toIndex)
		{
			List<IMMeetingType> oldList = new List<IMMeetingType>(_meetingTypes);
			List<IMMeetingType> items = new List<IMMeetingType>();
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingTypeChange(item, key, value), null, "MoveMeetingTypes", oldList);
			foreach (int i in indexes.Reverse())
			{
				items.Add(_meetingTypes[i]);
				_meetingTypes.RemoveAt(i);
			}
			items.Reverse();
			_meetingTypes.InsertRange(toIndex, items);
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = items;
				PostNotification(NumberOfMeetingTypesDidChanged, e);
			}
		}

		public void ChangeMeetingType(IMMeetingType meetingType, string key, object value)
		{
			object undoValue = meetingType.ValueForKey(key);
			_undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoMeetingTypeChange(item, undoKey, undoVal), meetingType, key, undoValue);
			meetingType.SetValueForKey(key, value);
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meetingType;
				e.Value = value;
				e.Key = key;
				PostNotification(MeetingTypesPropsDidChanged, e);
			}
		}

		/// <summary>
		/// Undo calls ChangeAttachment with the old value, so undoing a title change renames the
		/// cached file back as well.
		/// </summary>
		private void _undoAttachmentChange(object item, string key, object value)
		{
			IMAttachmentItem attachmentItem = item as IMAttachmentItem;
			ChangeAttachment(attachmentItem, key, value);
		}

		public void ChangeAttachment(IMAttachmentItem attachmentItem, string key, object value)
		{
			// Title changes keep the extension and rename the cached file: "Report.pdf" retitled
			// "Summary" becomes "Summary.pdf", then the parent makes it unique among its
			// attachments. The undo action is registered only after the move, so a failed rename
			// leaves no undo step.
			if (key.Equals("Title", StringComparison.InvariantCultureIgnoreCase))
			{
				string oldTitle = attachmentItem.Title;
                string newTitle = (string)value;
                if (String.IsNullOrEmpty(Path.GetExtension(newTitle)))
                {
                    newTitle += attachmentItem.FileExtension;
                }
                newTitle = attachmentItem.Parent.GetValidAttachmentFilename(newTitle, attachmentItem);
                if (File.Exists(attachmentItem.FilePath))
                {
                    File.Move(attachmentItem.FilePath, Path.Combine(attachmentItem.Parent.AttachmentsFolder, newTitle));
                    attachmentItem.SetValueForKey(key, newTitle);
                    _undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoAttachmentChange(item, undoKey, undoVal), attachmentItem, key, oldTitle);
                }
                else
                {
                    attachmentItem.SetValueForKey(key, newTitle);
                    _undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoAttachmentChange(item, undoKey, undoVal), attachmentItem, key, oldTitle);
                }
			}
			else
			{
				_undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoAttachmentChange(item, undoKey, undoVal), attachmentItem, key, attachmentItem.ValueForKey(key));
				attachmentItem.SetValueForKey(key, value);
			}
			// For meeting perform etc.
			if (attachmentItem.Parent is IMMeeting)
			{
				// Any change except Notes raises the parent meeting's invitation and minutes
				// change counters; during undo they are taken back down.
				if (!key.Equals("Notes", StringComparison.InvariantCultureIgnoreCase))
				{
					if (IsUndo)
					{
						((IMMeeting)attachmentItem.Parent).InvitationChangeCount--;
						((IMMeeting)attachmentItem.Parent).MeetingMinutesChangeCount--;
					}
					else
					{
						((IMMeeting)attachmentItem.Parent).InvitationChangeCount++;
						((IMMeeting)attachmentItem.Parent).MeetingMinutesChangeCount++;
					}
				}
			}
			else if (attachmentItem.Parent is IMMeetingEntry)
			{
				// Same rule for an entry parent, through the entry's meetings change count.
				if (!key.Equals("Notes", StringComparison.InvariantCultureIgnoreCase))
				{
					if (IsUndo)
					{
						((IMMeetingEntry)attachmentItem.Parent).DecMeetingsChangeCount();
					}
					else
					{
						((IMMeetingEntry)attachmentItem.Parent).IncMeetingsChangeCount();
					}
				}
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = attachmentItem;
				e.Key = key;
				e.Value = value;
				PostNotification(AttachmentPropsDidChanged, e);
			}
		}

		/// <summary>
		/// The dispatched call does not count during undo; this line then takes the entry's
		/// meetings change count back down by one.
		/// </summary>
		private void _undoEntryChange(object item, string key, object value)
		{
			if (key == "AddEntry")
			{
				AddEntry(item as IMMeetingEntry);
			}
			else if (key == "RemoveEntry")
			{
				RemoveEntry(item as IMMeetingEntry);
			}
			else
			{
				ChangeEntry(item as IMMeetingEntry, key, value);
			}
            ((IMMeetingEntry)item).DecMeetingsChangeCount();
        }

		/// <summary>
		/// Registers the entry with the project and re-lists it in every meeting it links to. When
		/// an undo brings back a removed entry, its attachments also return from the deleted set; a
		/// fresh add only counts the change.
		/// </summary>
		public void AddEntry(IMMeetingEntry entry)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryChange(item, key, value), entry, "RemoveEntry", entry);
			entry.Project = this;
			if (_deletedEntries.ContainsKey(entry.Uid))
			{
				_deletedEntries.Remove(entry.Uid);
			}
			if (!_entries.ContainsKey(entry.Uid))
			{
				_entries.Add(entry.Uid, entry);
			}
			else
			{
				_entries[entry.Uid] = entry;
			}
            foreach (IMEntryMeetingLink link in entry.MeetingLinks)
            {
                if (!link.Meeting.Entries.Contains(entry))
                {
                    link.Meeting.Entries.Add(entry);
					link.Meeting.Changed = true;
				}
            }
            _changed = true;
			if (!IsUndo)
			{
				entry.IncMeetingsChangeCount();
			}
			else
			{
				foreach (IMAttachmentItem item in entry.Attachments)
				{
					if (!Attachments.ContainsKey(item.Uid))
					{
						Attachments.Add(item.Uid, item);
					}
					if (DeletedAttachments.ContainsKey(item.Uid))
					{
						DeletedAttachments.Remove(item.Uid);
					}
				}
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = entry;
				PostNotification(NumberOfEntriesDidChanged, e);
			}
		}

		/// <summary>
		/// Moves the entry to the deleted set, takes it out of each linked meeting's entry list and
		/// moves its attachments to the deleted attachments, so the next save removes their rows.
		/// The entry keeps its links, which AddEntry uses to restore the meeting lists.
		/// </summary>
		public void RemoveEntry(IMMeetingEntry entry)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryChange(item, key, value), entry, "AddEntry", entry);
			if (!_deletedEntries.ContainsKey(entry.Uid))
			{
				_deletedEntries.Add(entry.Uid, entry);
			}
			if (_entries.ContainsKey(entry.Uid))
			{
				_entries.Remove(entry.Uid);
			}
			_changed = true;
			if (!IsUndo)
			{
				entry.IncMeetingsChangeCount();
			}
			foreach (IMEntryMeetingLink link in entry.MeetingLinks)
            {
                link.Meeting.Entries.Remove(entry);
				link.Meeting.Changed = true;
            }
            foreach(IMAttachmentItem item in entry.Attachments)
            {
                if (!DeletedAttachments.ContainsKey(item.Uid))
                {
                    DeletedAttachments.Add(item.Uid, item);
                }
                if (Attachments.ContainsKey(item.Uid))
                {
                    Attachments.Remove(item.Uid);
                }
            }
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = entry;
				PostNotification(NumberOfEntriesDidChanged, e);
			}
		}

		public void ChangeEntry(IMMeetingEntry entry, string key, object value)
		{
			// The change log is written before the value is applied.
			_undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoEntryChange(item, undoKey, undoVal), entry, key, entry.ValueForKey(key));
			entry.AddChangeLogEntry(key, value);
            entry.SetValueForKey(key, value);
			entry.Changed = true;
            _changed = true;
            if (!IsUndo)
			{
				entry.IncMeetingsChangeCount();
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = entry;
				e.Key = key;
				e.Value = value;
				PostNotification(EntryPropsDidChanged, e);
			}
		}

		/// <summary>
		/// The pair gives the callback both the entry and the link. After the dispatched call the
		/// link's meeting has its minutes counter taken back down.
		/// </summary>
		private void _undoEntryMeetingsChange(object item, string key, object value)
		{
			IMEntryMeetingLinkPair pair = item as IMEntryMeetingLinkPair;
			IMEntryMeetingLink link = pair.Link;
			IMMeetingEntry entry = pair.Entry;
            if (key == "EntryAddMeetingLink")
            {
                EntryAddMeetingLink(entry, link);
            }
            else if (key == "EntryRemoveMeetingLink")
            {
                EntryRemoveMeetingLink(entry, link);
            }
            else
            {
                EntryChangeMeetingLink(entry, link, key, value);
            }
			link.Meeting.MeetingMinutesChangeCount--;
        }

		/// <summary>
		/// Sets the link's Entry, logs the change and stores a copy of the link in the entry, so
		/// the link object held by undo is not the one the entry keeps. The meeting gains the entry
		/// and a minutes change only if it did not list it yet.
		/// </summary>
		public void EntryAddMeetingLink(IMMeetingEntry entry, IMEntryMeetingLink link)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryMeetingsChange(item, key, value), new IMEntryMeetingLinkPair(entry, link), "EntryRemoveMeetingLink", null);
            link.Entry = entry;
			entry.AddChangeLogEntry("addMeetingLink", link.Meeting);
            entry.AddMeetingLink(new IMEntryMeetingLink(link));
			entry.Changed = true;
			if (!link.Meeting.Entries.Contains(entry))
			{
				link.Meeting.Entries.Add(entry);
				link.Meeting.Changed = true;
				if (!IsUndo)
				{
					link.Meeting.MeetingMinutesChangeCount++;
				}
			}

			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
                e.UserInfo = entry;
				e.Item = link;
				PostNotification(NumberOfEntryMeetingLinksDidChanged, e);
			}
		}

		public void EntryRemoveMeetingLink(IMMeetingEntry entry, IMEntryMeetingLink link)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryMeetingsChange(item, key, value), new IMEntryMeetingLinkPair(entry, link), "EntryAddMeetingLink", null);
			entry.AddChangeLogEntry("removeMeetingLink", link.Meeting);
			entry.RemoveMeetingLink(link);
			entry.Changed = true;
			link.Meeting.Entries.Remove(entry);
			link.Meeting.Changed = true;
			if (!IsUndo)
			{
				link.Meeting.MeetingMinutesChangeCount++;
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
                e.UserInfo = entry;
				e.Item = link;
				PostNotification(NumberOfEntryMeetingLinksDidChanged, e);
			}
		}

		/// <summary>
		/// The link's InInit flag is set only around its own property write. The entry's meeting
		/// assignment then passes value as the agenda item, which becomes null for any value that
		/// is not an agenda item.
		/// </summary>
		public void EntryChangeMeetingLink(IMMeetingEntry entry, IMEntryMeetingLink link, string key, object value)
		{
			_undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoEntryMeetingsChange(item, undoKey, undoVal), new IMEntryMeetingLinkPair(entry, link), key, link.ValueForKey(key));
			link.InInit = true;
			link.SetValueForKey (key, value);
			link.InInit = false;
            entry.SetMeeting(link.Meeting, value as IMMeetingAgendaItem);
            entry.Changed = true;
			if (!IsUndo)
			{
				link.Meeting.MeetingMinutesChangeCount++;
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
                e.UserInfo = entry;
                e.Item = link;
				e.Key = key;
				e.Value = value;
				PostNotification(EntryMeetingLinkDidChanged, e);
			}
		}

		/// <summary>
		/// Re-adding an attachment first completes its pending delete state and takes it out of the
		/// deleted set before the normal add runs.
		/// </summary>
		private void _undoEntryAttachmentsChange(object item, string key, object value)
		{
			IMEntryAttachmentPair pair = item as IMEntryAttachmentPair;
			IMAttachmentItem attachmentItem = pair.AttachmentItem;
			IMMeetingEntry entry = pair.Entry;
			if (key == "EntryAddAttachment")
			{
				// Delete is only in postDelete state ...
                attachmentItem.PerformPostDelete();
                if (_deletedAttachments.ContainsKey(attachmentItem.Uid))
                {
                    _deletedAttachments.Remove(attachmentItem.Uid);
                }
                EntryAddAttachment(entry, attachmentItem);
            }
			else if (key == "EntryRemoveAttachment")
			{
				EntryRemoveAttachment(entry, attachmentItem);
			}
			entry.DecMeetingsChangeCount();
		}

		public void EntryAddAttachment(IMMeetingEntry entry, IMAttachmentItem attachmentItem)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryAttachmentsChange(item, key, value), new IMEntryAttachmentPair(entry, attachmentItem), "EntryRemoveAttachment", null);
			entry.AddChangeLogEntry("addAttachment", attachmentItem.Title);
			entry.Attachments.Add(attachmentItem);
			// Project.Attachments contains all known attachments
			entry.Changed = true;
			if (_deletedAttachments.ContainsKey(attachmentItem.Uid))
			{
				_deletedAttachments.Remove(attachmentItem.Uid);
			}
			if (!_attachments.ContainsKey(attachmentItem.Uid))
			{
				_attachments.Add(attachmentItem.Uid, attachmentItem);
			}
			if (!IsUndo)
			{
				entry.IncMeetingsChangeCount();
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = attachmentItem;
				PostNotification(NumberOfEntryAttachmentsDidChanged, e);
			}
		}
		
		/// <summary>
		/// PrepareForDelete runs before the undo action is registered; the attachment then leaves
		/// the live set for the deleted one, so saveToSQLite removes its row and DoCleanup its
		/// cached file.
		/// </summary>
		public void EntryRemoveAttachment(IMMeetingEntry entry, IMAttachmentItem attachmentItem)
		{
            // Delete in file is only in prepare state, empty in componentimage class ...
            attachmentItem.PrepareForDelete();
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryAttachmentsChange(item, key, value), new IMEntryAttachmentPair(entry, attachmentItem), "EntryAddAttachment", null);
			entry.AddChangeLogEntry("removeAttachment", attachmentItem.Title);
			entry.Attachments.Remove(attachmentItem);
			// Project.Attachments contains all known attachments
			entry.Changed = true;
			if (!_deletedAttachments.ContainsKey(attachmentItem.Uid))
			{
				_deletedAttachments.Add(attachmentItem.Uid, attachmentItem);
			}
			if (_attachments.ContainsKey(attachmentItem.Uid))
			{
				_attachments.Remove(attachmentItem.Uid);
			}
			if (!IsUndo)
			{
				entry.IncMeetingsChangeCount();
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = attachmentItem;
				PostNotification(NumberOfEntryAttachmentsDidChanged, e);
			}
		}

		/// <summary>
		/// Insert and RemoveAt pair up by index: removing records where the participant was, and
		/// undo inserts it there again.
		/// </summary>
		private void _undoEntryExcludedParticipantsChange(object item, string key, object value)
		{
			IMEntryParticipantPair pair = item as IMEntryParticipantPair;
			IMParticipant participant = pair.Participant;
			IMMeetingEntry entry = pair.Entry;
			if (key == "EntryAddExcludedParticipant")
			{
				EntryAddExcludedParticipant(entry, participant);
			}
			else if (key == "EntryInsertExcludedParticipant")
			{
				EntryInsertExcludedParticipant(entry, participant, (int)value);
			}
			else if (key == "EntryRemoveExcludedParticipant")
			{
				EntryRemoveExcludedParticipant(entry, participant);
			}
			else if (key == "EntryRemoveExcludedParticipantAt")
			{
				EntryRemoveExcludedParticipantAt(entry, (int)value);
			}
			entry.DecMeetingsChangeCount();
		}

		public void EntryAddExcludedParticipant(IMMeetingEntry entry, IMParticipant participant)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryExcludedParticipantsChange(item, key, value), new IMEntryParticipantPair(entry, participant), "EntryRemoveExcludedParticipant", null);
			entry.AddChangeLogEntry("addExcludedParticipant", participant.DisplayName);
			entry.ExcludedParticipants.Add(participant);
			entry.Changed = true;
			if (!IsUndo)
			{
				entry.IncMeetingsChangeCount();
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				PostNotification(NumberOfEntryExcludedParticipantsDidChanged, e);
			}
		}

		public void EntryInsertExcludedParticipant(IMMeetingEntry entry, IMParticipant participant, int index)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryExcludedParticipantsChange(item, key, value), new IMEntryParticipantPair(entry, participant), "EntryRemoveExcludedParticipantAt", index);
			entry.AddChangeLogEntry("addExcludedParticipant", participant.DisplayName);
			entry.ExcludedParticipants.Insert(index, participant);
			entry.Changed = true;
			if (!IsUndo)
			{
				entry.IncMeetingsChangeCount();
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				PostNotification(NumberOfEntryExcludedParticipantsDidChanged, e);
			}
		}

		public void EntryRemoveExcludedParticipant(IMMeetingEntry entry, IMParticipant participant)
		{
			// The position is recorded before removal so undo reinserts at the same place.
			int index = entry.ExcludedParticipants.IndexOf(participant);
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryExcludedParticipantsChange(item, key, value), new IMEntryParticipantPair(entry, participant), "EntryInsertExcludedParticipant", index);
			entry.AddChangeLogEntry("removeExcludedParticipant", participant.DisplayName);
			entry.ExcludedParticipants.RemoveAt(index);
			entry.Changed = true;
			if (!IsUndo)
			{
				entry.IncMeetingsChangeCount();
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				PostNotification(NumberOfEntryExcludedParticipantsDidChanged, e);
			}
		}

		public void EntryRemoveExcludedParticipantAt(IMMeetingEntry entry, int index)
		{
			IMParticipant participant = entry.ExcludedParticipants[index];
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryExcludedParticipantsChange(item, key, value), new IMEntryParticipantPair(entry, participant), "EntryInsertExcludedParticipant", index);
			entry.AddChangeLogEntry("removeExcludedParticipant", participant.DisplayName);
			entry.ExcludedParticipants.RemoveAt(index);
			entry.Changed = true;
			if (!IsUndo)
			{
				entry.IncMeetingsChangeCount();
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				PostNotification(NumberOfEntryExcludedParticipantsDidChanged, e);
			}
		}

		private void _undoEntryFilterChange(object item, string key, object value)
		{
			if (key == "AddEntryFilter")
			{
				AddEntryFilter(item as IMMeetingEntryFilter);
			}
			else if (key == "InsertEntryFilter")
			{
				InsertEntryFilter(item as IMMeetingEntryFilter, (int)value);
			}
			else if (key == "RemoveEntryFilter")
			{
				RemoveEntryFilter(item as IMMeetingEntryFilter);
			}
			else if (key == "RemoveEntryFilterAt") 
			{
				RemoveEntryFilterAt((int)value);
			}
			else 
			{
				ChangeEntryFilter(item as IMMeetingEntryFilter, key, value);
			}
		}

		public void AddEntryFilter(IMMeetingEntryFilter filter)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryFilterChange(item, key, value), filter, "RemoveEntryFilter", null);
			filter.Project = this;
			_customFilters.Add(filter);
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = filter;
				PostNotification(NumberOfFiltersDidChanged, e);
			}
		}

		public void InsertEntryFilter(IMMeetingEntryFilter filter, int index) 
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryFilterChange(item, key, value), filter, "RemoveEntryFilterAt", index);
			filter.Project = this;
			_customFilters.Insert(index, filter);
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = filter;
				PostNotification(NumberOfFiltersDidChanged, e);
			}
		}
		
		/// <summary>
		/// The index is recorded so undo reinserts the filter at the same place.
		/// </summary>
		public void RemoveEntryFilter(IMMeetingEntryFilter filter) 
		{
			int index = _customFilters.IndexOf(filter);
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryFilterChange(item, key, value), filter, "InsertEntryFilter", index);
			_customFilters.RemoveAt(index);
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = filter;
				PostNotification(NumberOfFiltersDidChanged, e);
			}
		}

		public void RemoveEntryFilterAt(int index) 
		{
			IMMeetingEntryFilter targetItem = _customFilters[index];
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoEntryFilterChange(item, key, value), targetItem, "InsertEntryFilter", index);
			_customFilters.RemoveAt(index);
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = targetItem;
				PostNotification(NumberOfFiltersDidChanged, e);
			}
		}

		/// <summary>
		/// For a built-in filter, CustomViewSettings also updates the standard settings: null
		/// deletes that filter's stored settings, while a value is stamped with the filter's name
		/// and stored under it.
		/// </summary>
		public void ChangeEntryFilter(IMMeetingEntryFilter filter, string key, object value)
		{
			_undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoEntryFilterChange(item, undoKey, undoVal), filter, key, filter.ValueForKey(key));
			filter.SetValueForKey(key, value);
			if (!filter.IsCustomFilter && key == "CustomViewSettings")
			{
				if (value == null)
				{
					if (_standardFilterViewSettings.ContainsKey(filter.FilterName)) {
						_standardFilterViewSettings.Remove(filter.FilterName);
					}
				}
				else
				{
					(value as EntryFilterViewSettings).FilterName = filter.FilterName;
					_standardFilterViewSettings[filter.FilterName] = value as EntryFilterViewSettings;
				}
			}
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = filter;
				e.Key = key;
				e.Value = value;
				PostNotification(FilterPropsDidChanged, e);
			}
		}

		private void _undoEntryFilterViewConfigChange(object item, string key, object value)
		{
			ChangeEntryFilterViewConfig(item as EntryFilterViewSettings, key, value);
		}
		public void ChangeEntryFilterViewConfig(EntryFilterViewSettings cfg, string key, object value)
		{
			_undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoEntryFilterViewConfigChange(item, undoKey, undoVal), cfg, key, cfg.ValueForKey(key));
			cfg.SetValueForKey(key, value);
			_changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = cfg;
				e.Key = key;
				e.Value = value;
				PostNotification(FilterPropsViewConfigDidChanged, e);
			}
		}

		/// <summary>
		/// start and finish are undone by swapping the meeting's date snapshot: the current one is
		/// registered for redo and the stored one applied. The invitation and minutes counters go
		/// down, since the forward change raised them.
		/// </summary>
		private void _undoMeetingChange(object item, string key, object value)
		{
			if (key == "AddMeeting")
			{
				AddMeeting(item as IMMeeting);
			}
			else if (key == "RemoveMeeting")
			{
				RemoveMeeting(item as IMMeeting);
			}
			else
			{
				IMMeeting meeting = item as IMMeeting;
                if (key.Equals("start", StringComparison.OrdinalIgnoreCase) || key.Equals("finish", StringComparison.OrdinalIgnoreCase))
                {
                    _undoManager.RegisterUndoAction(this, (prItem, undoKey, undoVal) => _undoMeetingChange(prItem, undoKey, undoVal), meeting, key, meeting.UndoValuesForDateChange);
                    meeting.UndoValuesForDateChange = value;
                    meeting.Changed = true;
                    meeting.InvitationChangeCount--;
                    meeting.MeetingMinutesChangeCount--;
					if (!_disableNotify)
					{
						IMChangeValueEventArgs e = new IMChangeValueEventArgs();
						e.Item = meeting;
						e.Key = "start";
						PostNotification(MeetingPropsDidChanged, e);
					}
				}
                else
                {
                    ChangeMeeting(meeting, key, value);
                }
			}
		}

		/// <summary>
		/// An active meeting gets its calendar event created. Which count event is raised depends
		/// on whether the meeting is a template.
		/// </summary>
		public void AddMeeting(IMMeeting meeting)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingChange(item, key, value), meeting, "RemoveMeeting", null);
			meeting.Project = this;
			meeting.Changed = true;
			if (_deletedMeetings.ContainsKey(meeting.Uid))
			{
				_deletedMeetings.Remove(meeting.Uid);
			}
			if (!_meetings.ContainsKey(meeting.Uid))
			{
				_meetings.Add(meeting.Uid, meeting);
			}
			else
			{
				_meetings[meeting.Uid] = meeting;
			}
            if (meeting.State == IMMeetingState.Active)
            {
				meeting.CreateEvent();
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meeting;
                if (meeting.State == IMMeetingState.Template)
				{
					PostNotification(NumberOfTemplatesDidChanged, e);
				}
				else
				{
					PostNotification(NumberOfMeetingsDidChanged, e);
				}
			}
		}

		public void RemoveMeeting(IMMeeting meeting)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingChange(item, key, value), meeting, "AddMeeting", null);
            // PrepareForDelete runs after the undo registration and before the meeting leaves the
            // live set.
            meeting.PrepareForDelete();

			if (!_deletedMeetings.ContainsKey(meeting.Uid))
			{
				_deletedMeetings.Add(meeting.Uid, meeting);
			}
			if (_meetings.ContainsKey(meeting.Uid))
			{
				_meetings.Remove(meeting.Uid);
			}
			// Only meetings in states up to Open give up their entries; the test depends on the
			// numeric order of IMMeetingState.
			if (meeting.State <= IMMeetingState.Open)
			{
				foreach (IMMeetingEntry entry in meeting.Entries)
				{
					entry.RemoveMeeting(meeting);
					entry.Changed = true;
				}
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meeting;
				if (meeting.State == IMMeetingState.Template)
				{
					PostNotification(NumberOfTemplatesDidChanged, e);
				}
				else
				{
					PostNotification(NumberOfMeetingsDidChanged, e);
				}
			}
		}

        /// <summary>
        /// start and finish record the meeting's whole date snapshot instead of a single value, so
        /// one undo restores both dates. A new name is recorded first and then made unique against
        /// other active meetings.
        /// </summary>
        public void ChangeMeeting(IMMeeting meeting, string key, object value)
        {
            if (key.Equals("start", StringComparison.OrdinalIgnoreCase) || key.Equals("finish", StringComparison.OrdinalIgnoreCase))
            {
                _undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoMeetingChange(item, undoKey, undoVal), meeting, key, meeting.UndoValuesForDateChange);
			}
            else if (key.Equals("name", StringComparison.OrdinalIgnoreCase) )
            {
                _undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoMeetingChange(item, undoKey, undoVal), meeting, key, meeting.ValueForKey(key));
                value = GetValidMeetingName((string)value, meeting);
            }
			else
			{
                _undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoMeetingChange(item, undoKey, undoVal), meeting, key, meeting.ValueForKey(key));
			}
			
            meeting.SetValueForKey(key, value);
			meeting.Changed = true;
			// During undo the counters are taken back down instead of up.
			if (IsUndo) 
			{
                meeting.InvitationChangeCount--;
                meeting.MeetingMinutesChangeCount--;
            }
            else
			{
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meeting;
				e.Key = key;
				e.Value = value;
				PostNotification(MeetingPropsDidChanged, e);
			}
		}

		/// <summary>
		/// Undo of archiving removes the archive and notifies even when DisableNotify is set. It
		/// registers nothing, so no redo action exists afterwards.
		/// </summary>
		private void _undoArchiveMeeting(object item, string key, object value)
		{
			IMMeeting meeting = item as IMMeeting;
            meeting.RemoveArchive();
            meeting.Changed = true;
            IMChangeValueEventArgs e = new IMChangeValueEventArgs();
			e.Item = meeting;
			e.Key = "Archive";
			e.Value = meeting.State;
			PostNotification(MeetingPropsDidChanged, e);
		}

		public void ArchiveMeeting(IMMeeting meeting)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoArchiveMeeting(item, key, value), meeting, null, null);
			meeting.MakeArchive();
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meeting;
				e.Key = "Archive";
				e.Value = meeting.State;
				PostNotification(MeetingPropsDidChanged, e);
			}
		}

		/// <summary>
		/// Invitation changes swap the meeting's invitation snapshot; MakeInvitation and
		/// RemoveInvitation both register the snapshot taken before they act.
		/// </summary>
		private void _undoInivitationChange(object item, string key, object value)
		{
			IMMeeting meeting = item as IMMeeting;
            _undoManager.RegisterUndoAction(this, (prItem, undoKey, undoVal) => _undoInivitationChange(prItem, undoKey, undoVal), meeting, null, meeting.UndoValuesForInvitationChange);
            meeting.UndoValuesForInvitationChange = value;
            meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meeting;
				e.Key = "invitation";
				e.Value = meeting.State;
				PostNotification(MeetingPropsDidChanged, e);
			}
		}

		public void MakeInvitation(IMMeeting meeting) 
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoInivitationChange(item, key, value), meeting, null, meeting.UndoValuesForInvitationChange);
			meeting.MakeInvitation();
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meeting;
				e.Key = "invitation";
				e.Value = meeting.State;
				PostNotification(MeetingPropsDidChanged, e);
			}
		}
		public void RemoveInvitation(IMMeeting meeting)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoInivitationChange(item, key, value), meeting, null, meeting.UndoValuesForInvitationChange);
			meeting.RemoveInvitation();
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meeting;
				e.Key = "invitation";
				e.Value = meeting.State;
				PostNotification(MeetingPropsDidChanged, e);
			}
		}

		/// <summary>
		/// The same snapshot swap, for meeting minutes.
		/// </summary>
		private void _undoMeetingMinutesChange(object item, string key, object value)
		{
			IMMeeting meeting = item as IMMeeting;
			_undoManager.RegisterUndoAction(this, (prItem, undoKey, undoVal) => _undoMeetingMinutesChange(prItem, undoKey, undoVal), meeting, null, meeting.UndoValuesForMeetingMinutesChange);
			meeting.UndoValuesForMeetingMinutesChange = value;
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meeting;
				e.Key = "meeting_minutes";
				e.Value = meeting.State;
				PostNotification(MeetingPropsDidChanged, e);
			}
		}

		public void MakeMeetingMinutes(IMMeeting meeting)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingMinutesChange(item, key, value), meeting, null, meeting.UndoValuesForMeetingMinutesChange);
			meeting.MakeMeetingMinutes();
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meeting;
				e.Key = "meeting_minutes";
				e.Value = meeting.State;
				PostNotification(MeetingPropsDidChanged, e);
			}
		}
		public void RemoveMeetingMinutes(IMMeeting meeting)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingMinutesChange(item, key, value), meeting, null, meeting.UndoValuesForMeetingMinutesChange);
			meeting.RemoveMeetingMinutes();
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = meeting;
				e.Key = "meeting_minutes";
				e.Value = meeting.State;
				PostNotification(MeetingPropsDidChanged, e);
			}
		}

		/// <summary>
		/// After the dispatched call the meeting's invitation and minutes counters go down by one,
		/// matching the raise of the original edit.
		/// </summary>
		private void _undoMeetingParticipantChange(object item, string key, object value)
		{
			IMMeetingParticipant meetingParticipant = item as IMMeetingParticipant;
			IMMeeting meeting = meetingParticipant.Meeting;
			if (key == "MeetingAddParticipant")
			{
				MeetingAddParticipant(meeting, meetingParticipant);
			}
			else if (key == "MeetingInsertParticipant") 
			{
				MeetingInsertParticipant(meeting, meetingParticipant, (int)value);
			}
			else if (key == "MeetingRemoveParticipant") 
			{
                MeetingRemoveParticipant(meeting, meetingParticipant);
			}
			else if (key == "MeetingRemoveParticipantAt") 
			{
				MeetingRemoveParticipantAt(meeting, (int)value);
			}
			else 
			{
				ChangeMeetingParticipant(item as IMMeetingParticipant, key, value);
			}
            meeting.InvitationChangeCount--;
            meeting.MeetingMinutesChangeCount--;
        }

		public void MeetingAddParticipant(IMMeeting meeting, IMMeetingParticipant participant)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingParticipantChange(item, key, value), participant, "MeetingRemoveParticipant", null);
            participant.Meeting = meeting;
			// Appending and then sorting keeps the list ordered by CompareTo; undo removes the
			// participant by search, since its position after sorting is not recorded.
			meeting.Participants.Add(participant);
			// Sort
			meeting.Participants.Sort((x, y) => x.CompareTo(y));
			meeting.Changed = true;
			if (!IsUndo)
			{
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
            }
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				PostNotification(NumberOfMeetingParticipantsDidChanged, e);
			}
		}

		/// <summary>
		/// Insert keeps the given position unsorted, so undo can remove at the same index.
		/// </summary>
		public void MeetingInsertParticipant(IMMeeting meeting, IMMeetingParticipant participant, int index)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingParticipantChange(item, key, value), participant, "MeetingRemoveParticipantAt", index);
            participant.Meeting = meeting;
			meeting.Participants.Insert(index, participant);
			meeting.Changed = true;
			if (!IsUndo)
			{
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				PostNotification(NumberOfMeetingParticipantsDidChanged, e);
			}
		}

		public void MeetingRemoveParticipant(IMMeeting meeting, IMMeetingParticipant participant)
		{
			int index = meeting.Participants.IndexOf(participant);
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingParticipantChange(item, key, value), participant, "MeetingInsertParticipant", index);
			meeting.Participants.RemoveAt(index);
			meeting.Changed = true;
			if (!IsUndo)
			{
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				PostNotification(NumberOfMeetingParticipantsDidChanged, e);
			}
		}

		public void MeetingRemoveParticipantAt(IMMeeting meeting, int index)
		{
			IMMeetingParticipant participant = meeting.Participants[index];
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingParticipantChange(item, key, value), participant, "MeetingInsertParticipant", index);
			meeting.Participants.RemoveAt(index);
			meeting.Changed = true;
			if (!IsUndo)
			{
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
            }
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				PostNotification(NumberOfMeetingParticipantsDidChanged, e);
			}
		}

		public void ChangeMeetingParticipant(IMMeetingParticipant participant, string key, object value)
		{
			_undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoMeetingParticipantChange(item, undoKey, undoVal), participant, key, participant.ValueForKey(key));
			participant.SetValueForKey(key, value);
			// Changing which participant a row points to re-sorts the meeting's list.
			if (key.Equals("Participant", StringComparison.InvariantCultureIgnoreCase))
			{
				// Sort
                participant.Meeting.Participants.Sort((x, y) => x.CompareTo(y));
			}
			participant.Meeting.Changed = true;
			if (!IsUndo)
			{
                participant.Meeting.InvitationChangeCount++;
                participant.Meeting.MeetingMinutesChangeCount++;
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = participant;
				e.Key = key;
				e.Value = value;
				PostNotification(MeetingParticipantPropsDidChanged, e);
			}
		}

		/// <summary>
		/// Objective edits mark the meeting changed but leave the invitation and minutes counters
		/// alone.
		/// </summary>
		private void _undoMeetingObjectiveChange(object item, string key, object value)
		{
			IMMeetingObjective meetingObjective = item as IMMeetingObjective;
			IMMeeting meeting = meetingObjective.Meeting;
			if (key == "MeetingAddObjective")
			{
				MeetingAddObjective(meeting, meetingObjective);
			}
			else if (key == "MeetingInsertObjective")
			{
				MeetingInsertObjective(meeting, meetingObjective, (int)value);
			}
			else if (key == "MeetingRemoveObjective")
			{
				MeetingRemoveObjective(meeting, meetingObjective);
			}
			else if (key == "MeetingRemoveObjectiveAt")
			{
				MeetingRemoveObjectiveAt(meeting, (int)value);
			}
			else if (key == "MeetingMoveObjective") 
			{
 				int from = meeting.Objectives.IndexOf(meetingObjective);
                MeetingMoveObjective(meeting, from, (int)value);
			}
			else if (key == "MeetingMoveObjectives")
			{
				List<IMMeetingObjective> objectives = value as List<IMMeetingObjective>;
				List<IMMeetingObjective> undoValue = new List<IMMeetingObjective>(meeting.Objectives);
				// The first objective is only a handle for reaching the meeting on undo, so this
				// needs a non-empty list.
				_undoManager.RegisterUndoAction(this, (item1, key1, value1) => _undoMeetingObjectiveChange(item1, key1, value1), objectives[0], "MeetingMoveObjectives", undoValue);
				meeting.Objectives.Clear();
				meeting.Objectives.AddRange(objectives);
				meeting.Changed = true;
				if (!_disableNotify)
				{
					IMChangeValueEventArgs e = new IMChangeValueEventArgs();
					e.Item = objectives;
					PostNotification(NumberOfMeetingObjectivesDidChanged, e);
				}
			}
			else
			{
				ChangeObjective(meetingObjective, key, value);
			}
		}

		public void MeetingAddObjective(IMMeeting meeting, IMMeetingObjective objective)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingObjectiveChange(item, key, value), objective, "MeetingRemoveObjective", null);
            objective.Meeting = meeting;
            meeting.Objectives.Add(objective);
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = objective;
				PostNotification(NumberOfMeetingObjectivesDidChanged, e);
			}
		}

		public void MeetingInsertObjective(IMMeeting meeting, IMMeetingObjective objective, int index)
		{
			// Undo of an insert removes the objective by search; the recorded index is not used.
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingObjectiveChange(item, key, value), objective, "MeetingRemoveObjective", index);
            objective.Meeting = meeting;
			meeting.Objectives.Insert(index, objective);
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = objective;
				PostNotification(NumberOfMeetingObjectivesDidChanged, e);
			}
		}

		public void MeetingRemoveObjective(IMMeeting meeting, IMMeetingObjective objective)
		{
			int index = meeting.Objectives.IndexOf(objective);
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingObjectiveChange(item, key, value), objective, "MeetingInsertObjective", index);
			meeting.Objectives.RemoveAt(index);
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = objective;
				PostNotification(NumberOfMeetingObjectivesDidChanged, e);
			}
		}

		public void MeetingRemoveObjectiveAt(IMMeeting meeting, int index)
		{
			IMMeetingObjective objective = meeting.Objectives[index];
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingObjectiveChange(item, key, value), objective, "MeetingInsertObjective", index);
			meeting.Objectives.RemoveAt(index);
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = objective;
				PostNotification(NumberOfMeetingObjectivesDidChanged, e);
			}
		}

		/// <summary>
		/// Unlike MoveMeetingType, toIndex is used as given in the shortened list.
		/// </summary>
		public void MeetingMoveObjective(IMMeeting meeting, int fromIndex, int toIndex) {
            IMMeetingObjective objective = meeting.Objectives[fromIndex];
            _undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingObjectiveChange(item, key, value), objective, "MeetingMoveObjective", fromIndex);
            meeting.Objectives.RemoveAt(fromIndex);
            meeting.Objectives.Insert(toIndex, objective);
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = objective;
				PostNotification(NumberOfMeetingObjectivesDidChanged, e);
			}
		}

		/// <summary>
		/// Same removal order as MoveMeetingTypes; the old first objective anchors the undo action
		/// and the old order is restored whole.
		/// </summary>
		public void MeetingMoveObjectives(IMMeeting meeting, int[] indexes, int toIndex)
        {
            List<IMMeetingObjective> oldList = new List<IMMeetingObjective>(meeting.Objectives);
			List<IMMeetingObjective> objectives = new List<IMMeetingObjective>();
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingObjectiveChange(item, key, value), oldList[0], "MeetingMoveObjectives", oldList);
			foreach (int i in indexes.Reverse()) {
				objectives.Add(meeting.Objectives[i]);
				meeting.Objectives.RemoveAt(i);
			}
			objectives.Reverse();
            meeting.Objectives.InsertRange(toIndex, objectives);
			meeting.Changed = true;
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = objectives;
				PostNotification(NumberOfMeetingObjectivesDidChanged, e);
			}
		}

		public void ChangeObjective(IMMeetingObjective objective, string key, object value)
        {
			_undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoMeetingObjectiveChange(item, undoKey, undoVal), objective, key, objective.ValueForKey(key));
			objective.SetValueForKey(key, value);
			objective.Meeting.Changed = true;
			if (!_disableNotify)
            {
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = objective;
				e.Key = key;
				e.Value = value;
				PostNotification(MeetingObjectivePropsDidChanged, e);
			}
		}
        #endregion

        #region undo delegates agenda
        private void _undoMeetingAgendaChange(object item, string key, object value)
		{
			IMMeetingAgendaItem meetingAgenda = item as IMMeetingAgendaItem;
			IMMeeting meeting = meetingAgenda.Meeting;
			if (key == "MeetingAddAgendaItem")
			{
				MeetingAddAgendaItem(meeting, meetingAgenda);
			}
			else if (key == "MeetingInsertAgendaItem")
			{
				MeetingInsertAgendaItem(meeting, meetingAgenda, (int)value);
			}
			else if (key == "MeetingRemoveAgendaItem")
			{
				MeetingRemoveAgendaItem(meeting, meetingAgenda);
			}
			else if (key == "MeetingRemoveAgendaItemAt")
			{
				MeetingRemoveAgendaItemAt(meeting, (int)value);
			}
			else if (key == "MeetingMoveAgendaItems")
			{
				List<IMMeetingAgendaItem> agendaItems = value as List<IMMeetingAgendaItem>;
				List<IMMeetingAgendaItem> undoValue = new List<IMMeetingAgendaItem>(meeting.AgendaItems);
				// The first agenda item of the stored order anchors the redo, giving the callback
				// a way back to the meeting.
				_undoManager.RegisterUndoAction(this, (item1, key1, value1) => _undoMeetingAgendaChange(item1, key1, value1), agendaItems[0], "MeetingMoveAgendaItems", undoValue);
				meeting.AgendaItems.Clear();
				meeting.AgendaItems.AddRange(agendaItems);
				// The meeting's StartDidChange runs after each reorder, here and in
				// MeetingMoveAgendaItems.
				meeting.StartDidChange();
				meeting.Changed = true;
				if (!_disableNotify)
				{
					IMChangeValueEventArgs e = new IMChangeValueEventArgs();
					e.Item = agendaItems;
					PostNotification(NumberOfMeetingAgendaItemsDidChanged, e);
				}
			}
            else if (key.Equals("start", StringComparison.OrdinalIgnoreCase) || key.Equals("finish", StringComparison.OrdinalIgnoreCase) || key.Equals("delay", StringComparison.OrdinalIgnoreCase))
            {
                // Date keys, including delay, swap the item's date snapshot just as meetings do.
                _undoManager.RegisterUndoAction(this, (prItem, undoKey, undoVal) => _undoMeetingAgendaChange(prItem, undoKey, undoVal), meetingAgenda, key, meetingAgenda.UndoValuesForDateChange);
                meetingAgenda.UndoValuesForDateChange = value;
                meeting.Changed = true;
				if (!_disableNotify)
				{
					IMChangeValueEventArgs e = new IMChangeValueEventArgs();
					e.Item = meetingAgenda;
					e.Key = "start";
					PostNotification(MeetingAgendaItemPropsDidChanged, e);
				}
			}
			else
			{
				ChangeAgendaItem(meetingAgenda, key, value);
			}
			meeting.InvitationChangeCount--;
			meeting.MeetingMinutesChangeCount--;
		}

		public void MeetingAddAgendaItem(IMMeeting meeting, IMMeetingAgendaItem agendaItem)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingAgendaChange(item, key, value), agendaItem, "MeetingRemoveAgendaItem", null);
            agendaItem.Meeting = meeting;
			meeting.AgendaItems.Add(agendaItem);
			meeting.Changed = true;
			if (!IsUndo)
			{
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = agendaItem;
				PostNotification(NumberOfMeetingAgendaItemsDidChanged, e);
			}
		}

		public void MeetingInsertAgendaItem(IMMeeting meeting, IMMeetingAgendaItem agendaItem, int index)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingAgendaChange(item, key, value), agendaItem, "MeetingRemoveAgendaItemAt", index);
            agendaItem.Meeting = meeting;
			meeting.AgendaItems.Insert(index, agendaItem);
			meeting.Changed = true;
			if (!IsUndo)
			{
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
			} 
			else
            {
				// When an undo puts a removed item back, PerformPostUndoDelete pairs with the
				// PrepareForDelete done at removal.
				agendaItem.PerformPostUndoDelete();
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = agendaItem;
				PostNotification(NumberOfMeetingAgendaItemsDidChanged, e);
			}
		}

		public void MeetingRemoveAgendaItem(IMMeeting meeting, IMMeetingAgendaItem agendaItem)
		{
			int index = meeting.AgendaItems.IndexOf(agendaItem);
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingAgendaChange(item, key, value), agendaItem, "MeetingInsertAgendaItem", index);
			agendaItem.PrepareForDelete();
            meeting.AgendaItems.RemoveAt(index);
			meeting.Changed = true;
			if (!IsUndo)
			{
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = agendaItem;
				PostNotification(NumberOfMeetingAgendaItemsDidChanged, e);
			}
		}

		public void MeetingRemoveAgendaItemAt(IMMeeting meeting, int index)
		{
			IMMeetingAgendaItem agendaItem = meeting.AgendaItems[index];
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingAgendaChange(item, key, value), agendaItem, "MeetingInsertAgendaItem", index);
			agendaItem.PrepareForDelete();
            meeting.AgendaItems.RemoveAt(index);
			meeting.Changed = true;
			if (!IsUndo)
			{
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = agendaItem;
				PostNotification(NumberOfMeetingAgendaItemsDidChanged, e);
			}
		}

		public void MeetingMoveAgendaItems(IMMeeting meeting, int[] indexes, int toIndex)
        {
            List<IMMeetingAgendaItem> oldList = new List<IMMeetingAgendaItem>(meeting.AgendaItems);
			List<IMMeetingAgendaItem> agendaItems = new List<IMMeetingAgendaItem>();
			// Anchors the undo on the current first item, so the meeting must have at least one
			// agenda item.
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingAgendaChange(item, key, value), meeting.AgendaItems[0], "MeetingMoveAgendaItems", oldList);
			foreach (int i in indexes.Reverse()) {
				agendaItems.Add(meeting.AgendaItems[i]);
				meeting.AgendaItems.RemoveAt(i);
			}
			agendaItems.Reverse();
            meeting.AgendaItems.InsertRange(toIndex, agendaItems);
			meeting.StartDidChange();
			meeting.Changed = true;
			if (!IsUndo)
			{
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = agendaItems;
				PostNotification(NumberOfMeetingAgendaItemsDidChanged, e);
			}
		}

		public void ChangeAgendaItem(IMMeetingAgendaItem agendaItem, string key, object value)
		{
            if (key.Equals("start", StringComparison.OrdinalIgnoreCase) || key.Equals("finish", StringComparison.OrdinalIgnoreCase) || key.Equals("delay", StringComparison.OrdinalIgnoreCase))
            {
                // Date keys record the item's date snapshot; other keys record the single old
                // value.
                _undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoMeetingAgendaChange(item, undoKey, undoVal), agendaItem, key, agendaItem.UndoValuesForDateChange);
            }
            else
            {
                _undoManager.RegisterUndoAction(this, (item, undoKey, undoVal) => _undoMeetingAgendaChange(item, undoKey, undoVal), agendaItem, key, agendaItem.ValueForKey(key));
            }
            agendaItem.SetValueForKey(key, value);
			agendaItem.Meeting.Changed = true;
			if (!IsUndo)
			{
				agendaItem.Meeting.InvitationChangeCount++;
				agendaItem.Meeting.MeetingMinutesChangeCount++;
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = agendaItem;
				e.Key = key;
				e.Value = value;
				PostNotification(MeetingAgendaItemPropsDidChanged, e);
			}
		}
        #endregion

        #region undo delegates attachments
        /// <summary>
        /// As with entry attachments, re-adding completes the pending delete first. Only plain
        /// attachments move the counters back, matching MeetingAddAttachment, which counts only
        /// that type.
        /// </summary>
        private void _undoMeetingAttachmentsChange(object item, string key, object value)
		{
			IMMeetingAttachmentPair pair = item as IMMeetingAttachmentPair;
            IMMeeting meeting = pair.Meeting;
            IMAttachmentItem attachmentItem = pair.AttachmentItem;
            if (key == "MeetingAddAttachment")
			{
                // Delete is only in postDelete state ...
                attachmentItem.PerformPostDelete();
                if (_deletedAttachments.ContainsKey(attachmentItem.Uid))
                {
                    _deletedAttachments.Remove(attachmentItem.Uid);
                }
                MeetingAddAttachment(meeting, attachmentItem);
            }
			else if (key == "MeetingRemoveAttachment")
			{
				MeetingRemoveAttachment(meeting, attachmentItem);
            }
            if (attachmentItem.Type == IMAttachmentItemType.Attachment)
            {
                meeting.InvitationChangeCount--;
                meeting.MeetingMinutesChangeCount--;
            }
		}

		public void MeetingAddAttachment(IMMeeting meeting, IMAttachmentItem attachmentItem)
		{
			_undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingAttachmentsChange(item, key, value), new IMMeetingAttachmentPair(meeting, attachmentItem), "MeetingRemoveAttachment", null);
            meeting.Attachments.Add(attachmentItem);
			meeting.Changed = true;
			if (attachmentItem.Type == IMAttachmentItemType.Attachment && !IsUndo)
			{
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
            }
			if (_deletedAttachments.ContainsKey(attachmentItem.Uid))
			{
				_deletedAttachments.Remove(attachmentItem.Uid);
			}
			if (!_attachments.ContainsKey(attachmentItem.Uid))
			{
				_attachments.Add(attachmentItem.Uid, attachmentItem);
			}
			if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = attachmentItem;
				PostNotification(NumberOfMeetingAttachmentItemsDidChanged, e);
			}
		}

		public void MeetingRemoveAttachment(IMMeeting meeting, IMAttachmentItem attachmentItem)
		{
            // Removing the meeting's latest invitation or minutes document is handed to
            // RemoveInvitation or RemoveMeetingMinutes, which restore the earlier state through
            // their snapshot; nothing else here runs then.
            if (attachmentItem.Type == IMAttachmentItemType.Invitation && (object)meeting.LastInvitation == (object)attachmentItem) {
                RemoveInvitation(meeting);
                return;
            }
            if (attachmentItem.Type == IMAttachmentItemType.MeetingMinutes && (object)meeting.LastMeetingMinute == (object)attachmentItem)
            {
                RemoveMeetingMinutes(meeting);
                return;
            }
            // Delete in file is only in prepare state, empty in componentimage class ...
            attachmentItem.PrepareForDelete();
            _undoManager.RegisterUndoAction(this, (item, key, value) => _undoMeetingAttachmentsChange(item, key, value), new IMMeetingAttachmentPair(meeting, attachmentItem), "MeetingAddAttachment", null);
            meeting.Attachments.Remove(attachmentItem);
			meeting.Changed = true;
			if (!IsUndo)
			{
                // Removal raises the counters for every attachment type, unlike adding.
                meeting.InvitationChangeCount++;
                meeting.MeetingMinutesChangeCount++;
            }
            if (_attachments.ContainsKey(attachmentItem.Uid))
            {
                _attachments.Remove(attachmentItem.Uid);
            }
            if (!_deletedAttachments.ContainsKey(attachmentItem.Uid))
            {
                _deletedAttachments.Add(attachmentItem.Uid, attachmentItem);
            }
            if (!_disableNotify)
			{
				IMChangeValueEventArgs e = new IMChangeValueEventArgs();
				e.Item = attachmentItem;
				PostNotification(NumberOfMeetingAttachmentItemsDidChanged, e);
			}
		}

		#endregion

		#endregion
	}
}
