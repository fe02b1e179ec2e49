/*
 * Maps the plan view's commands and keys to its operations on meetings, templates, participants,
 * objectives, agenda items and attachments. Bar item clicks, Delete and Insert keys in the grids
 * and context menus all end in the same button handlers, so each action is reached one way however
 * it starts. Single-row commands read the grid's focused row handle and multi-row commands pass
 * the selected row handles on to operation methods. Move-up and move-down commands work on
 * data-source indexes and then select the moved row again. Some handlers adjust editor behaviour:
 * 15-minute spin steps in time editors, memo popups that open as soon as the user types, and a
 * column header that shows an icon when it is narrow.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using iMeetingX.DataModel;

namespace iMeetingX.Gui
{
    public partial class UCPlan
    {
        #region Events
        /// <summary>
        /// When the responsible column is narrower than 30 pixels, the default header is drawn
        /// first and a 16-pixel user icon is placed 2 pixels in from its top-left corner. Setting
        /// Handled stops the grid from painting the header again on top. Every other header is
        /// forced to the Normal state, so no hot or pressed look is drawn.
        /// </summary>
        private void gridView_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == gcAgendaResponsible)
            {
                if (e.Bounds.Width < 30)
                {
                    e.Painter.DrawObject(e.Info);
                    System.Drawing.Point p = e.Bounds.Location;
                    p.X += 2;
                    p.Y += 2;
                    e.Graphics.DrawImageUnscaled(iMeetingX.Properties.Resources.User_16x, p);
                    e.Handled = true;
                }
            }
            else
            {
                e.Info.State = DevExpress.Utils.Drawing.ObjectState.Normal;
            }
        }

        private void gcParticipants_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // While a cell editor is open, Delete and Insert are left to the editor so they still
            // act on its text.
            if (((sender as DevExpress.XtraGrid.GridControl).MainView as GridView).ActiveEditor != null)
                return;
            // KeyData includes modifier keys, so only the bare key matches and Shift+Delete, for
            // example, falls through unchanged.
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
                // Goes through the toolbar button so the key runs exactly the same path as a mouse
                // click, including its focus handling.
                bbiParticipantDelete.PerformClick();
            }
            else if (e.KeyData == Keys.Insert)
            {
                e.Handled = true;
                bbiParticipantAdd.PerformClick();
            }
        }
        private void gridViewParticipants_DoubleClick(object sender, EventArgs e)
        {
            var view = sender as GridView;
            // Row handles below zero belong to group or special rows and open no editor.
            var HitInfo = view.CalcHitInfo(view.GridControl.PointToClient(Control.MousePosition));
            if (HitInfo.InRow && HitInfo.RowHandle >= 0)
            {
                var participant = view.GetRow(HitInfo.RowHandle) as Gui.Helpers.IMGridMeetingParticipantDataObject;
                Forms.IMEditMeetingParticipant.ShowForMeeting(this, ActiveMeeting, participant.MeetingParticipant);
            }
        }
        private void gcObjectives_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (((sender as DevExpress.XtraGrid.GridControl).MainView as GridView).ActiveEditor != null)
                return;
            // Same Delete/Insert mapping as the participants grid, here for objectives.
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
                bbiObjectiveDelete.PerformClick();
            }
            else if (e.KeyData == Keys.Insert)
            {
                e.Handled = true;
                bbiAddObjective.PerformClick();
            }
        }

        private void gcAgenda_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (((sender as DevExpress.XtraGrid.GridControl).MainView as GridView).ActiveEditor != null)
                return;
            // Same Delete/Insert mapping, here for agenda items.
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
                bbiAgendaDelete.PerformClick();
            }
            else if (e.KeyData == Keys.Insert)
            {
                e.Handled = true;
                bbiAgendaAdd.PerformClick();
            }
        }

        private void gcAttachments_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (((sender as DevExpress.XtraGrid.GridControl).MainView as GridView).ActiveEditor != null)
                return;
            // Same Delete/Insert mapping, here for attachments.
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
                bbiAttachmentDelete.PerformClick();
            }
            else if (e.KeyData == Keys.Insert)
            {
                e.Handled = true;
                bbiAttachmentAdd.PerformClick();
            }
        }

        private void gcMeetings_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Same Delete/Insert mapping, here for meetings.
            if (gridViewMeetings.ActiveEditor != null)
                return;
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
                bbiMeetingDelete.PerformClick();
            }
            else if (e.KeyData == Keys.Insert)
            {
                e.Handled = true;
                bbiMeetingAdd.PerformClick();
            }
        }

        /// <summary>
        /// Entering the meetings list clears any selection in the templates list. When nothing is
        /// selected in meetings, the current meeting is reset to null.
        /// </summary>
        private void gcMeetings_Enter(object sender, EventArgs e)
        {
            gridViewTemplates.ClearSelection();
            if (gridViewMeetings.SelectedRowsCount == 0)
                CurrentMeeting = null;
        }
        private void gcTemplates_Enter(object sender, EventArgs e)
        {
            // The mirror of the meetings handler: entering the templates list clears the meetings
            // selection.
            gridViewMeetings.ClearSelection();
            if (gridViewTemplates.SelectedRowsCount == 0)
                CurrentTemplate = null;
        }

        private void gcTemplates_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Same Delete/Insert mapping, here for templates.
            if (gridViewTemplates.ActiveEditor != null)
                return;
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
                bbiTemplateDelete.PerformClick();
            }
            else if (e.KeyData == Keys.Insert)
            {
                e.Handled = true;
                bbiTemplateAdd.PerformClick();
            }
        }

        #endregion

        #region Grid - Popup Menu

        /// <summary>
        /// Chooses the context menu by comparing the sender with each known view. Views that are
        /// not listed get no menu.
        /// </summary>
        private void gridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraBars.PopupMenu menu = null;
            var view = sender as GridView;
            if (view == gridViewMeetings)
                menu = pmMeetingsOptions;
            else if (view == gridViewTemplates)
                menu = pmTemplateOptions;
            else if (view == gridViewParticipants)
                menu = pmParticipantsOptions;
            else if (view == gridViewObjectives)
                menu = pmObjectivesOptions;
            else if (view == gridViewAgenda)
                menu = pmAgendaOptions;
            else if (view == gridViewAttachments)
                menu = pmAttachmentOptions;
            if (menu != null)
            {
                if (e.HitInfo.InRow)
                {
                    // A right-click on a row focuses that row first, so commands that read
                    // FocusedRowHandle act on the row that was clicked. Outside rows the menu
                    // opens with the focus left as it was.
                    view.FocusedRowHandle = e.HitInfo.RowHandle;
                    menu.ShowPopup(view.GridControl.PointToScreen(e.Point));
                }
                else
                    menu.ShowPopup(view.GridControl.PointToScreen(e.Point));
            }
        }

        #endregion

        #region Edit controls

        /// <summary>
        /// Up and Down arrows call the non-public DoSpin method of TimeEdit through reflection,
        /// with true for Up, so arrows act like the spin buttons and reach the Spin handler below.
        /// If the method is not found, the key is left unhandled and keeps its default behaviour.
        /// </summary>
        private void repositoryItemTimeEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                var method = typeof(TimeEdit).GetMethod("DoSpin", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(sender, new object[] { e.KeyCode == Keys.Up });
                    e.Handled = true;
                }
            }
        }

        private void repositoryItemTimeEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            var edit = sender as TimeEdit;
            // A spin while the caret is at index 3 moves the time by 15 minutes, so 09:50 spun up
            // becomes 10:05. Spins at other positions keep the default step.
            if (edit.SelectionStart == 3)
            {
                edit.Time = edit.Time.AddMinutes(e.IsSpinUp ? 15 : -15);
                // The caret is put back at index 3 so the next spin again takes the 15-minute
                // branch.
                edit.SelectionStart = 3;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The same reflective spin for the duration editor. It looks the method up on TimeEdit and
        /// invokes it on the sender.
        /// </summary>
        private void repositoryItemTimeSpanEdit2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                var method = typeof(TimeEdit).GetMethod("DoSpin", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(sender, new object[] { e.KeyCode == Keys.Up });
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Steps the span by 15 minutes and wraps it into one day, 0 to 1439 minutes. From 10
        /// minutes, down gives -5, which becomes 1440 - 5 = 1435 (23:55). From 1430 minutes, up
        /// gives 1445, which becomes 5.
        /// </summary>
        private void repositoryItemTimeSpanEdit2_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            var edit = sender as TimeSpanEdit;
            if (edit.SelectionStart == 3)
            {
                // The cast drops seconds, so the new span is always a whole number of minutes.
                int min = (int)edit.TimeSpan.TotalMinutes;
                int max = 24 * 60;
                min += e.IsSpinUp ? 15 : -15;
                if (min < 0)
                    min = max + min;
                else if (min >= max)
                    min -= max;
                edit.TimeSpan = new TimeSpan(0, min, 0);
                edit.SelectionStart = 3;
                e.Handled = true;
            }
        }


        /// <summary>
        /// Sets the popup to the width of the editor it drops down from.
        /// </summary>
        private void memoExEditPoup(object sender, EventArgs e)
        {
            (sender as IPopupControl).PopupWindow.Width = (sender as BaseEdit).Width;
        }

        /// <summary>
        /// Typing a letter or digit into a closed memo editor appends the character, opens the
        /// popup and marks the key as handled so it is not entered twice. Ctrl+End is then sent,
        /// and waited for, to move the caret to the end of the text in the popup.
        /// </summary>
        private void memoExEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetterOrDigit(e.KeyChar))
            {
                var memoEdit = sender as MemoExEdit;

                string s = e.KeyChar.ToString();
                memoEdit.Text = memoEdit.Text + s;
                memoEdit.ShowPopup();
                e.Handled = true;
                SendKeys.SendWait("^{END}");
            }
        }

        #endregion

        #region Meetings

        private void bbiMeetingAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addMeeting();
        }
        private void bbiMeetingDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            removeMeetingsWithHandles(gridViewMeetings.GetSelectedRows());
        }
        private void bbiMeetingDuplicate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            makeDuplicatesFromMeetingsWithHandles(gridViewMeetings.GetSelectedRows());
        }
        private void bbiMeetingSaveAsTemplate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            makeTemplatesFromMeetingsWithHandles(gridViewMeetings.GetSelectedRows());
        }
        private void bbiMeetingExecute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Executes only the focused meeting, even when several are selected.
            executeMeetingWithHandle(gridViewMeetings.FocusedRowHandle);
        }
        private void bbiMeetingSendInvitations_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            sendInvitationsForMeetingsWithHandles(gridViewMeetings.GetSelectedRows());
        }
        private void bbiMeetingPrintInvitations_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            printInvitationsForMeetingsWithHandles(gridViewMeetings.GetSelectedRows());
        }

        #endregion

        #region Templates

        private void bbiTemplateAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            addTemplate();
        }
        private void bbiTemplateCreateMeeting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Creates one meeting from each selected template.
            makeMeetingsFromTemplatesWithHandles(gridViewTemplates.GetSelectedRows());
        }
        private void bbiTemplateDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            removeTemplatesWithHandles(gridViewTemplates.GetSelectedRows());
        }

        #endregion

        #region Participants

        public void bbiParticipantAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // In demo mode, adding stops with a warning once the meeting holds
            // MaxDemoMeetingDetails participants.
            if (!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired)
            {
                if (ActiveMeeting.Participants.Count >= Utils.MaxDemoMeetingDetails)
                {
                    MainForm.ShowDemoWarning();
                    return;
                }
            }

            using (var picker = new Forms.PeoplePicker())
            {
                picker.MultipleSelection = true;
                picker.Project = Project;

                // Focus an anderes Control setzen, ansonsten gibt es eine Fehlermeldung,
                // wenn ein doppelter Teilnehmer hinzugefügt werden soll.
                gcParticipants.Focus();

                // Participants are added only when the dialog is confirmed and at least one person
                // was picked. The picker is disposed by the using block either way.
                if (picker.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    if (picker.SelectedParticipants.Count > 0)
                    {
                        addParticipants(picker.SelectedParticipants);
                    }
                }
            }
        }

        private void bbiParticipantDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Focus moves to the grid before removal, as it does in the other delete handlers.
            gcParticipants.Focus();
            removeParticipantsWithHandles(gridViewParticipants.GetSelectedRows());
        }
        private void bbiParticipantShow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var view = gridViewParticipants;
            if (view.FocusedRowHandle >= 0)
            {
                var participant = view.GetRow(view.FocusedRowHandle) as Gui.Helpers.IMGridMeetingParticipantDataObject;
                Forms.IMEditMeetingParticipant.ShowForMeeting(this, ActiveMeeting, participant.MeetingParticipant);
            }
        }
        private void bbiParticipantSendInvitation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            sendInvitationToParticipantsWithHandles(gridViewParticipants.GetSelectedRows());
        }
        private void participantStateChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // One handler serves several menu items. Each item's Tag holds an int that is cast to
            // IMMeetingParticipantState and applied to every selected participant.
            var state = (int)e.Item.Tag;
            setStateOfParticipantsWithHandles(gridViewParticipants.GetSelectedRows(), (IMMeetingParticipantState)state);
        }

        #endregion

        #region Objectives

        /// <summary>
        /// Appends a new objective at the end, using the current count as its position. This and
        /// bbiAddObjective_ItemClick do the same thing.
        /// </summary>
        private void bbiObjectiveAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcObjectives.Focus();
            addObjective(IMObjectiveType.Objective, _objectives.Count);
        }

        private void bbiAddObjective_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcObjectives.Focus();
            addObjective(IMObjectiveType.Objective, _objectives.Count);
        }

        private void bbiAddNoneObjective_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcObjectives.Focus();
            // Same append at the end, but with the NoneObjective type.
            addObjective(IMObjectiveType.NoneObjective, _objectives.Count);
        }

        private void bbiObjectiveDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcObjectives.Focus();
            removeObjectivesWithHandles(gridViewObjectives.GetSelectedRows());
        }
        private void bbiObjectiveEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcObjectives.Focus();
            if (gridViewObjectives.FocusedRowHandle >= 0)
            {
                var objective = gridViewObjectives.GetRow(gridViewObjectives.FocusedRowHandle) as Gui.Helpers.IMGridMeetingObjectiveDataObject;
                Forms.IMEditObjectiveItem.ShowForMeeting(this, ActiveMeeting, objective.Objective);
            }
        }
        private void bbiObjectivesMoveUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Moving works on exactly one selected row. With none or several selected, nothing
            // happens.
            if (gridViewObjectives.SelectedRowsCount != 1)
            {
                return;
            }
            gcObjectives.Focus();
            var objectives = new System.Collections.Generic.List<Gui.Helpers.IMGridMeetingObjectiveDataObject>();
            int handle = gridViewObjectives.FocusedRowHandle;
            // Works in data-source indexes because _objectives and moveObjectives use list
            // positions, not grid row handles.
            int index = gridViewObjectives.GetDataSourceRowIndex(handle);
            int insertAt = index - 1;
            if (index > 0)
            {
                // Takes the handle of the target position before the move so that the moved row
                // can be selected and focused again afterwards. For example, the item at index 2
                // goes to index 1 and ends up selected there.
                handle = gridViewObjectives.GetRowHandle(insertAt);
                objectives.Add(_objectives[index]);
                moveObjectives(objectives, insertAt);
                gridViewObjectives.ClearSelection();
                gridViewObjectives.SelectRow(handle);
                gridViewObjectives.FocusedRowHandle = handle;
            }
            else
            { 
                // The first item cannot move up, so there is only a beep.
                System.Media.SystemSounds.Beep.Play();
            }
        }
        private void bbiObjectivesMoveDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridViewObjectives.SelectedRowsCount != 1)
            {
                return;
            }
            gcObjectives.Focus();
            var objectives = new System.Collections.Generic.List<Gui.Helpers.IMGridMeetingObjectiveDataObject>();
            int handle = gridViewObjectives.FocusedRowHandle;
            int index = gridViewObjectives.GetDataSourceRowIndex(handle);
            int insertAt = index + 1;
            // The last item, at index Count - 1, cannot move down and only beeps. Otherwise the
            // item moves to index + 1 and is selected there again.
            if (index < _objectives.Count - 1)
            {
                handle = gridViewObjectives.GetRowHandle(insertAt);
                objectives.Add(_objectives[index]);
                moveObjectives(objectives, insertAt);
                gridViewObjectives.ClearSelection();
                gridViewObjectives.SelectRow(handle);
                gridViewObjectives.FocusedRowHandle = handle;
            }
            else
            { 
                System.Media.SystemSounds.Beep.Play();
            }
        }

        #endregion

        #region Agenda

        private void bbiAgendaAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // In demo mode, adding stops with a warning once the meeting holds
            // MaxDemoMeetingDetails agenda items.
            if (!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired)
            {
                if (ActiveMeeting.AgendaItems.Count >= Utils.MaxDemoMeetingDetails)
                {
                    MainForm.ShowDemoWarning();
                    return;
                }
            }

            // A null item tells the editor to create a new agenda item for the active meeting.
            Forms.IMEditAgendaItem.ShowForMeeting(this, ActiveMeeting, null);
        }
        private void bbiAgendaEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Negative handles, meaning no data row is focused, open nothing.
            if (gridViewAgenda.FocusedRowHandle >= 0)
            {
                var agendaItem = gridViewAgenda.GetRow(gridViewAgenda.FocusedRowHandle) as Gui.Helpers.IMGridMeetingAgendaDataObject;
                Forms.IMEditAgendaItem.ShowForMeeting(this, ActiveMeeting, agendaItem.AgendaItem);
            }
        }

        private void bbiAgendaAssignResponsible_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcAgenda.Focus();
            assignResponsibleToAgendaItem(gridViewAgenda.FocusedRowHandle);
        }

        private void bbiAgendaRemoveResponsible_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcAgenda.Focus();
            removeResponsibleOfAgendaItem(gridViewAgenda.FocusedRowHandle);
        }

        private void bbiAgendaRemoveDelay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcAgenda.Focus();
            clearDelayOfAgendaItem(gridViewAgenda.FocusedRowHandle);
        }
        private void bbiAgendaDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcAgenda.Focus();
            removeAgendaItemsWithHandles(gridViewAgenda.GetSelectedRows());
        }
        private void bbiAgendaItemMoveUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same single-row move as for objectives, applied to _agendaItems and moveAgendaItems.
            if (gridViewAgenda.SelectedRowsCount != 1)
            {
                return;
            }
            gcAgenda.Focus();
            var agendaItems = new System.Collections.Generic.List<Gui.Helpers.IMGridMeetingAgendaDataObject>();
            int handle = gridViewAgenda.FocusedRowHandle;
            int index = gridViewAgenda.GetDataSourceRowIndex(handle);
            int insertAt = index - 1;
            if (index > 0)
            {
                handle = gridViewAgenda.GetRowHandle(insertAt);
                agendaItems.Add(_agendaItems[index]);
                moveAgendaItems(agendaItems, insertAt);
                gridViewAgenda.ClearSelection();
                gridViewAgenda.SelectRow(handle);
                gridViewAgenda.FocusedRowHandle = handle;
            }
            else
            {
                System.Media.SystemSounds.Beep.Play();
            }
        }
        private void bbiAgendaItemMoveDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridViewAgenda.SelectedRowsCount != 1)
            {
                return;
            }
            gcAgenda.Focus();
            var agendaItems = new System.Collections.Generic.List<Gui.Helpers.IMGridMeetingAgendaDataObject>();
            int handle = gridViewAgenda.FocusedRowHandle;
            int index = gridViewAgenda.GetDataSourceRowIndex(handle);
            int insertAt = index + 1;
            // The last agenda item cannot move down, so there is only a beep.
            if (index < _agendaItems.Count - 1)
            {
                handle = gridViewAgenda.GetRowHandle(insertAt);
                agendaItems.Add(_agendaItems[index]);
                moveAgendaItems(agendaItems, insertAt);
                gridViewAgenda.ClearSelection();
                gridViewAgenda.SelectRow(handle);
                gridViewAgenda.FocusedRowHandle = handle;
            }
            else
            { 
                System.Media.SystemSounds.Beep.Play();
            }
        }

        #endregion

        #region Attachments
        
        private void bbiAttachmentAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcAttachments.Focus();
            // Adding attachments through the command, like dropping files in, goes through the
            // attachment add methods.
            addAttachment();
        }
        private void bbiAttachmentSaveAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcAttachments.Focus();
            // Passes the grid row handle, not a data-source index, to saveAttachmentAs and
            // openAttachment below.
            var indexHandle = gridViewAttachments.FocusedRowHandle;
            saveAttachmentAs(indexHandle);
        }
        private void bbiAttachmentOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcAttachments.Focus();
            var indexHandle = gridViewAttachments.FocusedRowHandle;
            openAttachment(indexHandle);
        }
        private void bbiAttachmentDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gcAttachments.Focus();
            removeAttachmentsWithHandles(gridViewAttachments.GetSelectedRows());
        }
        private void bbiAttachmentsShowProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var meeting = ActiveMeeting;
            // Does nothing when no meeting is active.
            if (meeting == null)
            {
                return;
            }
            gcAttachments.Focus();
            var indexHandle = gridViewAttachments.FocusedRowHandle;
            if (indexHandle >= 0)
            {
                // Converts the handle to a data-source index before indexing _attachments, because
                // sorting in the grid can change row order.
                var dataIndex = gridViewAttachments.GetDataSourceRowIndex(indexHandle);
                var attachmentItem = _attachments[dataIndex].AttachmentItem;
                using (var form = new Forms.AttachmentDetails
                {
                    AttachmentItem = attachmentItem
                })
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        // After OK the attachment list is rebuilt from the meeting, the layout is
                        // recalculated and the attachments panel is scrolled back into view.
                        reloadMeetingAttachments(meeting);
                        updateLayout(true);
                        floPanel.ScrollControlIntoView(pnlAttachments);
                    }
                }
            }
        }
        private void bciAttachmentsShowDescription_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Toggles description preview rows. These change the grid's height, so the layout is
            // recalculated and the panel kept in view.
            gridViewAttachments.OptionsView.ShowPreview = bciAttachmentsShowDescription.Checked;
            updateLayout(true);
            floPanel.ScrollControlIntoView(pnlAttachments);
        }
        #endregion

        private void pcLocations_Popup(object sender, EventArgs e)
        {
            // Keeps focus in the location editor while the popup of saved locations is open.
            edtMeetingLocation.Focus();
        }

        private void lbcLocations_MouseClick(object sender, MouseEventArgs e)
        {
            if (lbcLocations.SelectedIndex >= 0)
            {
                // _locations is read by the list box's selected index, so the two must keep the
                // same order. A click with no selection only closes the popup.
                edtMeetingLocation.Text = _locations[lbcLocations.SelectedIndex];
            }
            pcLocations.HidePopup();
            edtMeetingLocation.Focus();
        }

        private void textEdit_Properties_BeforeShowMenu(object sender, DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
            // Replaces the editors' default context menu captions with localized ones before the
            // menu appears.
            Utils.LocalizeDevExpressEditMenu(e.Menu);
        }
    }
}
