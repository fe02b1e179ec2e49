/*
 * Holds one meeting of a project with its participants, objectives, agenda items, attachments and
 * logged entries, and keeps them consistent as the meeting moves between template, active and
 * archived states. Edits to the start, the finish or an agenda item's times ripple through the
 * agenda in list order. They end in UpdateEvent, which copies name, times and location into an
 * Outlook appointment whose EntryID is stored here. Invitations and minutes are rendered as PDF
 * reports and kept as attachments in the project's Attachments dictionary; when replaced they move
 * to DeletedAttachments so undo can bring them back. Archiving swaps live participants and entries
 * for cloned snapshots, and the XML writer and loader persist all of it, migrating older state
 * numbering on load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using iMeetingX.Properties;
using System.IO;
using Microsoft.Office.Interop.Outlook;
using System.Xml;
using System.Runtime.InteropServices;
using iMeetingX.Gui.Helpers;

namespace iMeetingX.DataModel
{
	/// <summary>
	/// Implements the attachment parent interface, so attachments created with this meeting as
	/// owner, through new IMAttachmentItem(this) or MakeCopy(this), refer back to it.
	/// </summary>
	public class IMMeeting : IMDataObject, IIMAttachmentItemParent
	{
		/// <summary>
		/// Owning project; it supplies new ids, the shared Attachments and DeletedAttachments
		/// dictionaries, the live participants and entries, and the calendar settings.
		/// </summary>
		private IMProject _project;

		/// <summary>
		/// Taken from the project's NextMeetingId by the copy factories; it appears in FileName,
		/// AttachmentsFolder, the archive temp folder and the iCal UID.
		/// </summary>
		private ulong _uid;
		/// <summary>
		/// Dirty flag set by most mutations and cleared only at the end of LoadXMLRepresentation.
		/// </summary>
		private bool _changed;

		private IMMeetingState _state;
		/// <summary>
		/// State in force before MakeArchive; RemoveArchive puts it back.
		/// </summary>
		private IMMeetingState _lastState;
		/// <summary>
		/// Raw State number read from files saved before version 15, kept as read while _state
		/// holds the mapped value.
		/// </summary>
		private int _pre15State;

		private DateTime _created;
		/// <summary>
		/// These stay null until the matching document is produced or the state is reached; the
		/// remove methods reset them to null, and the XML writer omits null ones.
		/// </summary>
		private DateTime? _invitationDate;
		private DateTime? _minutedDate;
		private DateTime? _archivationDate;

		/// <summary>
		/// Only stored and round-tripped through XML in this class.
		/// </summary>
		private string _iCalEventIdentifier;
		/// <summary>
		/// EntryID of the Outlook appointment; null means no event exists, which makes UpdateEvent
		/// call CreateEvent instead.
		/// </summary>
		private string _outlookEventIdentifier;

		private IMMeetingType _meetingType;

		/// <summary>
		/// Set only through MeetingTypeUid; loading resolves the Type element straight to
		/// _meetingType.
		/// </summary>
		private ulong _meetingTypeUid;

		private string _name;
		/// <summary>
		/// Cached text shown for the meeting, rebuilt from name and start date by MakeDisplayName.
		/// </summary>
		private string _displayName;
		private string _location;

		private string _agendaNotes;

		private DateTime _start;
		private DateTime _finish;

		/// <summary>
		/// Counter behind NextAgendaItemId; after loading it is one past the highest agenda item
		/// Uid seen.
		/// </summary>
		private ulong _lastAgendaItemId;

		private List<IMMeetingParticipant> _participants;
		private List<IMMeetingObjective> _objectives;
		private List<IMMeetingAgendaItem> _agendaItems;
		private List<IMAttachmentItem> _attachments;
		private List<IMMeetingEntry> _entries;

		/// <summary>
		/// Entry links captured by PrepareForDelete so that PerformPostUndoDelete can reattach
		/// them.
		/// </summary>
		private List<IMEntryMeetingLink> _savedEntries;
		/// <summary>
		/// Participant clones keyed by Uid; an archived meeting points to these instead of the
		/// project's live participants.
		/// </summary>
		private Dictionary<ulong, IMParticipant> _archivedParticipants;

		/// <summary>
		/// The current invitation and minutes documents; each also sits in _attachments and in the
		/// project's Attachments dictionary.
		/// </summary>
		private IMAttachmentItem _lastInvitation;
		private IMAttachmentItem _lastMeetingMinutes;

		/// <summary>
		/// Revision counters compared with the ChangeCount stamped on each document to decide
		/// whether it is outdated; see NeedNewInvitation.
		/// </summary>
		private uint _invitationChangeCount;
		private uint _meetingMinutesChangeCount;

		/// <summary>
		/// Builds an empty template meeting with uid 0, starting today at 08:00 and lasting one
		/// hour. Changed starts true, so a new meeting counts as unsaved.
		/// </summary>
		public IMMeeting(IMProject project)
		{
			this._project = project;

			this._participants = new List<IMMeetingParticipant>();
			this._objectives = new List<IMMeetingObjective>();
			this._agendaItems = new List<IMMeetingAgendaItem>();
			this._attachments = new List<IMAttachmentItem>();
			this._entries = new List<IMMeetingEntry>();

			this._savedEntries = new List<IMEntryMeetingLink>();
			this._archivedParticipants = new Dictionary<ulong, IMParticipant>();

			this._uid = 0;
			this._lastAgendaItemId = 0;

			this._state = IMMeetingState.Template;

			this._created = DateTime.Now;
			this._invitationDate = null;
			this._minutedDate = null;
			this._archivationDate = null;

			this._iCalEventIdentifier = null;
			this._outlookEventIdentifier = null;

			this._displayName = null;
			this._name = null;

			this._start = Utils.TodayWithTime(8, 0, 0);
			this._finish = this._start.AddHours(1.0);

			this._meetingType = null;

			this._lastInvitation = null;
			this._lastMeetingMinutes = null;
			this._invitationChangeCount = 0;
			this._meetingMinutesChangeCount = 0;

			this._changed = true;
		}

		/// <summary>
		/// Copies content from another meeting into this one, leaving Uid, creation time, event
		/// identifiers and entries untouched. Participants, objectives and agenda items are rebuilt
		/// as new children owned by this meeting, so editing the copy does not touch the source's
		/// child objects. Attachments are added through MakeCopy, and the invitation and minutes
		/// pointers are remapped to the copies made from the source's documents.
		/// </summary>
		public void UpdateValues(IMMeeting meeting)
		{
			this._project = meeting.Project;
			this._state = meeting.State;

			this._invitationDate = meeting.InvitationDate;
			this._minutedDate = meeting.MinutedDate;
			this._archivationDate = meeting.ArchivationDate;

			this._meetingType = meeting.MeetingType;

			this._displayName = meeting.DisplayName;
			this._name = meeting.Name;
			this._location = meeting.Location;
			this._agendaNotes = meeting.AgendaNotes;
			this._start = meeting.Start;
			this._finish = meeting.Finish;

			// Archive snapshots are not carried over to the copy.
			this._archivedParticipants.Clear();

			this._participants.Clear();
			this._lastInvitation = null;
			this._lastMeetingMinutes = null;
			this._invitationChangeCount = meeting.InvitationChangeCount;
			this._meetingMinutesChangeCount = meeting.MeetingMinutesChangeCount;

			foreach (IMMeetingParticipant mp in meeting.Participants) {
				IMMeetingParticipant nmp = new IMMeetingParticipant(this);
				nmp.UpdateValues(mp);
				// Set after UpdateValues so the child's back-reference ends on this meeting,
				// whatever UpdateValues copied.
				nmp.Meeting = this;
				this._participants.Add(nmp);
			}
			this._objectives.Clear();
			foreach (IMMeetingObjective mo in meeting.Objectives) {
				IMMeetingObjective nmo = new IMMeetingObjective(this);
				nmo.UpdateValues(mo);
				nmo.Meeting = this;
				this._objectives.Add(nmo);
			}
			this._agendaItems.Clear();
			foreach (IMMeetingAgendaItem mai in meeting.AgendaItems) {
				IMMeetingAgendaItem amai = new IMMeetingAgendaItem(this);
				amai.UpdateValues(mai);
				amai.Meeting = this;
				this._agendaItems.Add(amai);
			}
			foreach (IMAttachmentItem a in meeting.Attachments) {
				IMAttachmentItem copy = a.MakeCopy(this);
				// A null copy is skipped, so the copy may hold fewer attachments than the source.
				if (copy == null)
					continue;
				this._attachments.Add(copy);
				// Registers the copy with the project under its Uid so project-wide lookups find
				// it; an existing key is left as it is.
				if (!this._project.Attachments.ContainsKey(copy.Uid))
					this._project.Attachments.Add(copy.Uid, copy);
				// A reference comparison with the source's pointers decides which copy becomes the
				// new invitation or minutes document.
				if (a == meeting.LastInvitation)
					this._lastInvitation = copy;
				if (a == meeting.LastMeetingMinute)
					this._lastMeetingMinutes = copy;
			}
			this._changed = true;
		}

		/// <summary>
		/// Returns 1 whenever this name, y or y's name is null, so such meetings sort after the
		/// other; otherwise compares the names with string.CompareTo.
		/// </summary>
		public int CompareName(IMMeeting y)
		{
			if (this.Name == null || y == null || y.Name == null)
				return 1;
			return this.Name.CompareTo(y.Name);
		}

		/// <summary>
		/// Orders by Start and falls back to Name on a tie. The same null rule as in CompareName is
		/// applied before the dates are looked at.
		/// </summary>
		public int CompareDateAndName(IMMeeting y)
		{
			if (this.Name == null || y == null || y.Name == null)
				return 1;
			int res = this.Start.CompareTo(y.Start);
			if (res == 0)
				res = this.Name.CompareTo(y.Name);
			return res;
		}

		/// <summary>
		/// Stores GeneratedDisplayName; SetValueForKey calls it when the name or start changes, and
		/// the copy factories call it after copying.
		/// </summary>
		public void MakeDisplayName()
		{
			this._displayName = this.GeneratedDisplayName;
		}

		/// <summary>
		/// Adds an appointment to the given folder, for active meetings only, and stores its
		/// EntryID. Any exception from the Outlook calls is caught and leaves the identifier as it
		/// was.
		/// </summary>
		public void CreateEventInCalendar(MAPIFolder calendar)
		{
			if (this._state != IMMeetingState.Active)
				return;
			try
			{
				AppointmentItem appItem = (AppointmentItem)calendar.Items.Add(OlItemType.olAppointmentItem);
				appItem.Subject = this.Name;
				appItem.Start = this.Start;
				appItem.End = this.Finish;
				appItem.Location = this.Location;
				appItem.ReminderSet = false;
				appItem.Save();
				this._outlookEventIdentifier = appItem.EntryID;
				appItem = null;
				this._changed = true;
			}
			catch { }
		}

		/// <summary>
		/// Deletes the stored appointment through the folder's session; the identifier is cleared
		/// even when no appointment is found for it.
		/// </summary>
		public void RemoveEventFromCalendar(MAPIFolder calendar)
		{
			if (!String.IsNullOrEmpty(this._outlookEventIdentifier))
			{
				AppointmentItem appItem = calendar.Session.GetItemFromID(this._outlookEventIdentifier, Type.Missing) as AppointmentItem;
				if (appItem != null)
					appItem.Delete();
				appItem = null;
				this._outlookEventIdentifier = null;
			}
		}

		/// <summary>
		/// Copies subject, times and location onto the existing appointment. Without an identifier
		/// it hands over to CreateEvent, which does nothing unless the meeting is active. An update
		/// needs Outlook present and a project event calendar with an Outlook identifier; otherwise
		/// nothing happens, and Outlook exceptions are swallowed.
		/// </summary>
		public void UpdateEvent()
		{
			if (_outlookEventIdentifier == null) {
				this.CreateEvent();
				return;
			}
			if (Utils.HaveOutlook && this._project.EventCalendar != null && !String.IsNullOrEmpty(this._project.EventCalendar.OutlookIdentifier)) {
				try {
					// A new Application object is created on each call; the item is looked up by
					// the stored EntryID, and a lookup that yields no appointment is skipped.
					Application app = new Application();
					AppointmentItem appItem = app.Session.GetItemFromID(_outlookEventIdentifier, Type.Missing) as AppointmentItem;
					if (appItem != null)
					{
						appItem.Subject = this.Name;
						appItem.Start = this.Start;
						appItem.End = this.Finish;
						appItem.Location = this.Location;
						appItem.Save();
					}
					app = null;
					appItem = null;
				}
				catch { }
			}
		}

		/// <summary>
		/// Creates the appointment in the project's calendar folder, found by its Outlook
		/// identifier, for active meetings only. It stores the EntryID so later updates and removal
		/// can find the item, and it turns ReminderSet off on the new item.
		/// </summary>
		public void CreateEvent()
		{
			if (_state != IMMeetingState.Active)
				return;
			if (Utils.HaveOutlook && this._project.EventCalendar != null && !String.IsNullOrEmpty(this._project.EventCalendar.OutlookIdentifier)) {
				try {
					Application app = new Application();
					MAPIFolder cal = app.Session.GetFolderFromID(this._project.EventCalendar.OutlookIdentifier, null);
					AppointmentItem appItem = (AppointmentItem)cal.Items.Add(OlItemType.olAppointmentItem);
					appItem.Subject = this.Name;
					appItem.Start = this.Start;
					appItem.End = this.Finish;
					appItem.Location = this.Location;
					appItem.ReminderSet = false;
					appItem.Save();
					this._outlookEventIdentifier = appItem.EntryID;
					cal = null;
					appItem = null;
				}
				catch { }
			}
		}

		/// <summary>
		/// Deletes the appointment when Outlook and a calendar are configured. Once an identifier
		/// was set, it is cleared whether or not the deletion ran or succeeded.
		/// </summary>
		public void RemoveEvent()
		{
			if (!String.IsNullOrEmpty(this._outlookEventIdentifier)) {
				if (Utils.HaveOutlook && this._project.EventCalendar != null && !String.IsNullOrEmpty(this._project.EventCalendar.OutlookIdentifier)) {
					try {
						Application app = new Application();
						AppointmentItem appItem = app.Session.GetItemFromID(this._outlookEventIdentifier, Type.Missing) as AppointmentItem;
						if (appItem != null)
							appItem.Delete();
						app = null;
						appItem = null;
						this._outlookEventIdentifier = null;
					}
					catch { }
				}
				this._outlookEventIdentifier = null;
			}
		}

		/// <summary>
		/// Reflows the agenda after the meeting start moved. Items are laid end to end from _start,
		/// each shifted by its positive Delay, and the meeting finish becomes the last item's
		/// finish; the first item's delay is forced to zero. Example: start 09:00, items of 30 and
		/// 45 minutes, 15 minutes delay on the second, give 09:00 to 09:30 and 09:45 to 10:30, so
		/// finish is 10:30. With no agenda items the finish becomes start plus one hour. Ends by
		/// syncing the calendar event.
		/// </summary>
		public void StartDidChange()
		{
			if (this._agendaItems.Count > 0) {
				DateTime thisDate = this._start;
				TimeSpan duration, delay;
				int ix = 0;
				foreach (IMMeetingAgendaItem mai in this._agendaItems) {
					if (ix==0) {
						mai.Delay = new TimeSpan(0);
					}
					duration = mai.Duration;
					delay = mai.Delay;
					// Zero or negative delays add nothing, so each item starts no earlier than its
					// predecessor's finish.
					if (delay.Ticks > 0) {
						thisDate = thisDate.Add(delay);
					}
					mai.Start = thisDate;
					mai.Finish = thisDate.Add(duration);
					thisDate = mai.Finish;
					ix++;
				}
				this._finish = thisDate;
			} else
				this._finish = this._start.AddHours(1.0);
			this.UpdateEvent();
		}

		/// <summary>
		/// Only moves the last agenda item's finish to the new meeting finish; earlier items and
		/// the start stay as they are, and then the event is synced.
		/// </summary>
		public void FinishDidChange()
		{
			if (this._agendaItems.Count > 0) {
				this._agendaItems.Last().Finish = this._finish;
			}
			this.UpdateEvent();
		}

		/// <summary>
		/// Re-anchors the whole agenda around an item whose Start was edited; the item keeps its
		/// Duration, so its Finish moves with it. For an item that is not first, a gap between the
		/// previous finish plus the item's current delay and its new start becomes the item's
		/// Delay. Earlier items are then walked backwards, each made to end where the one after it
		/// starts less that item's delay, and this gives the new meeting start. Later items are
		/// laid out forward as in StartDidChange.
		/// </summary>
		public void StartOfAgendaItemDidChange(IMMeetingAgendaItem agendaItem)
		{
			// IndexOf yields -1 for an item not in the list; that takes the first-item branch, and
			// nextIndex 0 then lays out the whole agenda after the item's finish.
			int thisIndex = this._agendaItems.IndexOf(agendaItem);
			int nextIndex = thisIndex + 1;

			int ix;


			TimeSpan inserted = new TimeSpan(0);
			TimeSpan delay = agendaItem.Delay;
			TimeSpan duration = agendaItem.Duration;

			agendaItem.Finish = agendaItem.Start.Add(duration);

			DateTime thisDate, newStart;
			IMMeetingAgendaItem ai;

			if (thisIndex > 0) {
				ai = this._agendaItems[thisIndex - 1];
				if (delay.Ticks > 0) {
					thisDate = ai.Finish.Add(delay);
					newStart = agendaItem.Start.Subtract(delay);
				} else {
					thisDate = ai.Finish;
					newStart = agendaItem.Start;
				}
				// Only a positive gap is stored, so moving an item earlier never makes its delay
				// negative; the old delay then stays.
				inserted = newStart.Subtract(thisDate);
				if (inserted.Ticks > 0) {
					agendaItem.Delay = inserted;
				}
				// Check previous agenda items and update date if necessary
				ix = thisIndex - 1;
				while (ix >= 0) {
					ai = this._agendaItems[ix];
					duration = ai.Duration;
					delay = ai.Delay;
					ai.Finish = newStart;
					ai.Start = newStart.Subtract(duration);
					if (delay.Ticks > 0)
						newStart = ai.Start.Subtract(delay);
					else
						newStart = ai.Start;
					ix--;
				}
			} else {
				// For the first item, its new start becomes the meeting start directly.
				thisDate = agendaItem.Start;
				newStart = agendaItem.Start;
			}
			this._start = newStart;
			thisDate = agendaItem.Finish;

			// Check next agenda items and update dates if necessary
			ix = nextIndex;
			// Example: the edited item now ends at 10:30 and the next item has a 10 minute delay
			// and lasts 20 minutes, so it runs from 10:40 to 11:00.
			while (ix < this._agendaItems.Count) {
				ai = this._agendaItems[ix];
				duration = ai.Duration;
				delay = ai.Delay;
				if (delay.Ticks > 0)
					thisDate = thisDate.Add(delay);
				ai.Start = thisDate;
				ai.Finish = thisDate.Add(duration);
				thisDate = ai.Finish;
				ix++;
			}

			this._finish = thisDate;

			this.UpdateEvent();
		}

		/// <summary>
		/// Handles an edited item finish. The item itself stays as set, and every later item is
		/// laid end to end after it with its positive delay, keeping its duration. The meeting
		/// finish becomes the last computed finish; for the last item that is simply its own
		/// finish.
		/// </summary>
		public void FinishOfAgendaItemDidChange(IMMeetingAgendaItem agendaItem)
		{
			int thisIndex = this._agendaItems.IndexOf(agendaItem);
			int nextIndex = thisIndex + 1;

			int ix;


			DateTime thisDate = agendaItem.Finish;

			IMMeetingAgendaItem ai;

			// Check next agenda items and update dates if necessary
			ix = nextIndex;
			while (ix < this._agendaItems.Count) {
				ai = this._agendaItems[ix];
				TimeSpan duration = ai.Duration;
				TimeSpan delay = ai.Delay;
				if (delay.Ticks > 0)
					thisDate = thisDate.Add(delay);
				ai.Start = thisDate;
				ai.Finish = thisDate.Add(duration);
				thisDate = ai.Finish;
				ix++;
			}

			this._finish = thisDate;

			this.UpdateEvent();
		}

		/// <summary>
		/// Derives a new template from this meeting. It takes a new uid from the project, copies
		/// content, sets State to Template and appends the localized template suffix to the name.
		/// It then calls RemoveArchive, RemoveInvitation and RemoveMeetingMinutes on the copy, so
		/// the copied documents go to the project's DeletedAttachments.
		/// </summary>
		public IMMeeting MakeTemplate()
		{
			IMMeeting tpl = new IMMeeting(this._project);
			tpl.Uid = this._project.NextMeetingId;
			tpl.UpdateValues(this);
			tpl.State = IMMeetingState.Template;
			tpl.Name = tpl.Name + Utils.LocalizedString("DefaultTemplateNameSuffix", "IMPlanViewStrings");
			tpl.MakeDisplayName();
			tpl.RemoveArchive();
			tpl.RemoveInvitation();
			tpl.RemoveMeetingMinutes();
			tpl.Changed = true;
			return tpl;
		}

		/// <summary>
		/// Duplicates this meeting as an active meeting with a new uid; times and everything
		/// UpdateValues copies are kept.
		/// </summary>
		public IMMeeting MakeCopy()
		{
			IMMeeting meeting = new IMMeeting(this._project);
			meeting.Uid = this._project.NextMeetingId;
			meeting.UpdateValues(this);
			meeting.State = IMMeetingState.Active;
			meeting.MakeDisplayName();
			meeting.Changed = true;
			return meeting;
		}

		/// <summary>
		/// Instantiates a meeting from a template. Every occurrence of the template suffix is
		/// removed from the name, the start is set to today at 08:00, and StartDidChange lays the
		/// agenda out from there. The copy is active and has no Outlook identifier, so the
		/// UpdateEvent at the end of StartDidChange goes on to CreateEvent.
		/// </summary>
		public IMMeeting MakeMeeting()
		{
			IMMeeting meeting = new IMMeeting(this._project);
			meeting.Uid = this._project.NextMeetingId;
			meeting.UpdateValues(this);
			meeting.State = IMMeetingState.Active;
			meeting.Name = meeting.Name.Replace(Utils.LocalizedString("DefaultTemplateNameSuffix", "IMPlanViewStrings"), "");
			meeting.MakeDisplayName();
			meeting.Changed = true;
			meeting.Start = Utils.TodayWithTime(8, 0, 0);
			meeting.StartDidChange();
			return meeting;
		}

		/// <summary>
		/// Per-meeting folder under the system temp path, for example MeetingArchive42 inside an
		/// iMeetingX folder for uid 42.
		/// </summary>
		public string ArchiveRootTempFolder
		{
			get
			{
				return Path.Combine(Path.Combine(Path.GetTempPath(), "iMeetingX"), String.Format("MeetingArchive{0}", this._uid));
			}
		}

		/// <summary>
		/// Freezes the meeting. The prior state is remembered, and each participant referenced by a
		/// meeting participant or an agenda responsible is cloned once per Uid into
		/// _archivedParticipants. The references are switched to the clones, so later edits to
		/// project participants no longer reach this meeting. Entries are replaced by their archive
		/// copies, and minutes are generated if none exist yet.
		/// </summary>
		public void MakeArchive()
		{
			this._lastState = this._state;
			this._state = IMMeetingState.Archived;

			this._archivationDate = DateTime.Now;

			this._archivedParticipants.Clear();
			IMParticipant ap;
			foreach (IMMeetingParticipant mp in this._participants) {
				// A participant who is both attendee and responsible shares a single clone.
				if (!this._archivedParticipants.ContainsKey(mp.Participant.Uid)) {
					ap = mp.Participant.Clone();
					this._archivedParticipants.Add(ap.Uid, ap);
				} else {
					ap = this._archivedParticipants[mp.Participant.Uid];
				}
				mp.Participant = ap;
			}
			foreach (IMMeetingAgendaItem mai in this._agendaItems) {
				if (mai.Responsible != null) {
					if (!this._archivedParticipants.ContainsKey(mai.Responsible.Uid)) {
						ap = mai.Responsible.Clone();
						this._archivedParticipants.Add(ap.Uid, ap);
					} else {
						ap = this._archivedParticipants[mai.Responsible.Uid];
					}
					mai.Responsible = ap;
				}
			}

			List<IMMeetingEntry> itemEntries = new List<IMMeetingEntry>();
			foreach (IMMeetingEntry me in this._entries) {
				IMMeetingEntry ame = me.MakeArchive(this);
				itemEntries.Add(ame);
			}

			this._entries.Clear();
			this._entries.AddRange(itemEntries);

			// Minutes are generated after the entries are swapped, so the report is built from the
			// archived copies.
			if (this._lastMeetingMinutes == null) {
				this.MakeMeetingMinutes();
			}
		}

		/// <summary>
		/// Reverses MakeArchive. References go back to the project's participants, looked up by
		/// Uid, and the cached display name and image on meeting participants are cleared. Each
		/// archived entry is replaced by the project's live entry with the same Uid, which receives
		/// a new link built from the archived entry's first meeting link. The state returns to the
		/// value saved by MakeArchive and the archivation date is cleared.
		/// </summary>
		public void RemoveArchive()
		{
			foreach (IMMeetingParticipant mp in this._participants) {
				mp.DisplayName = null;
				mp.Image = null;
				mp.Participant = this._project.ParticipantWithUID(mp.Participant.Uid);
			}
			foreach (IMMeetingAgendaItem mai in this._agendaItems) {
				if (mai.Responsible != null) {
					mai.Responsible = this._project.ParticipantWithUID(mai.Responsible.Uid);
				}
			}

			List<IMMeetingEntry> itemEntries = new List<IMMeetingEntry>();
			foreach (IMMeetingEntry me in this._entries) {
				IMMeetingEntry ame = this._project.EntryWithUid(me.Uid);
				// Each archived entry needs at least one meeting link; entries read by
				// LoadXMLRepresentation get one before their data is loaded.
				ame.AddMeetingLink(new IMEntryMeetingLink(me.MeetingLinks[0]));
				itemEntries.Add(ame);
				me.RemoveArchive();
			}
			this._entries.Clear();
			this._entries.AddRange(itemEntries);

			this._archivedParticipants.Clear();
			this._state = this._lastState;
			this._archivationDate = null;
		}


		/// <summary>
		/// True when no invitation exists or its stamped ChangeCount is below the current counter;
		/// for example, counter 3 and stamp 2 give true.
		/// </summary>
		public bool NeedNewInvitation
		{
			get
			{
				if (this._lastInvitation == null)
					return true;
				if (this._lastInvitation.ChangeCount < this._invitationChangeCount)
					return true;
				return false;
			}
		}

		/// <summary>
		/// Renders the invitation report to a temporary PDF and turns it into the meeting's
		/// invitation attachment, named from the localized title plus the given date in the 'G'
		/// pattern. The old invitation is removed only after the export. The new item gets the next
		/// project attachment id and the current change counter as its stamp, so NeedNewInvitation
		/// stays false until the counter rises. The temporary PDF is then deleted, and a failed
		/// delete is ignored.
		/// </summary>
		public void MakeInvitation(DateTime date)
		{
			string filenameAlert;
			string tryFilename = Utils.MakeValidFilename(date.ToString("G"));
			string defaultTitle = Utils.LocalizedString("DocumentTitleInvitation", Utils.ITStandardStringTable);
			// Uniqueness is checked while the previous invitation is still attached, so a new file
			// with the same name gets a numbered suffix.
			string invitationFilename = this.GetValidAttachmentFilename(String.Format("{0} {1}.pdf", defaultTitle, tryFilename), null);
			string invitationFilePath = Path.Combine(Path.GetTempPath(), invitationFilename);

			IMPrintInfo pi = this._project.PrintInfoForReport("IMReportInvitation");
			pi.UpdateReportValues();
			pi.Report.AddMeetingDetails(this);
			pi.Report.CreateDocument(false);
			pi.Report.ExportToPdf(invitationFilePath);
			
			RemoveInvitation();

			this._lastInvitation = new IMAttachmentItem(this);
			this._lastInvitation.Uid = this._project.NextAttachmentId;
			this._lastInvitation.Type = IMAttachmentItemType.Invitation;
			this._lastInvitation.AssignFile(invitationFilePath, true, out filenameAlert);
			this._lastInvitation.ChangeCount = this._invitationChangeCount;
			this._attachments.Add(this._lastInvitation);
			if (!this._project.Attachments.ContainsKey(this._lastInvitation.Uid))
				this._project.Attachments.Add(this._lastInvitation.Uid, this._lastInvitation);
			this._invitationDate = date;
			this._changed = true;
			try 
			{
				File.Delete(invitationFilePath);
			}
			catch { }
		}

		/// <summary>
		/// Uses the current time as the invitation date.
		/// </summary>
		public void MakeInvitation()
		{
			this.MakeInvitation(DateTime.Now);
		}

		/// <summary>
		/// Detaches the current invitation. It is prepared for deletion, dropped from the meeting
		/// and from the project's Attachments, and kept in DeletedAttachments so undo can restore
		/// it. The invitation date is cleared and Changed is set even when no invitation existed.
		/// </summary>
		public void RemoveInvitation()
		{
			this._changed = true;
			if (this._lastInvitation != null) {
				this._lastInvitation.PrepareForDelete();
				this._attachments.Remove(this._lastInvitation);
				if (this._project.Attachments.ContainsKey(this._lastInvitation.Uid))
					this._project.Attachments.Remove(this._lastInvitation.Uid);
				if (!this._project.DeletedAttachments.ContainsKey(this._lastInvitation.Uid))
					this._project.DeletedAttachments.Add(this._lastInvitation.Uid, this._lastInvitation);
				this._lastInvitation = null;
			}
			this._invitationDate = null;
		}


		/// <summary>
		/// Same rule as NeedNewInvitation, applied to the minutes and their counter.
		/// </summary>
		public bool NeedNewMeetingMinutes
		{
			get
			{
				if (this._lastMeetingMinutes == null)
					return true;
				if (this._lastMeetingMinutes.ChangeCount < this._meetingMinutesChangeCount)
					return true;
				return false;
			}
		}

		/// <summary>
		/// Same flow as MakeInvitation for the minutes report, timestamped now. The report gets a
		/// sorted copy of the entries, ordered by the perform view's sort key; descending order
		/// comes from swapping the comparison arguments, and _entries itself keeps its order.
		/// </summary>
		public void MakeMeetingMinutes()
		{
			string filenameAlert;
			string tryFilename = Utils.MakeValidFilename(DateTime.Now.ToString("G"));
			string defaultTitle = Utils.LocalizedString("DocumentTitleMeetingMinutes", Utils.ITStandardStringTable);
			string minutesFilename = this.GetValidAttachmentFilename(String.Format("{0} {1}.pdf", defaultTitle, tryFilename), null);
			string minutesFilePath = Path.Combine(Path.GetTempPath(), minutesFilename);

			IMViewConfigPerform configPerform = this.Project.DisplayConfig.ConfigPerform;
			string sortKey = configPerform.EntriesSortKey;


			IMPrintInfo pi = this._project.PrintInfoForReport("IMReportMeetingMinutes");

			List<IMMeetingEntry> entries = new List<IMMeetingEntry>(this._entries);
			if (configPerform.EntriesSortAscending)
				entries.Sort(new Comparison<IMMeetingEntry>(delegate(IMMeetingEntry x, IMMeetingEntry y) {
					return x.CompareField(y, sortKey);
				}));
			else
				entries.Sort(new Comparison<IMMeetingEntry>(delegate(IMMeetingEntry x, IMMeetingEntry y) {
					return y.CompareField(x, sortKey);
				}));

			pi.UpdateReportValues();
			pi.Report.AddMeetingDetails(this, entries);
			pi.Report.CreateDocument(false);
			pi.Report.ExportToPdf(minutesFilePath);
			

			RemoveMeetingMinutes();

			this._lastMeetingMinutes = new IMAttachmentItem(this);
			this._lastMeetingMinutes.Uid = this._project.NextAttachmentId;
			this._lastMeetingMinutes.Type = IMAttachmentItemType.MeetingMinutes;
			this._lastMeetingMinutes.AssignFile(minutesFilePath, true, out filenameAlert);
			this._lastMeetingMinutes.ChangeCount = this._meetingMinutesChangeCount;
			this._attachments.Add(this._lastMeetingMinutes);
			if (!this._project.Attachments.ContainsKey(this._lastMeetingMinutes.Uid))
				this._project.Attachments.Add(this._lastMeetingMinutes.Uid, this._lastMeetingMinutes);
			this._minutedDate = DateTime.Now;
			try {
				File.Delete(minutesFilePath);
			}
			catch { }
		}

		/// <summary>
		/// Counterpart of RemoveInvitation for the minutes document and its date.
		/// </summary>
		public void RemoveMeetingMinutes()
		{
			this._changed = true;
			if (this._lastMeetingMinutes != null) {
				this._lastMeetingMinutes.PrepareForDelete();
				this._attachments.Remove(this._lastMeetingMinutes);
				if (this._project.Attachments.ContainsKey(this._lastMeetingMinutes.Uid))
					this._project.Attachments.Remove(this._lastMeetingMinutes.Uid);
				if (!this._project.DeletedAttachments.ContainsKey(this._lastMeetingMinutes.Uid))
					this._project.DeletedAttachments.Add(this._lastMeetingMinutes.Uid, this._lastMeetingMinutes);
				this._lastMeetingMinutes = null;
			}
			this._minutedDate = null;
		}

		/// <summary>
		/// Mails the existing invitation to the given addresses and does nothing when there is
		/// none. Placeholders in the resource mail template are filled with localized captions and
		/// meeting data; a missing author or location becomes empty text, and the date uses the
		/// short 'g' pattern. The invitation file comes first among the attachments, followed by
		/// each normal attachment flagged IncludeInMails.
		/// </summary>
		public void SendInvitations(List<String> recipients)
		{
			if (this._lastInvitation == null) {
				return;
			}

			StringBuilder mailBody = new StringBuilder(Resources.MailTemplate);
			string subject = String.Format("{0}: {1}", Utils.LocalizedString("IMInvitationSubject", Utils.ITStandardStringTable), this.Name);

			// {Subject}
			string tmp = Utils.LocalizedString("Meeting", Utils.ITStandardStringTable);
			mailBody.Replace("{Subject}", tmp);
			// {MeetingName}
			tmp = this.Name;
			mailBody.Replace("{MeetingName}", tmp);
			// {AuthorTitle}
			tmp = Utils.LocalizedString("IMMailBodyAuthor", Utils.ITStandardStringTable);
			mailBody.Replace("{AuthorTitle}", tmp);
			// {AuthorData}
			if (this._project.Author != null) 
			{
				tmp = this._project.Author.DisplayName;
			}
			else
			{
				tmp = "";
			}
			mailBody.Replace("{AuthorData}", tmp);
			// {LocationTitle}
			tmp = Utils.LocalizedString("IMMailBodyLocation", Utils.ITStandardStringTable);
			mailBody.Replace("{LocationTitle}", tmp);
			// {LocationData}
			if (!String.IsNullOrEmpty(this._location)) 
			{
				tmp = this._location;
			}
			else
			{
				tmp = "";
			}
			mailBody.Replace("{LocationData}", tmp);
			// {DateTitle}
			tmp = Utils.LocalizedString("IMMailBodyDate", Utils.ITStandardStringTable);
			mailBody.Replace("{DateTitle}", tmp);
			// {DateData}
			tmp = this._start.ToString("g");
			mailBody.Replace("{DateData}", tmp);
			// {BodySuffix}
			tmp = Utils.LocalizedString("IMMailBodySuffix", Utils.ITStandardStringTable);
			mailBody.Replace("{BodySuffix}", tmp);

			// The first SendMail argument is the localized document title, a comma, then the
			// recipients joined with semicolons.
			tmp = String.Format("{0}, {1}", Utils.LocalizedString("DocumentTitleInvitation", Utils.ITStandardStringTable), String.Join(";", recipients));


			List<string> attachments = new List<string>();
			attachments.Add(_lastInvitation.FilePath);

			foreach (IMAttachmentItem ai in this._attachments)
			{
				if (ai.Type == IMAttachmentItemType.Normal && ai.IncludeInMails)
					attachments.Add(ai.FilePath);
			}

			IMApplicationContext.SendMail(tmp, recipients.ToArray(), subject, mailBody.ToString(), attachments.ToArray());
		}
	
		/// <summary>
		/// Builds the invitation if it is missing, gathers non-blank participant addresses and
		/// sends. With ExcludeAuthorWhenSendingMails set, the participant that is the project's
		/// Author object, compared by reference, is skipped. An empty list is still sent when
		/// Outlook is available and the SMTP setting is off.
		/// </summary>
		public void SendInvitations()
		{
			if (this._lastInvitation == null) {
				this.MakeInvitation();
			}
			List<string> mails = new List<string>();
			bool exclAuthor = Settings.Default.ExcludeAuthorWhenSendingMails;
			foreach (IMMeetingParticipant mp in this._participants) {
				if ((!exclAuthor) || this._project.Author == null || mp.Participant != this._project.Author) { 
					if (!String.IsNullOrWhiteSpace(mp.Participant.Email))
						mails.Add(mp.Participant.Email);
				}
			}
			if (mails.Count > 0 || (Utils.HaveOutlook && !Settings.Default.UseSmtpServer)) {
				this.SendInvitations(mails);
			}
		}

		/// <summary>
		/// Composes the mail as for invitations, with the minutes file first and the mail-flagged
		/// attachments of every logged entry after the meeting's own.
		/// </summary>
		public void SendMeetingMinutes(List<String> recipients)
		{
			StringBuilder mailBody = new StringBuilder(Resources.MailTemplate);
			string subject = String.Format("{0}: {1}", Utils.LocalizedString("IMMeetingMinuteSubject", Utils.ITStandardStringTable), this.Name);

			// {Subject}
			string tmp = Utils.LocalizedString("Meeting", Utils.ITStandardStringTable);
			mailBody.Replace("{Subject}", tmp);
			// {MeetingName}
			tmp = this.Name;
			mailBody.Replace("{MeetingName}", tmp);
			// {AuthorTitle}
			tmp = Utils.LocalizedString("IMMailBodyAuthor", Utils.ITStandardStringTable);
			mailBody.Replace("{AuthorTitle}", tmp);
			// {AuthorData}
			if (this._project.Author != null) 
			{
				tmp = this._project.Author.DisplayName;
			}
			else
			{
				tmp = "";
			}
			mailBody.Replace("{AuthorData}", tmp);
			// {LocationTitle}
			tmp = Utils.LocalizedString("IMMailBodyLocation", Utils.ITStandardStringTable);
			mailBody.Replace("{LocationTitle}", tmp);
			// {LocationData}
			if (!String.IsNullOrEmpty(this._location)) 
			{
				tmp = this._location;
			}
			else
			{
				tmp = "";
			}
			mailBody.Replace("{LocationData}", tmp);
			// {DateTitle}
			tmp = Utils.LocalizedString("IMMailBodyDate", Utils.ITStandardStringTable);
			mailBody.Replace("{DateTitle}", tmp);
			// {DateData}
			tmp = this._start.ToString("g");
			mailBody.Replace("{DateData}", tmp);
			// {BodySuffix}
			tmp = Utils.LocalizedString("IMMailBodySuffix", Utils.ITStandardStringTable);
			mailBody.Replace("{BodySuffix}", tmp);

			tmp = String.Format("{0}, {1}", Utils.LocalizedString("DocumentTitleMeetingMinutes", Utils.ITStandardStringTable), String.Join(";", recipients));


			List<string> attachments = new List<string>();
			attachments.Add(_lastMeetingMinutes.FilePath);

			foreach (IMAttachmentItem ai in this._attachments) {
				if (ai.Type == IMAttachmentItemType.Normal && ai.IncludeInMails)
					attachments.Add(ai.FilePath);
			}
			foreach (IMMeetingEntry me in this._entries) {
				foreach (IMAttachmentItem ai in me.Attachments) {
					if (ai.Type == IMAttachmentItemType.Normal && ai.IncludeInMails)
						attachments.Add(ai.FilePath);
				}
			}

			IMApplicationContext.SendMail(tmp, recipients.ToArray(), subject, mailBody.ToString(), attachments.ToArray());
		}

		/// <summary>
		/// Minutes counterpart of the parameterless SendInvitations, with the same recipient and
		/// sending rules.
		/// </summary>
		public void SendMeetingMinutes()
		{
			if (this._lastMeetingMinutes == null) {
				this.MakeMeetingMinutes();
			}
			List<string> mails = new List<string>();
			bool exclAuthor = Settings.Default.ExcludeAuthorWhenSendingMails;
			foreach (IMMeetingParticipant mp in this._participants) {
				if ((!exclAuthor) || this._project.Author == null || mp.Participant != this._project.Author) { 
					if (!String.IsNullOrWhiteSpace(mp.Participant.Email))
						mails.Add(mp.Participant.Email);
				}
			}
			if (mails.Count > 0 || (Utils.HaveOutlook && !Settings.Default.UseSmtpServer)) {
				this.SendMeetingMinutes(mails);
			}
		}

		/// <summary>
		/// Readies a template or active meeting for an undoable removal; archived meetings are left
		/// untouched. Each entry's link to this meeting is saved together with its entry, the
		/// meeting's own attachments move from the project's Attachments to DeletedAttachments, and
		/// the Outlook event is removed.
		/// </summary>
		public void PrepareForDelete()
		{
			if (this._state == IMMeetingState.Archived)
				return;
			
			this._savedEntries.Clear();

			if (this._state != IMMeetingState.Archived) {
				IMEntryMeetingLink eml;
				foreach (IMMeetingEntry me in this._entries) {
					eml = me.MeetingLinkWithMeeting(this);
					// Stores the entry on the link so the undo path knows which entry to give the
					// link back to.
					eml.Entry = me;
					this._savedEntries.Add(eml);
				}
			} else {
				foreach (IMMeetingEntry me in this._entries) {
					foreach (IMAttachmentItem ai in me.Attachments) {
						if (!this._project.DeletedAttachments.ContainsKey(ai.Uid))
							this._project.DeletedAttachments.Add(ai.Uid, ai);
						if (this._project.Attachments.ContainsKey(ai.Uid))
							this._project.Attachments.Remove(ai.Uid);
					}
				}
			}
			foreach (IMAttachmentItem ai in this._attachments) {
				if (!this._project.DeletedAttachments.ContainsKey(ai.Uid))
					this._project.DeletedAttachments.Add(ai.Uid, ai);
				if (this._project.Attachments.ContainsKey(ai.Uid))
					this._project.Attachments.Remove(ai.Uid);
			}

			this.RemoveEvent();
		}

		/// <summary>
		/// Undoes PrepareForDelete. Active meetings get a new Outlook event, the saved links are
		/// re-added to their entries, which are marked changed, and the meeting's attachments move
		/// from DeletedAttachments back to Attachments. Archived meetings are skipped, as in
		/// PrepareForDelete.
		/// </summary>
		public void PerformPostUndoDelete()
		{
			if (this._state == IMMeetingState.Archived)
				return;
			
			if (this._state == IMMeetingState.Active)
				this.CreateEvent();

			if (this._state != IMMeetingState.Archived) {
				foreach (IMEntryMeetingLink eml in this._savedEntries) {
					eml.Entry.AddMeetingLink(eml);
					eml.Entry.Changed = true;
				}
			} else {
				foreach (IMMeetingEntry me in this._entries) {
					foreach (IMAttachmentItem ai in me.Attachments) {
						if (!this._project.Attachments.ContainsKey(ai.Uid))
							this._project.Attachments.Add(ai.Uid, ai);
						if (this._project.DeletedAttachments.ContainsKey(ai.Uid))
							this._project.DeletedAttachments.Remove(ai.Uid);
					}
				}
			}

			this._savedEntries.Clear();

			foreach (IMAttachmentItem ai in this._attachments)
			{
				if (this._project.DeletedAttachments.ContainsKey(ai.Uid))
					this._project.DeletedAttachments.Remove(ai.Uid);
				if (!this._project.Attachments.ContainsKey(ai.Uid))
					this._project.Attachments.Add(ai.Uid, ai);
			}
		}

		/// <summary>
		/// Undo snapshot of meeting and agenda item times and delays. The setter restores by
		/// position, so the agenda must hold at least as many items, in the same order, as when the
		/// snapshot was taken. A null value is ignored, and restoring neither reflows the agenda
		/// nor syncs the calendar.
		/// </summary>
		public object UndoValuesForDateChange
		{
			get 
			{
				IMMeetingUndoData umd = new IMMeetingUndoData();
				umd.Start = this._start;
				umd.Finish = this._finish;
				IMMeetingAgendaItemUndoData amiud;
				foreach (IMMeetingAgendaItem mai in this._agendaItems) {
					amiud = new IMMeetingAgendaItemUndoData();
					amiud.Start = mai.Start;
					amiud.Finish = mai.Finish;
					amiud.Delay = mai.Delay;
					umd.AgendaItems.Add(amiud);
				}
				return umd;
			}
			set 
			{
				if (value == null)
					return;
				IMMeetingUndoData umd = value as IMMeetingUndoData;
				this._start = umd.Start;
				this._finish = umd.Finish;
				int ix;
				IMMeetingAgendaItem mai;
				IMMeetingAgendaItemUndoData amiud;
				ix = 0;
				while (ix < umd.AgendaItems.Count) {
					mai = this._agendaItems[ix];
					amiud = umd.AgendaItems[ix];
					mai.Start = amiud.Start;
					mai.Finish = amiud.Finish;
					mai.Delay = amiud.Delay;
					ix++;
				}
			}
		}

		/// <summary>
		/// Undo snapshot of the invitation, its date and the state. Restoring first moves the
		/// current invitation to DeletedAttachments, then reinstates the saved item through
		/// PerformPostDelete and moves it from DeletedAttachments back into the live collections.
		/// </summary>
		public object UndoValuesForInvitationChange
		{
			get
			{
				IMMeetingUndoData umd = new IMMeetingUndoData();
				umd.Invitation = this._lastInvitation;
				umd.InvitationDate = this._invitationDate;
				umd.State = this._state;
				return umd;
			}
			set
			{
				if (value == null)
					return;
				IMMeetingUndoData umd = value as IMMeetingUndoData;
				this.RemoveInvitation();
				this._state = umd.State;
				this._invitationDate = umd.InvitationDate;
				if (umd.Invitation != null) {
					this._lastInvitation = umd.Invitation;
					this._lastInvitation.PerformPostDelete();
					this._attachments.Add(this._lastInvitation);
					if (!this._project.Attachments.ContainsKey(this._lastInvitation.Uid))
						this._project.Attachments.Add(this._lastInvitation.Uid, this._lastInvitation);
					if (this._project.DeletedAttachments.ContainsKey(this._lastInvitation.Uid))
						this._project.DeletedAttachments.Remove(this._lastInvitation.Uid);
				}
			}
		}

		/// <summary>
		/// Same undo pattern as the invitation snapshot, applied to the minutes document and its
		/// date.
		/// </summary>
		public object UndoValuesForMeetingMinutesChange
		{
			get
			{
				IMMeetingUndoData umd = new IMMeetingUndoData();
				umd.MeetingMinute = this._lastMeetingMinutes;
				umd.MinutedDate = this._minutedDate;
				umd.State = this._state;
				return umd;
			}
			set
			{
				if (value == null)
					return;
				IMMeetingUndoData umd = value as IMMeetingUndoData;
				this.RemoveMeetingMinutes();
				this._state = umd.State;
				this._minutedDate = umd.MinutedDate;
				if (umd.MeetingMinute != null) {
					this._lastMeetingMinutes = umd.MeetingMinute;
					this._lastMeetingMinutes.PerformPostDelete();
					this._attachments.Add(this._lastMeetingMinutes);
					if (!this._project.Attachments.ContainsKey(this._lastMeetingMinutes.Uid))
						this._project.Attachments.Add(this._lastMeetingMinutes.Uid, this._lastMeetingMinutes);
					if (this._project.DeletedAttachments.ContainsKey(this._lastMeetingMinutes.Uid))
						this._project.DeletedAttachments.Remove(this._lastMeetingMinutes.Uid);
				}
			}
		}

		/// <summary>
		/// Undo snapshot of the state and the invitation and archivation dates; restoring a state
		/// that orders below Archived also calls RemoveArchive to reconnect live participants and
		/// entries.
		/// </summary>
		public object UndoValuesForStateChange
		{
			get 
			{
				IMMeetingUndoData umd = new IMMeetingUndoData();
				umd.InvitationDate = this._invitationDate;
				umd.ArchivationDate = this._archivationDate;
				umd.State = this._state;
				return umd;
			}
			set 
			{
				if (value == null)
					return;
				IMMeetingUndoData umd = value as IMMeetingUndoData;
				this._state = umd.State;
				this._invitationDate = umd.InvitationDate;
				this._archivationDate = umd.ArchivationDate;
				if ((int)this._state < (int)IMMeetingState.Archived)
					this.RemoveArchive();
			}
		}

		public IMProject Project
		{
			get { return this._project; }
			set { this._project = value; }
		}

		/// <summary>
		/// Base name for this meeting's storage, for example meeting42 for uid 42.
		/// </summary>
		public string FileName
		{
			get 
			{
				return String.Format("meeting{0}", this._uid);
			}
		}

		public ulong Uid
		{
			get { return this._uid; }
			set { this._uid = value; }
		}

		public bool Changed
		{
			get { return this._changed; }
			set { this._changed = value; }
		}

		public List<IMMeetingParticipant> Participants
		{
			get { return this._participants; }
		}

		/// <summary>
		/// Builds a new list sorted by SortName on each call, so changes to that list do not affect
		/// the meeting.
		/// </summary>
		public List<IMMeetingParticipant> ParticipantsSorted
		{
			get { return this._participants.OrderBy(p => p.SortName).ToList(); }
		}

		/// <summary>
		/// Compares by reference, so an archived clone does not match the live participant with the
		/// same Uid.
		/// </summary>
		public bool HasParticipant(IMParticipant participant)
		{
			foreach (IMMeetingParticipant mp in this._participants) {
				if (mp.Participant == participant)
					return true;
			}
			return false;
		}

		public List<IMMeetingObjective> Objectives
		{
			get { return this._objectives; }
		}

		/// <summary>
		/// Returns the counter and then increments it, so two calls give consecutive ids such as 5
		/// and then 6.
		/// </summary>
		public ulong NextAgendaItemId
		{
			get 
			{
				return this._lastAgendaItemId++;
			}
		}

		public List<IMMeetingAgendaItem> AgendaItems
		{
			get { return this._agendaItems; }
		}

		/// <summary>
		/// Linear search; null when no agenda item has the Uid.
		/// </summary>
		public IMMeetingAgendaItem AgendaItemWithUid(ulong uid)
		{
			foreach (IMMeetingAgendaItem mai in this._agendaItems) {
				if (mai.Uid == uid)
					return mai;
			}
			return null;
		}

		/// <summary>
		/// Subfolder Meeting_{uid} inside the project's attachments folder.
		/// </summary>
		public string AttachmentsFolder
		{
			get
			{
				return Path.Combine(this._project.AttachmentsFolder, String.Format("Meeting_{0}", this._uid));
			}
		}

		/// <summary>
		/// The setter refills the existing list instead of replacing it, so anyone holding the list
		/// sees the change; null or empty clears it. The project's Attachments dictionary is not
		/// touched here.
		/// </summary>
		public List<IMAttachmentItem> Attachments
		{
			get { return this._attachments; }
			set 
			{ 
				if (value == null || value.Count == 0) {
					this._attachments.Clear();
					return;
				}
				this._attachments.Clear();
				this._attachments.AddRange(value); 
			}
		}

		public IMAttachmentItem AttachmentWithUID(ulong uid)
		{
			foreach (IMAttachmentItem ai in this._attachments) {
				if (ai.Uid == uid)
					return ai;
			}
			return null;
		}

		/// <summary>
		/// Exact, case-sensitive match on FileName; exclude lets an attachment being renamed ignore
		/// itself.
		/// </summary>
		public IMAttachmentItem AttachmentWithFilename(string name, IMAttachmentItem exclude)
		{
			foreach (IMAttachmentItem ai in this._attachments) {
				if (ai == exclude)
					continue;
				if (ai.FileName.Equals(name))
					return ai;
			}
			return null;
		}
		/// <summary>
		/// Sanitizes the name and inserts ' (n)' before the extension until no other attachment
		/// uses it. Numbering starts at 2: Report.pdf, then Report (2).pdf, then Report (3).pdf.
		/// </summary>
		public string GetValidAttachmentFilename(string filename, IMAttachmentItem exclude)
		{
			int seq = 1;
			string tryName = Utils.MakeValidFilename(filename);
			string tryExt = Path.GetExtension(tryName);
			string formatName = System.IO.Path.GetFileNameWithoutExtension(tryName) + " ({0})" + tryExt;
			while (this.AttachmentWithFilename(tryName, exclude) != null) {
				seq++;
				tryName = String.Format(formatName, seq);
			}
			return tryName;
		}

		public List<IMMeetingEntry> Entries
		{
			get { return this._entries; }
		}

		public Dictionary<ulong, IMParticipant> ArchivedParticipants
		{
			get { return this._archivedParticipants; }
		}

		/// <summary>
		/// Returns the existing clone for the Uid, or clones the participant and stores it, so
		/// repeated calls share one snapshot.
		/// </summary>
		public IMParticipant AddParticipantToArchive(IMParticipant participant)
		{
			if (!this._archivedParticipants.ContainsKey(participant.Uid)) {
				IMParticipant ap = participant.Clone();
				this._archivedParticipants.Add(participant.Uid, ap);
				return ap;
			}			
			return this._archivedParticipants[participant.Uid];
		}

		/// <summary>
		/// After the base class stores the value, key names compared case-insensitively trigger
		/// follow-up work. Name rebuilds the display name and syncs the event, and location syncs
		/// the event. Start rebuilds the display name, which includes the date, and reflows the
		/// agenda; finish adjusts the last agenda item. Other keys get no follow-up.
		/// </summary>
		public override void SetValueForKey(string key, object value)
		{
			base.SetValueForKey(key, value);
			
			if (key.Equals("name", StringComparison.OrdinalIgnoreCase)) {
				MakeDisplayName();
				this.UpdateEvent();
			}
			else if (key.Equals("location", StringComparison.OrdinalIgnoreCase)) {
				this.UpdateEvent();
			}
			else if (key.Equals("start", StringComparison.OrdinalIgnoreCase)) {
				MakeDisplayName();
				this.StartDidChange();
			}
			else if (key.Equals("finish", StringComparison.OrdinalIgnoreCase)) {
				this.FinishDidChange();
			}
		}

    /// <summary>
    /// Raw state from pre-15 files; it is set only by the loader and is zero otherwise.
    /// </summary>
    public int Pre15State {
      get { return _pre15State; }
    }

		public IMMeetingState State
		{
			get { return this._state; }
			set { this._state = value; }
		}

		/// <summary>
		/// Invariant name; any value outside the three handled states reports as Active.
		/// </summary>
		public string StateString
		{
			get 
			{
				switch (this._state)
				{
					case IMMeetingState.Template:
						return "Template";
					case IMMeetingState.Active:
						return "Active";
					case IMMeetingState.Archived:
						return "Archived";
					default:
						return "Active";
				}
			}
		}

		public string LocalizedStateString
		{
			get 
			{
				switch (this._state)
				{
					case IMMeetingState.Template:
						return Utils.LocalizedString("MeetingStateTemplate", Utils.ITStandardStringTable);
					case IMMeetingState.Active:
						return Utils.LocalizedString("MeetingStateActive", Utils.ITStandardStringTable);
					case IMMeetingState.Archived:
						return Utils.LocalizedString("MeetingStateArchived", Utils.ITStandardStringTable);
					default:
						return Utils.LocalizedString("MeetingStateActive", Utils.ITStandardStringTable);
				}
			}
		}

		/// <summary>
		/// Archived meetings share the Active image name, as StateImage shares the image.
		/// </summary>
		public string StateImageName
		{
			get 
			{
				switch (this._state)
				{
					case IMMeetingState.Template:
						return "IMMeetingTemplate";
					case IMMeetingState.Active:
						return "IMMeetingInvited";
					case IMMeetingState.Archived:
						return "IMMeetingInvited";
					default:
						return "IMMeetingInvited";
				}
			}
		}

		public Image StateImage
		{
			get 
			{
				switch (this._state)
				{
					case IMMeetingState.Template:
						return Resources.IMMeetingTemplate;
					case IMMeetingState.Active:
						return Resources.IMMeetingInvited;
					case IMMeetingState.Archived:
						return Resources.IMMeetingInvited;
					default:
						return Resources.IMMeetingInvited;
				}
			}
		}

		public DateTime Created
		{
			get { return this._created; }
			set { this._created = value; }
		}

		public DateTime? InvitationDate
		{
			get { return this._invitationDate; }
			set { this._invitationDate = value; }
		}

		public DateTime? MinutedDate
		{
			get { return this._minutedDate; }
			set { this._minutedDate = value; }
		}

		public DateTime? ArchivationDate
		{
			get { return this._archivationDate; }
			set { this._archivationDate = value; }
		}

		public IMAttachmentItem LastInvitation
		{
			get { return this._lastInvitation; }
			set { this._lastInvitation = value; }
		}

		public IMAttachmentItem LastMeetingMinute
		{
			get { return this._lastMeetingMinutes; }
			set { this._lastMeetingMinutes = value; }
		}

		public uint InvitationChangeCount
		{
			get { return this._invitationChangeCount; }
			set { this._invitationChangeCount = value; }
		}

		public uint MeetingMinutesChangeCount
		{
			get { return this._meetingMinutesChangeCount; }
			set { this._meetingMinutesChangeCount = value; }
		}

		public IMMeetingType MeetingType
		{
			get { return this._meetingType; }
			set { this._meetingType = value; }
		}

		public ulong MeetingTypeUid
		{
			get { return this._meetingTypeUid; }
			set { this._meetingTypeUid = value; }
		}

		public string Name
		{
			get { return this._name; }
			set { this._name = value; }
		}

		public string DisplayName
		{
			get { return this._displayName; }
			set { this._displayName = value; }
		}

		/// <summary>
		/// The name, or a localized placeholder when blank, followed by a space and the start date
		/// in the short 'd' pattern; the date is left out when start is DateTime.MinValue.
		/// </summary>
		public string GeneratedDisplayName
		{
			get 
			{

				string generated = this._name;
				string dates = "";
				if (String.IsNullOrWhiteSpace(generated))
					generated = Utils.LocalizedString("NoName", "IMParticipantsViewStrings");

				if (_start != DateTime.MinValue) {
					dates = " " + this._start.ToString("d");
					generated = generated + dates;
				}

				return generated;
			}
		}

		public string Location
		{
			get { return this._location; }
			set { this._location = value; }
		}

		/// <summary>
		/// Location on a single line: each Environment.NewLine becomes a space, and null gives an
		/// empty string.
		/// </summary>
		public string LocationNormalized
		{
			get
			{
				if (this._location == null)
					return "";
				return this._location.Replace(Environment.NewLine, " ");
			}
		}

		public string AgendaNotes
		{
			get { return this._agendaNotes; }
			set { this._agendaNotes = value; }
		}

		public DateTime Start
		{
			get { return this._start; }
			set { this._start = value; }
		}

		public DateTime Finish
		{
			get { return this._finish; }
			set { this._finish = value; }
		}

		public TimeSpan Duration
		{
			get { return this._finish.Subtract(this._start); }
		}

		/// <summary>
		/// Localized hours and minutes of finish minus start, using the TimeSpan Hours and Minutes
		/// components. Exactly one uses the singular word; 45 minutes gives 45 with the plural
		/// word, and zero gives 0 with the plural word.
		/// </summary>
		public string DurationString
		{
			get 
			{
				TimeSpan ts = this._finish.Subtract(this._start);
				StringBuilder sb = new StringBuilder();
				if (ts.Hours > 0) {
					if (ts.Hours > 1)
						sb.AppendFormat("{0} {1}", ts.Hours, Utils.LocalizedString("Hours", Utils.ITStandardStringTable));
					else
						sb.AppendFormat("{0} {1}", ts.Hours, Utils.LocalizedString("Hour", Utils.ITStandardStringTable));
					if (ts.Minutes > 0) {
						if (ts.Minutes > 1)
							sb.AppendFormat("{0} {1}", ts.Minutes, Utils.LocalizedString("Minutes", Utils.ITStandardStringTable));
						else
							sb.AppendFormat("{0} {1}", ts.Minutes, Utils.LocalizedString("Minute", Utils.ITStandardStringTable));
					}
				} else {
					if (ts.Minutes > 1 || ts.Minutes == 0)
						sb.AppendFormat("{0} {1}", ts.Minutes, Utils.LocalizedString("Minutes", Utils.ITStandardStringTable));
					else
						sb.AppendFormat("{0} {1}", ts.Minutes, Utils.LocalizedString("Minute", Utils.ITStandardStringTable));
				}
				return sb.ToString();
			}
		}
		

		public string iCalEventIdentifier
		{
			get { return this._iCalEventIdentifier; }
			set { this._iCalEventIdentifier = value; }
		}

		public string OutlookEventIdentifier
		{
			get { return this._outlookEventIdentifier; }
			set { this._outlookEventIdentifier = value; }
		}
		
		/// <summary>
		/// For archived meetings only the snapshot dictionary is consulted, and an unknown Uid
		/// gives null because the lookup exception is caught; otherwise the project's live lookup
		/// answers.
		/// </summary>
		public IMParticipant ParticipantWithUID(ulong uid)
		{
			IMParticipant participant;
			if (this.State == IMMeetingState.Archived) {
				try
				{
					participant = this._archivedParticipants[uid];
				}
				catch
				{
					participant = null;
				}
			} else {
				return this._project.ParticipantWithUID(uid);
			}
			return participant;
		}

		public IMMeetingParticipant MeetingParticipantWithParticipant(IMParticipant participant)
		{
			foreach (IMMeetingParticipant mp in this._participants) {
				if (mp.Participant == participant)
					return mp;
			}
			return null;
		}

		/// <summary>
		/// Returns objectives in the order of the given indexes; an index outside the list throws
		/// ArgumentOutOfRangeException, as in the two methods below.
		/// </summary>
		public List<IMMeetingObjective> MeetingObjectivesAtIndexes(int[] indexes)
		{
			List<IMMeetingObjective> res = new List<IMMeetingObjective>();

			foreach (int ix in indexes) {
			  res.Add(this._objectives[ix]);
			}
			return res;
		}

		public List<IMMeetingAgendaItem> MeetingAgendaItemsAtIndexes(int[] indexes)
		{
			List<IMMeetingAgendaItem> res = new List<IMMeetingAgendaItem>();
			
			foreach (int ix in indexes) {
				res.Add(this._agendaItems[ix]);
			}
			return res;
		}

		public List<IMAttachmentItem> MeetingAttachmentItemsAtIndexes(int[] indexes)
		{
			List<IMAttachmentItem> res = new List<IMAttachmentItem>();
			
			foreach (int ix in indexes) {
				res.Add(this._attachments[ix]);
			}
			return res;
		}

		/// <summary>
		/// Writes a single-event iCalendar file to the temp folder and returns its path; every read
		/// of the property writes the file again. The UID joins the project Guid and the meeting
		/// uid. Start and end are converted to UTC and written as yyyyMMddTHHmmssZ, with CRLF line
		/// endings and UTF-8 encoding.
		/// </summary>
		public string ICalRepresentation
		{
			get 
			{
				string uid = String.Format("{0}-Meeting{1}", this._project.Guid, this._uid);
				// The file name embeds the sanitized display name, and FileMode.Create replaces an
				// existing file with that name.
				string fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), String.Format("Invitation ({0}).ics", Utils.MakeValidFilename(this._displayName)));
				StringBuilder sb = new StringBuilder();
				sb.Append("BEGIN:VCALENDAR\r\n");
				sb.Append("VERSION:2.0\r\n");
				sb.AppendFormat("X-WR-CALNAME:{0}\r\n", this._project.Name);
				sb.Append("PRODID:-//VelvoTix//iMeetingX//EN\r\n");
				sb.Append("BEGIN:VEVENT\r\n");
				sb.AppendFormat("UID:{0}\r\n", uid);
				sb.AppendFormat("SUMMARY:{0}\r\n", this._name);
				sb.AppendFormat("DTSTART:{0}\r\n", this._start.ToUniversalTime().ToString("yyyyMMdd\\THHmmss\\Z"));
				sb.AppendFormat("DTEND:{0}\r\n", this._finish.ToUniversalTime().ToString("yyyyMMdd\\THHmmss\\Z"));
				sb.Append("END:VEVENT\r\n");
				sb.Append("END:VCALENDAR\r\n");

				byte[] data = Encoding.UTF8.GetBytes(sb.ToString());

				FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
				fs.Write(data, 0, data.Length);
				fs.Close();
				return fileName;
			}
		}
		
		/// <summary>
		/// Writes the meeting as a Meeting element with Version 17 and State as its integer value;
		/// optional values are written only when set. Location and agenda notes go into CDATA,
		/// where any ']]&gt;' is split across two sections so the text survives. Archived
		/// participant snapshots and entries are written only for archived meetings, as Participant
		/// and MeetingEntry children that the loader reads back.
		/// </summary>
		public override void XMLRepresentationWithIndentation(StringBuilder sb, String indentation)
		{
			string lindentation = indentation + "  ";

			sb.AppendFormat("{0}<Meeting>\r\n", indentation);

			sb.AppendFormat("{0}<UID>{1}</UID>\r\n", lindentation, this._uid);
			sb.AppendFormat("{0}<LastAgendaItemId>{1}</LastAgendaItemId>\r\n", lindentation, this._lastAgendaItemId);

			sb.AppendFormat("{0}<State>{1}</State>\r\n", lindentation, (int)this._state);
			sb.AppendFormat("{0}<Version>{1}</Version>\r\n", lindentation, 17);
			if (this._created != DateTime.MinValue)
				sb.AppendFormat("{0}<CreationDate>{1}</CreationDate>\r\n", lindentation, Utils.EncodeDateTimeForXML(this._created));
			if (this._invitationDate != null)
				sb.AppendFormat("{0}<InvitationDate>{1}</InvitationDate>\r\n", lindentation, Utils.EncodeDateTimeForXML((DateTime) this._invitationDate));
			if (this._archivationDate != null)
				sb.AppendFormat("{0}<ArchivationDate>{1}</ArchivationDate>\r\n", lindentation, Utils.EncodeDateTimeForXML((DateTime)this._archivationDate));
			if (this._minutedDate != null)
				sb.AppendFormat("{0}<MinutedDate>{1}</MinutedDate>\r\n", lindentation, Utils.EncodeDateTimeForXML((DateTime)this._minutedDate));
			sb.AppendFormat("{0}<InvitationChangeCount>{1}</InvitationChangeCount>\r\n", lindentation, this._invitationChangeCount);
			sb.AppendFormat("{0}<MeetingMinutesChangeCount>{1}</MeetingMinutesChangeCount>\r\n", lindentation, this._meetingMinutesChangeCount);
			if (!String.IsNullOrEmpty(this._iCalEventIdentifier))
				sb.AppendFormat("{0}<CalendarEventIdentifier>{1}</CalendarEventIdentifier>\r\n", lindentation, Utils.EncodeStringForXML(this._iCalEventIdentifier));
			if (!String.IsNullOrEmpty(this._outlookEventIdentifier))
				sb.AppendFormat("{0}<OutlookEventIdentifier>{1}</OutlookEventIdentifier>\r\n", lindentation, Utils.EncodeStringForXML(this._outlookEventIdentifier));
			if (this._meetingType != null)
				sb.AppendFormat("{0}<Type>{1}</Type>\r\n", lindentation, this._meetingType.Uid);
			if (!String.IsNullOrEmpty(this._displayName))
				sb.AppendFormat("{0}<DisplayName>{1}</DisplayName>\r\n", lindentation, Utils.EncodeStringForXML(this._displayName));
			if (!String.IsNullOrEmpty(this._name))
				sb.AppendFormat("{0}<Name>{1}</Name>\r\n", lindentation, Utils.EncodeStringForXML(this._name));
			if (!String.IsNullOrEmpty(this._location))
				sb.AppendFormat("{0}<Location><![CDATA[{1}]]></Location>\r\n", lindentation, this._location.Replace("]]>", "]]]]><![CDATA[>"));
			if (!String.IsNullOrEmpty(this._agendaNotes))
				sb.AppendFormat("{0}<AgendaNotes><![CDATA[{1}]]></AgendaNotes>\r\n", lindentation, this._agendaNotes.Replace("]]>", "]]]]><![CDATA[>"));
			if (this._start != DateTime.MinValue)
				sb.AppendFormat("{0}<Start>{1}</Start>\r\n", lindentation, Utils.EncodeDateTimeForXML(this._start));
			if (this._finish != DateTime.MinValue)
				sb.AppendFormat("{0}<Finish>{1}</Finish>\r\n", lindentation, Utils.EncodeDateTimeForXML(this._finish));


			if (this._state == IMMeetingState.Archived) {
				foreach (IMParticipant p in this._archivedParticipants.Values) {
					p.XMLRepresentationWithIndentation(sb, lindentation);
				}
			}
			if (this._participants.Count > 0) {
				foreach (IMMeetingParticipant p in this._participants) {
					p.XMLRepresentationWithIndentation(sb, lindentation);
				}
			}
			if (this._objectives.Count > 0) {
				foreach (IMMeetingObjective d in this._objectives) {
					d.XMLRepresentationWithIndentation(sb, lindentation);
				}
			}
			if (this._agendaItems.Count > 0) {
				foreach (IMMeetingAgendaItem ad in this._agendaItems) {
					ad.XMLRepresentationWithIndentation(sb, lindentation);
				}
			}
			if (this._attachments.Count > 0) {
				foreach (IMAttachmentItem ai in this._attachments) {
					ai.XMLRepresentationWithIndentation(sb, lindentation);
				}
			}
			if (this._entries.Count > 0 && this._state == IMMeetingState.Archived) {
				foreach (IMMeetingEntry me in this._entries) {
					me.XMLRepresentationWithIndentation(sb, lindentation);
				}
			}

			sb.AppendFormat("{0}</Meeting>\r\n", indentation);
		}

		/// <summary>
		/// Reads child elements by case-insensitive name and ignores unknown ones; the project's
		/// SaveVersion decides state numbering, the meaning of Participant elements and agenda item
		/// ids. After the loop it fills gaps: a display name when there is none, a start of today
		/// at 08:00, a finish equal to the start, and change counters raised to the stamps of the
		/// loaded documents. Changed ends false.
		/// </summary>
		public override bool LoadXMLRepresentation(XmlNode parentNode)
		{
			foreach (XmlNode node in parentNode.ChildNodes) {
				if (node.Name.Equals("UID", StringComparison.OrdinalIgnoreCase)) {
					this._uid = Utils.StringToUInt64(node.InnerText, 0L);
				}
				if (node.Name.Equals("LastAgendaItemId", StringComparison.OrdinalIgnoreCase)) {
					this._lastAgendaItemId = Utils.StringToUInt64(node.InnerText, 0L);
				}
				else if (node.Name.Equals("Version", StringComparison.OrdinalIgnoreCase)) {
					Utils.StringToInt32(node.InnerText, 10);
				}
				else if (node.Name.Equals("State", StringComparison.OrdinalIgnoreCase)) {
					// State migration: before version 15, 0 is Template, 1 and 2 are Active and
					// anything higher is Archived. Before 17, 0 is Template, 1 to 3 are Active and
					// 4 and up are Archived. Newer files store the enum value directly, and an
					// unparsable number reads as 1.
					int imst = Utils.StringToInt32(node.InnerText, 1);
					if (_project.SaveVersion < 15) {
						this._pre15State = imst;
						if (imst == 0)
							this._state = IMMeetingState.Template;
						else if (imst < 3)
							this._state = IMMeetingState.Active;
						else
							this._state = IMMeetingState.Archived;
					} else if (_project.SaveVersion < 17) {
						if (imst == 0)
							this._state = IMMeetingState.Template;
						else if (imst < 4)
							this._state = IMMeetingState.Active;
						else
							this._state = IMMeetingState.Archived;
					} else {
						this._state = (IMMeetingState) imst;
					}
				}
				else if (node.Name.Equals("CreationDate", StringComparison.OrdinalIgnoreCase)) {
					this._created = Utils.StringToDateTime(node.InnerText, DateTime.MinValue);
				}
				else if (node.Name.Equals("InvitationDate", StringComparison.OrdinalIgnoreCase)) {
					this._invitationDate = Utils.StringToNullableDateTime(node.InnerText);
				}
				else if (node.Name.Equals("MinutedDate", StringComparison.OrdinalIgnoreCase)) {
					this._minutedDate = Utils.StringToNullableDateTime(node.InnerText);
				}
				else if (node.Name.Equals("ArchivationDate", StringComparison.OrdinalIgnoreCase)) {
					this._archivationDate = Utils.StringToNullableDateTime(node.InnerText);
				}
				else if (node.Name.Equals("InvitationChangeCount", StringComparison.OrdinalIgnoreCase)) {
					this._invitationChangeCount = Utils.StringToUInt32(node.InnerText, 0);
				}
				else if (node.Name.Equals("MeetingMinutesChangeCount", StringComparison.OrdinalIgnoreCase)) {
					this._meetingMinutesChangeCount = Utils.StringToUInt32(node.InnerText, 0);
				}
				else if (node.Name.Equals("CalendarEventIdentifier", StringComparison.OrdinalIgnoreCase)) {
					this._iCalEventIdentifier = node.InnerText;
				}
				else if (node.Name.Equals("OutlookEventIdentifier", StringComparison.OrdinalIgnoreCase)) {
					this._outlookEventIdentifier = node.InnerText;
				}
				else if (node.Name.Equals("DisplayName", StringComparison.OrdinalIgnoreCase)) {
					this._displayName = node.InnerText;
				}
				else if (node.Name.Equals("Name", StringComparison.OrdinalIgnoreCase)) {
					this._name = node.InnerText;
				}
				else if (node.Name.Equals("Location", StringComparison.OrdinalIgnoreCase)) {
					this._location = node.InnerText;
					if (!String.IsNullOrEmpty(this._location))
						this._location = this._location.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
				}
				else if (node.Name.Equals("AgendaNotes", StringComparison.OrdinalIgnoreCase)) {
					this._agendaNotes = node.InnerText;
				}
				else if (node.Name.Equals("Start", StringComparison.OrdinalIgnoreCase)) {
					this._start = Utils.StringToDateTime(node.InnerText, DateTime.MinValue);
				}
				else if (node.Name.Equals("Finish", StringComparison.OrdinalIgnoreCase)) {
					this._finish = Utils.StringToDateTime(node.InnerText, DateTime.MinValue);
				}
				else if (node.Name.Equals("Type", StringComparison.OrdinalIgnoreCase)) {
					ulong typeUid = Utils.StringToUInt64(node.InnerText, 0);
					if (typeUid > 0)
						this._meetingType = this._project.MeetingTypeWithUID(typeUid);
				}
				else if (node.Name.Equals("Participant", StringComparison.OrdinalIgnoreCase)) {
					// Old files list meeting participants under this element name; newer files use
					// it for archived participant snapshots, keeping the first one for each Uid.
					if (_project.SaveVersion < 15) {
						IMMeetingParticipant mp = new IMMeetingParticipant(this);
						if (mp.LoadXMLRepresentation(node)) 
							this._participants.Add(mp);
					} else {
						IMParticipant p = new IMParticipant(_project);
						if (p.LoadXMLRepresentation(node)) {
							if (!this._archivedParticipants.ContainsKey(p.Uid))
								this._archivedParticipants.Add(p.Uid, p);
						}
					}
				}
				else if (node.Name.Equals("MeetingParticipant", StringComparison.OrdinalIgnoreCase)) {
					IMMeetingParticipant mp = new IMMeetingParticipant(this);
					if (mp.LoadXMLRepresentation(node)) 
						this._participants.Add(mp);
				}
				else if (node.Name.Equals("Objective", StringComparison.OrdinalIgnoreCase)) {
					IMMeetingObjective mo = new IMMeetingObjective(this);
					if (mo.LoadXMLRepresentation(node)) 
						this._objectives.Add(mo);
				}
				else if (node.Name.Equals("AgendaItem", StringComparison.OrdinalIgnoreCase)) {
					IMMeetingAgendaItem mai = new IMMeetingAgendaItem(this);
					if (mai.LoadXMLRepresentation(node)) {
						// Files older than version 19 get fresh sequential agenda item ids on
						// load, and Changed is set.
						if (_project.SaveVersion < 19) {
							mai.Uid = this.NextAgendaItemId;
							this.Changed = true;
						}
						// Tracks the highest id; the increment after the loop makes the next
						// generated id exceed it. Ids 0, 1 and 4 leave the counter at 5.
						if (mai.Uid > this._lastAgendaItemId)
							this._lastAgendaItemId = mai.Uid;
						this._agendaItems.Add(mai);
					}
				}
				else if (node.Name.Equals("Attachment15", StringComparison.OrdinalIgnoreCase)) {
					IMAttachmentItem ai = new IMAttachmentItem(this);
					if (ai.LoadXMLRepresentation(node)) {
						this._attachments.Add(ai);
						if (ai.Type == IMAttachmentItemType.Invitation)
							this._lastInvitation = ai;
						else if (ai.Type == IMAttachmentItemType.MeetingMinutes)
							this._lastMeetingMinutes = ai;
						if (!this._project.Attachments.ContainsKey(ai.Uid))
							this._project.Attachments.Add(ai.Uid, ai);
					}
				}
				else if (node.Name.Equals("Attachment", StringComparison.OrdinalIgnoreCase)) {
					IMAttachmentItem ai = new IMAttachmentItem(this);
					if (ai.LoadXMLRepresentation(node)) {
						if (!String.IsNullOrEmpty(ai.MacFilename)) {
							ai.Uid = this._project.NextAttachmentId;
							string theName = this.GetValidAttachmentFilename(ai.Title + ai.FileExtension, ai);
							string srcFilePath = System.IO.Path.Combine(System.IO.Path.Combine(this._project.CurrentProjectFolderPath, "attachments"), ai.MacFilename);
							if (File.Exists(srcFilePath)) {
								string filenameAlert = "";
								ai.AssignFile(srcFilePath, theName, true, out filenameAlert);
							}
							this._attachments.Add(ai);
							if (!this._project.Attachments.ContainsKey(ai.Uid))
								this._project.Attachments.Add(ai.Uid, ai);
						}
					}
				}
				else if (node.Name.Equals("MeetingEntry", StringComparison.OrdinalIgnoreCase)) {
					// Logged entries are created already linked to this meeting and marked
					// archived before their own data is read.
					IMMeetingEntry me = new IMMeetingEntry(this.Project);
					me.AddMeetingLink(new IMEntryMeetingLink(this));
					me.Archived = true;
					if (me.LoadXMLRepresentation(node)) {
						this._entries.Add(me);
					}
				}
			}
			if (this._agendaItems.Count > 0)
				this._lastAgendaItemId++;
			// The display name is rebuilt only when the file gave none.
			if (String.IsNullOrWhiteSpace(this._displayName))
				this.MakeDisplayName();
			// Just to recover from bad save
			if (this._start == DateTime.MinValue) {
				DateTime now = DateTime.Now;
				this._start = new DateTime(now.Year, now.Month, now.Day, 8, 0, 0);
			}
			if (this._finish == DateTime.MinValue) {
				this._finish = this._start;
			}
			// Raises the counter to a higher stamp on the loaded document, so that document does
			// not count as outdated.
			if (this._lastInvitation != null) {
				if (this._lastInvitation.ChangeCount > this._invitationChangeCount)
					this._invitationChangeCount = this._lastInvitation.ChangeCount;
			}
			if (this._lastMeetingMinutes != null) {
				if (this._lastMeetingMinutes.ChangeCount > this._meetingMinutesChangeCount)
					this._meetingMinutesChangeCount = this._lastMeetingMinutes.ChangeCount;
			}
			this._changed = false;
			return true;
		}

	}

}
