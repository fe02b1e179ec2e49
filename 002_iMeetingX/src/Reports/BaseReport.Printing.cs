/*
 * Lays out and fills the report's bands at print time. LayoutEntries and LayoutAttachments place
 * controls from left to right across the printable width and show or hide whole sections based on
 * the _draws* flags; they must run before the report prints. The BeforePrint handlers then run
 * once per data row: each reads the current row of its data source, fills labels and images, hides
 * empty sections, stacks the visible panels from the top down, and hides the separator line after
 * the last row. The PrintOnPage handlers rebuild the header and footer rich text on every page
 * from the stored text, the page index and the page count.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

using DevExpress.XtraReports.UI;

using iMeetingX.Gui.Helpers;
using iMeetingX.DataModel;

namespace iMeetingX.Reports
{
	public partial class BaseReport : XtraReport
	{
		public void LayoutEntries()
		{
			if (!_drawsEntries)
			{
				Entries.Visible = false;
				return;
			}
			
			// The Point converts implicitly to PointF. X starts at 13, and together with the later
			// "width -= 26" this leaves a 13-unit inset on both sides.
			PointF cursor = new Point(13, 0);
			
			// Printable width. For example, a page width of 850 with margins of 50 and 50 gives
			// 750.
			float width = PageWidth - (Margins.Left + Margins.Right);
			
			Entries.Visible = true;
			
			Entries.SuspendLayout();
			
			lblEntriesGroupTitle.WidthF = width;
			DevExpress.XtraPrinting.PaddingInfo entriesGroupTitlePaddingInfo = lblEntriesGroupTitle.Padding;
			
			// The group icon shows only when grouping by entry type, so the title padding grows
			// from 13 to 35 to leave room for it.
			if ((ReportEntriesGroupingMode)_entriesGroupingMode == ReportEntriesGroupingMode.ByEntryTypes)
			{
				imgEntriesGroup.Visible = true;
				entriesGroupTitlePaddingInfo.Left = 35;
			}
			else
			{
				imgEntriesGroup.Visible = false;
				entriesGroupTitlePaddingInfo.Left = 13;
			}
			
			lblEntriesGroupTitle.Padding = entriesGroupTitlePaddingInfo;
			
			pnlEntryTitle.LeftF = 0;
			pnlEntryDueDateAndResponsible.LeftF = 0;
			pnlEntryAttachments.LeftF = 0;
			pnlEntryDescription.LeftF = 0;
			
			// The row panels span the full printable width. Only the controls inside them are
			// inset.
			pnlEntryTitle.WidthF = width;
			pnlEntryDueDateAndResponsible.WidthF = width;
			pnlEntryAttachments.WidthF = width;
			pnlEntryDescription.WidthF = width;
			
			// For example, 750 becomes 724, the inner width between the 13-unit insets.
			width -= 26;
			
			lineEntry.LeftF = cursor.X;
			lineEntry.WidthF = width;
			
			// Data state
			lblEntryState.LeftF = cursor.X;
			imgEntryDataState.LeftF = cursor.X;
			
			// The due-date labels share the left column with the state image. They are not shifted
			// right with the state label.
			lblEntryDueDate.LeftF = cursor.X;
			lblEntryDataDueDate.LeftF = cursor.X;
			
			// Each control uses up its width plus a 6-unit gap. For example, a 16-wide state image
			// leaves width 702 and moves cursor.X to 35.
			width -= imgEntryDataState.WidthF + 6;
			cursor.X += imgEntryDataState.WidthF + 6;
			
			lblEntryDataState.LeftF = cursor.X;
			
			width -= lblEntryDataState.WidthF + 6;
			// For example, an 80-wide state label leaves width 616 and moves cursor.X to 121,
			// where the title column starts.
			cursor.X += lblEntryDataState.WidthF + 6;
			
			// Data id & title
			lblEntryTitle.LeftF = cursor.X;
			lblEntryDataTitle.LeftF = cursor.X;
			
			if (_drawsEntriesIds)
			{
				// Shrinks the title so the id fits to its right. For example, with a 50-wide id
				// the title gets 616 - 56 = 560.
				lblEntryTitle.WidthF = width - (lblEntryId.WidthF + 6);
				lblEntryDataTitle.WidthF = width - (lblEntryId.WidthF + 6);							
			}
			else
			{
				lblEntryTitle.WidthF = width;
				lblEntryDataTitle.WidthF = width;							
			}
			
			// The responsible, attachments and description labels keep the full remaining width,
			// even when ids are drawn. Only the title line shares its row with the id.
			lblEntryResponsible.LeftF = cursor.X;
			lblEntryResponsible.WidthF = width;
			lblEntryDataResponsible.LeftF = cursor.X;
			lblEntryDataResponsible.WidthF = width;

			lblEntryAttachments.LeftF = cursor.X;
			lblEntryAttachments.WidthF = width;
			lblEntryDataAttachments.LeftF = cursor.X;
			lblEntryDataAttachments.WidthF = width;
			
			lblEntryDescription.LeftF = cursor.X;
			lblEntryDescription.WidthF = width;
			lblEntryDataDescription.LeftF = cursor.X;
			lblEntryDataDescription.WidthF = width;
			
			width -= lblEntryTitle.WidthF + 6;
			// Moves the cursor past the title. In the example, 121 + 566 = 687, and a 50-wide id
			// then ends at 737, which is 750 minus the right inset of 13.
			cursor.X += lblEntryTitle.WidthF + 6;
			
			if (_drawsEntriesIds)
			{
				lblEntryId.Visible = true;
				lblEntryDataId.Visible = true;
				
				lblEntryId.LeftF = cursor.X;
				lblEntryDataId.LeftF = cursor.X;
			}
			else
			{
				lblEntryId.Visible = false;
				lblEntryDataId.Visible = false;
			}
			
			// Pairs with SuspendLayout above, so the band is laid out once after all positions are
			// set.
			Entries.ResumeLayout();			
		}
		
		public void LayoutAttachments()
		{
			if (!_drawsAttachments)
			{
				Attachments.Visible = false;
				return;
			}
			
			PointF cursor = new Point(13, 0);
			
			float width = PageWidth - (Margins.Left + Margins.Right);
			
			Attachments.Visible = true;
			
			Attachments.SuspendLayout();
			
			lblAttachmentsTitle.WidthF = width;
			
			width -= 26;
			
			// Image and ID
			if (_drawsAttachmentsIds)
			{
				lblAttachmentDataId.Visible = true;
				lblAttachmentDataId.LeftF = cursor.X;
				
				width -= lblAttachmentDataId.WidthF + 6;
				cursor.X += lblAttachmentDataId.WidthF + 6;				
			}
			else
			{
				lblAttachmentDataId.Visible = false;
			}
			
			imageAttachmentData.LeftF = cursor.X;
			
			width -= imageAttachmentData.WidthF + 6;
			cursor.X += imageAttachmentData.WidthF + 6;
			
			lblAttachmentDataName.LeftF = cursor.X;
			// The name fills whatever width remains after the optional id and the icon.
			lblAttachmentDataName.WidthF = width;
			
			Attachments.ResumeLayout();
		}

		private void BaseReport_BeforePrint(object sender, PrintEventArgs e)
		{
		}
		
		private void Detail_BeforePrint(object sender, PrintEventArgs e)
		{
			PointF cursor = new PointF(0, 0);
			
			// With no meeting, every meeting-header control is hidden and collapsed to zero
			// height, so the band keeps no empty space for them.
			if (_meeting == null)
			{
				lblMeetingName.Visible = false;
				xrLine1.Visible = false;
				lblAppointment.Visible = false;
				lblLocation.Visible = false;
				pnlHeader.Visible = false;
				
				lblMeetingName.TopF = 0;
				lblMeetingName.HeightF = 0;
				xrLine1.TopF = 0;
				xrLine1.HeightF = 0;
				lblAppointment.HeightF = 0;
				lblLocation.HeightF = 0;
				pnlHeader.TopF = 0;
				pnlHeader.HeightF = 0;
				
				Detail.HeightF = 76;
			}
			else
			{
				lblMeetingName.Visible = true;
				
				// The appointment line is placed at the top, and the cursor moves down by its
				// height so the location line lands below it. An empty appointment collapses to
				// zero height instead.
				if (!string.IsNullOrWhiteSpace(lblAppointment.Text))
				{
					lblAppointment.Visible = true;
					lblAppointment.TopF = cursor.Y;
					cursor.Y += lblAppointment.HeightF;
				}
				else
				{
					lblAppointment.Visible = false;
					lblAppointment.HeightF = 0;
				}
				
				if (!string.IsNullOrWhiteSpace(lblLocation.Text))
				{
					lblLocation.Visible = true;
					lblLocation.TopF = cursor.Y;
				}
				else
				{
					lblLocation.Visible = false;
					lblLocation.HeightF = 0;
				}
				
				// The header panel shows only if at least one of its two lines has text.
				pnlHeader.Visible = lblAppointment.Visible || lblLocation.Visible;
			}

			pnlHeader.HeightF = 0;
			Detail.HeightF = 0;
		}
		
		private void ParticipantsDetail_BeforePrint(object sender, PrintEventArgs e)
		{
			IMGridMeetingParticipantDataObject participant = ParticipantsNormal.GetCurrentRow() as IMGridMeetingParticipantDataObject;
			
			// CurrentRowIndex is zero-based, so the first participant is numbered 1.
			lblParticipantDataId.Text = string.Format("{0}", ParticipantsNormal.CurrentRowIndex + 1);
			
			if (participant != null)
			{
				imgParticipantData.Image = participant.Image;
				lblParticipantDataName.Text = participant.Name;
				lblParticipantDataCompany.Text = participant.Company;
				lblParticipantDataPresence.Text = participant.StateString;
				
				lblParticipantsDataNotes.Text = participant.Notes;
				
				// The notes panel shows only for notes that are not blank. The separator line then
				// sits 3 units below the notes panel, or otherwise below the name label.
				if (!string.IsNullOrWhiteSpace(participant.Notes))
				{
					pnlParticipantsNotes.Visible = true;
					pnlParticipantsNotes.HeightF = 0;
					
					lineParticipants.TopF = pnlParticipantsNotes.BottomF + 3;
					((DetailBand)sender).HeightF = 0;
				}
				else
				{
					pnlParticipantsNotes.Visible = false;
					pnlParticipantsNotes.HeightF = 0;
					
					lineParticipants.TopF = lblParticipantDataName.BottomF + 3;
					((DetailBand)sender).HeightF = 0;
				}
			}
			else
			{
				imgParticipantData.Image = null;
				lblParticipantDataName.Text = "";
				lblParticipantDataCompany.Text = "";
				lblParticipantDataPresence.Text = "";
			}
			
			// Hides the separator after the last participant, so none trails the list.
			lineParticipants.Visible = ParticipantsNormal.CurrentRowIndex < (_participantsData.Count - 1);
		}
		
		private void ParticipantsSimpleDetail_BeforePrint(object sender, PrintEventArgs e)
		{
			ParticipantsNormal.GetCurrentRow();
			// Lists every participant's name in one label, separated by "; ", instead of one row
			// per participant.
			lblParticipantSimpleDataNames.Text = string.Join("; ", _participantsData.Select(p => p.Name));
		}
		
		private void ObjectivesDetail_BeforePrint(object sender, PrintEventArgs e)
		{
			lblObjectivesDataId.Text = string.Format("{0}", Objectives.CurrentRowIndex + 1);
			
			IMGridMeetingObjectiveDataObject objective = Objectives.GetCurrentRow() as IMGridMeetingObjectiveDataObject;
						
			if (objective != null)
			{
				imgObjectivesData.Image = ObjectiveImage(objective.Objective.Type);
				lblObjectivesDataName.Text = objective.Title;
			}
			else
			{
				imgObjectivesData.Image = null;
				lblObjectivesDataName.Text = null;
			}
		}
		
		private void AgendaDetail_BeforePrint(object sender, PrintEventArgs e)
		{
			lblAgendaDataId.Text = string.Format("{0}", Agenda.CurrentRowIndex + 1);

			IMGridMeetingAgendaDataObject agendaItem = Agenda.GetCurrentRow() as IMGridMeetingAgendaDataObject;
			
			if (agendaItem != null)
			{
				lblAgendaDataDescription.Text = agendaItem.Title;
				lblAgendaDataResponsible.Text = agendaItem.ResponsibleName;
				// Start and finish are shown as short times in the current culture, for example
				// "09:00 - 09:30".
				lblAgendaDataFromTo.Text = string.Format("{0} - {1}", agendaItem.Start.ToShortTimeString(), agendaItem.Finish.ToShortTimeString());
			}
			else
			{
				lblAgendaDataDescription.Text = null;
				lblAgendaDataResponsible.Text = null;
				lblAgendaDataFromTo.Text = null;
			}
			
			lineAgenda.Visible = Agenda.CurrentRowIndex < (_agendaData.Count - 1);
		}
		
		private void EntriesGroupHeader_BeforePrint(object sender, PrintEventArgs e)
		{
			IMMeetingEntry entry = Entries.GetCurrentRow() as IMMeetingEntry;
			
			// Nothing is updated for a row that is not an IMMeetingEntry.
			if (entry == null) return;
			
			// The header falls back to entry-type grouping when there is no meeting, because
			// agenda grouping needs _meeting to find the entry's agenda item.
			if ((Reports.ReportEntriesGroupingMode)_entriesGroupingMode == ReportEntriesGroupingMode.ByEntryTypes
			    || _meeting == null)
			{
				imgEntriesGroup.Image = Utils.ContrastingImageForBackColor(_highlightColor, EntryTypeImage(entry.Type));
				lblEntriesGroupTitle.Text = entry.LocalizedTypeString;
			}
			else
			{
				IMEntryMeetingLink link = entry.MeetingLinkWithMeeting(_meeting);
				// An index of -1 means the link has no agenda item, or the item is not among the
				// meeting's agenda items. Such entries are shown under the localized "Unassigned"
				// title.
				int agendaItemIndex = link.AgendaItem != null ? _meeting.AgendaItems.IndexOf(link.AgendaItem) : -1;
				
				if (agendaItemIndex >= 0)
				{
					lblEntriesGroupTitle.Text = _meeting.AgendaItems[agendaItemIndex].Title;
				}
				else
				{
					lblEntriesGroupTitle.Text = Utils.LocalizedString("Unassigned", LOCALE_FILE);
				}
			}
		}
		
		private void EntriesDetail_BeforePrint(object sender, PrintEventArgs e)
		{
			IMMeetingEntry entry = Entries.GetCurrentRow() as IMMeetingEntry;
			
			bool isLastEntryInGroup = false;
			
			if ((Reports.ReportEntriesGroupingMode)_entriesGroupingMode == ReportEntriesGroupingMode.ByEntryTypes)
			{
				// A row is the last of its group when the grouping column (TypeInt or
				// AgendaItemId) differs from the next row's value, or when it is the final row.
				if (!object.Equals(Entries.GetCurrentColumnValue("TypeInt"), Entries.GetNextColumnValue("TypeInt"))
				    || Entries.CurrentRowIndex == (Entries.RowCount - 1))
				{
					isLastEntryInGroup = true;
				}
			}
			else
			{
				if (!object.Equals(Entries.GetCurrentColumnValue("AgendaItemId"), Entries.GetNextColumnValue("AgendaItemId"))
				    || Entries.CurrentRowIndex == (Entries.RowCount - 1))
				{
					isLastEntryInGroup = true;
				}
			}
			
			// cursorY tracks where the next visible section starts, beginning 3 units below the
			// title. Each shown panel moves it to its own bottom plus 3.
			float cursorY = lblEntryDataTitle.BottomF + 3;
			
			if (entry != null)
			{
				imgEntryDataState.Image = EntryStateImage(entry.State);
				lblEntryDataState.Text = entry.LocalizedStateString;
				lblEntryDataTitle.Text = entry.Title;
				// The displayed id is Uid plus one.
				lblEntryDataId.Text = (entry.Uid + 1).ToString();
				
				// The due-date and responsible panel shows if either value is present. Within it,
				// only the due-date labels depend on DueDate, and the responsible labels are
				// always shown.
				if (entry.DueDate.HasValue || !string.IsNullOrWhiteSpace(entry.ResponsibleName)) {
					pnlEntryDueDateAndResponsible.Visible = true;
					lblEntryDueDate.Visible = entry.DueDate.HasValue;
					lblEntryDataDueDate.Visible = entry.DueDate.HasValue;
					
					if (entry.DueDate.HasValue)
					{
						lblEntryDataDueDate.Text = entry.DueDate.Value.ToShortDateString();
					}
					else
					{
						lblEntryDataDueDate.Text = null;
					}
					
					lblEntryResponsible.Visible = true;
					lblEntryDataResponsible.Visible = true;
					lblEntryDataResponsible.Text = entry.ResponsibleName;
					pnlEntryDueDateAndResponsible.HeightF = 0;
					
					cursorY = pnlEntryDueDateAndResponsible.BottomF + 3;
				}
				else
				{
					pnlEntryDueDateAndResponsible.Visible = false;
					lblEntryDueDate.Visible = false;
					lblEntryDataDueDate.Visible = false;
					lblEntryResponsible.Visible = false;
					lblEntryDataResponsible.Visible = false;
					pnlEntryDueDateAndResponsible.HeightF = 0;
				}
				
				if (entry.AttachmentNames.Count > 0)
				{
					pnlEntryAttachments.Visible = true;
					lblEntryAttachments.Visible = true;
					lblEntryDataAttachments.Visible = true;
					lblEntryDataAttachments.Text = string.Join("; ", entry.AttachmentNames);
					pnlEntryAttachments.TopF = cursorY;
					pnlEntryAttachments.HeightF = 0;
					cursorY = pnlEntryAttachments.BottomF + 3;
				}
				else
				{				
					pnlEntryAttachments.Visible = false;
					lblEntryAttachments.Visible = false;
					lblEntryDataAttachments.Visible = false;
					// A hidden panel is still moved to cursorY with zero height, so it leaves no
					// gap above the sections that follow it.
					pnlEntryAttachments.TopF = cursorY;
					pnlEntryAttachments.HeightF = 0;
				}
				
				if (!string.IsNullOrWhiteSpace(entry.Notes))
				{
					pnlEntryDescription.Visible = true;
					lblEntryDescription.Visible = true;					
					lblEntryDataDescription.Visible = true;
					lblEntryDataDescription.Text = entry.Notes;
					pnlEntryDescription.HeightF = 0;
					pnlEntryDescription.TopF = cursorY;
					cursorY = pnlEntryDescription.BottomF + 3;
				}
				else
				{
					pnlEntryDescription.Visible = false;
					lblEntryDescription.Visible = false;					
					lblEntryDataDescription.Visible = false;
					pnlEntryDescription.TopF = cursorY;
					pnlEntryDescription.HeightF = 0;
				}
			}
			
			// The separator sits below the lowest visible section.
			lineEntry.TopF = cursorY;
			
			// The line is drawn only between entries of the same group. It is hidden after the
			// last entry overall and after the last entry of each group, where the next group
			// header follows.
			lineEntry.Visible = Entries.CurrentRowIndex < (_entriesData.Count - 1)
				&& !isLastEntryInGroup;
			
			// Height is reset to 0 once the controls are placed, so no height set for an earlier
			// row carries over.
			EntriesDetail.HeightF = 0;
		}

		private void AttachmentsDetail_BeforePrint(object sender, PrintEventArgs e)
		{
			// Attachments are numbered from 1 because CurrentRowIndex is zero-based.
			lblAttachmentDataId.Text = string.Format("{0}", Attachments.CurrentRowIndex + 1);
			
			IMGridAttachmentDataObject attachment = Attachments.GetCurrentRow() as IMGridAttachmentDataObject;
			
			if (attachment != null)
			{
				imageAttachmentData.Image = attachment.FileIcon;
				lblAttachmentDataName.Text = attachment.Title;
			}
			else
			{
				imageAttachmentData.Image = null;
				lblAttachmentDataName.Text = null;
			}
		}
		
		private void Entries_BeforePrint(object sender, PrintEventArgs e)
		{
		}

		private void PageHeader_BeforePrint(object sender, PrintEventArgs e)
		{
		}
		
		private void PageFooter_BeforePrint(object sender, PrintEventArgs e)
		{
		}
		
		private void txtHeaderLeft_PrintOnPage(object sender, PrintOnPageEventArgs e)
		{
			(sender as XRRichText).Rtf = initHeaderFooterText(_headerLeftText, e.PageIndex, e.PageCount);
		}
		
		private void txtHeaderMiddle_PrintOnPage(object sender, PrintOnPageEventArgs e)
		{
			(sender as XRRichText).Rtf = initHeaderFooterText(_headerMiddleText, e.PageIndex, e.PageCount);
		}

		private void txtHeaderRight_PrintOnPage(object sender, PrintOnPageEventArgs e)
		{
			(sender as XRRichText).Rtf = initHeaderFooterText(_headerRightText, e.PageIndex, e.PageCount);
		}
		
		private void txtFooterLeft_PrintOnPage(object sender, PrintOnPageEventArgs e)
		{
			(sender as XRRichText).Rtf = initHeaderFooterText(_footerLeftText, e.PageIndex, e.PageCount);
		}
		
		private void txtFooterMiddle_PrintOnPage(object sender, PrintOnPageEventArgs e)
		{
			(sender as XRRichText).Rtf = initHeaderFooterText(_footerMiddleText, e.PageIndex, e.PageCount);
		}
		
		private void txtFooterRight_PrintOnPage(object sender, PrintOnPageEventArgs e)
		{
			(sender as XRRichText).Rtf = initHeaderFooterText(_footerRightText, e.PageIndex, e.PageCount);
		}
		
		#region Base Overrides
		
		protected override void Dispose(bool disposing)
		{
			// Standard dispose pattern: the designer's components container is released only
			// during an explicit Dispose, not during finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
