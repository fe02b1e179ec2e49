/*
 * Fits the report's bands to the printable width of the page, from the title font down to the
 * participant, objective and agenda columns. LayoutReport is the entry point: it calls each
 * section's layout in page order, and each section recomputes the printable width (page width
 * minus left and right margins) itself, so the sections can also be called singly. A section whose
 * draw flag is off hides its bands and returns; otherwise it places its columns left to right,
 * narrowing the remaining width as it goes. The fields these methods read, such as header type,
 * heights and images, must be set before they run.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using iMeetingX.DataModel;
using iMeetingX.Properties;

namespace iMeetingX.Reports
{
	public partial class BaseReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Maps an entry type to its icon; any value not listed, including a number with no named
		/// member, gets the Issue icon.
		/// </summary>
		private Image EntryTypeImage(DataModel.IMMeetingEntryType type)
		{
			switch (type)
			{
				case DataModel.IMMeetingEntryType.Issue: return Properties.Resources.IMMeetingTypeIssue300;
				case DataModel.IMMeetingEntryType.Decision: return Properties.Resources.IMMeetingTypeDecision300;
				case DataModel.IMMeetingEntryType.Note: return Properties.Resources.IMMeetingTypeNote300;
				case DataModel.IMMeetingEntryType.Requirement: return Properties.Resources.IMMeetingTypeRequirement300;
				default: return Properties.Resources.IMMeetingTypeIssue300;
			}
		}
		private Image EntryStateImage(DataModel.IMMeetingEntryState state)
		{
			switch (state)
			{
				case DataModel.IMMeetingEntryState.Waiting: return Properties.Resources.IMStatusWaiting300;
				case DataModel.IMMeetingEntryState.ToDo: return Properties.Resources.IMStatusToDo300;
				case DataModel.IMMeetingEntryState.InProgress: return Properties.Resources.IMStatusInProgress300;
				case DataModel.IMMeetingEntryState.Done: return Properties.Resources.IMStatusDone300;
				case DataModel.IMMeetingEntryState.Obsolete: return Properties.Resources.IMStatusObsolete300;
				default: return Properties.Resources.IMStatusToDo300;
			}
		}

		/// <summary>
		/// Runs the title and header/footer first, then the participants, objectives and agenda,
		/// then the entries and attachments.
		/// </summary>
		public void LayoutReport()
		{
			Point offset = new Point(0, 0);
			Single realWidth = this.PageWidth - (this.Margins.Left + this.Margins.Right);

			// Title
			this.LayoutTitle();

			// Header, Footer
			this.pnlHeader.WidthF = realWidth;
			// These labels sit in the detail band's header panel, not in the page header, so
			// LayoutHeader leaves them alone and they are sized here.
			this.lblAppointment.WidthF = this.pnlHeader.WidthF;
			this.lblLocation.WidthF = this.pnlHeader.WidthF;
			this.LayoutHeader();
			this.LayoutFooter();

			this.LayoutParticipants();
			this.LayoutObjectives();
			this.LayoutAgenda();

			this.LayoutEntries();

			this.LayoutAttachments();
		}
		/// <summary>
		/// Shrinks the title font one point at a time from 36 until the measured text fits the
		/// printable width. An empty or whitespace title simply gets the 36-point font.
		/// </summary>
		public void LayoutTitle()
		{
			Single realWidth = this.PageWidth - (this.Margins.Left + this.Margins.Right);

			int maxFontSize = 36;
			Font f;
			// Starts from a 36-point font with the current family and style, and reuses the
			// current font when it is already 36 points. A title shrunk by an earlier call can
			// therefore grow back.
			if (this.lblTitle.Font.Size != maxFontSize)
				f = new Font(this.lblTitle.Font.FontFamily.Name, maxFontSize, this.lblTitle.Font.Style);
			else
				f = this.lblTitle.Font;
			if (!String.IsNullOrWhiteSpace(this.lblTitle.Text))
			{
				Size s = new Size((int)realWidth, Int32.MaxValue);
				TextFormatFlags flags = TextFormatFlags.Default;
				s = TextRenderer.MeasureText(this.lblTitle.Text, f, s, flags);
				while (s.Width > realWidth)
				{
					// Each trial font is disposed when replaced, except the label's own font,
					// which is still in use.
					if (f != this.lblTitle.Font)
						f.Dispose();
					// Pre-decrement, so the first retry is 35 points; the text is re-measured each
					// round with the same flags.
					f = new Font(this.lblTitle.Font.FontFamily.Name, --maxFontSize, this.lblTitle.Font.Style);
					s = TextRenderer.MeasureText(this.lblTitle.Text, f, s, flags);
				}
				this.lblTitle.Font = f;
			}
			else
				this.lblTitle.Font = f;
		}
		/// <summary>
		/// Places the optional image and one to three rich-text columns in the page header band;
		/// the None type hides the whole band and returns.
		/// </summary>
		public void LayoutHeader()
		{
			if (this._headerType == IMPageHeaderFooterTypes.None)
			{
				this.PageHeader.Visible = false;
				return;
			}

			Point offset = new Point(0, 0);
			Single realWidth = this.PageWidth - (this.Margins.Left + this.Margins.Right);
			
			this.PageHeader.Visible = true;
			this.PageHeader.SuspendLayout();

			// Picture
			this.imgHeader.Visible = this._headerImage != null;
			this.imgHeader.Image = this._headerImage;
			// Height used while no image is shown; replaced below by the full header height when
			// an image is present.
			this.imgHeader.HeightF = this._headerHeight - 5f;
			if (this.imgHeader.Visible)
			{
				// get height and width from original image ratio
				Single widthHeightRatio = (Single)this._headerImage.Height / (Single)this._headerImage.Width;
				// The width keeps the image's aspect: height divided by (height/width). E.g. a
				// 200x100 image in a 40-high header is 80 wide, and the offset and width then give
				// up 80 plus a 10 gap.
				this.imgHeader.HeightF = this._headerHeight;
				// resize width according to ratio height
				this.imgHeader.WidthF = this.imgHeader.HeightF / widthHeightRatio;
				// resize label left and text area width
				offset.X += (int)this.imgHeader.WidthF + 10;
				// The int casts drop fractions, so an image 80.6 wide reserves 90 rather than
				// 90.6.
				realWidth -= (int)this.imgHeader.WidthF + 10;
			}

			// Text columns are 5 shorter than the band, whose height is set at the end.
			this.txtHeaderLeft.HeightF = this._headerHeight - 5f;
			this.txtHeaderMiddle.HeightF = this._headerHeight - 5f;
			this.txtHeaderRight.HeightF = this._headerHeight - 5f;
			// Columns keep a 10 gap between them. E.g. with no image and realWidth 523, one column
			// is 513 wide starting at 10, two are (523 - 10) / 2 = 256.5 wide, and three are (523
			// - 20) / 3 ≈ 167.7.
			if (this._headerType == IMPageHeaderFooterTypes.OneColumn)
			{
				this.txtHeaderLeft.Visible = true;
				this.txtHeaderMiddle.Visible = false;
				this.txtHeaderRight.Visible = false;

				this.txtHeaderLeft.LeftF = offset.X + 10;
				this.txtHeaderLeft.WidthF = realWidth - 10;
			}
			else if (this._headerType == IMPageHeaderFooterTypes.TwoColumn)
			{
				this.txtHeaderLeft.Visible = true;
				this.txtHeaderMiddle.Visible = false;
				this.txtHeaderRight.Visible = true;

				// Starts right at the image offset with no extra gap, unlike the one-column case.
				this.txtHeaderLeft.LeftF = (int)offset.X;
				this.txtHeaderLeft.WidthF = (realWidth - 10) / 2;
				// The right column is placed from the left one's RightF, so the left width must be
				// set first.
				this.txtHeaderRight.LeftF = this.txtHeaderLeft.RightF + 10;
				this.txtHeaderRight.WidthF = this.txtHeaderLeft.WidthF;
			}
			else if (this._headerType == IMPageHeaderFooterTypes.ThreeColumn)
			{
				this.txtHeaderLeft.Visible = true;
				this.txtHeaderMiddle.Visible = true;
				this.txtHeaderRight.Visible = true;

				this.txtHeaderLeft.LeftF = (int)offset.X;
				this.txtHeaderLeft.WidthF = (realWidth - 20)/ 3;
				this.txtHeaderMiddle.LeftF = this.txtHeaderLeft.RightF + 10;
				this.txtHeaderMiddle.WidthF = this.txtHeaderLeft.WidthF;
				this.txtHeaderRight.LeftF = this.txtHeaderMiddle.RightF + 10;
				this.txtHeaderRight.WidthF = this.txtHeaderLeft.WidthF;
			}

			// The band takes the full configured height; the image uses all of it and the text
			// columns all but 5.
			this.PageHeader.HeightF = this._headerHeight;
			this.PageHeader.ResumeLayout();
		}
		/// <summary>
		/// Mirrors LayoutHeader for the page footer, driven by the footer fields, with the same
		/// gaps, ratios and rounding.
		/// </summary>
		public void LayoutFooter()
		{
			if (this._footerType == IMPageHeaderFooterTypes.None)
			{
				this.PageFooter.Visible = false;
				return;
			}

			Point offset = new Point(0, 0);
			Single realWidth = this.PageWidth - (this.Margins.Left + this.Margins.Right);

			this.PageFooter.Visible = true;
			this.PageFooter.SuspendLayout();

			// Picture
			this.imgFooter.Visible = this._footerImage != null;
			this.imgFooter.Image = this._footerImage;
			this.imgFooter.HeightF = this._footerHeight - 5f;
			if (this.imgFooter.Visible)
			{
				// get height and width from original image ratio
				Single widthHeightRatio = (Single)this._footerImage.Height / (Single)this._footerImage.Width;
				this.imgFooter.HeightF = this._footerHeight;
				// resize width according to ratio height
				this.imgFooter.WidthF = this.imgFooter.HeightF / widthHeightRatio;
				// resize label left & text area width
				offset.X += (int)this.imgFooter.WidthF + 10;
				realWidth -= (int)this.imgFooter.WidthF + 10;
			}

			this.txtFooterLeft.HeightF = this._footerHeight - 5f;
			this.txtFooterMiddle.HeightF = this._footerHeight - 5f;
			this.txtFooterRight.HeightF = this._footerHeight - 5f;
			if (this._footerType == IMPageHeaderFooterTypes.OneColumn)
			{
				this.txtFooterLeft.Visible = true;
				this.txtFooterMiddle.Visible = false;
				this.txtFooterRight.Visible = false;

				this.txtFooterLeft.LeftF = offset.X + 10;
				this.txtFooterLeft.WidthF = realWidth - 10;
			}
			else if (this._footerType == IMPageHeaderFooterTypes.TwoColumn)
			{
				this.txtFooterLeft.Visible = true;
				this.txtFooterMiddle.Visible = false;
				this.txtFooterRight.Visible = true;

				this.txtFooterLeft.LeftF = (int)offset.X;
				this.txtFooterLeft.WidthF = (realWidth - 10) / 2;
				this.txtFooterRight.LeftF = this.txtFooterLeft.RightF + 10;
				this.txtFooterRight.WidthF = this.txtFooterLeft.WidthF;
			}
			else if (this._footerType == IMPageHeaderFooterTypes.ThreeColumn)
			{
				this.txtFooterLeft.Visible = true;
				this.txtFooterMiddle.Visible = true;
				this.txtFooterRight.Visible = true;

				this.txtFooterLeft.LeftF = (int)offset.X;
				this.txtFooterLeft.WidthF = (realWidth - 20) / 3;
				this.txtFooterMiddle.LeftF = this.txtFooterLeft.RightF + 10;
				this.txtFooterMiddle.WidthF = this.txtFooterLeft.WidthF;
				this.txtFooterRight.LeftF = this.txtFooterMiddle.RightF + 10;
				this.txtFooterRight.WidthF = this.txtFooterLeft.WidthF;
			}

			this.PageFooter.HeightF = this._footerHeight;
			this.PageFooter.ResumeLayout();
		}
		/// <summary>
		/// Lays out either the table band or the simple name-list band, chosen by
		/// _participantsRenderMode, so only one is visible; both are hidden when participants are
		/// not drawn.
		/// </summary>
		public void LayoutParticipants()
		{
			if (!this._drawsParticipants)
			{
				this.ParticipantsNormal.Visible = false;
				this.ParticipantsSimple.Visible = false;
				return;
			}

			// Columns start 13 in, matching the 13 trimmed from each side below (26 in total).
			PointF offset = new Point(13, 0);
			Single realWidth = this.PageWidth - (this.Margins.Left + this.Margins.Right);

			if (this._participantsRenderMode == IMParticipantsRenderMode.Normal)
			{
				this.ParticipantsSimple.Visible = false;
				this.ParticipantsNormal.Visible = true;
				this.ParticipantsNormal.SuspendLayout();

				// Title
				this.lblParticipantsTitle.WidthF = realWidth;

				// LESS 2 NORMAL MARGINS
				realWidth -= 26;

				// Line participants
				this.lineParticipants.LeftF = offset.X;
				this.lineParticipants.WidthF = realWidth;

				// Id
				if (this._drawsParticipantsIds)
				{
					this.lblParticipantId.Visible = true;
					this.lblParticipantDataId.Visible = true;

					// Column order is Id, picture, name, company, presence; each placed column
					// moves the offset right and shrinks realWidth by its width plus a 6 gap.
					this.lblParticipantId.LeftF = offset.X;
					this.lblParticipantDataId.LeftF = offset.X;

					realWidth -= this.lblParticipantId.WidthF + 6f;
					offset.X += this.lblParticipantId.WidthF + 6f;
				}
				else
				{
					this.lblParticipantId.Visible = false;
					this.lblParticipantDataId.Visible = false;
				}

				// Picture
				this.imgParticipantData.LeftF = offset.X;

				realWidth -= this.imgParticipantData.WidthF + 6f;
				offset.X += this.imgParticipantData.WidthF + 6f;

				// NAME 30% AREA (Rounded to int)
				int newWidth = (int)Math.Floor(realWidth * 0.3F);
				// With realWidth 523: 523 - 26 = 497, the Id (20 + 6) leaves 471, and the picture
				// (18 + 6) leaves 447. The name then gets floor(447 * 0.3) = 134 at X = 63.
				this.lblParticipantName.LeftF = offset.X;
				this.lblParticipantName.WidthF = newWidth;
				this.lblParticipantDataName.LeftF = offset.X;
				this.lblParticipantDataName.WidthF = newWidth;
				// The notes panel starts under the name column and takes all the width left before
				// the name is subtracted, so it spans to the right margin (63 + 447 = 510).
				this.pnlParticipantsNotes.LeftF = offset.X;
				this.pnlParticipantsNotes.WidthF = realWidth;
				realWidth -= this.lblParticipantName.WidthF + 6f;
				offset.X += this.lblParticipantName.WidthF + 6f;

				// COMPANY 100% AREA
				this.lblParticipantCompany.LeftF = offset.X;
				// 100% of real width
				this.lblParticipantCompany.WidthF = realWidth;
				// Company first takes everything left (447 - 140 = 307 in the example); presence,
				// if shown, is carved from its right end.
				this.lblParticipantDataCompany.LeftF = offset.X;
				// 100% of real width
				this.lblParticipantDataCompany.WidthF = realWidth;

				// PRESENCE
				if (this._drawsParticipantsPresence)
				{
					this.lblParticipantPresence.Visible = true;
					this.lblParticipantDataPresence.Visible = true;
					// With presence shown, the company shrinks by 70 + 6 to 231, and presence
					// lands at 203 + 231 + 6 = 440, ending at 510.
					this.lblParticipantCompany.WidthF -= this.lblParticipantPresence.WidthF + 6f;
					this.lblParticipantDataCompany.WidthF -= this.lblParticipantPresence.WidthF + 6f;
					this.lblParticipantPresence.LeftF = offset.X + this.lblParticipantCompany.WidthF + 6f;
					this.lblParticipantDataPresence.LeftF = this.lblParticipantPresence.LeftF;
				}
				else
				{
					this.lblParticipantPresence.Visible = false;
					this.lblParticipantDataPresence.Visible = false;
				}

				this.ParticipantsNormal.ResumeLayout();
			}
			else
			{
				// Simple mode uses one names label, inset 13 on each side.
				this.ParticipantsNormal.Visible = false;
				this.ParticipantsSimple.Visible = true;
				this.ParticipantsSimple.SuspendLayout();

				this.lblParticipantsSimpleTitle.WidthF = realWidth;
				realWidth -= 26;

				this.lblParticipantSimpleDataNames.LeftF = 13;
				this.lblParticipantSimpleDataNames.WidthF = realWidth;

				this.ParticipantsSimple.ResumeLayout();
			}
		}
		/// <summary>
		/// Objectives have no column header labels. The id, icon and name are placed as in the
		/// participant table, and the name takes all that remains (447 in the worked example).
		/// </summary>
		public void LayoutObjectives()
		{
			if (!this._drawsObjectives)
			{
				this.Objectives.Visible = false;
				return;
			}

			PointF offset = new Point(13, 0);
			Single realWidth = this.PageWidth - (this.Margins.Left + this.Margins.Right);

			this.Objectives.Visible = true;
			this.Objectives.SuspendLayout();

			// Title
			this.lblObjectivesTitle.WidthF = realWidth;

			// LESS 2 BASIC MARGINS
			realWidth -= 26;

			// Id
			if (this._drawsObjectivesIds)
			{
				this.lblObjectivesDataId.Visible = true;
				this.lblObjectivesDataId.LeftF = offset.X;
				realWidth -= this.lblObjectivesDataId.WidthF + 6f;
				offset.X += this.lblObjectivesDataId.WidthF + 6f;
			}
			else
			{
				this.lblObjectivesDataId.Visible = false;
			}

			// Picture
			this.imgObjectivesData.LeftF = offset.X;
			realWidth -= this.imgObjectivesData.WidthF + 6f;
			offset.X += this.imgObjectivesData.WidthF + 6f;

			// Name (100%)
			this.lblObjectivesDataName.LeftF = offset.X;
			this.lblObjectivesDataName.WidthF = realWidth;

			this.Objectives.ResumeLayout();
		}
		/// <summary>
		/// Agenda columns are description, responsible and from/to. The two optional columns are
		/// sized as fixed shares of the width left after the Id, then subtracted from the
		/// description.
		/// </summary>
		public void LayoutAgenda()
		{
			if (!this._drawsAgenda)
			{
				this.Agenda.Visible = false;
				return;
			}

			PointF offset = new Point(13, 0);
			Single realWidth = this.PageWidth - (this.Margins.Left + this.Margins.Right);
			
			this.Agenda.Visible = true;
			this.Agenda.SuspendLayout();

			// Title
			this.lblAgendaTitle.WidthF = realWidth;

			// LESS 2 BASIC MARGINS
			realWidth -= 26;

			// Line agenda
			this.lineAgenda.LeftF = offset.X;
			this.lineAgenda.WidthF = realWidth;

			// Id
			if (this._drawsAgendaIds)
			{
				this.lblAgendaId.Visible = true;
				this.lblAgendaDataId.Visible = true;
				this.lblAgendaId.LeftF = offset.X;
				this.lblAgendaDataId.LeftF = offset.X;
				realWidth -= this.lblAgendaId.WidthF + 6f;
				offset.X += this.lblAgendaId.WidthF + 6f;
			}
			else
			{
				this.lblAgendaId.Visible = false;
				this.lblAgendaDataId.Visible = false;
			}

			this.lblAgendaDescription.LeftF = offset.X;
			this.lblAgendaDataDescription.LeftF = offset.X;
			this.lblAgendaDescription.WidthF = realWidth;
			this.lblAgendaDataDescription.WidthF = realWidth;

			if (this._drawsAgendaAppointments)
			{
				this.lblAgendaFromTo.Visible = true;
				this.lblAgendaDataFromTo.Visible = true;
				// From/to gets 17% rounded to a whole number: with 471 left, round(80.07) = 80,
				// and the description loses 86.
				this.lblAgendaFromTo.WidthF = (int)Math.Round(realWidth * 0.17F);
				this.lblAgendaDataFromTo.WidthF = this.lblAgendaFromTo.WidthF;
				this.lblAgendaDescription.WidthF -= this.lblAgendaFromTo.WidthF + 6f;
				this.lblAgendaDataDescription.WidthF -= this.lblAgendaFromTo.WidthF + 6f;
			}
			else
			{
				this.lblAgendaFromTo.Visible = false;
				this.lblAgendaDataFromTo.Visible = false;
			}

			if (this._drawsAgendaResponsible)
			{
				this.lblAgendaResponsible.Visible = true;
				this.lblAgendaDataResponsible.Visible = true;
				// Responsible takes 25% of the same 471, not of the already narrowed description.
				// round(117.75) = 118, so the description ends up 471 - 86 - 124 = 261 wide.
				this.lblAgendaResponsible.WidthF = (int)Math.Round(realWidth * 0.25F);
				this.lblAgendaDataResponsible.WidthF = this.lblAgendaResponsible.WidthF;
				this.lblAgendaDescription.WidthF -= this.lblAgendaResponsible.WidthF + 6f;
				this.lblAgendaDataDescription.WidthF -= this.lblAgendaResponsible.WidthF + 6f;
				// Positions are set only now because they depend on the description's final
				// RightF. Here 39 + 261 = 300, so responsible starts at 306 and from/to at 430,
				// ending at 510.
				this.lblAgendaResponsible.LeftF = this.lblAgendaDescription.RightF + 6f;
				this.lblAgendaDataResponsible.LeftF = this.lblAgendaResponsible.LeftF;
				if (this._drawsAgendaAppointments)
				{
					this.lblAgendaFromTo.LeftF = this.lblAgendaResponsible.RightF + 6f;
					this.lblAgendaDataFromTo.LeftF = this.lblAgendaFromTo.LeftF;
				}
			}
			else
			{
				this.lblAgendaResponsible.Visible = false;
				this.lblAgendaDataResponsible.Visible = false;
				if (this._drawsAgendaAppointments)
				{
					// Without responsible, from/to follows the description directly after a 6 gap.
					this.lblAgendaFromTo.LeftF = this.lblAgendaDescription.RightF + 6f;
					this.lblAgendaDataFromTo.LeftF = this.lblAgendaFromTo.LeftF;
				}
			}

			this.Agenda.ResumeLayout();
		}
	}
}
