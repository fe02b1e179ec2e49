/*
 * Handles the edit actions of the meeting plan view: adding, removing, reordering and changing
 * participants, objectives, agenda items and attachments of the active meeting, sending
 * invitations, and painting a few separator lines. Each change goes through the shared _project
 * model, which records it for undo. Batch edits turn off _project.DisableNotify, open one undo
 * group and name it once the group is closed. The grids show local lists (_participants,
 * _objectives, _agendaItems, _attachments), and grid row handles are turned into indices into
 * those lists with GetDataSourceRowIndex. Removals shrink the local list at the same index as the
 * model, then refresh the grid and move the selection to a nearby row.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using iMeetingX.DataModel;
using iMeetingX.Gui.Helpers;
using iMeetingX.Gui.Forms;

namespace iMeetingX.Gui
{
    public partial class UCPlan : UCBase
	{
		#region Participants grid

		/// <summary>
		/// Adds the given participants to the active meeting as a single undo step. While the
		/// license is invalid or expired, the count cap is checked once against the participants
		/// already present, before the batch is added. Participants already in the meeting are
		/// dropped first.
		/// </summary>
		void addParticipants(List<IMParticipant> participants)
		{
			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			// Demo version
			if (!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired) {
				if (meeting.Participants.Count >= Utils.MaxDemoMeetingDetails) {
					MainForm.ShowDemoWarning();
					return;
				}
			}

			// Check for duplicate entries
			List<IMParticipant> uniqueList = new List<IMParticipant>();
			foreach (IMParticipant participant in participants) {
				if (meeting.MeetingParticipantWithParticipant(participant) == null)
					uniqueList.Add(participant);
			}

			// A beep is the only feedback when the list was empty or every participant was already
			// in the meeting; nothing is recorded for undo.
			if (uniqueList.Count == 0) {
				System.Media.SystemSounds.Beep.Play();
				return;
			}

			IMMeetingParticipant addedParticipant = null;

			// Notifications stay off while the batch is added. The finally block turns them back
			// on and closes the undo group even if an add throws, so the group is never left open.
			_project.DisableNotify = true;
            _project.UndoManager.BeginUndoGrouping();
            try
            {
				foreach (IMParticipant participant in uniqueList) {
					IMMeetingParticipant addParticipant = new IMMeetingParticipant(meeting);
					addParticipant.Participant = participant;
					_project.MeetingAddParticipant(meeting, addParticipant);
					if (addedParticipant == null)
						addedParticipant = addParticipant;
				}
            }
            finally
            {
                _project.DisableNotify = false;
                _project.UndoManager.EndUndoGrouping();
				// The undo action is named after the group has been closed, so the whole batch
				// carries the participant-addition label.
				_project.UndoManager.SetActionName(Utils.LocalizedString("UndoParticipantAddition", MEETING_PARTICIPANTS_STRINGS));

				// Reloading in finally means the grid also shows any participants added before an
				// exception.
				reloadMeetingParticipants(meeting);
				this.updateLayout(true);
            }
		}

		/// <summary>
		/// Removes the participants at the given grid row handles as one undo step, keeping
		/// _participants in step with the model. Afterwards it selects the row just before the
		/// lowest removed index.
		/// </summary>
		void removeParticipantsWithHandles(int[] handles)
		{
			if (handles.Length == 0)
				return;

			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			IMGridMeetingParticipantDataObject dataObject;

			List<int> indices = new List<int>();
			List<int> indicesRemoved = new List<int>();
			foreach (int handle in handles)
			{
				int index = gridViewParticipants.GetDataSourceRowIndex(handle);
				indices.Add(index);
			}
			if (indices.Count == 0)
				return;
			// Data source indices need not follow the order of the selected handles, so they are
			// sorted before the loop walks them from highest to lowest.
			indices.Sort(); // Needed for the 'while (i-- > 0)' loop

			int i = indices.Count;

			_project.DisableNotify = true;
			_project.UndoManager.BeginUndoGrouping();
			try
			{
				// Removing from the back keeps the pending indices valid. For indices [1,3], item
				// 3 goes first and item 1 second; in the other order, the old item 3 would have
				// moved to index 2.
				while (i-- > 0)
				{
					// Start from the back
					int index = indices[i];

					dataObject = _participants[index];
					_project.MeetingRemoveParticipant(meeting, dataObject.MeetingParticipant);

					// The local list is trimmed at the same index so it keeps matching the model
					// order without a full reload.
					_participants.RemoveAt(index);
					indicesRemoved.Add(index);
				}
			}
			catch (Exception x)
			{
				throw x;
			}
			finally
			{
				_project.DisableNotify = false;
				_project.UndoManager.EndUndoGrouping();
				// The undo label, refresh and reselection only happen when at least one row was
				// actually removed.
				if (indicesRemoved.Count > 0)
				{
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoParticipantDeletion", MEETING_PARTICIPANTS_STRINGS));

					gcParticipants.RefreshDataSource();

					// Select new item in grid
					int newIndex = indicesRemoved.Last();
					// indicesRemoved is filled in descending order, so Last() is the lowest
					// removed index. After removing [4,2], row 1 is selected; after removing only
					// row 0, index 0 is kept, which is now the row that followed it.
					if (newIndex > 0)
						newIndex--;
					// When the list is empty there is no row left to select, so the selection is
					// left as it is.
					if (_participants.Count > 0)
					{
						// The data source index is turned back into a row handle, since selection
						// and focus work with handles.
						int newHandle = gridViewParticipants.GetRowHandle(newIndex);

						gridViewParticipants.ClearSelection();
						gridViewParticipants.SelectRow(newHandle);

						gridViewParticipants.FocusedRowHandle = newHandle;
					}

					this.updateLayout(true);
				}
			}
		}

		/// <summary>
		/// Sets the state of the participants at the given row handles as one undo step. Only
		/// participants whose state differs from newState are changed. A beep signals that there is
		/// no active meeting or nothing to change.
		/// </summary>
		void setStateOfParticipantsWithHandles(int[] handles, IMMeetingParticipantState newState)
		{
			if (this.ActiveMeeting == null)
			{
				System.Media.SystemSounds.Beep.Play();
				return;
			}

			// Build list of objects to modify
			List<IMMeetingParticipant> meetingParticipants = new List<IMMeetingParticipant>();
			foreach (int handle in handles)
			{
				// Negative handles do not stand for data rows in the grid, so they are skipped
				// before the index lookup.
				if (handle < 0)
					continue;
				int index = gridViewParticipants.GetDataSourceRowIndex(handle);
				if (index >= 0 && index < _participants.Count && _participants[index].MeetingParticipant.State != newState)
					meetingParticipants.Add(_participants[index].MeetingParticipant);
			}
			if (meetingParticipants.Count == 0)
			{
				System.Media.SystemSounds.Beep.Play();
				return;
			}

			_project.DisableNotify = true;
			_project.UndoManager.BeginUndoGrouping();
			try
			{
				foreach(IMMeetingParticipant meetingParticipant in meetingParticipants)
					_project.ChangeMeetingParticipant(meetingParticipant, "State", newState);
			}
			catch (Exception x)
			{
				throw x;
			}
			finally
			{
				_project.DisableNotify = false;
				_project.UndoManager.EndUndoGrouping();

				_project.UndoManager.SetActionName(Utils.LocalizedString("UndoParticipantState", MEETING_PARTICIPANTS_STRINGS));
				gcParticipants.RefreshDataSource();
			}
		}

		/// <summary>
		/// Sends the meeting invitation to the selected participants, or opens the print preview
		/// instead. With SMTP enabled but an invalid e-mail setup, it only opens the options
		/// dialog. On the direct path, the invitation is generated or regenerated before sending.
		/// </summary>
		void sendInvitationToParticipantsWithHandles(int[] handles)
		{
			IMMeeting meeting = this.CurrentMeeting;
			if (meeting == null)
			{
				System.Media.SystemSounds.Beep.Play();
				return;
			}

			// Settings check
			if (Properties.Settings.Default.UseSmtpServer && !Properties.Settings.Default.EmailSetupValid)
			{
				IMOptions.ShowOptions(MainForm, true);
				return;
			}
			
			// Get e-mail addresses from selected participants
			_currentParticipantsForSend.Clear();
			List<string> addresses = new List<string>();
			bool excludeAuthor = Properties.Settings.Default.ExcludeAuthorWhenSendingMails;
			foreach (int handle in handles)
			{
				int index = gridViewParticipants.GetDataSourceRowIndex(handle);
				if (index >= 0 && index < _participants.Count)
				{
					IMParticipant participant = _participants[index].MeetingParticipant.Participant;
					// A participant is kept unless the exclude-author setting is on and the
					// participant is the project author. Participants with a blank e-mail are then
					// dropped from both lists.
					if (!excludeAuthor || _project.Author == null || participant != _project.Author)
					{
						if (!String.IsNullOrWhiteSpace(participant.Email))
						{
							_currentParticipantsForSend.Add(participant);
							addresses.Add(participant.Email);
						}
					}
				}
			}

			//--------------------------------------------
			// SMTP Server is NOT activated (inmail is used) and all participant e-mails are empty?
			// OR the 'always perview' option is on
			//--------------------------------------------
			if (Properties.Settings.Default.AlwaysPreviewDocuments || (_currentParticipantsForSend.Count == 0 && Properties.Settings.Default.UseSmtpServer))
			{
				// This path is taken when the always-preview setting is on, or when SMTP is
				// enabled but no selected participant has an address. It ends with a preview and
				// never calls SendInvitations.
				if (meeting.LastInvitation != null)
				{
					// The invitation is stale when the meeting changed after it was made. For
					// example, ChangeCount 3 against InvitationChangeCount 5 triggers the prompt.
					// Answering No still previews the existing invitation.
					if (meeting.LastInvitation.ChangeCount < meeting.InvitationChangeCount)
					{
						string message = Utils.LocalizedString("InvitationGenerationTitle", LOCALE_FILE) + Environment.NewLine + Environment.NewLine + Utils.LocalizedString("InvitationGenerationMessage", LOCALE_FILE);
						XtraMessageBox.SmartTextWrap = true;
						if (XtraMessageBox.Show(MainForm, message, "iMeetingX", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
						{
							_project.MakeInvitation(meeting);
							_project.UndoManager.SetActionName(Utils.LocalizedString("UndoMakeMeetingInvitation", LOCALE_FILE));
						}
					}
					// _printMode is set before ShowPrintPreview. It chooses between sending the
					// stored invitation as PDF and sending a report when no invitation exists yet.
					_printMode = IMPrintMode.SendPdf;
					MainForm.ShowPrintPreview();
				}
				else
				{
					_printMode = IMPrintMode.SendReport;
					MainForm.ShowPrintPreview();
				}
				return;
			}

			//---- Generate invitation if necessary
			if (meeting.LastInvitation != null && meeting.LastInvitation.ChangeCount < meeting.InvitationChangeCount)
			{
				// On the direct path, a stale invitation is regenerated only if the user agrees,
				// while a missing one is generated without asking.
				string message = Utils.LocalizedString("InvitationGenerationTitle", LOCALE_FILE) + Environment.NewLine + Environment.NewLine + Utils.LocalizedString("InvitationGenerationMessage", LOCALE_FILE);
				XtraMessageBox.SmartTextWrap = true;
				if (XtraMessageBox.Show(MainForm, message, "iMeetingX", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					_project.MakeInvitation(meeting);
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoMakeMeetingInvitation", LOCALE_FILE));
				}
			}
			else if (meeting.LastInvitation == null)
			{
				_project.MakeInvitation(meeting);
				_project.UndoManager.SetActionName(Utils.LocalizedString("UndoMakeMeetingInvitation", LOCALE_FILE));
			}
			// When SMTP is off and no participant had an address, the address list is empty when
			// it reaches SendInvitations.
			meeting.SendInvitations(addresses);
		}

		/// <summary>
		/// Opens the properties dialog for the meeting participant at the given row handle.
		/// Negative handles are ignored.
		/// </summary>
		void showParticipantProps(int handle)
		{
			if (handle < 0)
				return;

			// Show properties for clicked in grid
			int index = gridViewParticipants.GetDataSourceRowIndex(handle);
			IMParticipantsProps.ShowDialog(MainForm, _participants[index].MeetingParticipant);
		}
		#endregion

		#region Objective grid

		/// <summary>
		/// Inserts a new objective of the given type at index in the active meeting. Its default
		/// title depends on whether the type is Objective. The new row is then selected and opened
		/// for editing. While the license is invalid or expired, adding stops once the count cap is
		/// reached.
		/// </summary>
		void addObjective(IMObjectiveType type, int index)
		{
			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			// Demo version
			if (!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired) {
				if (meeting.Objectives.Count >= Utils.MaxDemoMeetingDetails) {
					MainForm.ShowDemoWarning();
					return;
				}
			}

			IMMeetingObjective objective = new IMMeetingObjective(meeting);
			objective.Type = type;
			if (type == IMObjectiveType.Objective)
				objective.Title = Utils.LocalizedString("DefaultNewObjectiveName", MEETING_OBJECTIVES_STRINGS);
			else
				objective.Title = Utils.LocalizedString("DefaultNewNoneObjectiveName", MEETING_OBJECTIVES_STRINGS);
			_project.MeetingInsertObjective(meeting, objective, index);
			_project.UndoManager.SetActionName(Utils.LocalizedString("UndoObjectiveAddition", MEETING_OBJECTIVES_STRINGS));

			// Select new item in grid
			int newHandle = gridViewObjectives.GetRowHandle(index);

			// GetRowHandle(index) relies on the new objective appearing at the same index in the
			// grid as in the meeting.
			gridViewObjectives.ClearSelection();
			gridViewObjectives.SelectRow(newHandle);

			gridViewObjectives.FocusedRowHandle = newHandle;

			// Simulate double click...
			gridViewObjectives.ShowEditor();
			// After the in-place editor, the objective edit dialog is opened for the new
			// objective.
			IMEditObjectiveItem.ShowForMeeting(this, this.ActiveMeeting, objective);
		}

		/// <summary>
		/// Removes the objectives at the given row handles, walking the sorted indices from the
		/// back as in participant removal. It then selects the row before the lowest removed index.
		/// </summary>
		void removeObjectivesWithHandles(int[] handles)
		{
			if (handles.Length == 0)
				return;

			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			IMGridMeetingObjectiveDataObject dataObject;

			List<int> indices = new List<int>();
			List<int> indicesRemoved = new List<int>();
			foreach (int handle in handles)
			{
				int index = gridViewObjectives.GetDataSourceRowIndex(handle);
				indices.Add(index);
			}
			if (indices.Count == 0)
				return;
			indices.Sort(); // Needed for the 'while (i-- > 0)' loop

			int i = indices.Count;

			_project.DisableNotify = true;
			_project.UndoManager.BeginUndoGrouping();
			try
			{
				while (i-- > 0)
				{
					// Start from the back
					int index = indices[i];

					dataObject = _objectives[index];
					_project.MeetingRemoveObjective(meeting, dataObject.Objective);

					_objectives.RemoveAt(index);
					indicesRemoved.Add(index);
				}
			}
			catch (Exception x)
			{
				throw x;
			}
			finally
			{
				_project.DisableNotify = false;
				_project.UndoManager.EndUndoGrouping();
				if (indicesRemoved.Count > 0)
				{
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoObjectiveDeletion", MEETING_OBJECTIVES_STRINGS));

					gcObjectives.RefreshDataSource();

					// Select new item in grid
					int newIndex = indicesRemoved.Last();
					if (newIndex > 0)
						newIndex--;
					if (_objectives.Count > 0)
					{
						int newHandle = gridViewObjectives.GetRowHandle(newIndex);

						gridViewObjectives.ClearSelection();
						gridViewObjectives.SelectRow(newHandle);

						gridViewObjectives.FocusedRowHandle = newHandle;
					}

					this.updateLayout(true);
				}
			}
		}
		/// <summary>
		/// Reorders objectives by converting each grid data object to its index in
		/// meeting.Objectives, which is the model order. The project moves them to targetIndex in
		/// one call, and one undo action is named.
		/// </summary>
		void moveObjectives(List<IMGridMeetingObjectiveDataObject> objectives, int targetIndex)
		{
			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			if (objectives.Count == 0)
				return;

			List<int> indices = new List<int>();
			foreach (IMGridMeetingObjectiveDataObject objective in objectives)
				indices.Add(meeting.Objectives.IndexOf(objective.Objective));

			_project.MeetingMoveObjectives(meeting, indices.ToArray(), targetIndex);
			_project.UndoManager.SetActionName(Utils.LocalizedString("UndoChangeObjectivesOrder", MEETING_OBJECTIVES_STRINGS));
		}
		#endregion

		#region Agenda grid

		/// <summary>
		/// Inserts a new agenda item at index with the next agenda item id and a default title. Its
		/// start and finish both take one time, so it starts with zero length. Index must lie
		/// between 0 and the item count, because index - 1 is read for every nonzero index.
		/// </summary>
		void addAgendaItem(int index)
		{
			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			// Demo version
			if (!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired) {
				if (meeting.AgendaItems.Count >= Utils.MaxDemoMeetingDetails) {
					MainForm.ShowDemoWarning();
					return;
				}
			}

			IMMeetingAgendaItem agendaItem = new IMMeetingAgendaItem(meeting);
			agendaItem.Uid = meeting.NextAgendaItemId;
			agendaItem.Title = Utils.LocalizedString("DefaultNewAgendaItemName", MEETING_AGENDA_STRINGS);

			// The first item starts at the meeting start. Any later item starts where the item
			// before it ends; if that item finishes at 10:30, the new item gets Start = Finish =
			// 10:30.
			if (index == 0)
				agendaItem.Start = agendaItem.Finish = meeting.Start;
			else
			{
				IMMeetingAgendaItem previousItem = meeting.AgendaItems[index - 1];
				agendaItem.Start = agendaItem.Finish = previousItem.Finish;
			}
			_project.MeetingInsertAgendaItem(meeting, agendaItem, index);

			_project.UndoManager.SetActionName(Utils.LocalizedString("UndoAgendaItemAddition", MEETING_AGENDA_STRINGS));

			// Select new item in grid
			int newHandle = gridViewAgenda.GetRowHandle(index);

			// Selecting and focusing the new row before ShowEditor makes the editor open on that
			// row.
			gridViewAgenda.ClearSelection();
			gridViewAgenda.SelectRow(newHandle);

			gridViewAgenda.FocusedRowHandle = newHandle;

			// Simulate double click...
			gridViewAgenda.ShowEditor();
		}

		/// <summary>
		/// Removes the agenda items at the given row handles from the back, keeping _agendaItems in
		/// step with the model. It then selects the row before the lowest removed index.
		/// </summary>
		void removeAgendaItemsWithHandles(int[] handles)
		{
			if (handles.Length == 0)
				return;

			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			IMGridMeetingAgendaDataObject dataObject;

			List<int> indices = new List<int>();
			List<int> indicesRemoved = new List<int>();
			foreach (int handle in handles)
			{
				int index = gridViewAgenda.GetDataSourceRowIndex(handle);
				indices.Add(index);
			}
			if (indices.Count == 0)
				return;
			indices.Sort(); // Needed for the 'while (i-- > 0)' loop

			int i = indices.Count;

			_project.DisableNotify = true;
			_project.UndoManager.BeginUndoGrouping();
			try
			{
				while (i-- > 0)
				{
					// Start from the back
					int index = indices[i];

					dataObject = _agendaItems[index];
					_project.MeetingRemoveAgendaItem(meeting, dataObject.AgendaItem);

					_agendaItems.RemoveAt(index);
					indicesRemoved.Add(index);
				}
			}
			catch (Exception x)
			{
				throw x;
			}
			finally
			{
				_project.DisableNotify = false;
				_project.UndoManager.EndUndoGrouping();
				if (indicesRemoved.Count > 0)
				{
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoAgendaItemDeletion", MEETING_AGENDA_STRINGS));

					gcAgenda.RefreshDataSource();

					// Select new item in grid
					int newIndex = indicesRemoved.Last();
					if (newIndex > 0)
						newIndex--;
					if (_agendaItems.Count > 0)
					{
						int newHandle = gridViewAgenda.GetRowHandle(newIndex);

						gridViewAgenda.ClearSelection();
						gridViewAgenda.SelectRow(newHandle);

						gridViewAgenda.FocusedRowHandle = newHandle;
					}

					this.updateLayout(true);
				}
			}
		}

		/// <summary>
		/// Lets the user pick one participant and sets them as the agenda item's responsible
		/// person. The row index is looked up only after the picker returns OK, so Cancel leaves
		/// everything untouched.
		/// </summary>
		void assignResponsibleToAgendaItem(int handle)
		{
			if (handle < 0)
				return;

			// Show peoplepicker
			PeoplePicker peoplePicker = new PeoplePicker();
			peoplePicker.MultipleSelection = false;
			peoplePicker.Project = this.Project;
			if (peoplePicker.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				int index = gridViewAgenda.GetDataSourceRowIndex(handle);

				_project.ChangeAgendaItem(_agendaItems[index].AgendaItem, "Responsible", peoplePicker.SelectedParticipant);

				_project.UndoManager.SetActionName(Utils.LocalizedString("UndoAgendaItemResponsible", MEETING_AGENDA_STRINGS));
			}
		}

		/// <summary>
		/// Clears the responsible person of the agenda item. If none is set, it returns early, so
		/// no change is made and no undo action is named.
		/// </summary>
		void removeResponsibleOfAgendaItem(int handle)
		{
			if (handle < 0)
				return;

			int index = gridViewAgenda.GetDataSourceRowIndex(handle);
			if (_agendaItems[index].AgendaItem.Responsible == null)
				return;

			_project.ChangeAgendaItem(_agendaItems[index].AgendaItem, "Responsible", null);
			_project.UndoManager.SetActionName(Utils.LocalizedString("UndoAgendaItemResponsible", MEETING_AGENDA_STRINGS));
		}

		/// <summary>
		/// Clears the agenda item's delay. When the delay is already zero minutes, it returns
		/// without a change or an undo label.
		/// </summary>
		void clearDelayOfAgendaItem(int handle)
		{
			if (handle < 0)
				return;

			int index = gridViewAgenda.GetDataSourceRowIndex(handle);
			if (_agendaItems[index].AgendaItem.Delay.TotalMinutes == 0)
				return;

			_project.ChangeAgendaItem(_agendaItems[index].AgendaItem, "Delay", null);
			_project.UndoManager.SetActionName(Utils.LocalizedString("UndoAgendaItemClearDelay", MEETING_AGENDA_STRINGS));
		}

		/// <summary>
		/// Reorders agenda items by their indices in meeting.AgendaItems, which is the model order.
		/// The project moves them to targetIndex, and one undo action is named.
		/// </summary>
		void moveAgendaItems(List<IMGridMeetingAgendaDataObject> agendaItems, int targetIndex)
		{
			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			if (agendaItems.Count == 0)
				return;

			List<int> indices = new List<int>();
			foreach (IMGridMeetingAgendaDataObject agendaItem in agendaItems)
				indices.Add(meeting.AgendaItems.IndexOf(agendaItem.AgendaItem));

			_project.MeetingMoveAgendaItems(meeting, indices.ToArray(), targetIndex);
			_project.UndoManager.SetActionName(Utils.LocalizedString("UndoAgendaItemOrder", MEETING_AGENDA_STRINGS));
		}
		#endregion

		#region Attachment grid

		// fileContents can only be supplied from outside when dropping files because in all other cases, the temp files are still opened or used
		// and therefor can not be read again by AssignFile
		void _addAttachments(string[] fileNames)
		{
			// Adds each file by path as a new attachment with the next attachment id. A file that
			// fails to load is skipped, and its error is shown only if the message is non-empty.
			// The grid is reloaded once at the end, and only when at least one file was added.
			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			if (fileNames.Length == 0)
				return;

			string errorMessage;
			int count = 0;

			// _ignoreReload is raised for the whole batch and cleared in finally, so it drops
			// again even if adding a file throws.
			_ignoreReload = true;

			_project.UndoManager.BeginUndoGrouping();
			try
			{
				foreach (string fileName in fileNames)
				{
					IMAttachmentItem item = new IMAttachmentItem(meeting);
					item.Uid = _project.NextAttachmentId;
					if (item.AssignFile(fileName, true, out errorMessage))
					{
						_project.MeetingAddAttachment(meeting, item);
						count++;
					}
					else
					{
						if (!String.IsNullOrEmpty(errorMessage))
							MainForm.ShowError(errorMessage);
					}
				}

			}
			finally
			{
				_ignoreReload = false;
				_project.UndoManager.EndUndoGrouping();
				if (count > 0)
				{
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoChangeAttachmentAssignments", MEETING_ATTACHMANTS_STRINGS));
					reloadMeetingAttachments(meeting);
					updateLayout(true);
				}
			}
		}

		/// <summary>
		/// Same as the path overload, but reads each file's content from fileContents[i]. The two
		/// arrays are parallel, so there must be at least as many streams as names.
		/// </summary>
		void _addAttachments(string[] fileNames, MemoryStream[] fileContents)
		{
			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			if (fileNames.Length == 0)
				return;

			string errorMessage;
			int count = 0;

			_ignoreReload = true;

			_project.DisableNotify = true;
			_project.UndoManager.BeginUndoGrouping();
			try
			{
				for (int i = 0; i < fileNames.Length; i++)
				{
					//// Demo version
					if (!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired) {
						if (meeting.Attachments.Count >= Utils.MaxDemoMeetingDetails) {
							MainForm.ShowDemoWarning();
							return;
						}
					}

					IMAttachmentItem item = new IMAttachmentItem(meeting);
					item.Uid = _project.NextAttachmentId;
					if (item.AssignFile(fileContents[i], fileNames[i], true, out errorMessage))
					{
						_project.MeetingAddAttachment(meeting, item);
						count++;
					}
					else
					{
						if (!String.IsNullOrEmpty(errorMessage))
							MainForm.ShowError(errorMessage);
					}
				}

			}
			finally
			{
				_ignoreReload = false;
				_project.DisableNotify = false;
				_project.UndoManager.EndUndoGrouping();
				if (count > 0)
				{
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoChangeAttachmentAssignments", MEETING_ATTACHMANTS_STRINGS));
					reloadMeetingAttachments(meeting);
					updateLayout(true);
				}
			}
		}

		/// <summary>
		/// Lets the user choose one or more files and adds them through the path overload. While
		/// the license is invalid or expired, the count cap is checked once, before the dialog
		/// opens.
		/// </summary>
		void addAttachment()
		{
			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			// Demo version
			if (!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired) {
				if (meeting.Attachments.Count >= Utils.MaxDemoMeetingDetails) {
					MainForm.ShowDemoWarning();
					return;
				}
			}

			// The shared dialog is reset so no extension, filter or file name carries over from an
			// earlier use.
			openFileDialog1.DefaultExt = null;
			openFileDialog1.Filter = null;
			openFileDialog1.Multiselect = true;
			openFileDialog1.FileName = null;

            // Center dialogs for native windows
            using (new DialogCenteringService(MainForm))
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    _addAttachments(openFileDialog1.FileNames);
                }
            }
		}

		/// <summary>
		/// Removes the attachments at the given row handles from the back as one undo step. It
		/// tracks whether an invitation or meeting minutes were among them, so the meeting
		/// properties can be rebuilt afterwards.
		/// </summary>
		void removeAttachmentsWithHandles(int[] handles)
		{
			if (handles.Length == 0)
				return;

			IMMeeting meeting = this.ActiveMeeting;
			if (meeting == null)
				return;

			IMGridAttachmentDataObject attachment;

			List<int> indices = new List<int>();
			List<int> indicesRemoved = new List<int>();
			foreach (int handle in handles)
			{
				int index = gridViewAttachments.GetDataSourceRowIndex(handle);
				indices.Add(index);
			}
			if (indices.Count == 0)
				return;
			indices.Sort(); // Needed for the 'while (i-- > 0)' loop

			int i = indices.Count;

			bool removedInvitaion = false;
			bool removedMinutes = false;

			_project.DisableNotify = true;
			_project.UndoManager.BeginUndoGrouping();
			try
			{
				while (i-- > 0)
				{
					// Start from the back
					int index = indices[i];

					attachment = _attachments[index];
					if (attachment.AttachmentItem.Type == IMAttachmentItemType.Invitation)
						removedInvitaion = true;
					else if (attachment.AttachmentItem.Type == IMAttachmentItemType.MeetingMinutes)
						removedMinutes = true;
					
					_project.MeetingRemoveAttachment(meeting, attachment.AttachmentItem);

					_attachments.RemoveAt(index);
					indicesRemoved.Add(index);
				}
			}
			catch (Exception x)
			{
				throw x;
			}
			finally
			{
				_project.DisableNotify = false;
				_project.UndoManager.EndUndoGrouping();
				if (indicesRemoved.Count > 0)
				{
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoChangeAttachmentAssignments", MEETING_ATTACHMANTS_STRINGS));

					// Removing minutes rebuilds the meeting properties with true and skips the
					// refresh and reselection. Removing only an invitation refreshes and reselects
					// first, then rebuilds with false.
					if (removedMinutes)
						initMeetingProps(_currentMeeting, true);
					else
					{
						gcAttachments.RefreshDataSource();

						// Select new item in grid
						int newIndex = indicesRemoved.Last();
						if (newIndex > 0)
							newIndex--;
						if (_attachments.Count > 0)
						{
							int newHandle = gridViewAttachments.GetRowHandle(newIndex);

							gridViewAttachments.ClearSelection();
							gridViewAttachments.SelectRow(newHandle);

							gridViewAttachments.FocusedRowHandle = newHandle;
						}
						if (removedInvitaion)
							initMeetingProps(_currentMeeting, false);
					}
					this.updateLayout(true);
				}
			}
		}

		void openAttachment(int handle)
		{
			// The range check ignores any handle that does not map to an entry in _attachments; an
			// open failure shows its error message.
			int index = gridViewAttachments.GetDataSourceRowIndex(handle);
			string errorMessage;
			if (index >= 0 && index < _attachments.Count)
			{
				if (!_attachments[index].AttachmentItem.OpenFile(out errorMessage))
					MainForm.ShowError(errorMessage);
			}
		}

		/// <summary>
		/// Saves a copy of the attachment at the given row handle to a path the user picks. The
		/// dialog is prefilled with the stored file name and extension and is centered on this
		/// control.
		/// </summary>
		void saveAttachmentAs(int handle)
		{
			int index = gridViewAttachments.GetDataSourceRowIndex(handle);
			if (index >= 0 && index < _attachments.Count)
			{
				IMGridAttachmentDataObject attachment = _attachments[index];

				saveFileDialog1.DefaultExt = attachment.AttachmentItem.FileExtension;
				saveFileDialog1.FileName = attachment.AttachmentItem.FileName;

                // Center dialogs for native windows
                using (new DialogCenteringService(this))
                {
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        string errorMessage;
                        if (!attachment.AttachmentItem.SaveFile(saveFileDialog1.FileName, out errorMessage))
                            MainForm.ShowError(errorMessage);
                    }
                }
			}
		}

		
		#endregion

		#region General
		/// <summary>
		/// The setter stores the visibility in DisplayConfig so it persists. It stores
		/// panelLeft.Visible as read back, and in WinForms that value is also false while any
		/// parent control is hidden.
		/// </summary>
		public override bool NavigationAreaVisible
        {
            get
            {
                return panelLeft.Visible;
            }
            set
            {
				panelLeft.Visible = value;
				DisplayConfig.LeftPanelVisible = panelLeft.Visible;
            }
        }

		#endregion

		#region Helper Functions
		/// <summary>
		/// Paints a splitter white with a one-pixel InactiveBorder line along it. A top- or
		/// bottom-docked splitter gets a horizontal line at y = 1, and any other a vertical line at
		/// x = 2.
		/// </summary>
		private void splitter1_Paint(object sender, PaintEventArgs e)
		{
			Splitter s = sender as Splitter;

			Point[] verticePoints = new Point[2];

			int width = s.Width;
			int height = s.Height;
			if (s.Dock == DockStyle.Top || s.Dock == DockStyle.Bottom)
			{
				verticePoints[0] = new Point(0, 1);
				verticePoints[1] = new Point(width, 1);
			}
			else
			{
				verticePoints[0] = new Point(2, 0);
				verticePoints[1] = new Point(2, height);
			}
			Pen pen = new Pen(SystemColors.InactiveBorder);

			e.Graphics.FillRectangle(Brushes.White, s.ClientRectangle);
			e.Graphics.DrawLine(pen, verticePoints[0], verticePoints[1]);
			pen.Dispose();
		}

		/// <summary>
		/// Draws a bottom border line on the header panel. The line uses height - 1 because the
		/// last visible pixel row is one less than the height; a 40-pixel panel gets its line at y
		/// = 39.
		/// </summary>
		private void panelHeader_Paint(object sender, PaintEventArgs e)
		{
			Control c = sender as PanelControl;
			Point[] verticePoints = new Point[2];

			int width = c.Width;
			int height = c.Height;

			verticePoints[0] = new Point(0, height - 1);
			verticePoints[1] = new Point(width, height - 1);
			Pen pen = new Pen(SystemColors.ActiveBorder);

			e.Graphics.DrawLine(pen, verticePoints[0], verticePoints[1]);
			pen.Dispose();
		}

		/// <summary>
		/// Draws border lines along the top and bottom edges of the panel, with the bottom one at
		/// height - 1 so it stays inside the control.
		/// </summary>
		private void panelControl1_Paint(object sender, PaintEventArgs e)
		{
			Control c = sender as PanelControl;
			Pen pen = new Pen(SystemColors.ActiveBorder);
			Point[] verticePoints = new Point[2];

			int width = c.Width;
			int height = c.Height;
			verticePoints[0] = new Point(0, 0);
			verticePoints[1] = new Point(width, 0);

			e.Graphics.DrawLine(pen, verticePoints[0], verticePoints[1]);

			verticePoints[0] = new Point(0, height - 1);
			verticePoints[1] = new Point(width, height - 1);

			e.Graphics.DrawLine(pen, verticePoints[0], verticePoints[1]);
			pen.Dispose();
		}
		#endregion
	}
}
