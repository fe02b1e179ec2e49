/*
 * Keeps the meeting-planning panel in step with the project model and decides which commands are
 * available. The model change handlers do one of three things. They rebuild the wrapper lists
 * behind the participant, objective, agenda and attachment grids from whichever entry
 * ActiveMeeting returns, or they re-sort, re-filter or refresh rows in the meeting and template
 * grids. Meetings and templates each use two lists: a reload pass fills the full list from the
 * project, and a filter pass copies the matching subset into the list the grid shows and restores
 * focus. Every count-change handler returns early while _ignoreReload is set. The CurrentMeeting
 * and CurrentTemplate setters show or hide the detail panel as the selection changes.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraReports;
using iMeetingX.DataModel;
using iMeetingX.Gui.Forms;
using iMeetingX.Gui.Helpers;
using iMeetingX.Reports;

using BarItem = DevExpress.XtraBars.BarItem;



#endregion

namespace iMeetingX.Gui
{
    public partial class UCPlan : UCBase
    {
        #region Override methods

        /// <summary>
        /// Recomputes the enabled state of each toolbar item from the current lists, grid
        /// selections and selected entries. It also mirrors several results onto the main form's
        /// ribbon items, so this panel's state drives those global commands too.
        /// </summary>
        public override void ValidateCommands(BarManager barManager)
        {
            base.ValidateCommands(barManager);

            // Delete commands need a non-empty list and at least one selected row, so multi-row
            // deletion is allowed.
            bbiMeetingDelete.Enabled = (_meetings.Count > 0) && (gridViewMeetings.SelectedRowsCount > 0);
            bbiMeetingPrintInvitations.Enabled = _currentMeeting != null;
            bbiMeetingSendInvitations.Enabled = _currentMeeting != null;
            bbiMeetingSaveAsTemplate.Enabled = _currentMeeting != null;
            bbiTemplateCreateMeeting.Enabled = _currentTemplate != null;
            bbiTemplateDelete.Enabled = (_templates.Count > 0) && (gridViewTemplates.SelectedRowsCount > 0);
            bbiTemplateCreateMeeting.Enabled = (_templates.Count > 0) && (gridViewTemplates.SelectedRowsCount > 0);

            // Adding a participant is offered only when the project itself has participants to
            // choose from.
            bbiParticipantAdd.Enabled = _project.Participants.Count > 0;
            bbiParticipantDelete.Enabled = (_participants.Count > 0) && (gridViewParticipants.SelectedRowsCount > 0);
            // Sending to individual participants needs a real meeting, not a template, because
            // this checks _currentMeeting only.
            bbiParticipantSendInvitation.Enabled = _currentMeeting != null && (_participants.Count > 0) && (gridViewParticipants.SelectedRowsCount > 0);
            // Showing a participant needs exactly one selected row, since only a single record can
            // be displayed.
            bbiParticipantShow.Enabled = (_participants.Count > 0) && (gridViewParticipants.SelectedRowsCount == 1);
            bbiObjectiveDelete.Enabled = (_objectives.Count > 0) && (gridViewObjectives.SelectedRowsCount > 0);
            // Move up needs the focused row's data-source index above 0. Move down needs it below
            // Count - 1. With 3 objectives and index 2 focused, only move up stays enabled.
            bbiObjectivesMoveUp.Enabled = (_objectives.Count > 0) && (gridViewObjectives.SelectedRowsCount == 1) && (gridViewObjectives.GetDataSourceRowIndex(gridViewObjectives.FocusedRowHandle) > 0);
            bbiObjectivesMoveDown.Enabled = (_objectives.Count > 0) && (gridViewObjectives.SelectedRowsCount == 1) && (gridViewObjectives.GetDataSourceRowIndex(gridViewObjectives.FocusedRowHandle) < _objectives.Count - 1);
            bbiAgendaDelete.Enabled = (_agendaItems.Count > 0) && (gridViewAgenda.SelectedRowsCount > 0);
            bbiAgendaAssignResponsible.Enabled = (_agendaItems.Count > 0) && (gridViewAgenda.SelectedRowsCount == 1);
            // Removing the responsible person needs exactly one selected agenda row whose item has
            // a Responsible assigned.
            bbiAgendaRemoveResponsible.Enabled = (_agendaItems.Count > 0) && (gridViewAgenda.SelectedRowsCount == 1) && ((gridViewAgenda.GetFocusedRow() as IMGridMeetingAgendaDataObject).AgendaItem.Responsible != null);
            // Removing the delay needs exactly one selected agenda row whose item has a non-zero
            // Delay.
            bbiAgendaRemoveDelay.Enabled = (_agendaItems.Count > 0) && (gridViewAgenda.SelectedRowsCount == 1) && ((gridViewAgenda.GetFocusedRow() as IMGridMeetingAgendaDataObject).AgendaItem.Delay.TotalMinutes != 0);
            bbiAgendaItemMoveUp.Enabled = (_agendaItems.Count > 0) && (gridViewAgenda.SelectedRowsCount == 1) && (gridViewAgenda.GetDataSourceRowIndex(gridViewAgenda.FocusedRowHandle) > 0);
            bbiAgendaItemMoveDown.Enabled = (_agendaItems.Count > 0) && (gridViewAgenda.SelectedRowsCount == 1) && (gridViewAgenda.GetDataSourceRowIndex(gridViewAgenda.FocusedRowHandle) < (_agendaItems.Count - 1));

            // The main form's add commands work on either a meeting or a template, so they are
            // enabled when either one is selected.
            MainForm.bbiPlanAddMeetingParticipant.Enabled = (_currentMeeting != null) || (_currentTemplate != null);
            MainForm.bbiPlanAddMeetingObjective.Enabled = (_currentMeeting != null) || (_currentTemplate != null);
            MainForm.bbiPlanAddMeetingAgendaItem.Enabled = (_currentMeeting != null) || (_currentTemplate != null);
            MainForm.bbiPlanAddMeetingAttachment.Enabled = (_currentMeeting != null) || (_currentTemplate != null);
            // The main form's print and send commands copy the local states computed above, so
            // they must be assigned after those lines.
            MainForm.bbiPrintInvitations.Enabled = bbiMeetingPrintInvitations.Enabled;
            MainForm.bbiSendInvitations.Enabled = bbiMeetingSendInvitations.Enabled;
        }

        /// <summary>
        /// Lets an outside caller trigger this panel's invitation actions through a numeric tag,
        /// after the base class has handled it.
        /// </summary>
        public override void PerformCommand(object tag)
        {
            base.PerformCommand(tag);

            // -1 matches no case below, so a null tag or one that cannot be converted does
            // nothing.
            int result = -1;

            if (tag != null)
            {
                // Conversion errors are swallowed on purpose, so a non-numeric tag ends as a no-op
                // instead of throwing.
                try
                {
                    result = Convert.ToInt32(tag);
                }
                catch
                {
                }
            }

            switch (result)
            {
                // Tag 0 sends invitations and tag 1 prints them, both routed through the toolbar
                // items' own click handlers.
                case 0: bbiMeetingSendInvitations.PerformClick(); break;
                case 1: bbiMeetingPrintInvitations.PerformClick(); break;
            }
        }

        #endregion

        #region Model Updates

        /// <summary>
        /// Rebuilds the meeting list when the project's meeting count changes, unless reloads are
        /// currently suppressed.
        /// </summary>
        protected void onNumberOfMeetingsDidChange(object sender, IMChangeValueEventArgs e)
        {
            if (_ignoreReload)
                return;

            reloadMeetings();
        }

        /// <summary>
        /// Rebuilds the template list when the project's template count changes, unless reloads are
        /// currently suppressed.
        /// </summary>
        protected void onNumberOfTemplatesDidChange(object sender, IMChangeValueEventArgs e)
        {
            if (_ignoreReload)
                return;

            reloadTemplates();
        }

        /// <summary>
        /// Reacts to a property change on one meeting or template. How much work it does depends on
        /// e.Key: a full reload, a re-sort with focus restored, a list reload, or a single row
        /// refresh. A null item means the change is not tied to one entry, so all data is reloaded.
        /// </summary>
        protected void onMeetingPropsDidChange(object sender, IMChangeValueEventArgs e)
        {
            if (e.Item != null)
            {
                IMMeeting meeting = e.Item as IMMeeting;

                // This key is compared case-sensitively, unlike the keys below. Archiving can
                // remove the entry from every list, so the whole panel is reloaded.
                if (e.Key == "Archive")
                {
                    UpdateData();
                    return;
                }

                // Templates are sorted by name only, so only a name change affects their order.
                if (meeting.State == IMMeetingState.Template)
                {
                    // After a rename the list is re-sorted. If the renamed template is the
                    // selected one, focus follows it to its new row so the selection does not jump
                    // to another entry.
                    if (e.Key.Equals("Name", StringComparison.OrdinalIgnoreCase))
                    {
                        MainForm.CurrentEntryName = meeting.DisplayName;
                        sortTemplates();

                        if (meeting == _currentTemplate)
                        {
                            int ndx = _templates.IndexOf(meeting);

                            // If the template is no longer in the filtered list, for example
                            // because the new name fails the search filter, the selection is
                            // cleared.
                            if ((ndx >= 0) && (ndx < _templates.Count))
                            {
                                int rowHandle = gridViewTemplates.GetRowHandle(ndx);

                                if (gridViewTemplates.FocusedRowHandle != rowHandle)
                                {
                                    gridViewTemplates.ClearSelection();
                                    gridViewTemplates.SelectRow(rowHandle);
                                    gridViewTemplates.FocusedRowHandle = rowHandle;
                                }
                            }
                            else
                            {
                                CurrentTemplate = null;
                            }
                        }
                    }
                    else
                    {
                        // Other template property changes do not affect order, so only that
                        // template's row is redrawn.
                        int ndx = _templates.IndexOf(meeting);

                        if ((ndx >= 0) && (ndx < _templates.Count))
                        {
                            int rowHandle = gridViewTemplates.GetRowHandle(ndx);
                            gridViewTemplates.RefreshRow(rowHandle);
                        }
                    }
                }
                else
                {
                    // Meetings sort by date and name, so any of these three keys can change a
                    // meeting's position and needs a re-sort and focus restore.
                    if (e.Key.Equals("Name", StringComparison.OrdinalIgnoreCase) || 
                        e.Key.Equals("Start", StringComparison.OrdinalIgnoreCase) || 
                        e.Key.Equals("Finish", StringComparison.OrdinalIgnoreCase))
                    {
                        MainForm.CurrentEntryName = meeting.DisplayName;
                        sortMeetings();

                        if (meeting == _currentMeeting)
                        {
                            int ndx = _meetings.IndexOf(meeting);

                            if ((ndx >= 0) && (ndx < _meetings.Count))
                            {
                                int rowHandle = gridViewMeetings.GetRowHandle(ndx);

                                if (gridViewMeetings.FocusedRowHandle != rowHandle)
                                {
                                    gridViewMeetings.ClearSelection();
                                    gridViewMeetings.SelectRow(rowHandle);
                                    gridViewMeetings.FocusedRowHandle = rowHandle;
                                }
                            }
                            else
                            {
                                // The renamed or re-dated meeting is no longer shown under the
                                // current filter, so the selection is dropped.
                                CurrentMeeting = null;
                            }
                        }
                    }
                    else if (e.Key.Equals("State", StringComparison.OrdinalIgnoreCase))
                    {
                        // reloadMeetings keeps only Active meetings, so a state change can add or
                        // remove this meeting and needs a full reload rather than a row refresh.
                        reloadMeetings();
                    }
                    else if (e.Key.Equals("invitation", StringComparison.OrdinalIgnoreCase))
                    {
                        // The invitation and minutes dates decide which filter category a meeting
                        // falls in, so the list is rebuilt. If this is the current meeting, its
                        // detail fields are also reloaded with the true flag.
                        reloadMeetings();

                        if (meeting == _currentMeeting)
                        {
                            initMeetingProps(_currentMeeting, true);
                        }
                    }
                    else if (e.Key.Equals("meeting_minutes", StringComparison.OrdinalIgnoreCase))
                    {
                        reloadMeetings();

                        if (meeting == _currentMeeting)
                        {
                            initMeetingProps(_currentMeeting, true);
                        }
                    }
                    else
                    {
                        // Remaining keys only change what a row shows, so just that meeting's row
                        // is redrawn if it is in the filtered list.
                        int ndx = _meetings.IndexOf(meeting);

                        if ((ndx >= 0) && (ndx < _meetings.Count))
                        {
                            int rowHandle = gridViewMeetings.GetRowHandle(ndx);
                            gridViewMeetings.RefreshRow(rowHandle);
                        }
                    }
                }

                // Runs after every branch above, so the selected meeting or template's detail
                // fields always pick up the change, here with the false flag.
                if ((meeting == _currentMeeting) || (meeting == _currentTemplate))
                {
                    initMeetingProps(meeting, false);
                }
            }
            else
            {
                UpdateData();
            }
        }

        /// <summary>
        /// Rebuilds the participant grid's wrapper list from the active meeting or template
        /// whenever its participant count changes. It then refreshes the grid and resizes it to fit
        /// the new row count.
        /// </summary>
        protected void onNumberOfParticipantsDidChange(object sender, IMChangeValueEventArgs e)
        {
            if (_ignoreReload)
                return;

            IMMeeting meeting = ActiveMeeting;

            if (meeting != null)
            {
                _participants.Clear();

                foreach (IMMeetingParticipant entry in meeting.Participants)
                {
                    _participants.Add(new IMGridMeetingParticipantDataObject(entry));
                }

                gcParticipants.RefreshDataSource();
                updateGridControlHeight(gcParticipants);
            }
        }

        /// <summary>
        /// A change of any key other than "Participant" only needs a redraw. The "Participant" key
        /// rebuilds the wrapper list, because the wrapped participant object itself may have
        /// changed.
        /// </summary>
        protected void onParticipantPropsDidChange(object sender, IMChangeValueEventArgs e)
        {
            if (e.Item != null)
            {
                if (e.Key != "Participant")
                {
                    gcParticipants.RefreshDataSource();
                    updateGridControlHeight(gcParticipants);
                    return;
                }

                IMMeeting meeting = ActiveMeeting;
                // With no active meeting or template there is nothing to rebuild the list from.
                if (meeting == null)
                    return;

                _participants.Clear();

                foreach (IMMeetingParticipant entry in meeting.Participants)
                {
                    _participants.Add(new IMGridMeetingParticipantDataObject(entry));
                }

                gcParticipants.RefreshDataSource();
                updateGridControlHeight(gcParticipants);
            }
        }

        /// <summary>
        /// Moves the participant grid's selection and focus to the participant named by the event.
        /// It acts only while a meeting, not a template, is current, and a negative index leaves
        /// the selection unchanged.
        /// </summary>
        public void onSelectedParticipantDidChange(object sender, IMChangeValueEventArgs e)
        {
            if ((e.Item != null) && (_currentMeeting != null))
            {
                int ndx = indexOfParticipant(e.Item as IMMeetingParticipant);

                if (ndx >= 0)
                {
                    int rowHandle = gridViewParticipants.GetRowHandle(ndx);
                    gridViewParticipants.ClearSelection();
                    gridViewParticipants.SelectRow(rowHandle);
                    gridViewParticipants.FocusedRowHandle = rowHandle;
                }
            }
        }

        /// <summary>
        /// Rebuilds the objective wrapper list from the active meeting or template when its
        /// objective count changes, then refreshes and resizes the grid.
        /// </summary>
        protected void onNumberOfObjectivesDidChange(object sender, IMChangeValueEventArgs e)
        {
            if (_ignoreReload)
                return;

            IMMeeting meeting = ActiveMeeting;

            if (meeting != null)
            {
                _objectives.Clear();

                foreach (IMMeetingObjective entry in meeting.Objectives)
                {
                    _objectives.Add(new IMGridMeetingObjectiveDataObject(entry));
                }

                gcObjectives.RefreshDataSource();
                updateGridControlHeight(gcObjectives);
            }
        }

        /// <summary>
        /// Objective property changes only need the grid redrawn and resized. The wrapper objects
        /// stay the same.
        /// </summary>
        protected void onObjectivePropsDidChange(object sender, IMChangeValueEventArgs e)
        {
            if (e.Item != null)
            {
                gcObjectives.RefreshDataSource();
                updateGridControlHeight(gcObjectives);
            }
        }

        /// <summary>
        /// Selects and focuses the objective named by the event, only while a meeting is current
        /// and the objective is found.
        /// </summary>
        public void onSelectedObjectiveDidChange(object sender, IMChangeValueEventArgs e)
        {
            if ((e.Item != null) && (_currentMeeting != null))
            {
                int ndx = indexOfObjective(e.Item as IMMeetingObjective);

                if (ndx >= 0)
                {
                    int rowHandle = gridViewObjectives.GetRowHandle(ndx);
                    gridViewObjectives.ClearSelection();
                    gridViewObjectives.SelectRow(rowHandle);
                    gridViewObjectives.FocusedRowHandle = rowHandle;
                }
            }
        }

        /// <summary>
        /// Rebuilds the agenda wrapper list when the number of agenda items changes. It also copies
        /// the meeting's Start and Finish back into the editors, because adding or removing items
        /// can change those times.
        /// </summary>
        protected void onNumberOfAgendaItemsDidChange(object sender, IMChangeValueEventArgs e)
        {
            if (_ignoreReload)
                return;

            IMMeeting meeting = ActiveMeeting;

            if (meeting != null)
            {
                _agendaItems.Clear();

                foreach (IMMeetingAgendaItem entry in meeting.AgendaItems)
                {
                    _agendaItems.Add(new IMGridMeetingAgendaDataObject(entry));
                }

                gcAgenda.RefreshDataSource();
                updateGridControlHeight(gcAgenda);

                if (meeting != null)
                {
                    edtMeetingStart.DateTime = meeting.Start;
                    edtMeetingFinish.DateTime = meeting.Finish;
                }
            }
        }

        /// <summary>
        /// Agenda item edits, such as a delay, can change the meeting's Start and Finish. So
        /// besides redrawing the grid, both date editors are refreshed from the active meeting.
        /// </summary>
        protected void onAgendaItemPropsDidChange(object sender, IMChangeValueEventArgs e)
        {
            if (e.Item != null)
            {
                gcAgenda.RefreshDataSource();
                updateGridControlHeight(gcAgenda);

                IMMeeting meeting = ActiveMeeting;

                if (meeting != null)
                {
                    edtMeetingStart.DateTime = meeting.Start;
                    edtMeetingFinish.DateTime = meeting.Finish;
                }
            }
        }

        /// <summary>
        /// Selects and focuses the agenda item named by the event, only while a meeting is current
        /// and the item is found.
        /// </summary>
        public void onSelectedAgendaItemDidChange(object sender, IMChangeValueEventArgs e)
        {
            if ((e.Item != null) && (_currentMeeting != null))
            {
                int ndx = indexOfAgendaItem(e.Item as IMMeetingAgendaItem);

                if (ndx >= 0)
                {
                    int rowHandle = gridViewAgenda.GetRowHandle(ndx);
                    gridViewAgenda.ClearSelection();
                    gridViewAgenda.SelectRow(rowHandle);
                    gridViewAgenda.FocusedRowHandle = rowHandle;
                }
            }
        }

        /// <summary>
        /// Selects and focuses the attachment named by the event, only while a meeting is current
        /// and the attachment is found.
        /// </summary>
        public void onSelectedAttachmentItemDidChange(object sender, IMChangeValueEventArgs e)
        {
            if ((e.Item != null) && (_currentMeeting != null))
            {
                int ndx = indexOfAttachmentItem(e.Item as IMAttachmentItem);

                if (ndx >= 0)
                {
                    int rowHandle = gridViewAttachments.GetRowHandle(ndx);
                    gridViewAttachments.ClearSelection();
                    gridViewAttachments.SelectRow(rowHandle);
                    gridViewAttachments.FocusedRowHandle = rowHandle;
                }
            }
        }

        /// <summary>
        /// Rebuilds the attachment wrapper list from the active meeting or template when its
        /// attachment count changes, then refreshes and resizes the grid.
        /// </summary>
        protected void onNumberOfAttachmentsDidChange(object sender, IMChangeValueEventArgs e)
        {
            if (_ignoreReload)
                return;

            IMMeeting meeting = ActiveMeeting;

            if (meeting != null)
            {
                _attachments.Clear();

                foreach (IMAttachmentItem entry in meeting.Attachments)
                {
                    _attachments.Add(new IMGridAttachmentDataObject(entry));
                }

                gcAttachments.RefreshDataSource();
                updateGridControlHeight(gcAttachments);
            }
        }

        /// <summary>
        /// Attachment property changes only need the grid redrawn and resized.
        /// </summary>
        protected void onAttachmentPropsDidChange(object sender, IMChangeValueEventArgs e)
        {
            if (e.Item != null)
            {
                gcAttachments.RefreshDataSource();
                updateGridControlHeight(gcAttachments);
            }
        }

        #endregion

        #region Data & entries management

        /// <summary>
        /// Re-sorts the full and filtered meeting lists with the same date-and-name comparison. The
        /// shown list keeps the order that filtering from the full list would produce, without
        /// running the filter again.
        /// </summary>
        private void sortMeetings()
        {
            _allMeetings.Sort((IMMeeting x, IMMeeting y) =>
            {
                return x.CompareDateAndName(y);
            });

            _meetings.Sort((IMMeeting x, IMMeeting y) =>
            {
                return x.CompareDateAndName(y);
            });

            gcMeetings.RefreshDataSource();
        }

        /// <summary>
        /// Copies the meetings that match the search string into the grid's list and restores
        /// focus. Focus goes to the current meeting if it is still shown. Otherwise it goes to the
        /// row just above the first deleted position, or to row 0 when that position was 0 and rows
        /// remain. If none of these applies, the selection is cleared.
        /// </summary>
        private void filterMeetings()
        {
            _meetings.Clear();

            int ndx = 0;
            int newFocusRow = -1;

            if (!String.IsNullOrEmpty(_currentMeetingSearchString))
            {
                string searchStr = _currentMeetingSearchString.ToLower();
                // Case-insensitive substring match on Name. A search for "plan" keeps a meeting
                // named "Weekly Planning".
                _meetings.AddRange(_allMeetings.Where(m => m.Name.IndexOf(searchStr, StringComparison.InvariantCultureIgnoreCase) >= 0));
            }
            else
            {
                _meetings.AddRange(_allMeetings);
            }

            // Finds the current meeting's position in the filtered list, leaving -1 if it was
            // filtered out or nothing is selected.
            foreach (IMMeeting meeting in _meetings)
            {
                if (meeting == _currentMeeting)
                {
                    newFocusRow = ndx;
                    break;
                }

                ndx++;
            }

            gcMeetings.RefreshDataSource();

            if (newFocusRow < 0)
            {
                // Example: if the first deleted meeting was at index 3, focus moves to row 2. If
                // it was at index 0, focus goes to row 0 when the list is not empty. A value of -1
                // means there was no deletion, so no fallback row is chosen.
                if (_firstDeletedMeetingIndex >= 0)
                {
                    if (_firstDeletedMeetingIndex > 0)
                        newFocusRow = _firstDeletedMeetingIndex - 1;
                    else if (_meetings.Count > 0)
                        newFocusRow = 0;
                }
            }

            // The deletion index is used once and then reset, so later filter passes do not reuse
            // a stale position.
            _firstDeletedMeetingIndex = -1;

            if (newFocusRow >= 0)
            {
                int rowHandle = gridViewMeetings.GetRowHandle(newFocusRow);
                gridViewMeetings.BeginSelection();
                gridViewMeetings.ClearSelection();
                gridViewMeetings.SelectRow(rowHandle);
                gridViewMeetings.FocusedRowHandle = rowHandle;
                gridViewMeetings.EndSelection();
            }
            else if (_currentMeeting != null)
            {
                // Nothing can be focused, so the selection is cleared, which also hides the detail
                // panel.
                CurrentMeeting = null;
            }
        }

        /// <summary>
        /// Rebuilds the full meeting list from the project, keeping only Active meetings that pass
        /// the status and meeting-type filters. It then sorts them and re-runs the search filter.
        /// </summary>
        private void reloadMeetings()
        {
            _allMeetings.Clear();

            if (_project != null)
            {
                foreach (IMMeeting meeting in _project.Meetings.Values)
                {
                    if (meeting.State == IMMeetingState.Active)
                    {
                        // A meeting with neither an invitation date nor a minutes date counts as
                        // planned.
                        if (!meeting.InvitationDate.HasValue && !meeting.MinutedDate.HasValue)
                        {
                            if (_meetingFilterData.PlannedMeetings)
                            {
                                // A null meeting type in the filter means every type is accepted.
                                // Otherwise the type must match exactly. The same rule repeats in
                                // each branch below.
                                if (_meetingFilterData.MeetingType != null)
                                {
                                    if (meeting.MeetingType == _meetingFilterData.MeetingType)
                                        _allMeetings.Add(meeting);
                                }
                                else
                                {
                                    _allMeetings.Add(meeting);
                                }
                            }
                        }
                        else
                        {
                            // An invited meeting is included when invited meetings are shown. If
                            // they are not, it can still be included through the minuted filter
                            // when it also has a minutes date. Example: a meeting with both dates,
                            // with only minuted meetings shown, is kept.
                            if (meeting.InvitationDate.HasValue)
                            {
                                if (_meetingFilterData.InvitedMeetings)
                                {
                                    if (_meetingFilterData.MeetingType != null)
                                    {
                                        if (meeting.MeetingType == _meetingFilterData.MeetingType)
                                            _allMeetings.Add(meeting);
                                    }
                                    else
                                    {
                                        _allMeetings.Add(meeting);
                                    }
                                }
                                else if (_meetingFilterData.MinutedMeetings && meeting.MinutedDate.HasValue)
                                {
                                    if (_meetingFilterData.MeetingType != null)
                                    {
                                        if (meeting.MeetingType == _meetingFilterData.MeetingType)
                                            _allMeetings.Add(meeting);
                                    }
                                    else
                                    {
                                        _allMeetings.Add(meeting);
                                    }
                                }
                            }
                            else
                            {
                                // Reached only when there is a minutes date but no invitation
                                // date.
                                if (_meetingFilterData.MinutedMeetings)
                                {
                                    if (_meetingFilterData.MeetingType != null)
                                    {
                                        if (meeting.MeetingType == _meetingFilterData.MeetingType)
                                            _allMeetings.Add(meeting);
                                    }
                                    else
                                    {
                                        _allMeetings.Add(meeting);
                                    }
                                }
                            }
                        }
                    }
                }

                _allMeetings.Sort((IMMeeting x, IMMeeting y) =>
                {
                    return x.CompareDateAndName(y);
                });
            }

            // Filtering must run after the full list is rebuilt and sorted, because it copies from
            // that list in order.
            filterMeetings();
        }

        /// <summary>
        /// Re-sorts the full and filtered template lists by name only, then refreshes the template
        /// grid.
        /// </summary>
        private void sortTemplates()
        {
            _allTemplates.Sort((IMMeeting x, IMMeeting y) =>
            {
                return x.CompareName(y);
            });

            _templates.Sort((IMMeeting x, IMMeeting y) =>
            {
                return x.CompareName(y);
            });

            gcTemplates.RefreshDataSource();
        }

        /// <summary>
        /// Copies the templates that match the search string into the grid's list and restores
        /// focus using the same rules as filterMeetings. One difference: when no row can be
        /// focused, the current template is kept rather than cleared.
        /// </summary>
        private void filterTemplates()
        {
            _templates.Clear();

            int ndx = 0;
            int newFocusRow = -1;

            if (!String.IsNullOrEmpty(_currentTemplateSearchString))
            {
                string searchStr = _currentTemplateSearchString.ToLower();
                // Case-insensitive substring match on the template's Name.
                _templates.AddRange(_allTemplates.Where(m => m.Name.IndexOf(searchStr, StringComparison.InvariantCultureIgnoreCase) >= 0));
            }
            else
            {
                _templates.AddRange(_allTemplates);
            }

            foreach (IMMeeting meeting in _templates)
            {
                if (meeting == _currentTemplate)
                {
                    newFocusRow = ndx;
                    break;
                }

                ndx++;
            }

            gcTemplates.RefreshDataSource();

            if (newFocusRow < 0)
            {
                if (_firstDeletedTemplateIndex >= 0)
                {
                    if (_firstDeletedTemplateIndex > 0)
                        newFocusRow = _firstDeletedTemplateIndex - 1;
                    else if (_templates.Count > 0)
                        newFocusRow = 0;
                }
            }

            // Clears the stored deletion position after one use.
            _firstDeletedTemplateIndex = -1;

            if (newFocusRow >= 0)
            {
                int rowHandle = gridViewTemplates.GetRowHandle(newFocusRow);
                gridViewTemplates.BeginSelection();
                gridViewTemplates.ClearSelection();
                gridViewTemplates.SelectRow(rowHandle);
                gridViewTemplates.FocusedRowHandle = rowHandle;
                gridViewTemplates.EndSelection();
            }
        }

        /// <summary>
        /// Collects every template-state meeting from the project, sorts them by name and
        /// re-applies the search filter. No status or type filter applies to templates.
        /// </summary>
        private void reloadTemplates()
        {
            _allTemplates.Clear();

            if (_project != null)
            {
                foreach (IMMeeting meeting in _project.Meetings.Values)
                {
                    if (meeting.State == IMMeetingState.Template)
                    {
                        _allTemplates.Add(meeting);
                    }
                }

                _allTemplates.Sort((IMMeeting x, IMMeeting y) =>
                {
                    return x.CompareName(y);
                });
            }

            filterTemplates();
        }

        /// <summary>
        /// Builds the list of distinct, non-empty meeting names used in the project, with
        /// duplicates skipped by exact comparison.
        /// </summary>
        private void updateNames()
        {
            _names.Clear();

            if (_project == null)
                return;

            foreach (IMMeeting meeting in _project.Meetings.Values)
            {
                if ((!String.IsNullOrEmpty(meeting.Name)) && (!_names.Contains(meeting.Name)))
                {
                    _names.Add(meeting.Name);
                }
            }
        }

        /// <summary>
        /// Rebuilds the distinct location list and the location list box. Duplicates are detected
        /// on the raw Location, but the box shows each meeting's LocationNormalized form.
        /// </summary>
        private void updateLocations()
        {
            _locations.Clear();
            lbcLocations.Items.Clear();

            if (_project == null)
                return;

            string currentValue;

            foreach (IMMeeting meeting in _project.Meetings.Values)
            {
                currentValue = meeting.Location;

                if ((!String.IsNullOrEmpty(currentValue)) && (!_locations.Contains(currentValue)))
                {
                    _locations.Add(currentValue);
                    lbcLocations.Items.Add(meeting.LocationNormalized);
                }
            }

            // Each entry gets 15 pixels, capped at 150. 4 locations give 60 pixels, and 10 or more
            // give 150.
            lbcLocations.Height = _locations.Count < 10 ? _locations.Count * 15 : 150;
        }

        /// <summary>
        /// Fills both the name and location lookup lists in a single pass over the project's
        /// meetings. The rules match updateNames and updateLocations combined.
        /// </summary>
        private void updateLookupTables()
        {
            _names.Clear();
            _locations.Clear();
            lbcLocations.Items.Clear();

            if (_project == null)
                return;

            string currentValue;

            foreach (IMMeeting meeting in _project.Meetings.Values)
            {
                currentValue = meeting.Name;

                if ((!String.IsNullOrEmpty(currentValue)) && (!_names.Contains(currentValue)))
                {
                    _names.Add(currentValue);
                }

                currentValue = meeting.Location;

                if ((!String.IsNullOrEmpty(currentValue)) && (!_locations.Contains(currentValue)))
                {
                    _locations.Add(currentValue);
                    lbcLocations.Items.Add(meeting.LocationNormalized);
                }
            }

            lbcLocations.Height = _locations.Count < 10 ? _locations.Count * 15 : 150;
        }

        /// <summary>
        /// Full refresh: base data first, then the lookup tables, then the meeting and template
        /// lists, each reloaded and filtered.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
            updateLookupTables();
            reloadMeetings();
            reloadTemplates();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the entry whose details the panel is editing. A selected meeting takes
        /// precedence over a selected template, and null means neither is selected.
        /// </summary>
        public IMMeeting ActiveMeeting
        {
            get
            {
                if (_currentMeeting != null)
                    return _currentMeeting;

                if (_currentTemplate != null)
                    return _currentTemplate;

                return null;
            }
        }

        /// <summary>
        /// Assigning the same meeting again does nothing. A non-null value shows the detail panel,
        /// loads its fields, focuses the name editor and publishes its display name. Null hides the
        /// panel and shows a status message.
        /// </summary>
        public IMMeeting CurrentMeeting
        {
            get => _currentMeeting;
            set
            {
                if (value != _currentMeeting)
                {
                    _currentMeeting = value;

                    if (_currentMeeting != null)
                    {
                        lblMeetingsStatus.Visible = false;
                        floPanel.Visible = true;
                        initMeetingProps(_currentMeeting, true);
                        edtMeetingName.Focus();
                        MainForm.CurrentEntryName = _currentMeeting.DisplayName;
                    }
                    else
                    {
                        // The status reads "no entries" when the filtered meeting list is empty,
                        // and "no selection" otherwise.
                        lblMeetingsStatus.Text = (_meetings.Count == 0) ? Utils.LocalizedString("NoEntries", LOCALE_FILE) : Utils.LocalizedString("NoSelection", LOCALE_FILE);
                        floPanel.Visible = false;
                        lblMeetingsStatus.Visible = true;
                        MainForm.CurrentEntryName = null;
                    }
                }
            }
        }

        /// <summary>
        /// Behaves like CurrentMeeting but for templates. The status text depends on whether the
        /// filtered template list is empty.
        /// </summary>
        public IMMeeting CurrentTemplate
        {
            get => _currentTemplate;
            set
            {
                if (value != _currentTemplate)
                {
                    _currentTemplate = value;

                    if (_currentTemplate != null)
                    {
                        lblMeetingsStatus.Visible = false;
                        floPanel.Visible = true;
                        initMeetingProps(_currentTemplate, true);
                        edtMeetingName.Focus();
                        MainForm.CurrentEntryName = _currentTemplate.DisplayName;
                    }
                    else
                    {
                        lblMeetingsStatus.Text = (_templates.Count == 0) ? Utils.LocalizedString("NoEntries", LOCALE_FILE) : Utils.LocalizedString("NoSelection", LOCALE_FILE);
                        floPanel.Visible = false;
                        lblMeetingsStatus.Visible = true;
                        MainForm.CurrentEntryName = null;
                    }
                }
            }
        }

        #endregion
    }
}
