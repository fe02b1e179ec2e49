/*
 * Handles the archive view's commands and pointer input: the meetings grid's context menu and
 * deletion, hovering and double-clicking on documents painted inside the entry grids, and the
 * attachment flyout. Mouse moves hit-test against each attachment's Bounds, which the custom-draw
 * code has already shifted into grid coordinates. The hovered item is kept in both
 * _currentHotAttachmentItem and _currentDocument, and the flyout buttons then act on
 * _currentDocument. Deletion runs inside one undo group with project notifications off, and the
 * list is reloaded once at the end.
 */
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using iMeetingX.DataModel;
using iMeetingX.Gui.Controls;
using iMeetingX.Gui.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace iMeetingX.Gui
{
    /// <summary>
    /// archived meetings maintenance user control
    /// </summary>
    public partial class UCArchive : UCBase
    {
        #region GridView Events
        /// <summary>
        /// mouse right-opened context menu for meetings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gridViewMeetings_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridView view = sender as GridView;
            //show popup menu only if we are over a non-empty row
            if (e.HitInfo.InRow)
            {
                //select the focused row
                view.FocusedRowHandle = e.HitInfo.RowHandle;

                // e.Point is relative to the grid control, so it is converted to screen
                // coordinates before the menu opens beside the pointer.
                pmMeeting.ShowPopup(view.GridControl.PointToScreen(e.Point));
            }
        }

        /// <summary>
        /// Maps the grid's row handles to indexes in _meetings, sorts them, and removes the
        /// meetings from the highest index down, so indexes still to be visited stay valid even if
        /// the list shrinks during removal. For example, handles mapping to 7 and 3 remove index 7
        /// first, then 3. If the current meeting is among them, CurrentMeeting is reset to null.
        /// </summary>
        private void deleteMeetingsWithHandles(int[] handles)
        {
            if (handles.Length == 0)
                return;

            List<Int32> rows = new List<Int32>();
            List<Int32> uniqueRows = new List<Int32>();
            foreach (Int32 h in handles)
            {
                // GetDataSourceRowIndex turns a visual handle, which moves with sorting and
                // filtering, into the position in the bound list _meetings.
                Int32 index = gridViewMeetings.GetDataSourceRowIndex(h);
                rows.Add(index);
            }

            if (rows.Count == 0) { return; }
            rows.Sort();

            int i = rows.Count;
            // Notifications stay off and all removals form one undo group, so the whole deletion
            // is undone in a single step.
            _project.DisableNotify = true;
            _project.UndoManager.BeginUndoGrouping();
            try
            {
                while (i-- > 0)
                {
                    int row = rows[i];
                    IMMeeting meeting = _meetings[row];
                    _project.RemoveMeeting(meeting);
                    if (meeting == _currentMeeting)
                        CurrentMeeting = null;
                    uniqueRows.Add(row);
                }
            }
            catch (Exception deleteExc)
            {
                throw deleteExc;
            }
            finally
            {
                // The finally block re-enables notifications and closes the undo group even when a
                // removal throws; the action is named and the list reloaded only when at least one
                // meeting was removed.
                _project.DisableNotify = false;
                _project.UndoManager.EndUndoGrouping();
                if (uniqueRows.Count > 0)
                {
                    _project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingDeletion", LOCALE_FILE));
                    reloadMeetings();
                }
            }
        }
        private void removeAttachmentsOfMeetingsWithHandles(int[] handles)
        {
            if (handles.Length == 0) return;
        }
        private void bbiDeleteMeeting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Acts on every selected row, not only the focused one.
            deleteMeetingsWithHandles(gridViewMeetings.GetSelectedRows());
        }
        private void bbiMeetingClearAttachments_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            removeAttachmentsOfMeetingsWithHandles(gridViewMeetings.GetSelectedRows());
        }
        #endregion GridView Events

        #region Document handling
        /// <summary>
        /// Hover tracking for documents drawn inside meeting rows. Every move first stops
        /// attachmentDetailTimer. When the pointer is over a document other than the current hot
        /// one, that item becomes both hot and current, the documents area is repainted to move the
        /// highlight, and the flyout opens below the item at once.
        /// </summary>
        private void gridViewEntriesMeeting_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            GridControl grid = view.GridControl;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            // e.X and e.Y are grid-control client coordinates, the same space as the shifted item
            // Bounds.
            Point hitPoint = new Point(e.X, e.Y);
            attachmentDetailTimer.Enabled = false;
            if (hitInfo.InRow && (hitInfo.RowHandle >= 0))
            {
                IMGridArchiveMeetingEntry entry = view.GetRow(hitInfo.RowHandle) as IMGridArchiveMeetingEntry;
                if ((entry != null) && (entry.Documents.Count > 0))
                {
                    Rectangle docsBounds = entry.DocumentsBounds;
                    if (docsBounds.Contains(hitPoint))
                    {
                        foreach (IMAttachmentItem item in entry.Documents)
                        {
                            if (item.Bounds.Contains(hitPoint))
                            {
                                // Comparing with the hot item keeps the flyout from reopening on
                                // every pixel of movement over the same document.
                                if ((_currentHotAttachmentItem == null) || (_currentHotAttachmentItem != item))
                                {
                                    _currentDocument = item;
                                    _currentHotAttachmentItem = item;
                                    _gridRowInfoToShow = hitInfo.RowInfo;
                                    grid.Invalidate(docsBounds);

                                    // item.Bounds is in grid-control coordinates; the controller
                                    // converts its bottom-left corner to screen coordinates, so
                                    // the flyout opens just below the document.
                                    _attachmentDetailController.ShowPopupPanel(item.Bounds, _currentHotAttachmentItem, this);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Leaving the documents area clears the hot item but keeps
                        // _currentDocument, so a flyout that is still open can act on it; outside
                        // any row with documents nothing changes.
                        if (_currentHotAttachmentItem != null)
                        {
                            _currentHotAttachmentItem = null;
                            _gridRowInfoToShow = null;
                            grid.Invalidate(docsBounds);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// No pointer position comes with this event, so it is read from Cursor.Position and
        /// converted to client coordinates. Each document whose Bounds contain that point is
        /// opened, and a failure message from OpenFile is shown as an error.
        /// </summary>
        private void gridViewEntriesMeeting_DoubleClick(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            GridControl grid = view.GridControl;
            GridHitInfo hitInfo = view.CalcHitInfo(grid.PointToClient(System.Windows.Forms.Cursor.Position));
            Point hitPoint = hitInfo.HitPoint;

            if (hitInfo.InRow && (hitInfo.RowHandle >= 0))
            {
                IMGridArchiveMeetingEntry entry = view.GetRow(hitInfo.RowHandle) as IMGridArchiveMeetingEntry;
                if ((entry != null) && (entry.Documents.Count > 0))
                {
                    Rectangle docsBounds = entry.DocumentsBounds;
                    if (docsBounds.Contains(hitPoint))
                    {
                        foreach (IMAttachmentItem item in entry.Documents)
                        {
                            if (item.Bounds.Contains(hitPoint))
                            {
                                string message;
                                if (!item.OpenFile(out message))
                                    MainForm.ShowError(message);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same hover tracking as gridViewEntriesMeeting_MouseMove, for the IMGridArchiveEntry
        /// detail rows.
        /// </summary>
        private void gridViewEntries_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            GridControl grid = view.GridControl;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            Point hitPoint = new Point(e.X, e.Y);
            attachmentDetailTimer.Enabled = false;
            if (hitInfo.InRow && (hitInfo.RowHandle >= 0))
            {
                IMGridArchiveEntry entry = view.GetRow(hitInfo.RowHandle) as IMGridArchiveEntry;
                if ((entry != null) && (entry.Documents.Count > 0))
                {
                    Rectangle docsBounds = entry.DocumentsBounds;
                    if (docsBounds.Contains(hitPoint))
                    {
                        foreach (IMAttachmentItem item in entry.Documents)
                        {
                            if (item.Bounds.Contains(hitPoint))
                            {
                                if ((_currentHotAttachmentItem == null) || (_currentHotAttachmentItem != item))
                                {
                                    _currentDocument = item;
                                    _currentHotAttachmentItem = item;
                                    _gridRowInfoToShow = hitInfo.RowInfo;
                                    grid.Invalidate(docsBounds);

                                    _attachmentDetailController.ShowPopupPanel(item.Bounds, _currentHotAttachmentItem, this);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (_currentHotAttachmentItem != null)
                        {
                            _currentHotAttachmentItem = null;
                            _gridRowInfoToShow = null;
                            grid.Invalidate(docsBounds);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same opening logic as gridViewEntriesMeeting_DoubleClick, for entry rows.
        /// </summary>
        private void gridViewEntries_DoubleClick(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            GridControl grid = view.GridControl;
            GridHitInfo hitInfo = view.CalcHitInfo(grid.PointToClient(System.Windows.Forms.Cursor.Position));
            Point hitPoint = hitInfo.HitPoint;

            if (hitInfo.InRow && (hitInfo.RowHandle >= 0))
            {
                IMGridArchiveEntry entry = view.GetRow(hitInfo.RowHandle) as IMGridArchiveEntry;
                if ((entry != null) && (entry.Documents.Count > 0))
                {
                    Rectangle docsBounds = entry.DocumentsBounds;
                    if (docsBounds.Contains(hitPoint))
                    {
                        foreach (IMAttachmentItem item in entry.Documents)
                        {
                            if (item.Bounds.Contains(hitPoint))
                            {
                                string message;
                                if (!item.OpenFile(out message))
                                    MainForm.ShowError(message);
                            }
                        }
                    }
                }
            }
        }
        #endregion document handling

        #region Timer events
        private void attachmentDetailTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer is stopped first, then the flyout opens for the remembered row
            // and hot item. The GridRowInfo overload shows nothing if either is null, and it falls
            // back to the row's bounds when the item's Bounds are empty.
            attachmentDetailTimer.Enabled = false;
            _attachmentDetailController.ShowPopupPanel(_gridRowInfoToShow, _currentHotAttachmentItem, this);
        }
        #endregion
        /// <summary>
        /// draw all controls in attachment beak panel for item
        /// </summary>
        /// <param name="item"></param>
        public override void initAttachmentBeakPanel(IMAttachmentItem item)
        {
            // Called by AttachmentDetailPanelController before it shows the flyout; fills the
            // flyout labels from the item, with an empty modified text when LastChange is null.
            lblAttachmentName.Text = item.FileName;
            lblAttachmentType.Text = item.FileType;
            lblAttachmentSize.Text = item.FileSizeString;
            lblAttachmentModified.Text = item.LastChange.HasValue ? item.LastChange.Value.ToString("g") : "";
            lblAttachmentDescription.Text = item.Description;
            buttonPanel.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        }
        #region direct GUI handling
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // store last width in display config
            DisplayConfig.LeftPanelWidth = pnlLeft.Width;
        }

        /// <summary>
        /// Localizes the text editors' built-in context menu before it appears.
        /// </summary>
        private void textEdit_Properties_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
        {
            Utils.LocalizeDevExpressEditMenu(e.Menu);
        }
        #endregion direct GUI handling

        /// <summary>
        /// Dispose of resources being used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                    // Disposing the controller hides any flyout still showing and drops its
                    // references.
                    _attachmentDetailController.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
