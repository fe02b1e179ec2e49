/*
 * Paints the archive view's two grids by hand. Row heights come from CalcRowHeight, which lays out
 * each entry's documents at Y 0. The CustomDrawCell handlers then draw text in fixed columns taken
 * from _meetingColumnWidths or _entryColumnWidths, with 6-pixel gaps. On the first draw after
 * layout they shift every document's Bounds down to the row's real position, which is where the
 * mouse handlers hit-test. Template labels are resized with the grid width so that the heights
 * read from them follow the available width. The remaining handlers fill the attachment flyout,
 * run its Open and Save As buttons, and drive meeting selection and search.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using iMeetingX.Gui.Helpers;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using iMeetingX.DataModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Popup;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.ViewInfo;
using System.Timers;
using DevExpress.XtraPrinting;

namespace iMeetingX.Gui
{
    public partial class UCArchive : UCBase
    {
		#region Event handlers

		/// <summary>
		/// Draws a whole meeting row itself and sets Handled, so the grid paints nothing of its
		/// own. The content rectangle is inset 5 pixels left and right and 3 pixels top and bottom.
		/// Each line is a grey label followed by a value, placed by the column widths plus 6-pixel
		/// gaps. With widths 80, 150 and 70, the date label starts at X+0, the date at X+86, the
		/// duration label at X+242, and the duration at X+318, 200 pixels wide.
		/// </summary>
		private void gridViewEntriesMeeting_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			IMGridArchiveMeetingEntry meetingEntry = (sender as GridView).GetRow(e.RowHandle) as IMGridArchiveMeetingEntry;
			GridCell cell = e.Cell as GridCell;

			Rectangle rect = e.Bounds;
			e.Cache.FillRectangle(SystemBrushes.Control, e.Bounds);

			rect.Y += 3;
			rect.Height -= 6;
			rect.X += 5;
			rect.Width -= 10;

			// The template label takes the title first, so the line height read from it just after
			// fits this title.
			lblTemplateMeetingTitle.Text = meetingEntry.Title;
			Rectangle textRect = rect;
			textRect.Height = lblTemplateMeetingTitle.Height;
			e.Cache.DrawString(meetingEntry.Title, lblTemplateMeetingTitle.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateMeetingTitle.Appearance.GetStringFormat());
			textRect.Y += textRect.Height + 3;

			textRect.Height = lblTemplateLabel.Height;
			textRect.Width = _meetingColumnWidths[0];
			e.Cache.DrawString(datesLabel, lblTemplateLabel.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateLabel.Appearance.GetStringFormat());
			textRect.X += _meetingColumnWidths[0] + 6;
			textRect.Width = _meetingColumnWidths[1];
			e.Cache.DrawString(meetingEntry.Date, lblTemplateData.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateData.Appearance.GetStringFormat());
			textRect.X += _meetingColumnWidths[1] + 6;
			textRect.Width = _meetingColumnWidths[2];
			e.Cache.DrawString(durationLabel, lblTemplateLabel.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateLabel.Appearance.GetStringFormat());
			textRect.X += _meetingColumnWidths[2] + 6;
			textRect.Width = 200;
			e.Cache.DrawString(meetingEntry.Duration, lblTemplateData.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateData.Appearance.GetStringFormat());

			textRect.X = rect.X;
			textRect.Y += textRect.Height + 3;
			textRect.Height = lblTemplateLabel.Height;
			textRect.Width = _meetingColumnWidths[0];
			e.Cache.DrawString(invitedLabel, lblTemplateLabel.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateLabel.Appearance.GetStringFormat());
			textRect.X += _meetingColumnWidths[0] + 6;
			textRect.Width = _meetingColumnWidths[1];
			e.Cache.DrawString(meetingEntry.Invited, lblTemplateData.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateData.Appearance.GetStringFormat());
			textRect.X += _meetingColumnWidths[1] + 6;
			textRect.Width = _meetingColumnWidths[2];
			e.Cache.DrawString(archivedLabel, lblTemplateLabel.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateLabel.Appearance.GetStringFormat());
			textRect.X += _meetingColumnWidths[2] + 6;
			textRect.Width = 200;
			e.Cache.DrawString(meetingEntry.Archived, lblTemplateData.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateData.Appearance.GetStringFormat());

			textRect.X = rect.X;
			textRect.Y += textRect.Height + 3;
			textRect.Height = lblTemplateLabel.Height;
			textRect.Width = _meetingColumnWidths[0];
			e.Cache.DrawString(typeLabel, lblTemplateLabel.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateLabel.Appearance.GetStringFormat());
			textRect.X += _meetingColumnWidths[0] + 6;
			textRect.Width = _meetingColumnWidths[1];
			e.Cache.DrawString(meetingEntry.Type, lblTemplateData.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateData.Appearance.GetStringFormat());

			textRect.X = rect.X;
			textRect.Y += textRect.Height + 3;
			textRect.Height = lblTemplateLabel.Height;
			textRect.Width = _meetingColumnWidths[0];
			e.Cache.DrawString(locationLabel, lblTemplateLabel.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateLabel.Appearance.GetStringFormat());
			lblTemplateMeetingLocation.Text = meetingEntry.Location;
			textRect.X += _meetingColumnWidths[0] + 6;
			textRect.Width = lblTemplateMeetingLocation.Width;
			textRect.Height = lblTemplateMeetingLocation.Height;
			e.Cache.DrawString(meetingEntry.Location, lblTemplateData.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateData.Appearance.GetStringFormat());

			textRect.X = rect.X;
			textRect.Y += textRect.Height + 3;
			textRect.Height = lblTemplateLabel.Height;
			textRect.Width = _meetingColumnWidths[0];
			e.Cache.DrawString(documentsLabel, lblTemplateLabel.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateLabel.Appearance.GetStringFormat());
			textRect.X += _meetingColumnWidths[0] + 6;
			textRect.Width = lblTemplateMeetingLocation.Width;
			// The documents line is as tall as the block laid out for this meeting, so documents
			// that wrap push the entries caption down.
			textRect.Height = meetingEntry.DocumentsBounds.Height;

			if (meetingEntry.Documents.Count > 0)
			{
				bool locationIsDirty = false;
				// A Y of 0 marks documents that are laid out but not yet placed. The block's Y is
				// set to this line's Y in grid coordinates, and every item's Bounds is moved down
				// by the same amount. With textRect.Y at 140, an item laid out on its second line
				// at Y 18 ends at Y 158, which is where the mouse handlers then find it.
				if (meetingEntry.DocumentsLocation.Y == 0)
				{
					locationIsDirty = true;
					meetingEntry.DocumentsLocation.Y = textRect.Y;
				}

				foreach (IMAttachmentItem itemInfo in meetingEntry.Documents)
				{
					if (locationIsDirty)
						itemInfo.Bounds.Y += textRect.Y;

					if (itemInfo == _currentHotAttachmentItem)
					{
						// The highlight leaves out the 7 trailing pixels of spacing that each
						// document gets in the layout.
						Rectangle hl = itemInfo.Bounds;
						hl.Width -= 7;

						using (Brush hlBrush = new SolidBrush(Color.FromArgb(255, 208, 208, 208)))
						{
							e.Cache.FillRectangle(hlBrush, hl);
						}
					}

					// Items without their own icon get the generic document image.
					e.Graphics.DrawImage((itemInfo.FileIcon != null) ? itemInfo.FileIcon : Properties.Resources.Document, itemInfo.IconBounds);
					e.Cache.DrawString(itemInfo.Title, lblTemplateData.Appearance.Font, SystemBrushes.ControlText, itemInfo.TextBounds, lblTemplateData.Appearance.GetStringFormat());
				}
			}

			textRect.X = rect.X;
			textRect.Y += textRect.Height + 3;
			textRect.Height = lblTemplateLabel.Height;
			textRect.Width = _meetingColumnWidths[0];
			e.Cache.DrawString(entriesLabel, lblTemplateData.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateData.Appearance.GetStringFormat());

			// A light grey separator 2 pixels below the inset content.
			e.Graphics.DrawLine(Pens.LightGray, new Point(rect.X, rect.Bottom + 2), new Point(rect.Right, rect.Bottom + 2));

			e.Handled = true;
		}

		private void gridViewEntriesMeeting_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
		{
			// Only when the entries grid has no rows: fills the background and writes a message 15
			// pixels in from each edge. NoSelection appears when meetings exist but none is
			// current, for example after several are selected; otherwise NoEntries appears.
			if (_entries.Count == 0)
			{
				e.Appearance.FillRectangle(e.Cache, e.Bounds);
				Rectangle rect = e.Bounds;
				rect.X += 15;
				rect.Width -= 30;
				rect.Y += 15;
				rect.Height -= 30;

				String emptyDataText = "";
				if (_meetings.Count > 0 && _currentMeeting == null)
				{
					emptyDataText = Utils.LocalizedString("NoSelection", LOCALE_FILE);
				}
				else
				{
					emptyDataText = Utils.LocalizedString("NoEntries", LOCALE_FILE);
				}

				e.Cache.DrawString(emptyDataText, lblEntriesInfo.Appearance.Font, SystemBrushes.ControlText, rect, lblEntriesInfo.Appearance.GetStringFormat());

				e.Handled = true;
			}
		}

		/// <summary>
		/// Measures an entry row from the same pieces its cell draws: the title label height plus
		/// 3, 16 for the second line, the laid-out documents plus 3, the notes label plus 3, and 5
		/// more. With a title of 17, documents of 18 and notes of 17, the row is
		/// 17+3+16+18+3+17+3+5 = 82 pixels.
		/// </summary>
		private void gridViewEntries_CalcRowHeight(object sender, RowHeightEventArgs e)
		{
			IMGridArchiveEntry entry = (sender as GridView).GetRow(e.RowHandle) as IMGridArchiveEntry;
			if (entry == null)
				return;

			int rowHeight = 0;

			lblTemplateEntryTitle.Text = entry.Title;
			rowHeight += lblTemplateEntryTitle.Height + 3;
			rowHeight += 16;

			// Layout restarts at Y 0 on every measure, so the next draw shifts the item Bounds
			// into place again; X is fixed at the first column width plus 28 pixels.
			entry.DocumentsLocation.X = _entryColumnWidths[0] + 6 + 22;
			entry.DocumentsLocation.Y = 0;
			entry.DocumentsSize = entry.CalcDocumentsSize(lblTemplateMeetingLocation.Width, lblTemplateData.Font);
			rowHeight += entry.DocumentsSize.Height + 3;

			lblTemplateEntryNotes.Text = entry.Notes;
			rowHeight += lblTemplateEntryNotes.Height + 3;

			e.RowHeight = rowHeight + 5;
		}

		/// <summary>
		/// Draws an entry row in four lines: id, type image and title; state image, responsible and
		/// due date; documents; notes. A missing responsible, due date or notes is shown as grey
		/// placeholder text, and Handled is set so the grid draws nothing else.
		/// </summary>
		private void gridViewEntries_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			IMGridArchiveEntry entry = (sender as GridView).GetRow(e.RowHandle) as IMGridArchiveEntry;
			GridCell cell = e.Cell as GridCell;

			Rectangle rect = e.Bounds;
			e.Appearance.FillRectangle(e.Cache, e.Bounds);

			rect.Y += 3;
			rect.Height -= 6;

			Rectangle textRect = rect;
            Rectangle imgRect = rect;
			// Images sit 2 pixels above the text line, in the column just after the id column.
			imgRect.Y -= 2;
			imgRect.X += _entryColumnWidths[0] + 6;
			imgRect.Width = 16;
			imgRect.Height = 16;

			lblTemplateEntryId.Text = entry.EntryUid;
			textRect.Height = lblTemplateEntryId.Height;
			textRect.Width = _entryColumnWidths[0];
			e.Cache.DrawString(entry.EntryUid, lblTemplateEntryId.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateEntryId.Appearance.GetStringFormat());

			e.Graphics.DrawImageUnscaled(entry.TypeImage, imgRect.Location);

			lblTemplateEntryTitle.Text = entry.Title;
			// The title starts after both the id column and the image column, each followed by a
			// 6-pixel gap.
			textRect.X += _entryColumnWidths[0] + 6 + _entryColumnWidths[1] + 6;
			textRect.Height = lblTemplateEntryTitle.Height;
			textRect.Width = lblTemplateEntryTitle.Width;
			e.Cache.DrawString(entry.Title, lblTemplateEntryTitle.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateEntryTitle.Appearance.GetStringFormat());

			// The state image goes one title-line height lower, beside the responsible name.
			imgRect.Y += textRect.Height + 3;
			e.Graphics.DrawImageUnscaled(entry.StateImage, imgRect.Location);

			textRect.Y += textRect.Height + 3;
			textRect.X = rect.X + _entryColumnWidths[0] + 6 + _entryColumnWidths[1] + 6;
			textRect.Width = _entryColumnWidths[2];
			textRect.Height = lblTemplateData.Height;
			if (entry.Responsible != null)
			{
				e.Cache.DrawString(entry.Responsible, lblTemplateData.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateData.Appearance.GetStringFormat());
			}
			else
			{
				e.Cache.DrawString(emptyResponseableText, lblTemplateData.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateData.Appearance.GetStringFormat());
			}

			// Each following field starts 6 pixels after the right edge of the one before.
			textRect.X = textRect.X + textRect.Size.Width + 6;
			textRect.Width = _entryColumnWidths[3];
			e.Cache.DrawString(dueDateLabel, lblTemplateLabel.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateLabel.Appearance.GetStringFormat());
			textRect.X = textRect.X + textRect.Size.Width + 6;
			textRect.Width = 200;
			if (entry.DueDate != null)
			{
				// Due dates use the culture's short date form, without a time.
				e.Cache.DrawString(entry.DueDate.Value.ToString("d"), lblTemplateData.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateData.Appearance.GetStringFormat());
			}
			else
			{
				e.Cache.DrawString(emptyDueDateText, lblTemplateData.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateData.Appearance.GetStringFormat());
			}

			textRect.Y += textRect.Height + 3;
			textRect.X = rect.X;
			textRect.Width = _entryColumnWidths[0];
			textRect.Height = lblTemplateLabel.Height;
			e.Cache.DrawString(documentsLabel, lblTemplateLabel.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateLabel.Appearance.GetStringFormat());
			textRect.X += _entryColumnWidths[0] + 6;
			textRect.Width = lblTemplateEntryNotes.Width;
			textRect.Height = entry.DocumentsBounds.Height;

			if (entry.Documents.Count > 0)
			{
				bool locationIsDirty = false;
				// Same one-time placement as in meeting rows: Y 0 means CalcRowHeight has just
				// laid the documents out, so their Bounds are moved into grid coordinates here.
				if (entry.DocumentsLocation.Y == 0)
				{
					locationIsDirty = true;
					entry.DocumentsLocation.Y = textRect.Y;
				}

				foreach (IMAttachmentItem itemInfo in entry.Documents)
				{
					if (locationIsDirty)
						itemInfo.Bounds.Y += textRect.Y;

					if (itemInfo == _currentHotAttachmentItem)
					{
						Rectangle hl = itemInfo.Bounds;
						hl.Width -= 7;

						using (Brush hlBrush = new SolidBrush(Color.FromArgb(255, 208, 208, 208)))
						{
							e.Cache.FillRectangle(hlBrush, hl);
						}
					}

					// Unlike meeting rows, no fallback image is drawn when an item has no icon.
					if (itemInfo.FileIcon != null)
					{
						e.Graphics.DrawImage(itemInfo.FileIcon, itemInfo.IconBounds);
					}

					Console.WriteLine("ItemRect: {0}", itemInfo.TextBounds.ToString());
					e.Cache.DrawString(itemInfo.Title, lblTemplateData.Appearance.Font, SystemBrushes.ControlText, itemInfo.TextBounds, lblTemplateData.Appearance.GetStringFormat());
				}
			}
			textRect.Y += textRect.Height + 3;
			textRect.X = rect.X;
			textRect.Width = _entryColumnWidths[0];
			textRect.Height = lblTemplateLabel.Height;
			e.Cache.DrawString(notesLabel, lblTemplateLabel.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateLabel.Appearance.GetStringFormat());

			// The notes label takes the text, so the height read from it below sizes the notes
			// block.
			lblTemplateEntryNotes.Text = entry.Notes;
			textRect.X += textRect.Width + 6;
			textRect.Width = lblTemplateEntryNotes.Width;
			textRect.Height = lblTemplateEntryNotes.Height;
			if (!String.IsNullOrEmpty(entry.Notes))
			{
				e.Cache.DrawString(entry.Notes, lblTemplateEntryNotes.Appearance.Font, SystemBrushes.ControlText, textRect, lblTemplateEntryNotes.Appearance.GetStringFormat());
			}
			else
			{
				e.Cache.DrawString(emptyNotesText, lblTemplateEntryNotes.Appearance.Font, SystemBrushes.GrayText, textRect, lblTemplateEntryNotes.Appearance.GetStringFormat());
			}

			e.Graphics.DrawLine(Pens.LightGray, new Point(rect.X, rect.Bottom + 2), new Point(rect.Right, rect.Bottom + 2));

			e.Handled = true;
		}

		private void gcEntries_ClientSizeChanged(object sender, EventArgs e)
		{
			// Runs only when the width changes. It resizes the template labels to the space left
			// beside their columns, so the heights read while measuring and drawing rows follow
			// the width. With a width of 800 and a first meeting column of 80, the location label
			// becomes 800 - 96 = 704 pixels wide.
			if (_lastEntriesWidth != gcEntries.ClientSize.Width)
			{
				_lastEntriesWidth = gcEntries.ClientSize.Width;
				int width = _lastEntriesWidth;
				lblTemplateMeetingTitle.Width = width - 10;
				lblTemplateMeetingLocation.Width = width - (_meetingColumnWidths[0] + 6 + 10);
				lblTemplateEntryTitle.Width = width - (_entryColumnWidths[0] + 6 + _entryColumnWidths[1] + 6 + 40);
				lblTemplateEntryNotes.Width = width - (_entryColumnWidths[0] + 6 + 40);
			}
		}

		private void teDocuments_CustomDrawTokenBackground(object sender, TokenEditCustomDrawTokenBackgroundEventArgs e)
		{
		}

		/// <summary>
		/// Draws each token's file icon in its glyph area, falling back to the generic document
		/// image, and sets Handled so the default glyph is not drawn.
		/// </summary>
		private void teDocuments_CustomDrawTokenGlyph(object sender, TokenEditCustomDrawTokenGlyphEventArgs e)
		{
			Image fileIcon = (e.Info.Token.Value as IMAttachmentItem).FileIcon;
			if (fileIcon == null)
				fileIcon = Properties.Resources.Document;

			e.Graphics.DrawImage(fileIcon, e.GlyphBounds);
			e.Handled = true;
		}

		/// <summary>
		/// Before a document token's flyout opens, its attachment becomes _currentDocument for the
		/// flyout buttons and fills the labels; here the name label shows Title, while
		/// initAttachmentBeakPanel uses FileName.
		/// </summary>
		private void teDocuments_BeforeShowPopupPanel(object sender, TokenEditBeforeShowPopupPanelEventArgs e)
		{
			IMAttachmentItem attachmentItem = e.Value as IMAttachmentItem;
			_currentDocument = attachmentItem;

			lblAttachmentName.Text = attachmentItem.Title;
			lblAttachmentType.Text = attachmentItem.FileType;
			lblAttachmentSize.Text = attachmentItem.FileSizeString;
			lblAttachmentModified.Text = attachmentItem.LastChange != null ? attachmentItem.LastChange.Value.ToString("g") : "";
			lblAttachmentDescription.Text = attachmentItem.Description;

			buttonPanel.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// Hides the flyout, then acts on the button's Tag. Open opens _currentDocument and reports
		/// any failure; SaveAs suggests the document's name and extension and saves it to the
		/// chosen path. _currentDocument is cleared afterwards, so a later click needs the document
		/// hovered anew or its token popup opened again.
		/// </summary>
		private void buttonPanel_ButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
		{
			fpAttachmentDetails.HideBeakForm();

			if (e.Button.Properties.Tag as String == "Open")
			{
				String status;
				if (_currentDocument != null && !_currentDocument.OpenFile(out status))
				{
					MainForm.ShowError(status);
				}
			}
			else if (e.Button.Properties.Tag as String == "SaveAs" && _currentDocument != null)
			{
				saveFileDialog1.DefaultExt = _currentDocument.FileExtension;
				saveFileDialog1.FileName = _currentDocument.FileName;
				// Alive only while the dialog is shown, so the first new form that appears in that
				// time is centred on this control's form.
				using (DialogCenteringService centeringService = new DialogCenteringService(this))
				{
					if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
					{
						String status;
						if (!_currentDocument.SaveFile(saveFileDialog1.FileName, out status))
						{
							MainForm.ShowError(status);
						}
					}
				}
			}

			_currentDocument = null;
		}

		private void gridViewMeetings_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			// Exactly one selected row makes its meeting current, after its index is checked
			// against _meetings; no selection or several selected rows clear CurrentMeeting.
			if (gridViewMeetings.SelectedRowsCount == 1)
			{
				int rowIndex = gridViewMeetings.GetDataSourceRowIndex(gridViewMeetings.GetSelectedRows()[0]);
				if (rowIndex >= 0 && rowIndex < _meetings.Count)
				{
					CurrentMeeting = _meetings[rowIndex];
				}
			}
			else
			{
				CurrentMeeting = null;
			}
		}

		private void gridViewMeetings_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
		}

		private void bciSearchAllMeetings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Both search scope items just re-run the entry filter.
			filterEntries();
		}

		private void bciSearchCurrentMeeting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			filterEntries();
		}

		private void lookUpEdit_Popup(object sender, EventArgs e)
		{
			// Keeps the look-up popup no wider than its editor.
			PopupLookUpEditForm popupForm = ((sender as DevExpress.Utils.Win.IPopupControl).PopupWindow) as PopupLookUpEditForm;
			int width = sender != null ? (sender as DevExpress.XtraEditors.LookUpEdit).Width : 0;

			if (popupForm != null && popupForm.Width > width)
			{
				popupForm.Width = width;
			}
		}

		private void edtSearchMeetings_TextChanged(object sender, EventArgs e)
		{
			ButtonEdit editor = sender as ButtonEdit;

			// Button 0 shows the search glyph while the box is empty and a close glyph once text
			// is typed; every change refilters the meetings.
			if (String.IsNullOrWhiteSpace(editor.Text))
			{
				editor.Properties.Buttons[0].Image = Properties.Resources.Search_glyph71GrayNoHalo_16x;
			}
			else
			{
				editor.Properties.Buttons[0].Image = Properties.Resources.Close_12x;
			}

			_currentMeetingSearchString = editor.Text;
			filterMeetings();
		}

		private void edtSearchMeetings_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The filter panel is sized to the editor's width less 3 pixels and its checks are
			// refreshed; the popup's size and minimum size are then both set to it.
			imMeetingFilterPanel1.Width = (sender as Control).Width - 3;
			imMeetingFilterPanel1.RefreshChecks();
			edtSearchMeetings.Properties.PopupFormMinSize = imMeetingFilterPanel1.Size;
			edtSearchMeetings.Properties.PopupFormSize = imMeetingFilterPanel1.Size;
		}

		private void imMeetingFilterPanel1_FilterDataChanged(object sender, EventArgs e)
		{
			// Any change in the filter panel reloads the meeting list.
			reloadMeetings();
		}

		private void edtSearchMeetings_KeyDown(object sender, KeyEventArgs e)
		{
			ButtonEdit editor = sender as ButtonEdit;

			// Escape is consumed here; when there is text, it clears the search the same way the
			// clear button does.
			if (e.KeyCode == Keys.Escape)
			{
				e.SuppressKeyPress = true;
				e.Handled = true;

				// Clear button
				if (!String.IsNullOrWhiteSpace(editor.Text))
				{
					// Assigning Text also raises TextChanged, which sets the same glyph and search
					// string and refilters as well.
					editor.Text = "";
					editor.Properties.Buttons[0].Image = Properties.Resources.Search_glyph71GrayNoHalo_16x;
					_currentMeetingSearchString = "";
					filterMeetings();
				}
			}
		}

		private void edtSearchMeetings_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Button index 1 is ignored here; button 0 clears the search text, or focuses the
			// editor when the text is already empty.
			if (e.Button.Index == 1)
				return;

			ButtonEdit editor = sender as ButtonEdit;

			if (!String.IsNullOrWhiteSpace(editor.Text))
			{
				editor.Text = "";
				editor.Properties.Buttons[0].Image = Properties.Resources.Search_glyph71GrayNoHalo_16x;
				_currentMeetingSearchString = "";
				filterMeetings();
			}
			else
			{
				editor.Focus();
			}
		}
		#endregion
	}
}
