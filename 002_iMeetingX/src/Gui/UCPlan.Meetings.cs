/*
 * Loads a meeting into the detail editors and grids, fits their heights, and carries out meeting
 * and template commands. These commands are add, delete, archive, duplicate, conversion between
 * meetings and templates, and sending or printing invitations. The detail grids are bound to
 * _participants, _objectives, _agendaItems and _attachments, which are rebuilt from the model and
 * then pushed to the grid with RefreshDataSource. Project changes run with DisableNotify set and,
 * when they touch several items, inside one undo group that is named afterwards. The visible
 * _meetings/_templates lists and the full _allMeetings/_allTemplates lists are updated together,
 * either directly or by a reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraPdfViewer;
using iMeetingX.Gui.Helpers;

namespace iMeetingX.Gui {
    public partial class UCPlan : UCBase {
        // ====================
        // ==== Properties ====
        // ====================
        private void initMeetingProps(DataModel.IMMeeting meeting, bool reloadDetails) {
            // Layout is suspended and _inInitProps is set before any editor is touched; the change
            // handlers check the flag, so loading values creates no undo entries. The finally
            // block restores both even if loading throws.
            this.SuspendLayout();
            try {
                _inInitProps = true;
                // Common
                edtMeetingName.Text = meeting.Name;
                edtMeetingStart.DateTime = meeting.Start;
                edtMeetingFinish.DateTime = meeting.Finish;
                edtMeetingLocation.Text = meeting.Location;
                edtAgendaNotes.Text = meeting.AgendaNotes;
                // Flags are cleared after the values are assigned so the next Validated event does
                // not treat loaded values as user edits.
                edtMeetingName.IsModified = false;
                edtMeetingStart.IsModified = false;
                edtMeetingFinish.IsModified = false;
                edtMeetingLocation.IsModified = false;
                edtAgendaNotes.IsModified = false;
                // Meeting type
                edtMeetingType.Properties.Items.Clear();
                edtMeetingType.Properties.Items.Add("-");
                foreach(DataModel.IMMeetingType meetingType in _project.MeetingTypes) {
                    edtMeetingType.Properties.Items.Add(meetingType.Name);
                }
                // The type is selected by matching its name text; a meeting without a type shows
                // "-".
                if(meeting.MeetingType != null) { edtMeetingType.Text = meeting.MeetingType.Name; }
                else { edtMeetingType.Text = "-"; }
                // Meeting state
                imgMeetingState.Visible = true;
                lblMeetingState.Visible = true;
                imgMeetingState.Image = meeting.StateImage;
                // The state label is set in layers. Template or active gives the base text. An
                // invitation date replaces it with the invited text and date, and a minuted date
                // is then appended. A minuted date alone replaces the base text.
                if(meeting.State == DataModel.IMMeetingState.Template) { 
                    lblMeetingState.Text = Utils.LocalizedString("MeetingStateTemplate", Utils.ITStandardStringTable);
                }
                else if(meeting.State == DataModel.IMMeetingState.Active) { 
                    lblMeetingState.Text = Utils.LocalizedString("MeetingStatePlanned", Utils.ITStandardStringTable); 
                }   
                if(meeting.InvitationDate != null) { 
                    lblMeetingState.Text = Utils.LocalizedString("MeetingStateInvited", Utils.ITStandardStringTable) + String.Format(" ({0})", meeting.InvitationDate.Value.ToString("g"));
                    if(meeting.MinutedDate != null) {
                        lblMeetingState.Text += String.Format(", {0} ({1})", Utils.LocalizedString("MeetingStateMinuted", Utils.ITStandardStringTable), meeting.MinutedDate.Value.ToString("g"));
                    }
                }
                else if(meeting.MinutedDate != null) { 
                    lblMeetingState.Text = String.Format("{0} ({1})", Utils.LocalizedString("MeetingStateMinuted", Utils.ITStandardStringTable), meeting.MinutedDate.Value.ToString("g"));
                }
                // With reloadDetails false only the header fields are refreshed, and the four
                // detail lists keep their current rows.
                if(reloadDetails) {
                    // Participants
                    reloadMeetingParticipants(meeting);
                    // Objectives
                    reloadMeetingObjectives(meeting);
                    // Agenda
                    reloadMeetingAgenda(meeting);
                    // Attachments
                    reloadMeetingAttachments(meeting);
                }
                // Update heights
                updateLayout(true);
            }
            finally {
                _inInitProps = false;
                // ResumeLayout(false) skips an immediate layout pass; updateLayout has already
                // positioned the controls inside its own suspend and resume.
                this.ResumeLayout(false);
            }
        }

        private void reloadMeetingParticipants(DataModel.IMMeeting meeting) {
            // Clearing first makes the reload replace the list rather than append; each model
            // participant is wrapped in a grid data object, and objectives, agenda items and
            // attachments are reloaded the same way.
            _participants.Clear();
            foreach(DataModel.IMMeetingParticipant meetingParticipant in meeting.Participants) {
                _participants.Add(new IMGridMeetingParticipantDataObject(meetingParticipant));
            }
            gcParticipants.RefreshDataSource();
        }

        private void reloadMeetingObjectives(DataModel.IMMeeting meeting) {
            _objectives.Clear();
            foreach(DataModel.IMMeetingObjective objective in meeting.Objectives) {
                _objectives.Add(new IMGridMeetingObjectiveDataObject(objective));
            }
            gcObjectives.RefreshDataSource();
        }

        private void reloadMeetingAgenda(DataModel.IMMeeting meeting) {
            _agendaItems.Clear();
            foreach(DataModel.IMMeetingAgendaItem agendaItem in meeting.AgendaItems) {
                _agendaItems.Add(new IMGridMeetingAgendaDataObject(agendaItem));
            }
            gcAgenda.RefreshDataSource();
        }

        private void reloadMeetingAttachments(DataModel.IMMeeting meeting) {
            _attachments.Clear();
            foreach(DataModel.IMAttachmentItem attachment in meeting.Attachments) {
                _attachments.Add(new IMGridAttachmentDataObject(attachment));
            }
            gcAttachments.RefreshDataSource();
        }
        
        /// <summary>
        /// Finds the wrapper by reference to its model object and returns its position in the list,
        /// which is a data-source index rather than a row handle; -1 when absent. The three finders
        /// below work the same way.
        /// </summary>
        private int indexOfParticipant(DataModel.IMMeetingParticipant meetingParticipant) {
            int i = 0;
            foreach(IMGridMeetingParticipantDataObject obj in _participants) {
                if(obj.MeetingParticipant == meetingParticipant) {
                    return i;
                }
                i++;
            }
            return - 1;
        }
        
        private int indexOfObjective(DataModel.IMMeetingObjective meetingObjective) {
            int i = 0;
            foreach(IMGridMeetingObjectiveDataObject obj in _objectives) {
                if(obj.Objective == meetingObjective) {
                    return i;
                }
                i++;
            }
            return - 1;
        }

        private int indexOfAgendaItem(DataModel.IMMeetingAgendaItem meetingAgendaItem) {
            int i = 0;
            foreach(IMGridMeetingAgendaDataObject obj in _agendaItems) {
                if(obj.AgendaItem == meetingAgendaItem) {
                    return i;
                }
                i++;
            }
            return - 1;
        }
        
        private int indexOfAttachmentItem(DataModel.IMAttachmentItem attachmentItem) {
            int i = 0;
            foreach(IMGridAttachmentDataObject obj in _attachments) {
                if(obj.AttachmentItem == attachmentItem) {
                    return i;
                }
                i++;
            }
            return - 1;
        }

        /// <summary>
        /// Blanks every editor, uses DateTime.MinValue for the dates, and clears the flags so the
        /// blank values are not committed as edits.
        /// </summary>
        private void clearMeetingProps() {
            edtMeetingName.Text = null;
            edtMeetingStart.DateTime = DateTime.MinValue;
            edtMeetingFinish.DateTime = DateTime.MinValue;
            edtMeetingLocation.Text = null;
            edtAgendaNotes.Text = null;
            edtMeetingName.IsModified = false;
            edtMeetingStart.IsModified = false;
            edtMeetingFinish.IsModified = false;
            edtMeetingLocation.IsModified = false;
            edtAgendaNotes.IsModified = false;
            // Leaves only the "-" placeholder in the type combo and empties all four detail grids;
            // the state label and image are not touched here.
            edtMeetingType.Properties.Items.Clear();
            edtMeetingType.Properties.Items.Add("-");
            _participants.Clear();
            _objectives.Clear();
            _agendaItems.Clear();
            _attachments.Clear();
            gcParticipants.RefreshDataSource();
            gcObjectives.RefreshDataSource();
            gcAgenda.RefreshDataSource();
            gcAttachments.RefreshDataSource();
        }

        /// <summary>
        /// Height is assigned only when it differs; the grid's Resize handler then restacks the
        /// panel that holds it.
        /// </summary>
        private void updateGridControlHeight(GridControl gridControl) {
            int gridHeight = Utils.GetIdealGridHeight(gridControl);
            if(gridHeight != gridControl.Height) {
                gridControl.Height = gridHeight;
            }
        }

        /// <summary>
        /// Heights are fitted first and positions are computed afterwards, because every position
        /// is derived from a control's new bottom.
        /// </summary>
        private void updateLayout(bool updateHeights) {
            this.SuspendLayout();
            try {
                // Adjust heights
                if(updateHeights) {
                    // Each memo and grid gets its ideal height from Utils, and the height is
                    // assigned only when it changed.
                    int memoHeight = Utils.GetIdealMemoHeight(edtMeetingLocation);
                    if(memoHeight != edtMeetingLocation.Height) {
                        edtMeetingLocation.Height = memoHeight;
                    }
                    int gridHeight = Utils.GetIdealGridHeight(gcParticipants);
                    if(gridHeight != gcParticipants.Height) {
                        gcParticipants.Height = gridHeight;
                    }
                    gridHeight = Utils.GetIdealGridHeight(gcObjectives);
                    if(gridHeight != gcObjectives.Height) {
                        gcObjectives.Height = gridHeight;
                    }
                    gridHeight = Utils.GetIdealGridHeight(gcAgenda);
                    if(gridHeight != gcAgenda.Height) {
                        gcAgenda.Height = gridHeight;
                    }
                    memoHeight = Utils.GetIdealMemoHeight(edtAgendaNotes);
                    if(memoHeight != edtAgendaNotes.Height) {
                        edtAgendaNotes.Height = memoHeight;
                    }
                    gridHeight = Utils.GetIdealGridHeight(gcAttachments);
                    if(gridHeight != gcAttachments.Height) {
                        gcAttachments.Height = gridHeight;
                    }
                }
                // Repositioning
                flpMeetingState.Top = edtMeetingLocation.Bottom+5;
                // The properties panel ends 32 px below the location memo, and the participant and
                // objective panels end 18 px below their grids.
                pnlProps.Height = edtMeetingLocation.Bottom+32;
                pnlParticipants.Height = gcParticipants.Bottom+18;
                pnlObjectives.Height = gcObjectives.Bottom+18;
                // agenda panel
                standaloneBarDockAgenda.Top = gcAgenda.Bottom-standaloneBarDockAgenda.Height-4;
                // The notes label and memo sit 3 px apart under the agenda grid; the agenda
                // toolbar is kept 4 px above the grid's bottom.
                lblAgendaNotes.Top = gcAgenda.Bottom+3;
                edtAgendaNotes.Top = lblAgendaNotes.Bottom+3;
                pnlAgenda.Height = edtAgendaNotes.Bottom+18;
                // attachments panel
                pnlAttachments.Height = gcAttachments.Bottom+18;
            }
            finally {
                this.ResumeLayout();
            }
        }


        // =================
        // === Meetings ====
        // =================

        private void addMeeting() {
            // Without a valid, unexpired license, no meeting is added once the project holds
            // MaxDemoMeetings meetings; the demo warning is shown instead.
            if(!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired) { 
                if(_project.MeeetingsCount >= Utils.MaxDemoMeetings) { 
                    MainForm.ShowDemoWarning();
                    return;
                } 
            }
            // A new meeting gets the next id, active state, the localized default name and a start
            // of today at 08:00, and its finish is set equal to the start.
            DataModel.IMMeeting meeting = new DataModel.IMMeeting(_project);
            meeting.Uid = _project.NextMeetingId;
            meeting.State = DataModel.IMMeetingState.Active;
            meeting.Name = Utils.LocalizedString("DefaultNewMeetingName", LOCALE_FILE);
            meeting.Start = Utils.TodayWithTime(8, 0, 0);
            meeting.Finish = meeting.Start;
            // The name is made unique within the project before MakeDisplayName runs, so the
            // display name is built from the final name.
            meeting.Name = _project.GetValidMeetingName(meeting.Name, meeting);
            meeting.MakeDisplayName();
            // Notifications stay off while the meeting is added and the local lists are updated by
            // hand; finally turns them back on even if a step throws.
            _project.DisableNotify = true;
            try {
                _project.AddMeeting(meeting);
                _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingAddition", LOCALE_FILE));
                // The meeting is appended to both lists, so its row is found from index Count-1,
                // then selected, focused and scrolled into view.
                _allMeetings.Add(meeting);
                _meetings.Add(meeting);
                gcMeetings.RefreshDataSource();
                int meetingHandle = gridViewMeetings.GetRowHandle(_meetings.Count - 1);
                gridViewMeetings.ClearSelection();
                gridViewMeetings.SelectRow(meetingHandle);
                gridViewMeetings.FocusedRowHandle = meetingHandle;
                gridViewMeetings.MakeRowVisible(meetingHandle);
                CurrentTemplate = null;
                // The current template is cleared before the new meeting becomes current, keeping
                // at most one of the two current.
                CurrentMeeting = meeting;
            }
            finally {
                _project.DisableNotify = false;
            }
        }

        private void removeMeetingsWithHandles(int[] handles) {
            // Handles are turned into data-source indices and sorted, then removed from the
            // highest down so each RemoveAt leaves the remaining indices valid.
            if(handles.Length == 0) return;
            DataModel.IMMeeting meeting;
            List<int> meetingIndexes = new List<int>();
            List<int> removedIndexes = new List<int>();
            int i, ri, ci;
            foreach(int handle in handles) {
                i = gridViewMeetings.GetDataSourceRowIndex(handle);
                meetingIndexes.Add(i);
            }
            if(meetingIndexes.Count == 0) return;
            meetingIndexes.Sort();
            ri = meetingIndexes.Count;
            _project.DisableNotify = true;
            // The whole deletion forms one undo group, which is ended and named in finally; the
            // name is set only when at least one meeting was removed.
            _project.UndoManager.BeginUndoGrouping();
            try {
                // With indices [1, 4], 4 is removed first and then 1; removing 1 first would shift
                // the meeting at 4 to 3.
                while(ri-- > 0) {
                    i = meetingIndexes[ri];
                    meeting = _meetings[i];
                    _project.RemoveMeeting(meeting);
                    _meetings.RemoveAt(i);
                    _allMeetings.Remove(meeting);
                    removedIndexes.Add(i);
                }
            }
            catch(Exception e) {
                throw e;
            }
            finally {
                _project.DisableNotify = false;
                _project.UndoManager.EndUndoGrouping();
                if(removedIndexes.Count > 0) {
                    _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingDeletion", LOCALE_FILE));
                    gcMeetings.RefreshDataSource();
                    // The last recorded index is the lowest one removed, and the row before it is
                    // selected: removing [1, 4] selects index 0, and removing index 0 keeps index
                    // 0, the new first row.
                    ci = removedIndexes.Last();
                    if(ci > 0) { ci--; }
                    // When no meetings remain, nothing is selected.
                    if(_meetings.Count > 0) {
                        int handle = gridViewMeetings.GetRowHandle(ci);
                        gridViewMeetings.ClearSelection();
                        gridViewMeetings.SelectRow(handle);
                        gridViewMeetings.FocusedRowHandle = handle;
                        gridViewMeetings.MakeRowVisible(handle);
                    }
                }
            }
        }

        /// <summary>
        /// Archives instead of deleting, using the same descending removal and the same selection
        /// of the preceding row; archived meetings leave both local lists.
        /// </summary>
        private void _closeMeeting(int[] handles) {
            DataModel.IMMeeting meeting;
            List<int> meetingIndexes = new List<int>();
            List<int> removedIndexes = new List<int>();
            int i, ri, ci;
            foreach(int handle in handles) {
                i = gridViewMeetings.GetDataSourceRowIndex(handle);
                meetingIndexes.Add(i);
            }
            if(meetingIndexes.Count == 0) return;
            meetingIndexes.Sort();
            ri = meetingIndexes.Count;
            _project.DisableNotify = true;
            _project.UndoManager.BeginUndoGrouping();
            try {
                while(ri-- > 0) {
                    i = meetingIndexes[ri];
                    meeting = _meetings[i];
                    _project.ArchiveMeeting(meeting);
                    _meetings.RemoveAt(i);
                    _allMeetings.Remove(meeting);
                    removedIndexes.Add(i);
                }
            }
            finally {
                _project.DisableNotify = false;
                _project.UndoManager.EndUndoGrouping();
                if(removedIndexes.Count > 0) {
                    _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingMakeArchive", "IMPerformViewStrings"));
                    gcMeetings.RefreshDataSource();
                    ci = removedIndexes.Last();
                    if(ci > 0) { ci--; }
                    if(_meetings.Count > 0) {
                        int handle = gridViewMeetings.GetRowHandle(ci);
                        gridViewMeetings.ClearSelection();
                        gridViewMeetings.SelectRow(handle);
                        gridViewMeetings.FocusedRowHandle = handle;
                        gridViewMeetings.MakeRowVisible(handle);
                    }
                }
            }
        }

        /// <summary>
        /// The confirmation uses singular or plural text depending on the number of handles, and
        /// archiving happens only on Yes.
        /// </summary>
        private void closeMeetingsWithHandles(int[] handles) {
            if(handles.Length == 0) return;
            string msg;
            if(handles.Length == 1) {
                msg = Utils.LocalizedString("IMMeetingArchiveWarningTitleSingular", "IMPerformViewStrings") + Environment.NewLine + Environment.NewLine + Utils.LocalizedString("IMMeetingArchiveWarningMessageSingular", "IMPerformViewStrings");
            }
            else {
                msg = Utils.LocalizedString("IMMeetingArchiveWarningTitlePlural", "IMPerformViewStrings") + Environment.NewLine + Environment.NewLine + Utils.LocalizedString("IMMeetingArchiveWarningMessagePlural", "IMPerformViewStrings");
            }
            // SmartTextWrap is a global setting of the message box, set before each prompt here.
            DevExpress.XtraEditors.XtraMessageBox.SmartTextWrap = true;
            if(DevExpress.XtraEditors.XtraMessageBox.Show(MainForm, msg, "iMeetingX", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                _closeMeeting(handles);
            }
        }

        /// <summary>
        /// Each selected meeting is copied, given a unique name and added; the list is rebuilt by
        /// reloadMeetings instead of being edited by hand.
        /// </summary>
        private void makeDuplicatesFromMeetingsWithHandles(int[] handles) {
            if(handles.Length == 0) return;
            _project.DisableNotify = true;
            _project.UndoManager.BeginUndoGrouping();
            try {
                DataModel.IMMeeting newMeeting;
                int currentMeetingIdx;
                foreach(int handle in handles) {
                    // The license limit is checked before each copy, so copies made before the
                    // limit remain; returning still runs finally, which closes and names the undo
                    // group and reloads.
                    if(!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired) { 
                        if(_project.MeeetingsCount >= Utils.MaxDemoMeetings) { 
                            MainForm.ShowDemoWarning();
                            return;
                        } 
                    }
                    currentMeetingIdx = gridViewMeetings.GetDataSourceRowIndex(handle);
                    newMeeting = _meetings[currentMeetingIdx].MakeCopy();
                    newMeeting.Name = _project.GetValidMeetingName(newMeeting.Name, newMeeting);
                    newMeeting.MakeDisplayName();
                    _project.AddMeeting(newMeeting);
                }
            }
            finally {
                _project.DisableNotify = false;
                _project.UndoManager.EndUndoGrouping();
                _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingAddition", LOCALE_FILE));
                reloadMeetings();
            }
        }

        /// <summary>
        /// Turns each selected meeting into a new template inside one undo group, with no license
        /// check, then rebuilds the template list.
        /// </summary>
        private void makeTemplatesFromMeetingsWithHandles(int[] handles) {
            if(handles.Length == 0) return;
            _project.DisableNotify = true;
            _project.UndoManager.BeginUndoGrouping();
            try {
                DataModel.IMMeeting newMeeting;
                int currentMeetingIdx;
                foreach(int handle in handles) {
                    currentMeetingIdx = gridViewMeetings.GetDataSourceRowIndex(handle);
                    newMeeting = _meetings[currentMeetingIdx].MakeTemplate();
                    _project.AddMeeting(newMeeting);
                }
            }
            finally {
                _project.DisableNotify = false;
                _project.UndoManager.EndUndoGrouping();
                _project.UndoManager.SetActionName(Utils.LocalizedString("UndoTemplateAddition", LOCALE_FILE));
                reloadTemplates();
            }
        }

        /// <summary>
        /// In SendReport mode a fresh invitation is recorded before sending; in the other send
        /// modes the meeting's existing invitation is sent as is.
        /// </summary>
        public override void ProcessDocumentSend(Views.UCPrint printView, DataModel.IMMeeting meeting, List<string> recipients) {
            if(printView.Mode == IMPrintMode.SendReport) {
                _project.MakeInvitation(meeting);
                _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMakeMeetingInvitation", LOCALE_FILE));
            }
            meeting.SendInvitations(recipients);
        }

        /// <summary>
        /// After a printed report, meetings that are not templates get an invitation recorded, just
        /// as after a SendReport send.
        /// </summary>
        public override void DidPrint(Views.UCPrint printView, DataModel.IMMeeting meeting) {
            base.DidPrint(printView, meeting);
            if(printView.Mode == IMPrintMode.PrintReport && meeting.State != DataModel.IMMeetingState.Template) {
                _project.MakeInvitation(meeting);
                _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMakeMeetingInvitation", LOCALE_FILE));
            }
        }

        private void sendInvitationsForMeeting(DataModel.IMMeeting meeting) {
            // When an SMTP server is in use but its setup is not valid, the options dialog opens
            // and nothing is sent.
            if(meeting == null) return;
            if(Properties.Settings.Default.UseSmtpServer && !Properties.Settings.Default.EmailSetupValid) {
                Forms.IMOptions.ShowOptions(MainForm, true);
                return;
            }
            // Recipients are participants with a non-blank email. The project author is left out
            // when the exclude setting is on and an author is set; the comparison is by reference.
            bool excludeAuthor = Properties.Settings.Default.ExcludeAuthorWhenSendingMails;
            _currentParticipantsForSend.Clear();
            foreach(DataModel.IMMeetingParticipant mp in meeting.Participants) {            
                if(!excludeAuthor 
                    || _project.Author == null 
                    || mp.Participant != _project.Author) {
                    if(!String.IsNullOrWhiteSpace(mp.Participant.Email)) {
                        _currentParticipantsForSend.Add(mp.Participant);
                    }
                }
            }
            // The preview path runs when previews are always wanted, or when SMTP is used and no
            // participant has an email, so recipients can be chosen in the preview.
            if(Properties.Settings.Default.AlwaysPreviewDocuments || (_currentParticipantsForSend.Count == 0 && Properties.Settings.Default.UseSmtpServer)) {
                // preview or select recipients
                if(meeting.LastInvitation != null)
                {
                    // The meeting changed after its last invitation when that invitation's
                    // ChangeCount is below InvitationChangeCount; the user then decides whether a
                    // new one is made.
                    if(meeting.LastInvitation.ChangeCount < meeting.InvitationChangeCount) {
                        string msg = Utils.LocalizedString("InvitationGenerationTitle", LOCALE_FILE) + Environment.NewLine + Environment.NewLine + Utils.LocalizedString("InvitationGenerationMessage", LOCALE_FILE);
                        DevExpress.XtraEditors.XtraMessageBox.SmartTextWrap = true;
                        if(DevExpress.XtraEditors.XtraMessageBox.Show(MainForm, msg, "iMeetingX", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes) {
                            _project.MakeInvitation(meeting);
                            _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMakeMeetingInvitation", LOCALE_FILE));
                        }
                    }
                    // An existing invitation is previewed in SendPdf mode; without one, SendReport
                    // mode is used and ProcessDocumentSend records the invitation on sending.
                    _printMode = IMPrintMode.SendPdf;
                    MainForm.ShowPrintPreview();
                } else {
                    _printMode = IMPrintMode.SendReport;
                    MainForm.ShowPrintPreview();
                }
            }
            else {
                // no preview
                if(meeting.LastInvitation != null) {
                    if(meeting.LastInvitation.ChangeCount < meeting.InvitationChangeCount) {
                        string msg = Utils.LocalizedString("InvitationGenerationTitle", LOCALE_FILE) + Environment.NewLine + Environment.NewLine + Utils.LocalizedString("InvitationGenerationMessage", LOCALE_FILE);
                        DevExpress.XtraEditors.XtraMessageBox.SmartTextWrap = true;
                        if(DevExpress.XtraEditors.XtraMessageBox.Show(MainForm, msg, "iMeetingX", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes) {
                            _project.MakeInvitation(meeting);
                            _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMakeMeetingInvitation", LOCALE_FILE));
                        }
                    }
                }
                else {
                    // Without any stored invitation, one is always made before sending, with no
                    // prompt.
                    _project.MakeInvitation(meeting);
                    _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMakeMeetingInvitation", LOCALE_FILE));
                }
                // Sends without a recipient list, unlike the preview path, which passes its
                // recipients through ProcessDocumentSend.
                meeting.SendInvitations();
            }
        }

        /// <summary>
        /// Only the first handle is used; it is range-checked against _meetings.Count and then
        /// mapped to its data-source index.
        /// </summary>
        private void sendInvitationsForMeetingsWithHandles(int[] handles) {
            if(handles.Length == 0) return;
            if(Properties.Settings.Default.UseSmtpServer && !Properties.Settings.Default.EmailSetupValid) {
                Forms.IMOptions.ShowOptions(MainForm, true);
                return;
            }
            if(handles[0] >= 0 && handles[0] < _meetings.Count) {
                sendInvitationsForMeeting(_meetings[gridViewMeetings.GetDataSourceRowIndex(handles[0])]);
            }
        }

        /// <summary>
        /// Printing offers the same regeneration prompt as sending, then shows the preview in a
        /// mode that depends on whether an invitation exists.
        /// </summary>
        private void printInvitationsForMeeting(DataModel.IMMeeting meeting) {
            // no preview
            if(meeting.LastInvitation != null) {
                if(meeting.LastInvitation.ChangeCount < meeting.InvitationChangeCount) {
                    string msg = Utils.LocalizedString("InvitationGenerationTitle", LOCALE_FILE) + Environment.NewLine + Environment.NewLine + Utils.LocalizedString("InvitationGenerationMessage", LOCALE_FILE);
                    DevExpress.XtraEditors.XtraMessageBox.SmartTextWrap = true;
                    if(DevExpress.XtraEditors.XtraMessageBox.Show(MainForm, msg, "iMeetingX", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes) {
                        _project.MakeInvitation(meeting);
                        _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMakeMeetingInvitation", LOCALE_FILE));
                    }
                }
                // PrintPdf prints the stored invitation. PrintReport is used when none exists, and
                // DidPrint records the invitation after printing.
                _printMode = IMPrintMode.PrintPdf;
                MainForm.ShowPrintPreview();
            } else {
                _printMode = IMPrintMode.PrintReport;
                MainForm.ShowPrintPreview();
            }
        }

        /// <summary>
        /// As with sending, only the first selected meeting is printed.
        /// </summary>
        private void printInvitationsForMeetingsWithHandles(int[] handles) {
            if(handles.Length == 0) return;
            if(handles[0] >= 0 && handles[0] < _meetings.Count) {
                printInvitationsForMeeting(_meetings[gridViewMeetings.GetDataSourceRowIndex(handles[0])]);
            }
        }

        private void executeMeetingWithHandle(int handle) {
        }

        // ===================
        // === Templates =====
        // ===================
        private void addTemplate() {
            // Same steps as addMeeting but in template state, with no license check, and using the
            // template lists and grid.
            DataModel.IMMeeting meeting = new DataModel.IMMeeting(_project);
            meeting.Uid = _project.NextMeetingId;
            meeting.State = DataModel.IMMeetingState.Template;
            meeting.Name = Utils.LocalizedString("DefaultNewTemplateName", LOCALE_FILE);
            meeting.Start = Utils.TodayWithTime(8, 0, 0);
            meeting.Finish = meeting.Start;
            meeting.Name = _project.GetValidMeetingName(meeting.Name, meeting);
            meeting.MakeDisplayName();
            _project.DisableNotify = true;
            try {
                _project.AddMeeting(meeting);
                _project.UndoManager.SetActionName(Utils.LocalizedString("UndoTemplateAddition", LOCALE_FILE));
                _allTemplates.Add(meeting);
                _templates.Add(meeting);
                gcTemplates.RefreshDataSource();
                int meetingHandle = gridViewTemplates.GetRowHandle(_templates.Count - 1);
                gridViewTemplates.ClearSelection();
                gridViewTemplates.SelectRow(meetingHandle);
                gridViewTemplates.FocusedRowHandle = meetingHandle;
                gridViewTemplates.MakeRowVisible(meetingHandle);
                CurrentMeeting = null;
                CurrentTemplate = meeting;
            }
            finally {
                _project.DisableNotify = false;
            }
        }

        /// <summary>
        /// Uses the same descending removal and preceding-row selection as meeting deletion,
        /// applied to _templates.
        /// </summary>
        private void removeTemplatesWithHandles(int[] handles) {
            if(handles.Length == 0) return;
            DataModel.IMMeeting meeting;
            List<int> meetingIndexes = new List<int>();
            List<int> removedIndexes = new List<int>();
            int i, ri, ci;
            foreach(int handle in handles) {
                i = gridViewTemplates.GetDataSourceRowIndex(handle);
                meetingIndexes.Add(i);
            }
            if(meetingIndexes.Count == 0) return;
            meetingIndexes.Sort();
            ri = meetingIndexes.Count;
            _project.DisableNotify = true;
            _project.UndoManager.BeginUndoGrouping();
            try {
                while(ri-- > 0) {
                    i = meetingIndexes[ri];
                    meeting = _templates[i];
                    _project.RemoveMeeting(meeting);
                    _templates.RemoveAt(i);
                    _allTemplates.Remove(meeting);
                    removedIndexes.Add(i);
                }
            }
            catch(Exception e) {
                throw e;
            }
            finally {
                _project.DisableNotify = false;
                _project.UndoManager.EndUndoGrouping();
                if(removedIndexes.Count > 0) {
                    _project.UndoManager.SetActionName(Utils.LocalizedString("UndoTemplateDeletion", LOCALE_FILE));
                    gcTemplates.RefreshDataSource();
                    ci = removedIndexes.Last();
                    if(ci > 0) { ci--; }
                    if(_templates.Count > 0) {
                        int handle = gridViewTemplates.GetRowHandle(ci);
                        gridViewTemplates.ClearSelection();
                        gridViewTemplates.SelectRow(handle);
                        gridViewTemplates.FocusedRowHandle = handle;
                        gridViewTemplates.MakeRowVisible(handle);
                    }
                }
            }
        }

        /// <summary>
        /// Each selected template produces a new meeting with a unique name; the license limit is
        /// checked before each one, and finally closes the undo group and reloads the meetings.
        /// </summary>
        private void makeMeetingsFromTemplatesWithHandles(int[] handles) {
            if(handles.Length == 0) return;
            DataModel.IMMeeting newMeeting;
            DataModel.IMMeeting lastNewMeeting = null;
            _project.DisableNotify = true;
            _project.UndoManager.BeginUndoGrouping();
            try {
                int currentMeetingIdx;
                foreach(int handle in handles) {
                    if(!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired) { 
                        if(_project.MeeetingsCount >= Utils.MaxDemoMeetings) { 
                            MainForm.ShowDemoWarning();
                            return;
                        } 
                    }
                    currentMeetingIdx = gridViewTemplates.GetDataSourceRowIndex(handle);
                    newMeeting = _templates[currentMeetingIdx].MakeMeeting();
                    newMeeting.Name = _project.GetValidMeetingName(newMeeting.Name, newMeeting);
                    newMeeting.MakeDisplayName();
                    _project.AddMeeting(newMeeting);
                    // lastNewMeeting is assigned only once, so it holds the first meeting created
                    // in this run.
                    if(lastNewMeeting == null) lastNewMeeting = newMeeting;
                }
            }
            finally {
                _project.DisableNotify = false;
                _project.UndoManager.EndUndoGrouping();
                _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingAddition", LOCALE_FILE));
                reloadMeetings();
            }
        }
    }
}
