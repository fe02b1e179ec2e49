/*
 * Handles drag-and-drop reordering of rows within the objectives grid and within the agenda grid,
 * and records mouse presses on the attachments grid. A plain left press on a data row stores its
 * hit info. Moving the mouse beyond the system drag threshold collects the selected rows' data
 * objects and on-screen bounds, renders their titles into a bitmap and starts a drag through
 * DragSourceHelper while the cursor is held inside the grid. DragEnter and DragOver choose a valid
 * target row and store it in a drop-target field that Paint reads to draw an insertion line.
 * DragDrop passes the dragged list and the target's data-source index to moveObjectives or
 * moveAgendaItems, and the drag state is reset once DoDragDrop returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using iMeetingX.DataModel;
using iMeetingX.Gui.Helpers;
using iMeetingX.Properties;

namespace iMeetingX.Gui {
    public partial class UCPlan : UCBase {

        /// <summary>
        /// Builds a white bitmap as wide as the longest title plus margins and as tall as the union
        /// of the selected rows' bounds. Each title is drawn at its row's offset from the top of
        /// that union. For example, rows at Y=42 and Y=84 with selectionRect.Y=42 are drawn at Y=0
        /// and Y=42. The initial height of textRect is replaced by selectionRect.Height further
        /// down.
        /// </summary>
        private Bitmap getObjectivesDragImage(List<IMGridMeetingObjectiveDataObject> objectives, List<Rectangle> itemRects, Rectangle selectionRect, int rowHeight) {
            Rectangle textRect = new Rectangle(0, 0, 200, objectives.Count * rowHeight);
            Rectangle drawRect = new Rectangle(3, 0, 0, rowHeight);
            // An unbounded width lets MeasureText report the single-line width of a title instead
            // of wrapping it.
            Size textSize = new Size(int.MaxValue, rowHeight);
            // Compute the area required for the drag-and-drop representation.
            foreach (var wbDataObject in objectives) {
                Size rq = TextRenderer.MeasureText(wbDataObject.Title, gcObjectiveTitle.AppearanceCell.Font, textSize, TextFormatFlags.Default);
                if (rq.Width > drawRect.Size.Width) {
                    drawRect.Width = rq.Width;
                }
            }
            // Adds 6 pixels: 3 for the left offset set in drawRect.X and 3 as a matching right
            // margin.
            textRect.Width = drawRect.Size.Width + 6;
            textRect.Height = selectionRect.Height;
            // Draw the drag-and-drop representation.
            StringFormat textFormat = new StringFormat() {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Center,
            };
            // itemRects must line up index-for-index with objectives, which the MouseMove handler
            // guarantees by adding a placeholder for every row it cannot measure.
            Bitmap bitmap = new Bitmap(textRect.Width, textRect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(bitmap)) {
                graphics.Clear(Color.White);
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                for (int i = 0; i < objectives.Count; i++) {
                    // Converts the row's grid-client Y into bitmap coordinates. Placeholder rects
                    // for rows without view info start at Y=-rowHeight, so with a non-negative
                    // selectionRect.Y their text lands above the bitmap and is not visible.
                    drawRect.Y = itemRects[i].Y;
                    drawRect.Y -= selectionRect.Y;
                    graphics.DrawString(objectives[i].Title, gcObjectiveTitle.AppearanceCell.Font, Brushes.Black, drawRect, textFormat);
                }
                graphics.Flush();
            }
            return bitmap;
        }

        /// <summary>
        /// Forgets any earlier press, then remembers this one only for an unmodified left click on
        /// a data row; negative handles, such as group rows and the new-item row, never start a
        /// drag.
        /// </summary>
        private void gcObjectives_MouseDown(object sender, MouseEventArgs e) {
            GridView view = ((GridControl)sender).MainView as GridView;
            _downHitInfoObjectives = null;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            // Clicks with Ctrl, Shift or Alt are left to the grid's own selection handling, and
            // the hit info has already been cleared so no drag can follow.
            if (ModifierKeys != Keys.None)
                return;
            if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
                _downHitInfoObjectives = hitInfo;
        }

        /// <summary>
        /// Clearing on release stops a later move without a press from starting a drag.
        /// </summary>
        private void gcObjectives_MouseUp(object sender, MouseEventArgs e) {
            _downHitInfoObjectives = null;
        }

        private void gcObjectives_MouseMove(object sender, MouseEventArgs e) {
            GridControl grid = (GridControl)sender;
            GridView view = grid.MainView as GridView;
            if (e.Button == MouseButtons.Left && _downHitInfoObjectives != null) {
                // The drag rectangle is centred on the press point and sized by the system drag
                // threshold; the drag only starts once the pointer leaves it.
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(_downHitInfoObjectives.HitPoint.X - dragSize.Width / 2, _downHitInfoObjectives.HitPoint.Y - dragSize.Height / 2), dragSize);

                // The dragged list is rebuilt on every move while the button is held, even before
                // the threshold is crossed, so it always reflects the current selection.
                _currentDraggedObjectives.Clear();
                List<Rectangle> itemRects = new List<Rectangle>();
                GridViewInfo gridViewInfo = view.GetViewInfo() as GridViewInfo;
                Rectangle selectionRect = new Rectangle(0, 0, 0, 0);
                // The default height of 21 is used for placeholder rects until a visible row is
                // found. The last measured row's height is later passed as rowHeight to the image
                // builder.
                Rectangle itemRect = new Rectangle(0, 0, 0, 21);
                foreach (int rowHandle in view.GetSelectedRows()) {
                    int dsIndex = view.GetDataSourceRowIndex(rowHandle);
                    // Skips handles whose data-source index falls outside _objectives.
                    if (dsIndex >= 0 && dsIndex < _objectives.Count) {
                        _currentDraggedObjectives.Add(_objectives[dsIndex]);
                        GridRowInfo rowInfo = gridViewInfo.GetGridRowInfo(rowHandle);
                        // Rows scrolled out of view have no row info. A placeholder keeps
                        // itemRects aligned with the dragged list, and the row is left out of the
                        // selection union.
                        if (rowInfo == null) {
                            itemRects.Add(new Rectangle(0, -itemRect.Height, 0, itemRect.Height));
                            continue;
                        }
                        itemRect = rowInfo.Bounds;
                        itemRects.Add(itemRect);
                        // The first visible row seeds the union; a union with the empty rect at
                        // the origin would stretch the selection up to (0,0).
                        if (selectionRect.Height == 0)
                            selectionRect = itemRect;
                        else
                            selectionRect = Rectangle.Union(selectionRect, itemRect);
                    }
                }

                if (_currentDraggedObjectives.Count == 0)
                    return;

                if (!dragRect.Contains(new Point(e.X, e.Y))) {
                    // Defines the starting coordinates for the drag-and-drop representation.
                    Point startPoint = e.Location;
                    startPoint.Y -= selectionRect.Top;
                    Bitmap bmp = getObjectivesDragImage(_currentDraggedObjectives, itemRects, selectionRect, itemRect.Size.Height);
                    MainForm.DefaultDragDescription = null;
                    // The cursor is confined to the grid's screen rectangle for the length of the
                    // drag, and the previous clip is restored afterwards.
                    Rectangle oldClipRect = Cursor.Clip;
                    Cursor.Clip = grid.RectangleToScreen(grid.ClientRectangle);
                    // The lines after this call run once it returns and reset the drag state, so
                    // the next press starts clean and the insertion line is cleared.
                    DragSourceHelper.DoDragDrop(grid, bmp, startPoint, DragDropEffects.Move);
                    MainForm.DefaultDragDescription = null;
                    Cursor.Clip = oldClipRect;
                    _currentDraggedObjectives.Clear();
                    _downHitInfoObjectives = null;
                    _objectivesDropTarget = -1;
                    // Marking the DevExpress mouse event handled stops the grid from also
                    // processing this move.
                    DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                    view.Invalidate();
                }
            }
        }

        /// <summary>
        /// The effect defaults to None, so data that did not come from a drag started in this grid
        /// is refused while still being shown by DropTargetHelper.
        /// </summary>
        private void gcObjectives_DragEnter(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.None;
            if (_currentDraggedObjectives.Count > 0) {
                GridControl grid = (GridControl)sender;
                GridView view = grid.MainView as GridView;
                GridHitInfo hitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
                // A valid target is a data row other than the one originally pressed, excluding
                // the new-item row.
                if (hitInfo.InRow && hitInfo.RowHandle != _downHitInfoObjectives.RowHandle && hitInfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle) {
                    int dsIndex1 = view.GetDataSourceRowIndex(_downHitInfoObjectives.RowHandle);
                    int dsIndex2 = view.GetDataSourceRowIndex(hitInfo.RowHandle);
                    // Dropping on the pressed row's own index or on the next index is refused, so
                    // only targets that change the order are accepted. For example, with pressed
                    // index 4, hovering over 5 gives None, while 3 or 6 gives Move. Only the
                    // pressed row is compared, not the whole selection.
                    if (dsIndex2 < dsIndex1 || dsIndex2 > dsIndex1 + 1) {
                        e.Effect = DragDropEffects.Move;
                        _objectivesDropTarget = hitInfo.RowHandle;
                    }
                    else {
                        e.Effect = DragDropEffects.None;
                        _objectivesDropTarget = -1;
                    }
                }
                else {
                    e.Effect = DragDropEffects.None;
                    _objectivesDropTarget = -1;
                }
                // Repainting lets gcObjectives_Paint draw or remove the insertion line for the new
                // target.
                view.Invalidate();

            }
            // The screen cursor position and chosen effect go to DropTargetHelper so it can show
            // the drag image over the grid.
            DropTargetHelper.DragEnter(((GridControl)sender), e.Data, Cursor.Position, e.Effect);
        }

        /// <summary>
        /// Repeats the DragEnter target check on every move so the effect and insertion line follow
        /// the pointer.
        /// </summary>
        private void gcObjectives_DragOver(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.None;
            if (_currentDraggedObjectives.Count > 0) {
                GridControl grid = (GridControl)sender;
                GridView view = grid.MainView as GridView;
                GridHitInfo hitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
                if (hitInfo.InRow && hitInfo.RowHandle != _downHitInfoObjectives.RowHandle && hitInfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle) {
                    int dsIndex1 = view.GetDataSourceRowIndex(_downHitInfoObjectives.RowHandle);
                    int dsIndex2 = view.GetDataSourceRowIndex(hitInfo.RowHandle);
                    if (dsIndex2 < dsIndex1 || dsIndex2 > dsIndex1 + 1) {
                        e.Effect = DragDropEffects.Move;
                        _objectivesDropTarget = hitInfo.RowHandle;
                    } else {
                        e.Effect = DragDropEffects.None;
                        _objectivesDropTarget = -1;
                    }
                } else {
                    e.Effect = DragDropEffects.None;
                    _objectivesDropTarget = -1;
                }
                view.Invalidate();
            }
            DropTargetHelper.DragOver(Cursor.Position, e.Effect);
        }

        /// <summary>
        /// Leaving the grid drops the target and removes the helper's drag image; the repaint
        /// clears the insertion line.
        /// </summary>
        private void gcObjectives_DragLeave(object sender, EventArgs e) {
            GridControl grid = (GridControl)sender;
            GridView view = grid.MainView as GridView;
            DropTargetHelper.DragLeave(grid);
            _objectivesDropTarget = -1;
            view.Invalidate();
        }

        private void gcObjectives_DragDrop(object sender, DragEventArgs e) {
            // The helper is notified before any early return, so its drag image is removed even
            // when there is no active meeting.
            DropTargetHelper.Drop(e.Data, Cursor.Position, e.Effect);
            if (ActiveMeeting == null)
                return;
            if (_currentDraggedObjectives.Count > 0) {
                GridControl grid = sender as GridControl;
                GridView view = grid.MainView as GridView;
                GridHitInfo hitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
                // The target is recomputed from the drop point and passed to moveObjectives as a
                // data-source index, not as a grid row handle.
                int dsTargetIndex = view.GetDataSourceRowIndex(hitInfo.RowHandle);
                moveObjectives(_currentDraggedObjectives, dsTargetIndex);
            }
        }

        /// <summary>
        /// Draws a black line one pixel above the target row. When the target equals DataRowCount,
        /// the line is drawn along the bottom edge of the last row instead.
        /// </summary>
        private void gcObjectives_Paint(object sender, PaintEventArgs e) {
            if (_objectivesDropTarget < 0)
                return;
            GridView view = (GridView)((GridControl)sender).MainView;
            // For example, with 5 data rows a target of 5 means after the last row, so the bounds
            // of row 4 are used.
            bool afterLastRow = _objectivesDropTarget == view.DataRowCount;
            GridRowInfo info = (view.GetViewInfo() as GridViewInfo).GetGridRowInfo(!afterLastRow ? _objectivesDropTarget : _objectivesDropTarget - 1);
            // A target row that is scrolled out of view has no row info, and no line is drawn.
            if (info == null)
                return;
            Point startPoint;
            Point endPoint;
            if (afterLastRow) {
                startPoint = new Point(info.Bounds.Left, info.Bounds.Bottom - 1);
                endPoint = new Point(info.Bounds.Right, info.Bounds.Bottom - 1);
            }
            else {
                startPoint = new Point(info.Bounds.Left, info.Bounds.Top - 1);
                endPoint = new Point(info.Bounds.Right, info.Bounds.Top - 1);
            }
            e.Graphics.DrawLine(Pens.Black, startPoint, endPoint);
        }

        /// <summary>
        /// Works the same way as getObjectivesDragImage, but measures and draws agenda titles with
        /// the agenda title column's font.
        /// </summary>
        private Bitmap getAgendaItemDragImage(List<IMGridMeetingAgendaDataObject> agendaItems, List<Rectangle> itemRects, Rectangle selectionRect, int rowHeight) {
            Rectangle textRect = new Rectangle(0, 0, 200, agendaItems.Count * rowHeight);
            Rectangle drawRect = new Rectangle(3, 0, 0, rowHeight);
            Size textSize = new Size(int.MaxValue, rowHeight);
            // Compute the area required for the drag-and-drop representation.
            foreach (var wbDataObject in agendaItems) {
                Size rq = TextRenderer.MeasureText(wbDataObject.Title, gcAgendaTitle.AppearanceCell.Font, textSize, TextFormatFlags.Default);
                if (rq.Width > drawRect.Size.Width) {
                    drawRect.Width = rq.Width;
                }
            }
            textRect.Width = drawRect.Size.Width + 6;
            textRect.Height = selectionRect.Height;
            // Draw the drag-and-drop representation.
            StringFormat textFormat = new StringFormat() {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Center,
            };
            Bitmap bitmap = new Bitmap(textRect.Width, textRect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(bitmap)) {
                graphics.Clear(Color.White);
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                for (int i = 0; i < agendaItems.Count; i++) {
                    drawRect.Y = itemRects[i].Y;
                    drawRect.Y -= selectionRect.Y;
                    graphics.DrawString(agendaItems[i].Title, gcAgendaTitle.AppearanceCell.Font, Brushes.Black, drawRect, textFormat);
                }
                graphics.Flush();
            }
            return bitmap;
        }

        /// <summary>
        /// Applies the same press rules as the objectives grid: the previous press is cleared, and
        /// an unmodified left click on a data row is recorded for a possible agenda drag.
        /// </summary>
        private void gcAgenda_MouseDown(object sender, MouseEventArgs e) {
            GridView view = ((GridControl)sender).MainView as GridView;
            _downHitInfoAgendaItems = null;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if (ModifierKeys != Keys.None)
                return;
            if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
                _downHitInfoAgendaItems = hitInfo;
        }

        /// <summary>
        /// Clearing on release stops a later move from starting an agenda drag without a fresh
        /// press.
        /// </summary>
        private void gcAgenda_MouseUp(object sender, MouseEventArgs e) {
            _downHitInfoAgendaItems = null;
        }

        private void gcAgenda_MouseMove(object sender, MouseEventArgs e) {
            GridControl grid = (GridControl)sender;
            GridView view = grid.MainView as GridView;
            // Starts an agenda drag once the pointer leaves the drag rectangle around the press
            // point.
            if (e.Button == MouseButtons.Left && _downHitInfoAgendaItems != null) {
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(_downHitInfoAgendaItems.HitPoint.X - dragSize.Width / 2, _downHitInfoAgendaItems.HitPoint.Y - dragSize.Height / 2), dragSize);

                // The dragged agenda list and itemRects are rebuilt in step, and off-screen rows
                // get placeholders so indices stay aligned for getAgendaItemDragImage.
                _currentDraggedAgendaItems.Clear();
                List<Rectangle> itemRects = new List<Rectangle>();
                GridViewInfo gridViewInfo = view.GetViewInfo() as GridViewInfo;
                Rectangle selectionRect = new Rectangle(0, 0, 0, 0);
                Rectangle itemRect = new Rectangle(0, 0, 0, 21);
                foreach (int rowHandle in view.GetSelectedRows()) {
                    int dsIndex = view.GetDataSourceRowIndex(rowHandle);
                    // Skips handles whose data-source index falls outside _agendaItems.
                    if (dsIndex >= 0 && dsIndex < _agendaItems.Count) {
                        _currentDraggedAgendaItems.Add(_agendaItems[dsIndex]);
                        GridRowInfo rowInfo = gridViewInfo.GetGridRowInfo(rowHandle);
                        if (rowInfo == null) {
                            itemRects.Add(new Rectangle(0, -itemRect.Height, 0, itemRect.Height));
                            continue;
                        }
                        itemRect = rowInfo.Bounds;
                        itemRects.Add(itemRect);
                        if (selectionRect.Height == 0)
                            selectionRect = itemRect;
                        else
                            selectionRect = Rectangle.Union(selectionRect, itemRect);
                    }
                }

                if (_currentDraggedAgendaItems.Count == 0)
                    return;

                if (!dragRect.Contains(new Point(e.X, e.Y))) {
                    // Defines the starting coordinates for the drag-and-drop representation.
                    Point startPoint = e.Location;
                    // Y becomes relative to the selection top so the drag image keeps its position
                    // under the cursor.
                    startPoint.Y -= selectionRect.Top;
                    Bitmap bmp = getAgendaItemDragImage(_currentDraggedAgendaItems, itemRects, selectionRect, itemRect.Size.Height);
                    MainForm.DefaultDragDescription = null;
                    Rectangle oldClipRect = Cursor.Clip;
                    // The cursor stays inside the agenda grid during the drag, and the previous
                    // clip is restored when DoDragDrop returns.
                    Cursor.Clip = grid.RectangleToScreen(grid.ClientRectangle);
                    DragSourceHelper.DoDragDrop(grid, bmp, startPoint, DragDropEffects.Move);
                    MainForm.DefaultDragDescription = null;
                    Cursor.Clip = oldClipRect;
                    // Resets the agenda drag state and target once the drag ends, whether it was
                    // dropped or cancelled.
                    _currentDraggedAgendaItems.Clear();
                    _downHitInfoAgendaItems = null;
                    _agendaDropTarget = -1;
                    DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                    view.Invalidate();
                }
            }
        }

        /// <summary>
        /// Accepts a move only while an agenda drag from this grid is in progress; anything else
        /// gets None.
        /// </summary>
        private void gcAgenda_DragEnter(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.None;
            if (_currentDraggedAgendaItems.Count > 0) {
                GridControl grid = (GridControl)sender;
                GridView view = grid.MainView as GridView;
                GridHitInfo hitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
                if (hitInfo.InRow && hitInfo.RowHandle != _downHitInfoAgendaItems.RowHandle && hitInfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle) {
                    int dsIndex1 = view.GetDataSourceRowIndex(_downHitInfoAgendaItems.RowHandle);
                    int dsIndex2 = view.GetDataSourceRowIndex(hitInfo.RowHandle);
                    // Targets at the pressed row's index or the index right after it are refused
                    // because they would not change the order.
                    if (dsIndex2 < dsIndex1 || dsIndex2 > dsIndex1 + 1) {
                        e.Effect = DragDropEffects.Move;
                        _agendaDropTarget = hitInfo.RowHandle;
                    }
                    else {
                        e.Effect = DragDropEffects.None;
                        _agendaDropTarget = -1;
                    }
                }
                else {
                    e.Effect = DragDropEffects.None;
                    _agendaDropTarget = -1;
                }
                // Repainting lets gcAgenda_Paint show or clear the insertion line.
                view.Invalidate();

            }
            DropTargetHelper.DragEnter(((GridControl)sender), e.Data, Cursor.Position, e.Effect);
        }

        /// <summary>
        /// Runs the same target check as gcAgenda_DragEnter on every move over the agenda grid.
        /// </summary>
        private void gcAgenda_DragOver(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.None;
            if (_currentDraggedAgendaItems.Count > 0) {
                GridControl grid = (GridControl)sender;
                GridView view = grid.MainView as GridView;
                GridHitInfo hitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
                if (hitInfo.InRow && hitInfo.RowHandle != _downHitInfoAgendaItems.RowHandle && hitInfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle) {
                    int dsIndex1 = view.GetDataSourceRowIndex(_downHitInfoAgendaItems.RowHandle);
                    int dsIndex2 = view.GetDataSourceRowIndex(hitInfo.RowHandle);
                    if (dsIndex2 < dsIndex1 || dsIndex2 > dsIndex1 + 1) {
                        e.Effect = DragDropEffects.Move;
                        _agendaDropTarget = hitInfo.RowHandle;
                    } else {
                        e.Effect = DragDropEffects.None;
                        _agendaDropTarget = -1;
                    }
                } else {
                    e.Effect = DragDropEffects.None;
                    _agendaDropTarget = -1;
                }
                view.Invalidate();
            }
            DropTargetHelper.DragOver(Cursor.Position, e.Effect);
        }

        /// <summary>
        /// Clears the agenda target and drag image when the pointer leaves the grid.
        /// </summary>
        private void gcAgenda_DragLeave(object sender, EventArgs e) {
            GridControl grid = (GridControl)sender;
            GridView view = grid.MainView as GridView;
            DropTargetHelper.DragLeave(grid);
            _agendaDropTarget = -1;
            view.Invalidate();
        }

        private void gcAgenda_DragDrop(object sender, DragEventArgs e) {
            // The helper is told about the drop first so its image is always removed, even when no
            // meeting is active.
            DropTargetHelper.Drop(e.Data, Cursor.Position, e.Effect);
            if (ActiveMeeting == null)
                return;
            if (_currentDraggedAgendaItems.Count > 0) {
                GridControl grid = sender as GridControl;
                GridView view = grid.MainView as GridView;
                GridHitInfo hitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
                // The drop point is converted to a data-source index before moveAgendaItems
                // reorders the items.
                int dsTargetIndex = view.GetDataSourceRowIndex(hitInfo.RowHandle);
                moveAgendaItems(_currentDraggedAgendaItems, dsTargetIndex);
            }
        }

        /// <summary>
        /// Draws the agenda insertion line above the target row, or below the last row when the
        /// target equals DataRowCount.
        /// </summary>
        private void gcAgenda_Paint(object sender, PaintEventArgs e) {
            if (_agendaDropTarget < 0)
                return;
            GridView view = (GridView)((GridControl)sender).MainView;
            bool afterLastRow = _agendaDropTarget == view.DataRowCount;
            GridRowInfo info = (view.GetViewInfo() as GridViewInfo).GetGridRowInfo(!afterLastRow ? _agendaDropTarget : _agendaDropTarget - 1);
            // Nothing is drawn if the target row has no visible row info.
            if (info == null)
                return;
            Point startPoint;
            Point endPoint;
            if (afterLastRow) {
                startPoint = new Point(info.Bounds.Left, info.Bounds.Bottom - 1);
                endPoint = new Point(info.Bounds.Right, info.Bounds.Bottom - 1);
            } else {
                startPoint = new Point(info.Bounds.Left, info.Bounds.Top - 1);
                endPoint = new Point(info.Bounds.Right, info.Bounds.Top - 1);
            }
            e.Graphics.DrawLine(Pens.Black, startPoint, endPoint);
        }

        /// <summary>
        /// Records an unmodified left press on an attachments data row and clears any earlier press
        /// first.
        /// </summary>
        private void gcAttachments_MouseDown(object sender, MouseEventArgs e) {
            GridView view = ((GridControl)sender).MainView as GridView;
            _downHitInfoAttachments = null;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if (ModifierKeys != Keys.None)
                return;
            if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
                _downHitInfoAttachments = hitInfo;
        }

        /// <summary>
        /// Releasing the button clears the recorded attachments press.
        /// </summary>
        private void gcAttachments_MouseUp(object sender, MouseEventArgs e) {
            _downHitInfoAttachments = null;
        }

    }
}
