/*
 * Event handlers for the planning view. They custom-paint the meeting list and the detail grids,
 * filter meetings and templates from two search boxes, and turn grid selection into the current
 * meeting or template. Validated editors push edits into the project through ChangeMeeting and
 * then name the undo step. Memo edits share editTimer and _currentMemoEdit: each keystroke
 * restarts the timer, and the tick validates the memo once typing pauses. Resize handlers restack
 * the panels under grids and memos whose height changed, and the editor handlers return early
 * while _inInitProps is set.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using iMeetingX.Gui.Forms;
using iMeetingX.Gui.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using iMeetingX.DataModel;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.Win32;
using iMeetingX.Properties;
using DevExpress.XtraEditors.Controls;
using iMeetingX.Reports;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace iMeetingX.Gui
{
	public partial class UCPlan : UCBase
	{

		// -=[ Private Instance Event Handlers ]=-
		/// <summary>
		/// Handles the CustomDrawCell event of the gridViewMeetings control.
		/// </summary>
		private void gridViewMeetings_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			int objectindex;
			IMMeeting m;
			System.Drawing.Rectangle r;

			// Maps the visible row handle to its index in _meetings, so the meeting painted
			// matches the row even when the grid is sorted or filtered.
			objectindex = gridViewMeetings.GetDataSourceRowIndex(e.RowHandle);
			m = _meetings[objectindex];
			r = e.Bounds;
			// The background is filled by hand because e.Handled is set at the end, which stops
			// the grid's own painting of this cell.
			e.Appearance.FillRectangle(e.Cache, e.Bounds);
			// Shrinks the drawing band by 3 px at the top and 3 px at the bottom; a 40 px cell
			// leaves a 34 px band starting 3 px down.
			r.Y += 3;
			r.Height -= 6;
			// The first column shows only the meeting's state image, drawn unscaled with its left
			// edge 16 px in from the right side of the cell.
			if (e.Column.AbsoluteIndex == 0)
			{
				Point p = r.Location;
				p.X = r.Right - 16;
				e.Graphics.DrawImageUnscaled(m.StateImage, p);
			}
			else
			{
				// Other columns use two stacked half-height lines inside a 2 px side inset: a 34
				// px band gives 17 px for the display text and 17 px below it for the start time.
				r.X += 2;
				r.Width -= 4;
				r.Height /= 2;
				e.Cache.DrawString(e.DisplayText, e.Appearance.GetFont(), e.Appearance.GetForeBrush(e.Cache), r, e.Appearance.GetStringFormat());
				r.Y += r.Height;
				// The start time uses the general "g" date-time pattern and is always gray,
				// whatever the cell's appearance says.
				e.Cache.DrawString(m.Start.ToString("g"), e.Appearance.GetFont(), Brushes.Gray, r, e.Appearance.GetStringFormat());
			}
			e.Handled = true;
		}

		/// <summary>
		/// Handles the Tick event of the editTimer control.
		/// </summary>
		private void editTimer_Tick(object sender, EventArgs e)
		{
			// Stopping the timer first makes each pause produce exactly one tick; a later
			// keystroke starts it again.
			editTimer.Enabled = false;
			if (_currentMemoEdit != null)
			{
				if (_currentMemoEdit.IsModified)
				{
					// Validation runs only for a memo the user actually changed, so its Validated
					// handler can commit the text without the focus leaving the field.
					_currentMemoEdit.DoValidate();
				}
				_currentMemoEdit = null;
			}
		}

		private void memoEdit_KeyDown(object sender, KeyEventArgs e)
		{
			MemoEdit edit = sender as MemoEdit;
			// Only the exact Alt+Enter combination is handled here; every other key, including a
			// plain Enter, reaches the memo unchanged.
			Keys ideal = Keys.Alt | Keys.Enter;

			if (e.KeyData == ideal)
			{
				if (edit.EditValue != null)
				{
					string text = edit.EditValue.ToString();
					int position = edit.SelectionStart;

					// Insert additional newline character.
					edit.EditValue = string.Format("{0}{1}{2}", text.Substring(0, edit.SelectionStart), Environment.NewLine, text.Substring(edit.SelectionStart));
					edit.SelectionStart = position + Environment.NewLine.Length;
				}
				else
				{
					// An empty memo has a null EditValue, so its whole value becomes a single
					// newline with the caret after it.
					edit.EditValue = Environment.NewLine;
					edit.SelectionStart = Environment.NewLine.Length;
				}
				// Marking the key handled and suppressed keeps the memo from processing Alt+Enter
				// a second time after the manual insertion.
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		private void memoEdit_TextChanged(object sender, EventArgs e)
		{
			// Text set by initMeetingProps while it loads a meeting must not start a commit, so
			// the handler does nothing during that phase.
			if (_inInitProps)
			{
				return;
			}

			// Disabling and then re-enabling the timer restarts its interval, so the tick comes
			// only after the last keystroke of a burst.
			editTimer.Enabled = false;
			MemoEdit edit = sender as MemoEdit;

			// The memo grows or shrinks to fit its text; a height change raises its Resize
			// handler, which restacks the panels below it.
			int height = Utils.GetIdealMemoHeight(edit);
			if (height != edit.Height)
			{
				edit.Height = height;
			}
			_currentMemoEdit = edit;
			editTimer.Enabled = true;
		}

		private void memoEdit_Resize(object sender, EventArgs e)
		{
			// Refits the memo's text formatting rectangle to its new size through Utils.
			Utils.SetTextBoxFormatingRectangle(sender as TextBoxBase);
		}

		private void edtSearchMeetings_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void imMeetingFilterPanel1_FilterDataChanged(object sender, EventArgs e)
		{
			// Reload meetings to reflect new filter settings
			reloadMeetings();
		}

		private void edtSearchMeetings_KeyDown(object sender, KeyEventArgs e)
		{
			ButtonEdit edit = sender as ButtonEdit;
			// Escape is always swallowed, even in an empty box; with text present it clears the
			// search, restores the search glyph and reruns the filter with an empty string.
			if (e.KeyCode == Keys.Escape)
			{
				e.SuppressKeyPress = true;
				e.Handled = true;
				if (!string.IsNullOrWhiteSpace(edit.Text))
				{
					edit.Text = "";
					edit.Properties.Buttons[0].Image = Resources.Search_glyph71GrayNoHalo_16x;
					_currentMeetingSearchString = "";
					filterMeetings();
				}
			}
		}

		private void edtSearchMeetings_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Button 1 is ignored here. Button 0 clears the search when there is text, and
			// otherwise only moves the focus into the box.
			if (e.Button.Index == 1)
			{
				return;
			}
			ButtonEdit edit = sender as ButtonEdit;
			if (!string.IsNullOrWhiteSpace(edit.Text))
			{
				edit.Text = "";
				edit.Properties.Buttons[0].Image = Resources.Search_glyph71GrayNoHalo_16x;
				_currentMeetingSearchString = "";
				filterMeetings();
			}
			else
			{
				edit.Focus();
			}
		}

		private void edtSearchMeetings_TextChanged(object sender, EventArgs e)
		{
			ButtonEdit edit = sender as ButtonEdit;
			// Button 0 shows the search glyph while the box is blank and the close glyph once text
			// is typed, matching what ButtonClick does with it; the filter is rerun on every text
			// change.
			if (string.IsNullOrWhiteSpace(edit.Text))
			{
				edit.Properties.Buttons[0].Image = Resources.Search_glyph71GrayNoHalo_16x;
			}
			else
			{
				edit.Properties.Buttons[0].Image = Resources.Close_12x;
			}
			_currentMeetingSearchString = edit.Text;
			filterMeetings();
		}

		/// <summary>
		/// Same behaviour as the meeting search box, but it drives _currentTemplateSearchString and
		/// filterTemplates.
		/// </summary>
		private void edtSearchTemplates_KeyDown(object sender, KeyEventArgs e)
		{
			ButtonEdit edit = sender as ButtonEdit;
			if (e.KeyCode == Keys.Escape)
			{
				e.SuppressKeyPress = true;
				e.Handled = true;
				if (!string.IsNullOrWhiteSpace(edit.Text))
				{
					edit.Text = "";
					edit.Properties.Buttons[0].Image = Resources.Search_glyph71GrayNoHalo_16x;
					_currentTemplateSearchString = "";
					filterTemplates();
				}
			}
		}

		private void edtSearchTemplates_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				return;
			}
			ButtonEdit edit = sender as ButtonEdit;
			if (!string.IsNullOrWhiteSpace(edit.Text))
			{
				edit.Text = "";
				edit.Properties.Buttons[0].Image = Resources.Search_glyph71GrayNoHalo_16x;
				_currentTemplateSearchString = "";
				filterTemplates();
			}
			else
			{
				edit.Focus();
			}
		}

		private void edtSearchTemplates_TextChanged(object sender, EventArgs e)
		{
			ButtonEdit edit = sender as ButtonEdit;
			if (string.IsNullOrWhiteSpace(edit.Text))
			{
				edit.Properties.Buttons[0].Image = Resources.Search_glyph71GrayNoHalo_16x;
			}
			else
			{
				edit.Properties.Buttons[0].Image = Resources.Close_12x;
			}
			_currentTemplateSearchString = edit.Text;
			filterTemplates();
		}

		private void gridViewMeetings_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			int index;

			// With exactly one selected row, that meeting becomes current and the current template
			// is cleared, so at most one of the two is current; the range check skips handles that
			// do not map into _meetings.
			if (gridViewMeetings.SelectedRowsCount == 1)
			{
				index = gridViewMeetings.GetDataSourceRowIndex(gridViewMeetings.GetSelectedRows()[0]);
				if (index >= 0 && index < _meetings.Count)
				{
					CurrentTemplate = null;
					CurrentMeeting = _meetings[index];
				}
			}
			else
			{
				// A multi-row selection clears both current items and shows the multiple-selection
				// status instead; an empty selection clears only the current meeting.
				if (gridViewMeetings.SelectedRowsCount > 1)
				{
					CurrentTemplate = null;
					CurrentMeeting = null;
					// Status: Multiple selection
					lblMeetingsStatus.Text = Utils.LocalizedString("MultipleSelection", LOCALE_FILE);
					return;
				}
				else
				{
					CurrentMeeting = null;
				}
			}
		}

		private void gridViewTemplates_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			int index;

			if (gridViewTemplates.SelectedRowsCount == 1)
			{
				// Mirrors the meeting grid: one selected template clears the current meeting, and
				// any other selection count clears only the current template.
				index = gridViewTemplates.GetDataSourceRowIndex(gridViewTemplates.GetSelectedRows()[0]);
				if (index >= 0 && index < _templates.Count)
				{
					CurrentMeeting = null;
					CurrentTemplate = _templates[index];
				}
			}
			else
			{
				CurrentTemplate = null;
			}
		}

		/// <summary>
		/// Handles the Validated event of the edtMeetingName control.
		/// </summary>
		private void edtMeetingName_Validated(object sender, EventArgs e)
		{
			IMMeeting m;

			if (_inInitProps)
			{
				return;
			}
			if ((m = ActiveMeeting) == null)
			{
				return;
			}
			// The change is committed only when the user edited the field and the text differs
			// from the model, so tabbing through it creates no undo entry; SetActionName gives
			// that entry its localized label.
			if (edtMeetingName.IsModified)
			{
				if (!edtMeetingName.Text.Equals(m.Name))
				{
					_project.ChangeMeeting(m, "Name", edtMeetingName.Text);
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingNameChange", MEETING_PROPS_STRINGS));
				}
			}
			// IsModified is reset on every path so the next validation starts from a clean state,
			// and updateNames refreshes whatever shows the name.
			edtMeetingName.IsModified = false;
			updateNames();
		}

		/// <summary>
		/// Handles the Validated event of the edtMeetingStart control.
		/// </summary>
		private void edtMeetingStart_Validated(object sender, EventArgs e)
		{
			IMMeeting m;

			if (_inInitProps)
			{
				return;
			}
			if ((m = ActiveMeeting) == null)
			{
				return;
			}
			if (edtMeetingStart.IsModified)
			{
				if (!edtMeetingStart.DateTime.Equals(m.Start))
				{
					_project.ChangeMeeting(m, "Start", edtMeetingStart.DateTime);
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingStartChange", MEETING_PROPS_STRINGS));
				}
			}
			edtMeetingStart.IsModified = false;
		}

		/// <summary>
		/// Handles the Validated event of the edtMeetingFinish control.
		/// </summary>
		private void edtMeetingFinish_Validated(object sender, EventArgs e)
		{
			IMMeeting m;

			if (_inInitProps)
			{
				return;
			}
			if ((m = ActiveMeeting) == null)
			{
				return;
			}
			// A finish earlier than the start is rejected: beep, restore the model's finish and
			// drop the edit. With start 9:00, a typed 8:30 reverts, while 9:00 itself is accepted.
			if (edtMeetingFinish.DateTime < m.Start)
			{
				System.Media.SystemSounds.Beep.Play();
				edtMeetingFinish.DateTime = m.Finish;
				edtMeetingFinish.IsModified = false;
				return;
			}
			if (edtMeetingFinish.IsModified)
			{
				if (!edtMeetingFinish.DateTime.Equals(m.Finish))
				{
					_project.ChangeMeeting(m, "Finish", edtMeetingFinish.DateTime);
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingFinishChange", MEETING_PROPS_STRINGS));
				}
			}
			edtMeetingFinish.IsModified = false;
		}

		/// <summary>
		/// Handles the Validated event of the edtMeetingType control.
		/// </summary>
		private void edtMeetingType_Validated(object sender, EventArgs e)
		{
			IMMeeting m;
			IMMeetingType t = null;
			int index;

			if (_inInitProps)
			{
				return;
			}
			if ((m = ActiveMeeting) == null)
			{
				return;
			}
			// Combo index 0 is the "-" entry that initMeetingProps puts first and means no type,
			// so index n maps to MeetingTypes[n-1]: index 3 selects MeetingTypes[2].
			index = edtMeetingType.SelectedIndex;
			if (index > 0)
			{
				index--;
				t = _project.MeetingTypes[index];
			}
			if (edtMeetingType.IsModified)
			{
				// Types are compared by reference; choosing "-" for a meeting that has a type
				// commits null.
				if (t != m.MeetingType)
				{
					_project.ChangeMeeting(m, "MeetingType", t);
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingTypeChange", MEETING_PROPS_STRINGS));
				}
			}
			edtMeetingType.IsModified = false;
		}

		/// <summary>
		/// Handles the Validated event of the edtMeetingLocation control.
		/// </summary>
		private void edtMeetingLocation_Validated(object sender, EventArgs e)
		{
			IMMeeting m;

			if (_inInitProps)
			{
				return;
			}
			if ((m = ActiveMeeting) == null)
			{
				return;
			}
			if (edtMeetingLocation.IsModified)
			{
				if (!edtMeetingLocation.Text.Equals(m.Location))
				{
					_project.ChangeMeeting(m, "Location", edtMeetingLocation.Text);
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoMeetingLocationChange", MEETING_PROPS_STRINGS));
				}
			}
			edtMeetingLocation.IsModified = false;
			// Refreshes the location data after the commit, just as the name editor refreshes
			// names.
			updateLocations();
		}

		/// <summary>
		/// Handles the Validated event of the edtAgendaNotes control.
		/// </summary>
		private void edtAgendaNotes_Validated(object sender, EventArgs e)
		{
			IMMeeting m;

			if (_inInitProps)
			{
				return;
			}
			if ((m = ActiveMeeting) == null)
			{
				return;
			}
			if (edtAgendaNotes.IsModified)
			{
				// Agenda notes follow the same commit rule, but their undo label comes from the
				// agenda string table.
				if (!edtAgendaNotes.Text.Equals(m.AgendaNotes))
				{
					_project.ChangeMeeting(m, "AgendaNotes", edtAgendaNotes.Text);
					_project.UndoManager.SetActionName(Utils.LocalizedString("UndoAgendaItemNotes", MEETING_AGENDA_STRINGS));
				}
			}
			edtAgendaNotes.IsModified = false;
		}

		/// <summary>
		/// Handles the CustomUnboundColumnData event of the gridView control.
		/// </summary>
		private void gridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
		{
			// The unbound column shows the row's 1-based position in the list source: the item at
			// source index 0 shows 1.
			e.Value = e.ListSourceRowIndex + 1;
		}

		/// <summary>
		/// Handles the CellValueChanged event of the gridView controls.
		/// </summary>
		private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
		}

		/// <summary>
		/// Handles the CustomDrawCell event of the gridView controls.
		/// </summary>
		private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			System.Drawing.Rectangle r = e.Bounds;
			// While an in-place editor is open the background is filled here; every branch then
			// paints the content itself, and e.Handled at the end suppresses default painting.
			if ((sender as GridView).ActiveEditor != null)
			{
				e.Appearance.FillRectangle(e.Cache, e.Bounds);
			}

			// Presence cells show only the participant's state image at the top-left, inset by 1
			// px.
			if (e.Column == gcParticipantsPresence)
			{
				IMGridMeetingParticipantDataObject par = gridViewParticipants.GetRow(e.RowHandle) as IMGridMeetingParticipantDataObject;
				r.X += 1;
				r.Width -= 2;

				Point p = r.Location;
				e.Graphics.DrawImageUnscaled(par.StateImage, p);
			}
			else if (e.Column == gcObjectiveType)
			{
				// Objective type cells draw the type image and then the text to its right: in a
				// 100 px cell the image sits at X+1 and the text runs from X+23 with a width of
				// 77.
				IMGridMeetingObjectiveDataObject obj = gridViewObjectives.GetRow(e.RowHandle) as IMGridMeetingObjectiveDataObject;
				r.X += 1;
				r.Width -= 2;

				Point p = r.Location;
				e.Graphics.DrawImageUnscaled(obj.TypeImage, p);

				// Draw the text
				r.X += 22;
				r.Width -= 21;
				e.Cache.DrawString(e.DisplayText, e.Appearance.GetFont(), e.Appearance.GetForeBrush(e.Cache), r, e.Appearance.GetStringFormat());
			}
			else if (e.Column == gcAgendaResponsible)
			{
				IMGridMeetingAgendaDataObject ai = gridViewAgenda.GetRow(e.RowHandle) as IMGridMeetingAgendaDataObject;

				// A responsible person is drawn as a user icon while the column is under 30 px (it
				// toggles between 20 and 200), and as the name otherwise; with nobody assigned the
				// cell stays blank.
				if (ai.AgendaItem.Responsible != null)
				{
					if (e.Bounds.Width < 30)
					{
						Point p = e.Bounds.Location;
						p.X += 2;
						p.Y -= 1;
						e.Graphics.DrawImageUnscaled(Resources.User_16x, p);
					}
					else
					{
						r.X += 3;
						r.Width -= 6;
						e.Cache.DrawString(e.DisplayText, e.Appearance.GetFont(), e.Appearance.GetForeBrush(e.Cache), r, e.Appearance.GetStringFormat());
					}
					e.Handled = true;
				}
			}
			else
			{
				r.X += 3;
				r.Width -= 6;
				// Columns that wrap text get a band of at least 18 px, matching the minimum row
				// height set in gridView_CalcRowHeight.
				if (e.Column.AppearanceCell.TextOptions.WordWrap != DevExpress.Utils.WordWrap.NoWrap)
				{
					r.Height = Math.Max(18, r.Height);
				}
				e.Cache.DrawString(e.DisplayText, e.Appearance.GetFont(), e.Appearance.GetForeBrush(e.Cache), r, e.Appearance.GetStringFormat());
			}
			e.Handled = true;
		}

		/// <summary>
		/// Handles the MouseWheel event of the gridView controls.
		/// </summary>
		private void gridView_MouseWheel(object sender, MouseEventArgs e)
		{
			// Wheel input scrolls the surrounding flow panel rather than the grid.
			// AutoScrollPosition reads back negative, so the reading is converted: at -120 with
			// delta -120 the new value is -240, assigned as 240.
			Point p = floPanel.AutoScrollPosition;
			int dir = e.Delta;

			if (p.Y >= 0)
			{
				// At the top (Y = 0) the delta is simply subtracted: wheel down with delta -120
				// scrolls to 120.
				p.Y -= dir;
			}
			else
			{
				p.Y += dir;
				p.Y *= -1;
			}
			floPanel.AutoScrollPosition = p;
			((DXMouseEventArgs)e).Handled = true;
		}

		/// <summary>
		/// Handles the CalcRowHeight event of the gridView control.
		/// </summary>
		private void gridView_CalcRowHeight(object sender, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs e)
		{
			// Row height comes from the one wrapping text column of each view (participant notes,
			// objective title, agenda title); any other sender keeps a null text and gets the 18
			// px default.
			string text = null;
			System.Drawing.Font font = imChangeDefaultFontControl1.Font;
			int width = 0;

			if (sender == gridViewParticipants)
			{
				text = (gridViewParticipants.GetRow(e.RowHandle) as IMGridMeetingParticipantDataObject).MeetingParticipant.Notes;
				font = gcParticipantNotes.AppearanceCell.Font;
				width = gcParticipantNotes.VisibleWidth - 2;
			}
			else if (sender == gridViewObjectives)
			{
				text = (gridViewObjectives.GetRow(e.RowHandle) as IMGridMeetingObjectiveDataObject).Objective.Title;
				font = gcObjectiveTitle.AppearanceCell.Font;
				width = gcObjectiveTitle.VisibleWidth - 2;
			}
			else if (sender == gridViewAgenda)
			{
				text = (gridViewAgenda.GetRow(e.RowHandle) as IMGridMeetingAgendaDataObject).AgendaItem.Title;
				font = gcAgendaTitle.AppearanceCell.Font;
				width = gcAgendaTitle.VisibleWidth - 2;
			}
			// Text is measured word-wrapped at the column width minus 2, plus 4 px of padding,
			// with a floor of 18: a 45 px measurement gives 49, and a 13 px line gives 17, which
			// is raised to 18.
			if (!string.IsNullOrEmpty(text))
			{
				System.Drawing.Size size = new System.Drawing.Size(width, int.MaxValue);
				System.Windows.Forms.TextFormatFlags flags = System.Windows.Forms.TextFormatFlags.WordBreak;
				size = System.Windows.Forms.TextRenderer.MeasureText(text, font, size, flags);
				int height = size.Height;
				e.RowHeight = height + 4;
				if (e.RowHeight < 18)
				{
					e.RowHeight = 18;
				}
			}
			else
			{
				e.RowHeight = 18;
			}
		}

		/// <summary>
		/// Handles the Enter event of the gridView control.</summary>
		private void gridView_Enter(object sender, EventArgs e)
		{
			// Entering one detail grid clears the selection in the other three, so at most the
			// grid just entered keeps selected rows.
			if (sender != gcParticipants)
			{
				gridViewParticipants.ClearSelection();
			}
			if (sender != gcObjectives)
			{
				gridViewObjectives.ClearSelection();
			}
			if (sender != gcAgenda)
			{
				gridViewAgenda.ClearSelection();
			}
			if (sender != gcAttachments)
			{
				gridViewAttachments.ClearSelection();
			}
		}

		/// <summary>
		/// Posts the pop-up memo's value to the grid view as soon as it changes, so the row is
		/// updated without waiting for the editor to close.
		/// </summary>
		private void repositoryItemMemoExEdit1_EditValueChanged(object sender, EventArgs e)
		{
			(((sender as MemoExEdit).Parent as DevExpress.XtraGrid.GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView).PostEditor();
		}

		private void edtMeetingLocation_Resize(object sender, EventArgs e)
		{
			// Keeps the state row 7 px below the location memo and ends the properties panel 32 px
			// below that memo.
			flpMeetingState.Top = edtMeetingLocation.Bottom + 7;
			pnlProps.Height = edtMeetingLocation.Bottom + 32;
		}

		private void edtAgendaNotes_Resize(object sender, EventArgs e)
		{
			pnlAgenda.Height = edtAgendaNotes.Bottom + 18;
		}

		private void gcParticipants_Resize(object sender, EventArgs e)
		{
			pnlParticipants.Height = gcParticipants.Bottom + 18;
		}

		private void gcObjectives_Resize(object sender, EventArgs e)
		{
			pnlObjectives.Height = gcObjectives.Bottom + 18;
		}

		private void gcAgenda_Resize(object sender, EventArgs e)
		{
			// Keeps the agenda toolbar 4 px above the grid's bottom and stacks the notes label and
			// memo 3 px apart beneath the grid; the panel ends 18 px below the memo.
			standaloneBarDockAgenda.Top = gcAgenda.Bottom - standaloneBarDockAgenda.Height - 4;
			lblAgendaNotes.Top = gcAgenda.Bottom + 3;
			edtAgendaNotes.Top = lblAgendaNotes.Bottom + 3;
			pnlAgenda.Height = edtAgendaNotes.Bottom + 18;
		}


		private void gridViewAgenda_Click(object sender, EventArgs e)
		{
			// Clicking the column button of the responsible column toggles it between a 20 px
			// icon-only width and a 200 px width that shows names.
			GridHitInfo info = (sender as GridView).CalcHitInfo((sender as GridView).GridControl.PointToClient(Control.MousePosition));
			if (info.HitTest == GridHitTest.ColumnButton && info.Column == gcAgendaResponsible)
			{
				if (gcAgendaResponsible.Width < 30)
				{
					gcAgendaResponsible.Width = 200;
				}
				else
				{
					gcAgendaResponsible.Width = 20;
				}
			}
		}

		private void gridViewAgenda_DoubleClick(object sender, EventArgs e)
		{
			GridView gview = sender as GridView;
			GridHitInfo info = gview.CalcHitInfo(gview.GridControl.PointToClient(Control.MousePosition));
			// Only a double-click on a data row (non-negative handle) opens the agenda item editor
			// for the active meeting.
			if (info.InRow && info.RowHandle >= 0)
			{
				IMGridMeetingAgendaDataObject agendao = gview.GetRow(info.RowHandle) as IMGridMeetingAgendaDataObject;
				Forms.IMEditAgendaItem.ShowForMeeting(this, ActiveMeeting, agendao.AgendaItem);
			}
		}

		private void gridViewObjectives_DoubleClick(object sender, EventArgs e)
		{
			GridView gview = sender as GridView;
			GridHitInfo info = gview.CalcHitInfo(gview.GridControl.PointToClient(Control.MousePosition));
			// Same rule as the agenda grid, opening the objective editor instead.
			if (info.InRow && info.RowHandle >= 0)
			{
				IMGridMeetingObjectiveDataObject agendao = gview.GetRow(info.RowHandle) as IMGridMeetingObjectiveDataObject;
				Forms.IMEditObjectiveItem.ShowForMeeting(this, ActiveMeeting, agendao.Objective);
			}
		}

		private void gcAttachments_Resize(object sender, EventArgs e)
		{
			pnlAttachments.Height = gcAttachments.Bottom + 18;
		}

		private void floPanel_Resize(object sender, EventArgs e)
		{
			int w;

			// Relayout runs only when the control's width changed, so resizes that keep the width
			// do not rerun the full height fitting.
			w = this.Width;
			if (w != _oldWidth)
			{
				_oldWidth = w;
				updateLayout(true);
			}
		}
		private void gridView_ColumnWidthChanged(object sender, ColumnEventArgs e)
		{
			GridControl gc = (sender as GridView).GridControl;
			// Width changes on wrapping or long-text columns change the measured row heights, so
			// the grid's overall height is fitted again.
			if (e.Column == gcParticipantCompany ||
				e.Column == gcParticipantNotes ||
				e.Column == gcObjectiveType ||
				e.Column == gcObjectiveTitle ||
				e.Column == gcAgendaTitle)
			{
				updateGridControlHeight(gc);
			}
		}
	}

}
