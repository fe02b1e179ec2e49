// The report's layout (the designer part of BaseReport): creates the bands and controls, nests them where the layout and
// print handlers of BaseReport*.cs expect them, and hooks those handlers. Units are points; widths are reset by LayoutReport.
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace iMeetingX.Reports
{
    public partial class BaseReport
    {
        static T Make<T>(string name, float x, float y, float w, float h, params XRControl[] children) where T : XRControl, new()
        {
            var c = new T { Name = name, BoundsF = new RectangleF(x, y, w, h) };
            c.Controls.AddRange(children);
            return c;
        }

        static XRLabel MakeLabel(string name, float x, float y, float w, Font font = null, string text = null)
        {
            var l = Make<XRLabel>(name, x, y, w, font != null && font.Bold ? 14 : 16);
            if (font != null) l.Font = font;
            l.Text = text;
            return l;
        }

        XRLabel MakeSectionTitle(string name)
        {
            var l = Make<XRLabel>(name, 0, 10, 523, 20);
            l.Font = new Font("Arial", 11f, FontStyle.Bold);
            l.BackColor = _highlightColor;
            l.ForeColor = Color.White;
            l.Padding = new PaddingInfo(13, 2, 3, 0);
            return l;
        }

        static XRLine MakeLine(string name, float y, Color color)
        {
            var l = Make<XRLine>(name, 13, y, 497, 4);
            l.ForeColor = color;
            return l;
        }

        static T MakeBand<T>(string name, float height, params XRControl[] controls) where T : Band, new()
        {
            var b = new T { Name = name, HeightF = height };
            b.Controls.AddRange(controls);
            return b;
        }

        static DetailReportBand MakeDetailReport(string name, params Band[] bands)
        {
            var d = new DetailReportBand { Name = name };
            d.Bands.AddRange(bands);
            return d;
        }

        private void InitializeComponent()
        {
            Font head = new Font("Arial", 8f, FontStyle.Bold), small = new Font("Arial", 8f);
            Color rule = Color.FromArgb(255, 200, 200, 200);

            // Title, meeting name, date and location
            lblTitle = Make<XRLabel>("lblTitle", 0, 0, 523, 44);
            lblTitle.Font = new Font("Arial", 36f);
            lblTitle.ForeColor = _highlightColor;
            xrLine1 = Make<XRLine>("xrLine1", 0, 46, 523, 4);
            xrLine1.ForeColor = _highlightColor;
            lblMeetingName = Make<XRLabel>("lblMeetingName", 0, 52, 523, 22);
            lblMeetingName.Font = new Font("Arial", 14f, FontStyle.Bold);
            lblAppointment = MakeLabel("lblAppointment", 0, 0, 523);
            lblLocation = MakeLabel("lblLocation", 0, 18, 523);
            pnlHeader = Make<XRPanel>("pnlHeader", 0, 78, 523, 36, lblAppointment, lblLocation);
            Detail = MakeBand<DetailBand>("Detail", 118, lblTitle, xrLine1, lblMeetingName, pnlHeader);

            // Page header and footer: a picture and up to three RTF columns
            imgHeader = Make<XRPictureBox>("imgHeader", 0, 0, 36, 31);
            txtHeaderLeft = Make<XRRichText>("txtHeaderLeft", 0, 0, 170, 31);
            txtHeaderMiddle = Make<XRRichText>("txtHeaderMiddle", 176, 0, 170, 31);
            txtHeaderRight = Make<XRRichText>("txtHeaderRight", 352, 0, 171, 31);
            PageHeader = MakeBand<PageHeaderBand>("PageHeader", 36, imgHeader, txtHeaderLeft, txtHeaderMiddle, txtHeaderRight);
            imgFooter = Make<XRPictureBox>("imgFooter", 0, 0, 36, 31);
            txtFooterLeft = Make<XRRichText>("txtFooterLeft", 0, 0, 170, 31);
            txtFooterMiddle = Make<XRRichText>("txtFooterMiddle", 176, 0, 170, 31);
            txtFooterRight = Make<XRRichText>("txtFooterRight", 352, 0, 171, 31);
            PageFooter = MakeBand<PageFooterBand>("PageFooter", 36, imgFooter, txtFooterLeft, txtFooterMiddle, txtFooterRight);
            foreach (var t in new[] { txtHeaderLeft, txtHeaderMiddle, txtHeaderRight, txtFooterLeft, txtFooterMiddle, txtFooterRight })
                t.Font = small;
            TopMargin = MakeBand<TopMarginBand>("TopMargin", 0);
            BottomMargin = MakeBand<BottomMarginBand>("BottomMargin", 0);

            // Participants: a table, or a simple list of names
            lblParticipantsTitle = MakeSectionTitle("lblParticipantsTitle");
            lblParticipantId = MakeLabel("lblParticipantId", 13, 34, 20, head, "#");
            lblParticipantName = MakeLabel("lblParticipantName", 63, 34, 138, head);
            lblParticipantCompany = MakeLabel("lblParticipantCompany", 207, 34, 240, head);
            lblParticipantPresence = MakeLabel("lblParticipantPresence", 453, 34, 70, head);
            ParticipantsHeader = MakeBand<ReportHeaderBand>("ParticipantsHeader", 52, lblParticipantsTitle, lblParticipantId, lblParticipantName,
                lblParticipantCompany, lblParticipantPresence);
            lblParticipantDataId = MakeLabel("lblParticipantDataId", 13, 3, 20);
            imgParticipantData = Make<XRPictureBox>("imgParticipantData", 39, 2, 18, 18);
            lblParticipantDataName = MakeLabel("lblParticipantDataName", 63, 3, 138);
            lblParticipantDataCompany = MakeLabel("lblParticipantDataCompany", 207, 3, 240);
            lblParticipantDataPresence = MakeLabel("lblParticipantDataPresence", 453, 3, 70);
            lblParticipantsNotes = MakeLabel("lblParticipantsNotes", 0, 0, 60, head, "Notes:");
            lblParticipantsDataNotes = MakeLabel("lblParticipantsDataNotes", 62, 0, 398, small);
            pnlParticipantsNotes = Make<XRPanel>("pnlParticipantsNotes", 63, 21, 460, 16, lblParticipantsNotes, lblParticipantsDataNotes);
            lineParticipants = MakeLine("lineParticipants", 24, rule);
            ParticipantsDetail = MakeBand<DetailBand>("ParticipantsDetail", 28, lblParticipantDataId, imgParticipantData, lblParticipantDataName,
                lblParticipantDataCompany, lblParticipantDataPresence, pnlParticipantsNotes, lineParticipants);
            ParticipantsNormal = MakeDetailReport("ParticipantsNormal", ParticipantsHeader, ParticipantsDetail);

            lblParticipantsSimpleTitle = MakeSectionTitle("lblParticipantsSimpleTitle");
            ParticipantsSimpleHeader = MakeBand<ReportHeaderBand>("ParticipantsSimpleHeader", 34, lblParticipantsSimpleTitle);
            lblParticipantSimpleDataNames = MakeLabel("lblParticipantSimpleDataNames", 13, 3, 497);
            ParticipantsSimpleDetail = MakeBand<DetailBand>("ParticipantsSimpleDetail", 22, lblParticipantSimpleDataNames);
            ParticipantsSimple = MakeDetailReport("ParticipantsSimple", ParticipantsSimpleHeader, ParticipantsSimpleDetail);

            // Objectives
            lblObjectivesTitle = MakeSectionTitle("lblObjectivesTitle");
            ObjectivesHeader = MakeBand<ReportHeaderBand>("ObjectivesHeader", 34, lblObjectivesTitle);
            lblObjectivesDataId = MakeLabel("lblObjectivesDataId", 13, 3, 20);
            imgObjectivesData = Make<XRPictureBox>("imgObjectivesData", 39, 2, 18, 18);
            lblObjectivesDataName = MakeLabel("lblObjectivesDataName", 63, 3, 447);
            ObjectivesDetail = MakeBand<DetailBand>("ObjectivesDetail", 22, lblObjectivesDataId, imgObjectivesData, lblObjectivesDataName);
            Objectives = MakeDetailReport("Objectives", ObjectivesHeader, ObjectivesDetail);

            // Agenda
            lblAgendaTitle = MakeSectionTitle("lblAgendaTitle");
            lblAgendaId = MakeLabel("lblAgendaId", 13, 34, 20, head, "#");
            lblAgendaDescription = MakeLabel("lblAgendaDescription", 39, 34, 250, head);
            lblAgendaResponsible = MakeLabel("lblAgendaResponsible", 295, 34, 120, head);
            lblAgendaFromTo = MakeLabel("lblAgendaFromTo", 421, 34, 89, head);
            AgendaHeader = MakeBand<ReportHeaderBand>("AgendaHeader", 52, lblAgendaTitle, lblAgendaId, lblAgendaDescription, lblAgendaResponsible, lblAgendaFromTo);
            lblAgendaDataId = MakeLabel("lblAgendaDataId", 13, 3, 20);
            lblAgendaDataDescription = MakeLabel("lblAgendaDataDescription", 39, 3, 250);
            lblAgendaDataResponsible = MakeLabel("lblAgendaDataResponsible", 295, 3, 120);
            lblAgendaDataFromTo = MakeLabel("lblAgendaDataFromTo", 421, 3, 89);
            lineAgenda = MakeLine("lineAgenda", 22, rule);
            AgendaDetail = MakeBand<DetailBand>("AgendaDetail", 28, lblAgendaDataId, lblAgendaDataDescription, lblAgendaDataResponsible, lblAgendaDataFromTo, lineAgenda);
            Agenda = MakeDetailReport("Agenda", AgendaHeader, AgendaDetail);

            // Entries, grouped by type or agenda item
            lblEntriesGroupTitle = MakeSectionTitle("lblEntriesGroupTitle");
            imgEntriesGroup = Make<XRPictureBox>("imgEntriesGroup", 8, 11, 18, 18);
            EntriesGroupHeader = MakeBand<GroupHeaderBand>("EntriesGroupHeader", 34, lblEntriesGroupTitle, imgEntriesGroup);
            lblEntryState = MakeLabel("lblEntryState", 13, 2, 104, head);
            lblEntryTitle = MakeLabel("lblEntryTitle", 123, 2, 341, head);
            lblEntryId = MakeLabel("lblEntryId", 470, 2, 40, head, "#");
            imgEntryDataState = Make<XRPictureBox>("imgEntryDataState", 13, 17, 16, 16);
            lblEntryDataState = MakeLabel("lblEntryDataState", 35, 18, 80);
            lblEntryDataTitle = MakeLabel("lblEntryDataTitle", 123, 18, 341);
            lblEntryDataId = MakeLabel("lblEntryDataId", 470, 18, 40);
            pnlEntryTitle = Make<XRPanel>("pnlEntryTitle", 0, 0, 523, 34, lblEntryState, lblEntryTitle, lblEntryId, imgEntryDataState,
                lblEntryDataState, lblEntryDataTitle, lblEntryDataId);
            lblEntryDueDate = MakeLabel("lblEntryDueDate", 13, 0, 104, head);
            lblEntryResponsible = MakeLabel("lblEntryResponsible", 123, 0, 387, head);
            lblEntryDataDueDate = MakeLabel("lblEntryDataDueDate", 13, 14, 104);
            lblEntryDataResponsible = MakeLabel("lblEntryDataResponsible", 123, 14, 387);
            pnlEntryDueDateAndResponsible = Make<XRPanel>("pnlEntryDueDateAndResponsible", 0, 37, 523, 32, lblEntryDueDate, lblEntryResponsible,
                lblEntryDataDueDate, lblEntryDataResponsible);
            lblEntryAttachments = MakeLabel("lblEntryAttachments", 123, 0, 387, head);
            lblEntryDataAttachments = MakeLabel("lblEntryDataAttachments", 123, 14, 387);
            pnlEntryAttachments = Make<XRPanel>("pnlEntryAttachments", 0, 72, 523, 32, lblEntryAttachments, lblEntryDataAttachments);
            lblEntryDescription = MakeLabel("lblEntryDescription", 123, 0, 387, head);
            lblEntryDataDescription = MakeLabel("lblEntryDataDescription", 123, 14, 387);
            pnlEntryDescription = Make<XRPanel>("pnlEntryDescription", 0, 107, 523, 32, lblEntryDescription, lblEntryDataDescription);
            lineEntry = MakeLine("lineEntry", 142, rule);
            EntriesDetail = MakeBand<DetailBand>("EntriesDetail", 146, pnlEntryTitle, pnlEntryDueDateAndResponsible, pnlEntryAttachments,
                pnlEntryDescription, lineEntry);
            Entries = MakeDetailReport("Entries", EntriesGroupHeader, EntriesDetail);

            // Attachments
            lblAttachmentsTitle = MakeSectionTitle("lblAttachmentsTitle");
            AttachmentsHeader = MakeBand<ReportHeaderBand>("AttachmentsHeader", 34, lblAttachmentsTitle);
            lblAttachmentDataId = MakeLabel("lblAttachmentDataId", 13, 3, 20);
            imageAttachmentData = Make<XRPictureBox>("imageAttachmentData", 39, 2, 18, 18);
            lblAttachmentDataName = MakeLabel("lblAttachmentDataName", 63, 3, 447);
            AttachmentsDetail = MakeBand<DetailBand>("AttachmentsDetail", 22, lblAttachmentDataId, imageAttachmentData, lblAttachmentDataName);
            Attachments = MakeDetailReport("Attachments", AttachmentsHeader, AttachmentsDetail);

            // The report
            Name = "BaseReport";
            Font = new Font("Arial", 9f);
            PaperKind = PaperKind.A4;
            Margins = new Margins(36, 36, 36, 36);
            Bands.AddRange(new Band[] { TopMargin, PageHeader, Detail, ParticipantsNormal, ParticipantsSimple, Objectives, Agenda, Entries,
                Attachments, PageFooter, BottomMargin });

            BeforePrint += BaseReport_BeforePrint;
            Detail.BeforePrint += Detail_BeforePrint;
            PageHeader.BeforePrint += PageHeader_BeforePrint;
            PageFooter.BeforePrint += PageFooter_BeforePrint;
            ParticipantsDetail.BeforePrint += ParticipantsDetail_BeforePrint;
            ParticipantsSimpleDetail.BeforePrint += ParticipantsSimpleDetail_BeforePrint;
            ObjectivesDetail.BeforePrint += ObjectivesDetail_BeforePrint;
            AgendaDetail.BeforePrint += AgendaDetail_BeforePrint;
            Entries.BeforePrint += Entries_BeforePrint;
            EntriesGroupHeader.BeforePrint += EntriesGroupHeader_BeforePrint;
            EntriesDetail.BeforePrint += EntriesDetail_BeforePrint;
            AttachmentsDetail.BeforePrint += AttachmentsDetail_BeforePrint;
            txtHeaderLeft.PrintOnPage += txtHeaderLeft_PrintOnPage;
            txtHeaderMiddle.PrintOnPage += txtHeaderMiddle_PrintOnPage;
            txtHeaderRight.PrintOnPage += txtHeaderRight_PrintOnPage;
            txtFooterLeft.PrintOnPage += txtFooterLeft_PrintOnPage;
            txtFooterMiddle.PrintOnPage += txtFooterMiddle_PrintOnPage;
            txtFooterRight.PrintOnPage += txtFooterRight_PrintOnPage;
        }
    }
}
