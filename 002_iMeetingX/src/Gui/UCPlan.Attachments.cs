/*
 * Handles the plan view's attachments grid: dragging rows out as files, accepting files dropped in
 * from the shell or as virtual file streams, drawing file icons in the name column and opening the
 * editor on double-click. A drag out starts only after a left-button press has recorded
 * _downHitInfoAttachments and the mouse then leaves a small box around that point. Drops into the
 * grid and the add command both stop when the demo limit is reached. The rest of the file holds
 * small handlers that store splitter sizes, validate combo edits at once and release designer
 * components.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Win;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DragDropLib;
using iMeetingX.DataModel;
using iMeetingX.Gui.Forms;
using iMeetingX.Gui.Helpers;
using iMeetingX.Properties;


namespace iMeetingX.Gui
{
	public partial class UCPlan : UCBase
	{
        #region Event handling

        private void gcAttachments_MouseMove(object sender, MouseEventArgs e)
        {
            // The selected row handles below are turned into data-source indexes, because handles
            // follow the grid's sort order and _attachments is indexed by position in the data
            // source.
            var view = ((GridControl)sender).MainView as GridView;

            if (e.Button == MouseButtons.Left && _downHitInfoAttachments != null)
            {
                var dragSize = SystemInformation.DragSize;
                // A box of SystemInformation.DragSize centred on the press point. With a 4x4 drag
                // size and a press at (100,50), the box is (98,48,4,4), so small jitter after the
                // press does not start a drag.
                var dragRect = new Rectangle(_downHitInfoAttachments.HitPoint.X - dragSize.Width / 2, _downHitInfoAttachments.HitPoint.Y - dragSize.Height / 2, dragSize.Width, dragSize.Height);

                var selection = new List<IMGridAttachmentDataObject>();
                var dragFileNames = new List<string>();
                foreach (var rowHandle in view.GetSelectedRows())
                {
                    var dataRowHandle = view.GetDataSourceRowIndex(rowHandle);
                    // Skips negative indexes, such as those of group rows, and any index outside
                    // the list.
                    if (dataRowHandle >= 0 && dataRowHandle < _attachments.Count)
                    {
                        selection.Add(_attachments[dataRowHandle]);
                        dragFileNames.Add(_attachments[dataRowHandle].AttachmentItem.FilePath);
                    }
                }
                if (selection.Count == 0)
                    return;

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    var pt = e.Location;
                    var bmp = getAttachmentsDragImage(selection);

                    MainForm.DefaultDragDescription = null;
                    // Offers the paths both as FileDrop, which a target can copy as files, and as
                    // plain strings. Only Copy is allowed, so the stored files are never moved
                    // away.
                    DragSourceHelper.DoDragDrop(view.GridControl, bmp, pt, DragDropEffects.Copy, new KeyValuePair<string, object>(DataFormats.FileDrop, dragFileNames.ToArray()), new KeyValuePair<string, object>(DataFormats.StringFormat, dragFileNames.ToArray()));
                    bmp.Dispose();
                    MainForm.DefaultDragDescription = null;

                    // Clearing the press info means further moves with the button still down start
                    // no second drag until a new press is recorded.
                    _downHitInfoAttachments = null;
                    DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                    view.Invalidate();
                }
            }
        }

	    /// <summary>
	    /// Builds a 75x75 ARGB image with a rounded card and a 32x32 file icon, shown beside the
	    /// cursor during the drag.
	    /// </summary>
	    private Bitmap getAttachmentsDragImage(List<IMGridAttachmentDataObject> attachments)
	    {
            int stdSize = 75;
            var r = new Rectangle(0, 0, stdSize, stdSize);
            Bitmap retImg = new Bitmap(r.Width, r.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int iconSize = 32;
            using (Graphics g = Graphics.FromImage(retImg))
            {
                // prepare drawing
                g.Clear(Color.Magenta);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                // draw section
                r.Width -= 4;
                r.Height -= 4;
                r.X = 3;
                r.Y = 3;
                // Two rounded shapes offset by 2 pixels: a dark gray one behind, then the lavender
                // card with a light blue border on top.
                Utils.FillRoundedRectangle(g, Brushes.DarkGray, r, 2);
                r.X = 1;
                r.Y = 1;
                Utils.FillRoundedRectangle(g, Brushes.Lavender, r, 1);
                Utils.DrawRoundedRectangle(g, Pens.LightSkyBlue, r, 1);

                System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();
                // Matrix33 scales the alpha channel, so icons drawn with these attributes come out
                // at 80% opacity.
                matrix.Matrix33 = 0.8f;
                System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
                attributes.SetColorMatrix(matrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                
                int j = attachments.Count;
                Image attachmentIcon;
                int margin;
                // Walks the list from last to first, drawing every icon into the same 32x32 box at
                // (19,19), so the first attachment ends up on top. With one attachment the icon is
                // drawn fully opaque.
                for (; j > 0; j--)
                {
                    attachmentIcon = attachments[j - 1].AttachmentItem.FileIcon ?? Resources.Document;
                    margin = 19;
                    if(attachments.Count > 1)
                        g.DrawImage(attachmentIcon, new Rectangle(margin, margin, iconSize, iconSize), 0, 0, attachmentIcon.Width, attachmentIcon.Height, GraphicsUnit.Pixel, attributes);
                    else
                        g.DrawImage(attachmentIcon, new Rectangle(margin, margin, iconSize, iconSize), new Rectangle(0, 0, attachmentIcon.Width, attachmentIcon.Height), GraphicsUnit.Pixel);
                }
                attributes.Dispose();

                g.Flush();
            }


            return retImg;
        }

	    /// <summary>
	    /// Sets the drop effect shown while files are dragged over the grid. In demo mode, which
	    /// means a license that is not valid or has expired, no drop is allowed once the meeting
	    /// holds MaxDemoMeetingDetails attachments. File paths and the FileGroupDescriptor,
	    /// FileGroupDescriptorW and FileContents formats, which describe files as streams rather
	    /// than paths, are accepted as Copy.
	    /// </summary>
	    private void gcAttachments_DragEnter(object sender, DragEventArgs e)
	    {
	        if ((!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired) && ActiveMeeting.Attachments.Count >= (int)Utils.MaxDemoMeetingDetails)
	            e.Effect = DragDropEffects.None;
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
	            e.Effect = DragDropEffects.Copy;
	        else if (e.Data.GetDataPresent("FileGroupDescriptor") || e.Data.GetDataPresent("FileGroupDescriptorW") || e.Data.GetDataPresent("FileContents"))
	            e.Effect = DragDropEffects.Copy;
            else
	            e.Effect = DragDropEffects.None;

            // Passes the chosen effect on to the drop-target helper so it can draw the drag image
            // over the grid.
            DropTargetHelper.DragEnter(gcAttachments, e.Data, Cursor.Position, e.Effect);
	    }

	    private void gcAttachments_DragOver(object sender, DragEventArgs e)
	    {
	        DropTargetHelper.DragOver(Cursor.Position, e.Effect);
	    }

	    private void gcAttachments_DragLeave(object sender, EventArgs e)
	    {
            DropTargetHelper.DragLeave(gcAttachments);
	    }

        /// <summary>
        /// add the dragged in files to the attachments list
        /// </summary>
        private void gcAttachments_DragDrop(object sender, DragEventArgs e)
	    {
            // Checks the demo limit again, since the attachment count may have changed after
            // DragEnter ran.
            if (!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired)
	        {
	            if(ActiveMeeting.Attachments.Count >= (int)Utils.MaxDemoMeetingDetails)
	            {
	                e.Effect = DragDropEffects.None;
                    return;
	            }
	        }

            e.Effect = DragDropEffects.Copy;
            // Lets the drop-target helper finish and clear the drag image it showed over the grid.
            DropTargetHelper.Drop(e.Data, Cursor.Position, e.Effect);

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                _addAttachments(fileNames);
                return;
            }

            // Virtual files carry no path. OutlookDataObject reads the Unicode names and the
            // contents as memory streams, and the two arrays are passed on together as matching
            // pairs.
            if (e.Data.GetDataPresent("FileGroupDescriptor"))
            {
                var outlookItem = new OutlookDataObject(e.Data);
                var filenames = (string[])outlookItem.GetData("FileGroupDescriptorW");
                var fileStreams = (System.IO.MemoryStream[])outlookItem.GetData("FileContents");
                _addAttachments(filenames, fileStreams);
                return;
            }
        }

        private void gridViewAttachments_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
	    {
            // Only the name cell is changed: its closed editor gets the file's icon, or the
            // Document resource when the file has none.
            if (e.Column == gcAttachmentName)
            {
                var view = sender as GridView;
                var attachment = view.GetRow(e.RowHandle) as IMGridAttachmentDataObject;
                var editorInfo = e.Cell as GridCellInfo;
                var closedEditor = editorInfo.ViewInfo as TextEditViewInfo;
                closedEditor.ContextImage = attachment.AttachmentItem.FileIcon != null ? attachment.AttachmentItem.FileIcon : Resources.Document;
            }
        }

        private void gridViewAttachments_DoubleClick(object sender, EventArgs e)
        {
            var view = sender as GridView;
            // Hit-tests the current mouse position, because the plain EventArgs carries no point.
            // A negative handle, such as a group row, opens nothing.
            var info = view.CalcHitInfo(view.GridControl.PointToClient(Control.MousePosition));
            if (info.InRow && info.RowHandle >= 0)
            {
                IMEditAttachmentItem.ShowForMeeting(this, ActiveMeeting, ((view.GetRow(info.RowHandle)) as IMGridAttachmentDataObject).AttachmentItem);
            }
        }

        private void comboBox_EditValueChanged(object sender, EventArgs e)
        {
            // Skips the change while properties are being loaded into the editors. Otherwise
            // DoValidate commits the new value right away instead of waiting until focus leaves
            // the combo box.
            if (_inInitProps)
                return;

            (sender as BaseEdit).DoValidate();
        }

        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Keeps the panel sizes in DisplayConfig whenever a splitter moves.
            DisplayConfig.LeftPanelWidth = panelLeft.Width;
        }

        private void splitter2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            DisplayConfig.MeetingPanelHeight = pnlMeetings.Height;
        }

        private void bbiMeetingArchive_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Archives every selected meeting, not only the focused one.
            closeMeetingsWithHandles(gridViewMeetings.GetSelectedRows());
        }

        #endregion


        #region Override methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion
    }
}
