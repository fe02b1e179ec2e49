/*
 * Drives a backstage page that previews a meeting report or a PDF file, then prints it or hands it
 * to the current main view for sending by e-mail. A caller picks a path through one of the public
 * Print/Send methods. Each sets Mode first, which swaps the preview control (report PrintControl
 * or PdfViewer) and the settings or recipients panel. It then stores the meeting or entry list and
 * either assigns CurrentPrintInfo or loads the PDF. Assigning CurrentPrintInfo resets the printer,
 * range, duplex and collate galleries and starts a one-shot timer that generates the report
 * document in the print control. Gallery handlers, the copies spinner and the page-range box all
 * write into one shared PrinterSettings object, whose values are copied onto the real print job
 * when the print button is pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using iMeetingX.DataModel;
using System.Linq;
using iMeetingX.Gui.Helpers;
using DevExpress.XtraPdfViewer;
using DevExpress.Pdf;
using System.Media;

namespace iMeetingX.Gui.Views
{
    public partial class UCPrint : RibbonApplicationUserControl
    {
        /// <summary>
        /// Name of the localization resource that every LocalizedString call in this class reads
        /// its captions from.
        /// </summary>
        const string LOCALE_FILE = "IMPrintPreviewViewStrings";

        #region private Variables

        /// <summary>
        /// Re-entry guard: set while a viewer's ZoomChanged handler writes the zoom text box, so
        /// the text box handler does not push the same value back into the viewer and switch its
        /// page view.
        /// </summary>
        private bool _updateZoom = false;
        /// <summary>
        /// True while gallery items are checked from code (construction and updatePrinterSettings);
        /// each gallery ItemCheckedChanged handler returns early while it is set, so programmatic
        /// checks do not overwrite _printerSettings or the button captions.
        /// </summary>
        private bool _initialization = false;
        /// <summary>
        /// Set only at the end of the constructor, after all four galleries exist; the
        /// CurrentPrintInfo setter builds no report until it is true, because updatePrinterSettings
        /// casts and indexes those galleries.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Report shown in printControl1; null clears the preview. Its Pages collection bounds page
        /// navigation and is trimmed when a custom page range is printed.
        /// </summary>
        private Reports.BaseReport _currentReport = null;
        /// <summary>
        /// Print configuration for the current report; supplies printer name and paper orientation
        /// for the galleries. It is not set on the PDF paths, so after DidHide it stays null there,
        /// which several handlers check before reading orientation.
        /// </summary>
        private IMPrintInfo _currentPrintInfo = null;
        /// <summary>
        /// Meeting whose data feeds the report; null for plain entry lists. Cleared in DidHide so
        /// the next WillShow asks the current view for data again.
        /// </summary>
        private IMMeeting _currentMeeting = null;
        /// <summary>
        /// Entries handed to the report: for meeting minutes the sorted meeting.Entries list, for
        /// entry-list reports the caller's list.
        /// </summary>
        private List<IMMeetingEntry> _currentEntryList = null;
        /// <summary>
        /// Gallery item of the printer WMI flags as default, or else the first listed printer;
        /// updatePrinterSettings falls back to it when the print info names no matching printer.
        /// </summary>
        private GalleryItem _defaultPrinter = null;
        /// <summary>
        /// Single settings object written by the galleries, the copies spinner and the printer
        /// properties link; its values are copied onto the actual print job in btnPrint_Click and
        /// printingSystem_StartPrint.
        /// </summary>
        private PrinterSettings _printerSettings = new PrinterSettings();
        /// <summary>
        /// Current view mode; the Mode property decides which controls each value shows.
        /// </summary>
        private IMPrintMode _mode = IMPrintMode.PrintReport;

        #endregion


        /// <summary>
        /// Icons keyed by printer name, static so the lookup runs once per process and is shared by
        /// every instance; printers without an entry get the generic printer image.
        /// </summary>
        public static IDictionary<string,System.Drawing.Icon> printerIcons;
        /// <summary>
        /// Result of the Win32_Printer WMI query, cached statically after the first search and
        /// enumerated again for each new printers gallery.
        /// </summary>
        public static ManagementObjectCollection printers;

        /// <summary>
        /// Display text indexed directly by the WMI PrinterStatus value; for example a status of 3
        /// yields "Idle". Used as the gallery description when no error state is reported.
        /// </summary>
        private string[] printerStatus = new string[] {
            "", "Other", "Unknown", "Idle", "Printing",
            "Warming Up", "Stopped Printing", "Offline", "Paused", "Error",
            "Busy", "Not Available", "Waiting", "Processing", "Initialization",
            "Power Save", "Pending Deletion", "I/O Active", "Manual Feed"
        };

        /// <summary>
        /// Display text indexed by the WMI DetectedErrorState value; it replaces the status text
        /// whenever that value is greater than zero, so a state of 4 shows "No Paper".
        /// </summary>
        private string[] printerErrorState = new string[] {
            "Unknown",  "Other", "No Error", "Low Paper", "No Paper",
            "Low Toner", "No Toner", "Door Open", "Jammed", "Offline",
            "Service Requested", "Output Bin Full"
        };

        /// <summary>
        /// Text for each capability code, in the same order as the PrinterCapabilities enum so an
        /// enum value can index it.
        /// </summary>
        private string[] printerCapabilities = new string[]{
            "Unknown","Other","Color Printing","Duplex Printing","Copies","Collation","Stapling",
            "Transparency Printing","Punch","Cover","Bind","Black and White Printing","One Sided",
            "Two Sided Long Edge","Two Sided Short Edge","Portrait","Landscape","Reverse Portrait",
            "Reverse Landscape","Quality High", "Quality Normal", "Quality Low "
        };

        /// <summary>
        /// Capability codes numbered from 0 upward, matching the positions in printerCapabilities.
        /// </summary>
        private enum PrinterCapabilities
        {
            Unknown,
            Other,
            ColorPrinting,
            Duplex,
            Copies,
            Collation,
            Stapling,
            Transparency,
            Punch,
            Cover,
            Bind,
            BlackAndWithe,
            OneSided,
            TwoSidedLongEdge,
            TwoSidedShortEdge,
            Portrait,
            Landscape,
            ReversePortrait,
            ReverseLandscape,
            QualityHigh,
            QualityNormal,
            QualityLow
        };

        /// <summary>
        /// Outcome of the most recent token validation in teRecipients; teRecipients_Validating
        /// cancels leaving the editor while it is false and the editor holds text.
        /// </summary>
        private bool recipients_Valid = true;

        /// <summary>
        /// Resets all state, builds the designer controls, then creates the four gallery drop-downs
        /// before localizing captions.
        /// </summary>
        public UCPrint()
        {
            _defaultPrinter = null;
            _currentPrintInfo = null;
            _currentReport = null;
            _currentMeeting = null; 
            _currentEntryList = null;
            _printerSettings = new PrinterSettings();
            _mode = IMPrintMode.PrintReport;

            // Must run before any control field is touched below, since the designer code creates
            // them here.
            InitializeComponent();

            // Starts the report preview without margin markers and with one whole page fitted into
            // the view, matching the whole-page zoom state set when a report is generated.
            printControl1.ShowPageMargins = false;
            printControl1.SetPageView(1, 1);

            // get The RibbonGalleryDropdown of Printers
            _initialization = true;
            // Galleries are built while _initialization is set; the printers gallery queries WMI,
            // sets _defaultPrinter and puts its name and icon on the printer button.
            this.ddbPrinter.DropDownControl = CreatePrintersGallery(barManager1);
            this.ddbPrintRange.DropDownControl = CreatePrintRangeGallery(barManager1);
            this.ddbDuplex.DropDownControl = CreateDuplexGallery(barManager1);
            this.ddbSort.DropDownControl = CreateCollateGallery(barManager1);

            // From here on the CurrentPrintInfo setter may call updatePrinterSettings, which
            // relies on the galleries just created.
            _initialized = true;
            _initialization = false;

            lblViewTitle.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitle", LOCALE_FILE);
            lblPrinter.Text = iMeetingX.Utils.LocalizedString("IMPrinterLabel", LOCALE_FILE);
            lblSettings.Text = iMeetingX.Utils.LocalizedString("IMSettingsLabel", LOCALE_FILE);

            hlblPrinterSetup.Text = iMeetingX.Utils.LocalizedString("IMPrinterProperties", LOCALE_FILE);
            // Keeps the link's right edge on panel1's right edge using its width after the
            // localized text was set; e.g. a panel right edge of 224 and a width of 100 gives Left
            // 124.
            hlblPrinterSetup.Left = panel1.Right - hlblPrinterSetup.Width;

            btnPrint.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitle", LOCALE_FILE);
            lblCopies.Text = iMeetingX.Utils.LocalizedString("IMPrintCopies", LOCALE_FILE) + ":";
            lblPages.Text = iMeetingX.Utils.LocalizedString("IMPrintPages", LOCALE_FILE) + ":";
            edtPageRange.ToolTipTitle = iMeetingX.Utils.LocalizedString("IMPrintPages", LOCALE_FILE);
            edtPageRange.ToolTip = iMeetingX.Utils.LocalizedString("IMPrintPagesTooltip", LOCALE_FILE);
            // Lets the page-range box fill the rest of the flow panel after the localized label;
            // with the designer sizes 224 − 33 − 6 gives 185 pixels, the 6 covering the label's
            // right and the box's left margin.
            edtPageRange.Width = flowLayoutPanel1.Width - lblPages.Width - 6;

            bbiZoom.Caption = iMeetingX.Utils.LocalizedString("IMBtnTitleZoom", LOCALE_FILE);
            bbiCustomPaperSize.Caption = iMeetingX.Utils.LocalizedString("IMBtnTitleCustomPaperSize", LOCALE_FILE);
            bbiCustomPageMargins.Caption = iMeetingX.Utils.LocalizedString("IMBtnTitleCustomPageMargins", LOCALE_FILE);
            bbiEditHeader.Caption = iMeetingX.Utils.LocalizedString("IMBtnTitleEditHeader", LOCALE_FILE);
            bbiEditFooter.Caption = iMeetingX.Utils.LocalizedString("IMBtnTitleEditFooter", LOCALE_FILE);
            bbiPriorPage.Caption = iMeetingX.Utils.LocalizedString("IMBtnTitlePreviousPage", LOCALE_FILE);
            bbiNextPage.Caption = iMeetingX.Utils.LocalizedString("IMBtnTitleNextPage", LOCALE_FILE);
            bbiCurrentPage.Caption = iMeetingX.Utils.LocalizedString("IMBtnTitleCurrentPage", LOCALE_FILE);
            bbiZoomToPageWidth.Caption = iMeetingX.Utils.LocalizedString("IMBtnTitleZoomToPageWidth", LOCALE_FILE);
            bbiZoomToWholePage.Caption = iMeetingX.Utils.LocalizedString("IMBtnTitleZoomToWholePage", LOCALE_FILE);

        }

        /// <summary>
        /// Double Buffering - to remove screen flicker
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORed into the base extended style so the styles already requested by the base
                // class stay set.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }


        /// <summary>
        /// Runs before the view appears: restores the print captions and report mode, and when no
        /// data has been supplied yet calls GetPrintData on the current main view with this
        /// control.
        /// </summary>
        public override void WillShow()
        {
            base.WillShow();
            
            lblViewTitle.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitle", LOCALE_FILE);
            btnPrint.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitle", LOCALE_FILE);
            _mode = IMPrintMode.PrintReport;

            // Only when neither a meeting nor an entry list is set, so a caller that already
            // invoked a Print/Send method before showing keeps its data.
            if ((_currentMeeting == null) && (_currentEntryList == null))
            {
                UCBase mainView = MainForm.CurrentView;
                mainView.GetPrintData(this);
            }
        }

        public override void DidShow()
        {
            base.DidShow();
        }

        /// <summary>
        /// Drops meeting, entries, print info and any loaded PDF so the next WillShow requests
        /// fresh data; setting CurrentPrintInfo to null also clears the report preview.
        /// </summary>
        public override void DidHide()
        {
            base.DidHide();
            _currentMeeting = null;
            _currentEntryList = null;
            CurrentPrintInfo = null;
            pdfViewer1.CloseDocument();
       }


        #region Public Members

        /// <summary>
        /// Switches the left panel and preview between four layouts. Report modes show
        /// printControl1, PDF modes show pdfViewer1; print modes show the copies box and settings
        /// list, send modes hide them and show the recipients panel with the send caption and icon.
        /// Any other value only stores the mode and leaves the layout unchanged.
        /// </summary>
        public IMPrintMode Mode { 
            get { return _mode; } 
            set { 
            
                _mode = value;
                if (_mode == IMPrintMode.PrintReport)
                {
                    lblViewTitle.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitle", LOCALE_FILE);
                    btnPrint.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitle", LOCALE_FILE);
                    btnPrint.Image = iMeetingX.Properties.Resources.Print32;
                    tableLayoutPanel1.Visible = true;
                    imFlowLayoutPanel1.Visible = true;
                    pnlRecipients.Visible = false;
                    pdfViewer1.Visible = false;
                    printControl1.Visible = true;
                }

                else if (_mode == IMPrintMode.SendReport)
                {
                    lblViewTitle.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitleSend", LOCALE_FILE);
                    btnPrint.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitleSend", LOCALE_FILE);
                    btnPrint.Image = iMeetingX.Properties.Resources.Send32;
                    tableLayoutPanel1.Visible = false;
                    imFlowLayoutPanel1.Visible = false;
                    pnlRecipients.Visible = true;
                    // Moves the recipients panel up into the slot of the hidden settings list so
                    // no empty gap remains above it.
                    pnlRecipients.Top = imFlowLayoutPanel1.Top;
                    pdfViewer1.Visible = false;
                    printControl1.Visible = true;
                }

                else if (_mode == IMPrintMode.PrintPdf)
                {
                    lblViewTitle.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitle", LOCALE_FILE);
                    btnPrint.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitle", LOCALE_FILE);
                    btnPrint.Image = iMeetingX.Properties.Resources.Print32;
                    tableLayoutPanel1.Visible = true;
                    imFlowLayoutPanel1.Visible = true;
                    pnlRecipients.Visible = false;
                    printControl1.Visible = false;
                    pdfViewer1.Visible = true;
                }

                else if (_mode == IMPrintMode.SendPdf)
                {
                    lblViewTitle.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitleSend", LOCALE_FILE);
                    btnPrint.Text = iMeetingX.Utils.LocalizedString("IMPrintViewTitleSend", LOCALE_FILE);
                    btnPrint.Image = iMeetingX.Properties.Resources.Send32;
                    tableLayoutPanel1.Visible = false;
                    imFlowLayoutPanel1.Visible = false;
                    pnlRecipients.Visible = true;
                    pnlRecipients.Top = imFlowLayoutPanel1.Top;
                    printControl1.Visible = false;
                    pdfViewer1.Visible = true;
                }
            }
        }

        /// <summary>
        /// Fills the token editor's suggestion list with each distinct, non-empty e-mail of the
        /// project's participants, sorted. Distinctness uses List.Contains with ordinary string
        /// equality, so addresses differing only in letter case are both kept.
        /// BeginUpdate/EndUpdate wrap the clear and refill so the editor updates once.
        /// </summary>
        private void initEmailTokens(IMMeeting meeting)
        {
            List<string> allEmail = new List<string>();

            foreach (IMParticipant participiant in meeting.Project.Participants.Values)
            {
                if ( !string.IsNullOrEmpty(participiant.Email) && !allEmail.Contains(participiant.Email) )
                   allEmail.Add(participiant.Email);
            }
                
            allEmail.Sort();

            teRecipients.Properties.Tokens.BeginUpdate();
            teRecipients.Properties.Tokens.Clear();
            foreach (string item in allEmail)
            {
                teRecipients.Properties.Tokens.Add(new DevExpress.XtraEditors.TokenEditToken(item));
            }
            teRecipients.Properties.Tokens.EndUpdate();
        }

        /// <summary>
        /// Report path for an invitation: Mode is set first so the print control is visible, and
        /// the meeting is stored before CurrentPrintInfo because assigning the print info builds
        /// the report from _currentMeeting.
        /// </summary>
        public void PrintInvitation(IMMeeting meeting)
        {
            this.Mode = IMPrintMode.PrintReport;
            _currentMeeting = meeting;
            this.CurrentPrintInfo = this._currentMeeting.Project.PrintInfoForReport("IMReportInvitation");
        }

        /// <summary>
        /// PDF path: shows the viewer and loads the file; no print info is assigned, so handlers
        /// needing paper orientation fall back to the PDF page size or to portrait.
        /// </summary>
        public void PrintInvitation(string path)
        {
            this.Mode = IMPrintMode.PrintPdf;
            pdfViewer1.LoadDocument(path);

            // Puts the zoom buttons into the whole-page state, as reportGenerationTimer_Tick does
            // for reports, so a later toggle of bbiZoom reapplies whole-page fitting.
            bbiZoomToWholePage.Checked = true;
            bbiZoomToPageWidth.Checked = false;
            this.bbiZoom.ImageOptions.Image = this.bbiZoomToWholePage.ImageOptions.Image;
            this.bbiZoom.Tag = this.bbiZoomToWholePage.Tag;
            this.bbiZoom.Down = true;

            // Fits the whole page first, then shows or hides the viewer's internal scroll bars to
            // match the new zoom.
            this.pdfViewer1.ZoomMode = PdfZoomMode.FitToVisible;
            this.UpdateScrollBarVisibility2();
            // The localized format uses %i as placeholder; it is turned into {0} for
            // String.Format, so e.g. "of %i" with 3 pages reads "of 3".
            this.bbiPageCount.Caption = String.Format(iMeetingX.Utils.LocalizedString("PageCountFormat", LOCALE_FILE).Replace("%i", "{0}"), this.pdfViewer1.PageCount);
            // PDF page numbers are 1-based: on page 1 of 3 Next is enabled and Previous disabled;
            // a one-page file disables both.
            this.bbiNextPage.Enabled = (pdfViewer1.CurrentPageNumber < pdfViewer1.PageCount);
            this.bbiPriorPage.Enabled = (pdfViewer1.CurrentPageNumber > 1);
        }

        /// <summary>
        /// Prepares sending an invitation report: fills the recipient suggestions and the recipient
        /// list, enables the send button only when at least one address was found, and assigns the
        /// print info so the report preview is generated.
        /// </summary>
        public void SendInvitation( IMMeeting meeting, List<IMParticipant> participants)
        {
            this.Mode = IMPrintMode.SendReport; 
            _currentMeeting = meeting;

            initEmailTokens(meeting);

            // When this user setting is on, the project's author is left out of the recipients.
            bool excludeAuthor = iMeetingX.Properties.Settings.Default.ExcludeAuthorWhenSendingMails;
            List<string> allRecipients = new List<string>();
            StringBuilder sb = new StringBuilder();

            // A non-empty participant list from the caller wins; null or empty falls back to
            // everyone attached to the meeting.
            if ( (participants != null) && (participants.Count > 0))
            {
                foreach (IMParticipant p in participants)
                {
                    // Skips a participant only when exclusion is on, the project has an author and
                    // p != Author is false. Example: exclusion on, author A, participants A, B and
                    // C where C has no e-mail: only B's address is taken.
                    if (!excludeAuthor || ((meeting.Project.Author == null) || (p != meeting.Project.Author)))
                    {
                        if (!string.IsNullOrWhiteSpace(p.Email))
                        {
                            allRecipients.Add(p.Email);
                            // Addresses are joined with ';', one of the token editor's separators
                            // and one of the characters btnPrint_Click splits on.
                            if (sb.Length > 0)
                                sb.Append(";");
                            sb.Append(p.Email);
                        }
                    }
                }
            }
            else
            {
                foreach (IMMeetingParticipant p in meeting.Participants)
                {
                    if (!excludeAuthor || ((meeting.Project.Author == null) || (p.Participant != meeting.Project.Author)))
                    {
                        if (!string.IsNullOrWhiteSpace(p.Participant.Email))
                        {
                            allRecipients.Add(p.Participant.Email);
                            if (sb.Length > 0)
                                sb.Append(";");
                            sb.Append(p.Participant.Email);
                        }
                    }
                }
            }

            // The joined string becomes the editor's value; duplicate addresses in the participant
            // list are not removed here.
            teRecipients.EditValue = sb.ToString();
            // Send stays disabled when nobody had an address; teRecipients_Validated re-evaluates
            // this after the user edits the list.
            btnPrint.Enabled = (allRecipients.Count > 0);

            // Die Preview nur für den Bericht anzeigen
            this.CurrentPrintInfo = this._currentMeeting.Project.PrintInfoForReport("IMReportInvitation");
        }

        /// <summary>
        /// Same recipient logic as the report overload, but in SendPdf mode and with the preview
        /// loaded from the given PDF file at whole-page zoom; no print info is assigned.
        /// </summary>
        public void SendInvitation( string path, IMMeeting meeting, List<IMParticipant> participants)
        {
            this.Mode = IMPrintMode.SendPdf;
            _currentMeeting = meeting;

            initEmailTokens(meeting);

            bool excludeAuthor = iMeetingX.Properties.Settings.Default.ExcludeAuthorWhenSendingMails;
            List<string> allRecipients = new List<string>();
            StringBuilder sb = new StringBuilder();

            if ((participants != null) && (participants.Count > 0))
            {
                foreach (IMParticipant p in participants)
                {
                    if (!excludeAuthor || ((meeting.Project.Author == null) || (p != meeting.Project.Author)))
                    {
                        if (!string.IsNullOrWhiteSpace(p.Email))
                        {
                            allRecipients.Add(p.Email);
                            if (sb.Length > 0)
                                sb.Append(";");
                            sb.Append(p.Email);
                        }
                    }
                }
            }
            else
            {
                foreach (IMMeetingParticipant p in meeting.Participants)
                {
                    if (!excludeAuthor || ((meeting.Project.Author == null) || (p.Participant != meeting.Project.Author)))
                    {
                        if (!string.IsNullOrWhiteSpace(p.Participant.Email))
                        {
                            allRecipients.Add(p.Participant.Email);
                            if (sb.Length > 0)
                                sb.Append(";");
                            sb.Append(p.Participant.Email);
                        }
                    }
                }
            }

            teRecipients.EditValue = sb.ToString();
            btnPrint.Enabled = (allRecipients.Count > 0);

            pdfViewer1.LoadDocument(path);

            bbiZoomToWholePage.Checked = true;
            bbiZoomToPageWidth.Checked = false;
            this.bbiZoom.ImageOptions.Image = this.bbiZoomToWholePage.ImageOptions.Image;
            this.bbiZoom.Tag = this.bbiZoomToWholePage.Tag;
            this.bbiZoom.Down = true;

            this.pdfViewer1.ZoomMode = PdfZoomMode.FitToVisible;
            this.UpdateScrollBarVisibility2();
            this.bbiPageCount.Caption = String.Format(iMeetingX.Utils.LocalizedString("PageCountFormat", LOCALE_FILE).Replace("%i", "{0}"), this.pdfViewer1.PageCount);
            this.bbiNextPage.Enabled = (pdfViewer1.CurrentPageNumber < pdfViewer1.PageCount);
            this.bbiPriorPage.Enabled = (pdfViewer1.CurrentPageNumber > 1);
        }


        /// <summary>
        /// Report path for minutes: takes meeting.Entries, sorts it in place by the project's
        /// perform-view sort key and direction, then assigns the minutes print info, which passes
        /// meeting and sorted entries to the report.
        /// </summary>
        public void PrintMeetingMinutes(IMMeeting meeting)
        {
            this.Mode = IMPrintMode.PrintReport;
            _currentEntryList = meeting.Entries;
            _currentMeeting = meeting;
            IMViewConfigPerform configPerform = meeting.Project.DisplayConfig.ConfigPerform;
            string sortKey = configPerform.EntriesSortKey;
            // Descending order is obtained by swapping the comparison arguments, so CompareField
            // is used with the same key in both directions.
            if (configPerform.EntriesSortAscending == true)
                _currentEntryList.Sort((x, y) => x.CompareField(y, sortKey));
            else
                _currentEntryList.Sort((x, y) => y.CompareField(x, sortKey));
            this.CurrentPrintInfo = this._currentMeeting.Project.PrintInfoForReport("IMReportMeetingMinutes");
        }

        /// <summary>
        /// PDF path for minutes: stores the meeting and shows the given file at whole-page zoom;
        /// entries are neither read nor sorted here.
        /// </summary>
        public void PrintMeetingMinutes(string path, IMMeeting meeting)
        {
            this.Mode = IMPrintMode.PrintPdf;
            _currentMeeting = meeting;

            pdfViewer1.LoadDocument(path);

            bbiZoomToWholePage.Checked = true;
            bbiZoomToPageWidth.Checked = false;
            this.bbiZoom.ImageOptions.Image = this.bbiZoomToWholePage.ImageOptions.Image;
            this.bbiZoom.Tag = this.bbiZoomToWholePage.Tag;
            this.bbiZoom.Down = true;

            this.pdfViewer1.ZoomMode = PdfZoomMode.FitToVisible;
            this.UpdateScrollBarVisibility2();
            this.bbiPageCount.Caption = String.Format(iMeetingX.Utils.LocalizedString("PageCountFormat", LOCALE_FILE).Replace("%i", "{0}"), this.pdfViewer1.PageCount);
            this.bbiNextPage.Enabled = (pdfViewer1.CurrentPageNumber < pdfViewer1.PageCount);
            this.bbiPriorPage.Enabled = (pdfViewer1.CurrentPageNumber > 1);
        }

        /// <summary>
        /// Combines the sorting of PrintMeetingMinutes with the recipient setup of SendInvitation
        /// before the minutes report is generated.
        /// </summary>
        public void SendMeetingMinutes( IMMeeting meeting, List<IMParticipant> participants)
        {
            this.Mode = IMPrintMode.SendReport; 
            _currentEntryList = meeting.Entries;
            _currentMeeting = meeting;
            IMViewConfigPerform configPerform = meeting.Project.DisplayConfig.ConfigPerform;
            string sortKey = configPerform.EntriesSortKey;
            if ( configPerform.EntriesSortAscending == true )
                _currentEntryList.Sort((x, y) => x.CompareField(y, sortKey));
            else
                _currentEntryList.Sort((x, y) => y.CompareField(x, sortKey));

            // Suggestions are refreshed before EditValue is set below.
            initEmailTokens(meeting);

            bool excludeAuthor = iMeetingX.Properties.Settings.Default.ExcludeAuthorWhenSendingMails;
            List<string> allRecipients = new List<string>();
            StringBuilder sb = new StringBuilder();

            if ((participants != null) && (participants.Count > 0))
            {
                foreach (IMParticipant p in participants)
                {
                    if (!excludeAuthor || ((meeting.Project.Author == null) || (p != meeting.Project.Author)))
                    {
                        if (!string.IsNullOrWhiteSpace(p.Email))
                        {
                            allRecipients.Add(p.Email);
                            if (sb.Length > 0)
                                sb.Append(";");
                            sb.Append(p.Email);
                        }
                    }
                }
            }
            else
            {
                foreach (IMMeetingParticipant p in meeting.Participants)
                {
                    if (!excludeAuthor || ((meeting.Project.Author == null) || (p.Participant != meeting.Project.Author)))
                    {
                        if (!string.IsNullOrWhiteSpace(p.Participant.Email))
                        {
                            allRecipients.Add(p.Participant.Email);
                            if (sb.Length > 0)
                                sb.Append(";");
                            sb.Append(p.Participant.Email);
                        }
                    }
                }
            }

            teRecipients.EditValue = sb.ToString();
            btnPrint.Enabled = (allRecipients.Count > 0);

            // Die Preview nur für den Bericht anzeigen
            this.CurrentPrintInfo = this._currentMeeting.Project.PrintInfoForReport("IMReportMeetingMinutes");
        }

        /// <summary>
        /// PDF variant for sending minutes: recipients as in the other Send methods, then the file
        /// is loaded at whole-page zoom; entries are neither stored nor sorted.
        /// </summary>
        public void SendMeetingMinutes(string path, IMMeeting meeting, List<IMParticipant> participants)
        {
            this.Mode = IMPrintMode.SendPdf;
            _currentMeeting = meeting;
            
            initEmailTokens(meeting);

            bool excludeAuthor = iMeetingX.Properties.Settings.Default.ExcludeAuthorWhenSendingMails;
            List<string> allRecipients = new List<string>();
            StringBuilder sb = new StringBuilder();

            if ((participants != null) && (participants.Count > 0))
            {
                foreach (IMParticipant p in participants)
                {
                    if (!excludeAuthor || ((meeting.Project.Author == null) || (p != meeting.Project.Author)))
                    {
                        if (!string.IsNullOrWhiteSpace(p.Email))
                        {
                            allRecipients.Add(p.Email);
                            if (sb.Length > 0)
                                sb.Append(";");
                            sb.Append(p.Email);
                        }
                    }
                }
            }
            else
            {
                foreach (IMMeetingParticipant p in meeting.Participants)
                {
                    if (!excludeAuthor || ((meeting.Project.Author == null) || (p.Participant != meeting.Project.Author)))
                    {
                        if (!string.IsNullOrWhiteSpace(p.Participant.Email))
                        {
                            allRecipients.Add(p.Participant.Email);
                            if (sb.Length > 0)
                                sb.Append(";");
                            sb.Append(p.Participant.Email);
                        }
                    }
                }
            }

            teRecipients.EditValue = sb.ToString();
            btnPrint.Enabled = (allRecipients.Count > 0);

            pdfViewer1.LoadDocument(path);

            bbiZoomToWholePage.Checked = true;
            bbiZoomToPageWidth.Checked = false;
            this.bbiZoom.ImageOptions.Image = this.bbiZoomToWholePage.ImageOptions.Image;
            this.bbiZoom.Tag = this.bbiZoomToWholePage.Tag;
            this.bbiZoom.Down = true;

            this.pdfViewer1.ZoomMode = PdfZoomMode.FitToVisible;
            this.UpdateScrollBarVisibility2();
            this.bbiPageCount.Caption = String.Format(iMeetingX.Utils.LocalizedString("PageCountFormat", LOCALE_FILE).Replace("%i", "{0}"), this.pdfViewer1.PageCount);
            this.bbiNextPage.Enabled = (pdfViewer1.CurrentPageNumber < pdfViewer1.PageCount);
            this.bbiPriorPage.Enabled = (pdfViewer1.CurrentPageNumber > 1);
        }

        /// <summary>
        /// Sends a report of loose entries; the meeting is cleared so the CurrentReport setter
        /// takes the entry-list branch, and the print info comes from the main form's current
        /// project. No recipients are filled in here.
        /// </summary>
        public void SendEntryList( List<IMMeetingEntry> entryList)
        {
            this.Mode = IMPrintMode.SendReport;
            _currentMeeting = null;
            _currentEntryList = entryList;
            this.CurrentPrintInfo = MainForm.CurrentProject.PrintInfoForReport("IMReportMeetingEntries");
        }

        /// <summary>
        /// Print counterpart of SendEntryList: clears the meeting so the entry list alone feeds the
        /// entries report of the current project.
        /// </summary>
        public void PrintEntryList(List<IMMeetingEntry> entryList)
        {
            this.Mode = IMPrintMode.PrintReport;
            _currentMeeting = null;
            _currentEntryList = entryList;
            this.CurrentPrintInfo = MainForm.CurrentProject.PrintInfoForReport("IMReportMeetingEntries");
        }

        /// <summary>
        /// Assigning a report feeds it data and schedules generation on the timer; assigning null
        /// empties the print control at once.
        /// </summary>
        public Reports.BaseReport CurrentReport
        {
            get { return this._currentReport; }
            set
            {
                this._currentReport = value;
                if (this._currentReport != null)
                {
                    // Data source is chosen in order: a meeting gets its details plus the entry
                    // list, which may be null for invitations; otherwise a bare entry list is set
                    // as EntriesData; with neither, the print info project's demo meeting is used.
                    if (this._currentMeeting != null)
                    {
                        this._currentReport.AddMeetingDetails(_currentMeeting, _currentEntryList);
                    }
                    else if (this._currentEntryList != null)
                    {
                        this._currentReport.EntriesData = this._currentEntryList;
                    }
                    else
                    {
                        this._currentReport.AddMeetingDetails(this._currentPrintInfo.Project.DemoMeeting);
                    }

                    // Navigation resets to page 1 before the document exists; Next is set once the
                    // timer has generated the pages.
                    this.bbiCurrentPage.EditValue = 1;
                    this.bbiPriorPage.Enabled = false;

                    // reportGenerationTimer has a 500 ms interval in the designer and fires once,
                    // so the setter returns before the document is built.
                    this.reportGenerationTimer.Enabled = true; // start an async generation
                    
                }
                else
                {
                    // Detaches both the printing system and the document and repaints, so no
                    // previous report remains visible.
                    printControl1.PrintingSystem = null;
                    printControl1.Document = null;
                    printControl1.Refresh();
                }
            }
        }

        /// <summary>
        /// Clearing the report first removes the old preview even if the new print info builds
        /// nothing. Once initialized, the galleries are reset for the print info's printer and
        /// defaults, report values are refreshed, and its Report is assigned to CurrentReport,
        /// which starts generation.
        /// </summary>
        public IMPrintInfo CurrentPrintInfo
        {
            get { return this._currentPrintInfo; }
            set
            {
                this.CurrentReport = null;
                this._currentPrintInfo = value;
                if (this._currentPrintInfo != null)
                {
                    if (this._initialized == true)
                    {
                        updatePrinterSettings();
                        this._currentPrintInfo.UpdateReportValues();
                        this.CurrentReport = this._currentPrintInfo.Report;
                    }
                }
                else {
                    this.CurrentReport = null;
                }
            }
        }

        #endregion

        #region private Members

        /// <summary>
        /// Resets every print option for the current print info: copies 1, the configured or
        /// default printer, all pages, one-sided and collated, with gallery images chosen by paper
        /// orientation. Items are checked while _initialization is set so no ItemCheckedChanged
        /// handler runs; _printerSettings is therefore written directly at the end to match what is
        /// shown. Returns at once without a print info.
        /// </summary>
        private void updatePrinterSettings()
        {
            if (this._currentPrintInfo == null)
                return;

            _initialization = true;

            GalleryDropDown gdd = null;
            GalleryItem selectedItem = null;
            GalleryItem showingItem = null;
            
            // Setting 1 raises edtCopies_EditValueChanged, which stores the copy count in
            // _printerSettings.
            edtCopies.EditValue = 1;

            // -------------- Printer ------
            gdd = (GalleryDropDown)this.ddbPrinter.DropDownControl;
            selectedItem = gdd.Gallery.GetCheckedItem();
            showingItem = null;

            // Only with a configured name are all items unchecked and searched by exact caption;
            // with no match, or no name, the default printer is shown instead.
            if (!string.IsNullOrEmpty(_currentPrintInfo.PrinterName))
            {
                gdd.Gallery.BeginUpdate();
                foreach (GalleryItem item in gdd.Gallery.Groups[0].Items)
                {
                    item.Checked = false;
                    if (_currentPrintInfo.PrinterName == item.Caption)
                        showingItem = item;
                }
                gdd.Gallery.EndUpdate();
            }
            if (showingItem == null)
            {
                showingItem = _defaultPrinter;
            }

            if (showingItem != null)
            {
                showingItem.Checked = true;

                this.ddbPrinter.Image = showingItem.Image;
                this.ddbPrinter.Text = showingItem.Caption;
                this.ddbPrinter.Description = showingItem.Description;
                this.ddbPrinter.Tag = showingItem.Tag;
                // Set before the duplex section below, because PrinterSettings.CanDuplex reports
                // on the printer named here.
                _printerSettings.PrinterName = showingItem.Caption;
            }

            // -------------- Print Range -------
            gdd = (GalleryDropDown)this.ddbPrintRange.DropDownControl;
            selectedItem = gdd.Gallery.GetCheckedItem();
            showingItem = null;
            // Any range other than all pages is reset to the first item, which is all pages; the
            // range text is cleared below to match.
            if ((string)selectedItem.Tag != "AllPages")
            {
                showingItem = gdd.Gallery.Groups[0].Items[0];
                showingItem.Checked = true;
            }
            else
                showingItem = selectedItem;

            this.ddbPrintRange.Image = showingItem.Image;
            this.ddbPrintRange.Text = showingItem.Caption;
            this.ddbPrintRange.Description = showingItem.Description;
            this.ddbPrintRange.Tag = showingItem.Tag;

            // Clearing raises edtPageRange_TextChanged, which checks the all-pages item again; the
            // range gallery handler returns early while _initialization is set.
            edtPageRange.EditValue = null;

            // -------------- Duplex ------
            gdd = (GalleryDropDown)this.ddbDuplex.DropDownControl;
            selectedItem = null;
            showingItem = null;

            gdd.Gallery.BeginUpdate();

            // Items are addressed by position in the order CreateDuplexGallery added them: 0
            // one-sided, 1 long edge, 2 short edge, 3 manual.
            selectedItem = gdd.Gallery.Groups[0].Items[0];
            if (_currentPrintInfo.PaperOrientation == IMPaperOrientation.Portrait)
                selectedItem.Image = iMeetingX.Properties.Resources.PrintSimplexV;
            else
                selectedItem.Image = iMeetingX.Properties.Resources.PrintSimplexH;
            selectedItem.Checked = true;
            showingItem = selectedItem;

            selectedItem = gdd.Gallery.Groups[0].Items[1];
            if (_currentPrintInfo.PaperOrientation == IMPaperOrientation.Portrait)
                selectedItem.Image = iMeetingX.Properties.Resources.PrintDuplexLongPageV;
            else
                selectedItem.Image = iMeetingX.Properties.Resources.PrintDuplexLongPageH;
            selectedItem.Checked = false;
            // Two-sided items are hidden on printers that cannot duplex; the one-sided and manual
            // items stay visible.
            selectedItem.Visible = _printerSettings.CanDuplex;

            selectedItem = gdd.Gallery.Groups[0].Items[2];
            if (_currentPrintInfo.PaperOrientation == IMPaperOrientation.Portrait)
                selectedItem.Image = iMeetingX.Properties.Resources.PrintDuplexShortPageV;
            else
                selectedItem.Image = iMeetingX.Properties.Resources.PrintDuplexShortPageH;
            selectedItem.Checked = false;
            selectedItem.Visible = _printerSettings.CanDuplex;

            selectedItem = gdd.Gallery.Groups[0].Items[3];
            selectedItem.Checked = false;

            gdd.Gallery.EndUpdate();
            // Rows sized to the visible items: 4 with duplex support, otherwise 2 for one-sided
            // and manual.
            gdd.Gallery.RowCount = _printerSettings.CanDuplex ? 4 : 2;

            // The drop-down button mirrors the one-sided item just checked.
            this.ddbDuplex.Image = showingItem.Image;
            this.ddbDuplex.Text = showingItem.Caption;
            this.ddbDuplex.Description = showingItem.Description;
            this.ddbDuplex.Tag = showingItem.Tag;

            // -------------- Sort --------
            gdd = (GalleryDropDown)this.ddbSort.DropDownControl;
            selectedItem = gdd.Gallery.GetCheckedItem();
            showingItem = null;

            gdd.Gallery.BeginUpdate();
            // Position 0 is collated, position 1 separated, as added by CreateCollateGallery.
            selectedItem = gdd.Gallery.Groups[0].Items[0];
            if (_currentPrintInfo.PaperOrientation == IMPaperOrientation.Portrait)
                selectedItem.Image = iMeetingX.Properties.Resources.PrintSortedV;
            else
                selectedItem.Image = iMeetingX.Properties.Resources.PrintSortedH;
            selectedItem.Checked = true;
            showingItem = selectedItem;

            selectedItem = gdd.Gallery.Groups[0].Items[1];
            if (_currentPrintInfo.PaperOrientation == IMPaperOrientation.Portrait)
                selectedItem.Image = iMeetingX.Properties.Resources.PrintSeparatedV;
            else
                selectedItem.Image = iMeetingX.Properties.Resources.PrintSeparatedV;
            selectedItem.Checked = false;
            gdd.Gallery.EndUpdate();

            this.ddbSort.Image = showingItem.Image;
            this.ddbSort.Text = showingItem.Caption;
            this.ddbSort.Description = showingItem.Description;
            this.ddbSort.Tag = showingItem.Tag;

            // Written directly because the handlers were suppressed above; these values match the
            // items now shown as checked.
            _printerSettings.PrintRange = PrintRange.AllPages;
            _printerSettings.Duplex = Duplex.Simplex;
            _printerSettings.Collate = true;

            _initialization = false; 
        }

        # region Setup Ribbon Galleries
        /// <summary>
        /// Builds a gallery drop-down styled as a single-column list: 32×32 images left of
        /// left-aligned captions and descriptions, vertical sizing with an automatic scroll bar,
        /// and radio-style checking within a group. One empty group is added, so every caller fills
        /// and indexes Groups[0].
        /// </summary>
        private GalleryDropDown CreateListBoxGallery()
        {
            GalleryDropDown gdd = new GalleryDropDown();

            gdd.Gallery.FixedImageSize = true;
            gdd.Gallery.ImageSize = new Size(32, 32);
            gdd.Gallery.ShowItemText = true;
            gdd.Gallery.ColumnCount = 1;
            gdd.Gallery.CheckDrawMode = DevExpress.XtraBars.Ribbon.Gallery.CheckDrawMode.OnlyImage;
            gdd.Gallery.ShowGroupCaption = false;
            gdd.Gallery.AutoSize = DevExpress.XtraBars.Ribbon.GallerySizeMode.Default;
            gdd.Gallery.SizeMode = DevExpress.XtraBars.Ribbon.GallerySizeMode.Vertical;
            gdd.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Auto;
            // Only one item per group can be checked; the handlers act only on items whose Checked
            // became true.
            gdd.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadioInGroup;
            gdd.Gallery.DistanceItemImageToText = 12;
            gdd.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
            gdd.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomInside;
            gdd.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            gdd.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gdd.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gdd.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseTextOptions = true;
            gdd.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gdd.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gdd.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseTextOptions = true;
            gdd.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gdd.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gdd.Gallery.Appearance.ItemDescriptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gdd.Gallery.Appearance.ItemDescriptionAppearance.Normal.Options.UseTextOptions = true;
            gdd.Gallery.Appearance.ItemDescriptionAppearance.Hovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gdd.Gallery.Appearance.ItemDescriptionAppearance.Hovered.Options.UseTextOptions = true;
            gdd.Gallery.Appearance.ItemDescriptionAppearance.Pressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gdd.Gallery.Appearance.ItemDescriptionAppearance.Pressed.Options.UseTextOptions = true;

            gdd.Gallery.Groups.Add(new GalleryItemGroup());
            gdd.Gallery.StretchItems = true;

            return gdd;
        }

        /// <summary>
        /// Lists installed printers from WMI as gallery items with icon, name and status or error
        /// text, checks the default printer and shows it on ddbPrinter. ManagementException is
        /// caught and written to the console, leaving the gallery with the items added before the
        /// failure.
        /// </summary>
        private GalleryDropDown CreatePrintersGallery(BarManager manager)
        {
            GalleryDropDown gdd = CreateListBoxGallery();
            
            _defaultPrinter = null;

            try
            {
                GalleryItem item;

                string name = "";
                ushort status = 0;
                ushort errorState = 0;
                bool isDefault = false;
                short[] capabilities = new short[] { };

                // The icon lookup needs a window handle, taken from the bar manager's form, which
                // the designer sets to this control.
                if (printerIcons == null)
                    printerIcons = PrinterIcons.GetPrintersWithIcons(manager.Form.Handle);

                // Queried only while the static cache is empty; later instances reuse the
                // collection. The searcher is disposed after Get, while the returned collection is
                // kept.
                if (printers == null)
                {
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Name, PrinterStatus, DetectedErrorState, Default, Capabilities from Win32_Printer"))
                    {
                        printers = searcher.Get();
                    }
                }

                try
                {
                    foreach (ManagementObject printer in printers)
                    {
                        name = printer.GetPropertyValue("Name") as string;
                        status = (ushort)printer.GetPropertyValue("PrinterStatus");
                        errorState = (ushort)printer.GetPropertyValue("DetectedErrorState");
                        isDefault = (bool)printer.GetPropertyValue("Default");
                        capabilities = (short[])printer.GetPropertyValue("Capabilities");

                        item = new GalleryItem();
                        // Icon keys are printer names; the icon is converted to a bitmap for the
                        // gallery.
                        if (printerIcons.ContainsKey(name))
                            item.Image = printerIcons[name].ToBitmap();
                        else
                            item.Image = iMeetingX.Properties.Resources.Print_32x;

                        item.Caption = name;

                        // A non-zero error state takes precedence over the status text, whatever
                        // the status says.
                        if (errorState > 0)
                            item.Description = printerErrorState[errorState];
                        else
                            item.Description = printerStatus[status];

                        gdd.Gallery.Groups[0].Items.Add(item);

                        // If several printers report Default, the last one enumerated wins.
                        if (isDefault)
                            _defaultPrinter = item;
                    }
                }
                catch ( ManagementException err ) {
                    Console.WriteLine(err.Message);
                }
            }
            catch (ManagementException err)
            {
                Console.WriteLine(err.Message);
            }

            // Without a default flag the first listed printer is used; with no printers at all
            // _defaultPrinter stays null and the button keeps its designer text.
            if (_defaultPrinter == null)
            {
                if (gdd.Gallery.Groups[0].Items.Count > 0)
                    _defaultPrinter = gdd.Gallery.Groups[0].Items[0];
            }

            if (_defaultPrinter != null)
            {
                _defaultPrinter.Checked = true;
                // Leading spaces are trimmed only for the button text; the item caption stays as
                // listed, and updatePrinterSettings compares that caption with the configured
                // name.
                this.ddbPrinter.Text = _defaultPrinter.Caption.TrimStart();
                this.ddbPrinter.Image = _defaultPrinter.Image;
            }

            // One row per printer so the list can show all of them.
            gdd.Gallery.RowCount = gdd.Gallery.Groups[0].Items.Count;
            gdd.Manager = manager;
            // Attached after the default was checked, so that initial check does not reach the
            // handler.
            gdd.Gallery.ItemCheckedChanged += new GalleryItemEventHandler(OnPrinterGalleryItemCheckedChanged);

            return gdd;
        }

        /// <summary>
        /// Three range choices tagged "AllPages", "CurPages" and "CustomPages"; the tags drive both
        /// the range handler and the print code, and the order matters because other methods
        /// address items 0 and 2 by index.
        /// </summary>
        private GalleryDropDown CreatePrintRangeGallery(BarManager manager)
        {
            GalleryDropDown gdd = CreateListBoxGallery();

            GalleryItem itemAllPages = new GalleryItem();
            itemAllPages.Image = iMeetingX.Properties.Resources.PrintAllPages32;
            itemAllPages.Caption = iMeetingX.Utils.LocalizedString("IMPrintRangeAllPagesTitle", LOCALE_FILE);
            itemAllPages.Description = iMeetingX.Utils.LocalizedString("IMPrintRangeAllPagesDescription", LOCALE_FILE);
            itemAllPages.Tag = "AllPages";

            GalleryItem itemCurrentPage = new GalleryItem();
            itemCurrentPage.Image = iMeetingX.Properties.Resources.PrintCurrentPage32;
            itemCurrentPage.Caption = iMeetingX.Utils.LocalizedString("IMPrintRangeCurrentPageTitle", LOCALE_FILE);
            itemCurrentPage.Description = iMeetingX.Utils.LocalizedString("IMPrintRangeCurrentPageDescription", LOCALE_FILE);
            itemCurrentPage.Tag = "CurPages";

            GalleryItem itemCustomPages = new GalleryItem();
            itemCustomPages.Image = iMeetingX.Properties.Resources.PrintCustomPages32;
            itemCustomPages.Caption = iMeetingX.Utils.LocalizedString("IMPrintRangeCustomTitle", LOCALE_FILE);
            itemCustomPages.Description = iMeetingX.Utils.LocalizedString("IMPrintRangeCustomDescription", LOCALE_FILE);
            itemCustomPages.Tag = "CustomPages";

            itemAllPages.Checked = true;

            gdd.Gallery.Groups[0].Items.Add(itemAllPages);
            gdd.Gallery.Groups[0].Items.Add(itemCurrentPage);
            gdd.Gallery.Groups[0].Items.Add(itemCustomPages);
            gdd.Gallery.RowCount = gdd.Gallery.Groups[0].Items.Count;
            gdd.Gallery.ItemCheckedChanged += new GalleryItemEventHandler(OnPrintRangeGalleryItemCheckedChanged);
            gdd.Manager = manager;
            return gdd;
        }

        /// <summary>
        /// Four choices in fixed order: one-sided, two-sided long edge, two-sided short edge and
        /// manual, identified by string tags; portrait images are used until updatePrinterSettings
        /// swaps them by orientation.
        /// </summary>
        private GalleryDropDown CreateDuplexGallery(BarManager manager)
        {
            GalleryDropDown gdd = CreateListBoxGallery();

            GalleryItem item;

            item = new GalleryItem();
            item.Image = iMeetingX.Properties.Resources.PrintSimplexV;
            item.Caption = iMeetingX.Utils.LocalizedString("IMSimplexTitle", LOCALE_FILE);
            item.Description = iMeetingX.Utils.LocalizedString("IMSimplexDescription", LOCALE_FILE);
            item.Tag = "Simplex";
            item.Checked = true;
            gdd.Gallery.Groups[0].Items.Add(item);

            item = new GalleryItem();
            item.Image = iMeetingX.Properties.Resources.PrintDuplexLongPageV;
            item.Caption = iMeetingX.Utils.LocalizedString("IMDuplexLongTitle", LOCALE_FILE);
            item.Description = iMeetingX.Utils.LocalizedString("IMDuplexLongDescription", LOCALE_FILE);
            item.Tag = "DuplexLong";
            gdd.Gallery.Groups[0].Items.Add(item);

            item = new GalleryItem();
            item.Image = iMeetingX.Properties.Resources.PrintDuplexShortPageV;
            item.Caption = iMeetingX.Utils.LocalizedString("IMDuplexShortTitle", LOCALE_FILE);
            item.Description = iMeetingX.Utils.LocalizedString("IMDuplexShortDescription", LOCALE_FILE);
            item.Tag = "DuplexShort";
            gdd.Gallery.Groups[0].Items.Add(item);

            item = new GalleryItem();
            item.Image = iMeetingX.Properties.Resources.PrintDuplexManual;
            item.Caption = iMeetingX.Utils.LocalizedString("IMDuplexManualTitle", LOCALE_FILE);
            item.Description = iMeetingX.Utils.LocalizedString("IMDuplexManualDescription", LOCALE_FILE);
            item.Tag = "DuplexManual";
            gdd.Gallery.Groups[0].Items.Add(item);

            gdd.Gallery.RowCount = gdd.Gallery.Groups[0].Items.Count;
            gdd.Gallery.ItemCheckedChanged += new GalleryItemEventHandler(OnDuplexGalleryItemCheckedChanged);
            gdd.Manager = manager;
            return gdd;
        }


        /// <summary>
        /// Two choices whose Tag is a bool, true for collated and false for separated;
        /// OnCollateGalleryItemCheckedChanged casts the tag straight to Collate.
        /// </summary>
        private GalleryDropDown CreateCollateGallery(BarManager manager)
        {
            GalleryDropDown gdd = CreateListBoxGallery();

            GalleryItem item;

            item = new GalleryItem();
            item.Image = iMeetingX.Properties.Resources.PrintSortedV;
            item.Caption = iMeetingX.Utils.LocalizedString("IMCollatedTitle", LOCALE_FILE);
            item.Description = iMeetingX.Utils.LocalizedString("IMCollatedDescription", LOCALE_FILE);
            item.Tag = true;
            item.Checked = true;
            gdd.Gallery.Groups[0].Items.Add(item);

            item = new GalleryItem();
            item.Image = iMeetingX.Properties.Resources.PrintSeparatedV;
            item.Caption = iMeetingX.Utils.LocalizedString("IMSeparatedTitle", LOCALE_FILE);
            item.Description = iMeetingX.Utils.LocalizedString("IMSeparatedDescription", LOCALE_FILE);
            item.Tag = false;
            gdd.Gallery.Groups[0].Items.Add(item);

            gdd.Gallery.RowCount = gdd.Gallery.Groups[0].Items.Count;
            gdd.Gallery.ItemCheckedChanged += new GalleryItemEventHandler(OnCollateGalleryItemCheckedChanged);
            gdd.Manager = manager;
            return gdd;
        }


        /// <summary>
        /// Applies a newly chosen printer: updates the button and _printerSettings.PrinterName,
        /// then re-evaluates which two-sided items the new printer supports. If the shown duplex
        /// choice is hidden now, the duplex button falls back to the one-sided item.
        /// </summary>
        private void OnPrinterGalleryItemCheckedChanged(object sender, GalleryItemEventArgs e)
        {
            if (_initialization == true)
                return;

            if (_printerSettings == null)
                return;

            // Checking one item unchecks the previous one; only the newly checked item is handled.
            if (e.Item.Checked == false)
                return;

            // Printer
            this.ddbPrinter.Image = e.Item.Image;
            this.ddbPrinter.Text = e.Item.Caption;
            this.ddbPrinter.Description = e.Item.Description;
            this.ddbPrinter.Tag = e.Item.Tag;
            // Must precede the CanDuplex reads below, which query the printer named here.
            _printerSettings.PrinterName = e.Item.Caption;

            // Duplex
            GalleryDropDown gdd = (GalleryDropDown)this.ddbDuplex.DropDownControl;
            GalleryItem selectedItem = gdd.Gallery.GetCheckedItem();
            GalleryItem showingItem = null;

            showingItem = gdd.Gallery.Groups[0].Items[1];
            showingItem.Checked = false;
            showingItem.Visible = _printerSettings.CanDuplex;
            // If the checked item was just hidden, the button shows the one-sided item instead.
            if (selectedItem == showingItem)
                selectedItem = gdd.Gallery.Groups[0].Items[0];

            showingItem = gdd.Gallery.Groups[0].Items[2];
            // Short-edge image orientation comes from the print info when a report is shown; else
            // from PDF page 1, portrait when taller than wide (e.g. 600×800); else portrait by
            // default.
            if (_currentPrintInfo != null)
            {
                if (_currentPrintInfo.PaperOrientation == IMPaperOrientation.Portrait)
                    showingItem.Image = iMeetingX.Properties.Resources.PrintDuplexShortPageV;
                else
                    showingItem.Image = iMeetingX.Properties.Resources.PrintDuplexShortPageH;
            }
            else if (pdfViewer1.IsDocumentOpened == true)
            {
                var size = pdfViewer1.GetPageSize(1);
                if (size.Height > size.Width)
                    showingItem.Image = iMeetingX.Properties.Resources.PrintDuplexShortPageV;
                else
                    showingItem.Image = iMeetingX.Properties.Resources.PrintDuplexShortPageH;
            }
            else
            {
                showingItem.Image = iMeetingX.Properties.Resources.PrintDuplexShortPageV;
            }

            showingItem.Checked = false;
            showingItem.Visible = _printerSettings.CanDuplex;
            if (selectedItem == showingItem)
                selectedItem = gdd.Gallery.Groups[0].Items[0];

            // Same row rule as in updatePrinterSettings.
            gdd.Gallery.RowCount = _printerSettings.CanDuplex ? 4 : 2;

            this.ddbDuplex.Image = selectedItem.Image;
            this.ddbDuplex.Text = selectedItem.Caption;
            this.ddbDuplex.Description = selectedItem.Description;
            this.ddbDuplex.Tag = selectedItem.Tag;
        }

        /// <summary>
        /// Mirrors the chosen range on the button and maps its tag onto
        /// _printerSettings.PrintRange. The tag left on ddbPrintRange is what btnPrint_Click and
        /// printingSystem_StartPrint read to detect the current-page choice.
        /// </summary>
        private void OnPrintRangeGalleryItemCheckedChanged(object sender, GalleryItemEventArgs e)
        {
            if (_initialization == true)
                return;

            if (_printerSettings == null)
                return;

            if (e.Item.Checked == false)
                return;

            // PrintRange
            this.ddbPrintRange.Image = e.Item.Image;
            this.ddbPrintRange.Text = e.Item.Caption;
            this.ddbPrintRange.Description = e.Item.Description;
            this.ddbPrintRange.Tag = e.Item.Tag;

            string tag = (string)this.ddbPrintRange.Tag;
            if (tag == "AllPages")
                _printerSettings.PrintRange = System.Drawing.Printing.PrintRange.AllPages;
            else if (tag == "CurPages")
                _printerSettings.PrintRange = System.Drawing.Printing.PrintRange.AllPages; // the current page is picked when printing (Mono refuses CurrentPage here)
            else if (tag == "CustomPages")
                _printerSettings.PrintRange = System.Drawing.Printing.PrintRange.SomePages;
        }


        /// <summary>
        /// Maps the chosen tag to System.Drawing duplex modes, taking orientation into account: in
        /// portrait, long edge is Vertical and short edge Horizontal; in landscape these swap.
        /// Without a print info, as in the PDF modes, the portrait mapping applies.
        /// </summary>
        private void OnDuplexGalleryItemCheckedChanged(object sender, GalleryItemEventArgs e)
        {
            if (_initialization == true)
                return;

            if (_printerSettings == null)
                return;


            if (e.Item.Checked == false)
                return;

            // Duplex
            this.ddbDuplex.Image = e.Item.Image;
            this.ddbDuplex.Text = e.Item.Caption;
            this.ddbDuplex.Description = e.Item.Description;
            this.ddbDuplex.Tag = e.Item.Tag;

            string tag = (string)this.ddbDuplex.Tag;

            bool isLandscape = (_currentPrintInfo != null && _currentPrintInfo.PaperOrientation == IMPaperOrientation.Landscape);
            if (tag == "Simplex")
                _printerSettings.Duplex = System.Drawing.Printing.Duplex.Simplex;
            else if (tag == "DuplexLong")
                _printerSettings.Duplex = isLandscape ? System.Drawing.Printing.Duplex.Horizontal : System.Drawing.Printing.Duplex.Vertical;
            else if (tag == "DuplexShort")
                _printerSettings.Duplex = !isLandscape ? System.Drawing.Printing.Duplex.Horizontal : System.Drawing.Printing.Duplex.Vertical;
            else if (tag == "DuplexManual")
            {
                // cannot simulate manual duplex, when the drivers we use define what duplex means (long page or short page)
            }
        }

        /// <summary>
        /// Mirrors the choice on the sort button and stores its bool tag as the collate flag.
        /// </summary>
        private void OnCollateGalleryItemCheckedChanged(object sender, GalleryItemEventArgs e)
        {
            if (_initialization == true)
                return;

            if (_printerSettings == null)
                return;

            if (e.Item.Checked == false)
                return;

            // Collate
            this.ddbSort.Image = e.Item.Image;
            this.ddbSort.Text = e.Item.Caption;
            this.ddbSort.Description = e.Item.Description;
            this.ddbSort.Tag = e.Item.Tag;

            _printerSettings.Collate = (bool)this.ddbSort.Tag;
        }

        #endregion

        /// <summary>
        /// Opens the printer properties for the shared _printerSettings, owned by the form hosting
        /// this control.
        /// </summary>
        private void hlblPrinterSetup_Click(object sender, EventArgs e)
        {
            Utils.ShowPrinterProperties(this.FindForm().Handle, this._printerSettings);
        }

        /// <summary>
        /// Steps back one page in whichever viewer is visible and refreshes both navigation
        /// buttons. The report viewer uses a 0-based SelectedPageIndex checked against the report's
        /// page count; the PDF viewer uses a 1-based CurrentPageNumber.
        /// </summary>
        private void bbiPriorPage_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (printControl1.Visible == true)
            {
                if (printControl1.SelectedPageIndex > 0)
                    printControl1.SelectedPageIndex--;

                // With 3 pages and index 1 after stepping back, 1 + 1 < 3 keeps Next enabled and 1
                // > 0 keeps Previous enabled.
                bbiNextPage.Enabled = ((printControl1.SelectedPageIndex + 1) < _currentReport.Pages.Count);
                bbiPriorPage.Enabled = (printControl1.SelectedPageIndex > 0);
            }
            else
            {
                if (pdfViewer1.CurrentPageNumber > 1)
                    pdfViewer1.CurrentPageNumber--;

                bbiNextPage.Enabled = (pdfViewer1.CurrentPageNumber < pdfViewer1.PageCount);
                bbiPriorPage.Enabled = (pdfViewer1.CurrentPageNumber > 1);
            }
        }

        /// <summary>
        /// Mirror of bbiPriorPage; the page change also raises the viewer's page-changed event,
        /// which updates the toolbar page box.
        /// </summary>
        private void bbiNextPage_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (printControl1.Visible == true)
            {
                if (printControl1.SelectedPageIndex < (this._currentReport.Pages.Count - 1))
                    this.printControl1.SelectedPageIndex++;

                bbiNextPage.Enabled = ((printControl1.SelectedPageIndex + 1) < _currentReport.Pages.Count);
                bbiPriorPage.Enabled = (printControl1.SelectedPageIndex > 0);
            }
            else
            {
                if (pdfViewer1.CurrentPageNumber < pdfViewer1.PageCount)
                    pdfViewer1.CurrentPageNumber++;

                bbiNextPage.Enabled = (pdfViewer1.CurrentPageNumber < pdfViewer1.PageCount);
                bbiPriorPage.Enabled = (pdfViewer1.CurrentPageNumber > 1);
            }
        }

        /// <summary>
        /// Jumps to the page typed or spun in the toolbar box. The box shows 1-based numbers,
        /// converted to a 0-based index for the range check. Out-of-range input beeps and writes
        /// the current page back, which raises this handler again with a valid value.
        /// </summary>
        private void bbiCurrentPage_EditValueChanged(object sender, EventArgs e)
        {
            int newPageIndex = Convert.ToInt32(this.bbiCurrentPage.EditValue);
            newPageIndex--;

            if (printControl1.Visible == true)
            {
                if ((newPageIndex >= 0) && (newPageIndex < this._currentReport.Pages.Count))
                    this.printControl1.SelectedPageIndex = newPageIndex;
                else
                {
                    // E.g. 5 pages and input 7: index 6 is not below 5, so the box is reset to the
                    // selected page.
                    SystemSounds.Beep.Play();
                    this.bbiCurrentPage.EditValue = this.printControl1.SelectedPageIndex + 1;
                }
            }
            else
            {
                if ((newPageIndex >= 0) && (newPageIndex < pdfViewer1.PageCount))
                    pdfViewer1.CurrentPageNumber = newPageIndex + 1;
                else
                {
                    SystemSounds.Beep.Play();
                    this.bbiCurrentPage.EditValue = pdfViewer1.CurrentPageNumber;
                }
            }
        }
        /// <summary>
        /// Chooses scroll bar visibility for the report preview by comparing the control's size
        /// with the page size at the current zoom, less 5 pixels. Example: a page 800 wide at zoom
        /// 0.5 gives 395; a 562-wide control is wider, so the horizontal bar is Auto. Without a
        /// printing system both bars return to Auto.
        /// </summary>
        private void UpdateScrollBarVisibility()
        {
            if (printControl1.PrintingSystem == null)
            {
                printControl1.HorizontalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Auto;
                printControl1.VerticalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Auto;
                return;
            }

            Rectangle pageRect = printControl1.PrintingSystem.PageBounds;
            pageRect.Width = (int)(pageRect.Width * printControl1.Zoom) - 5;
            pageRect.Height = (int)(pageRect.Height * printControl1.Zoom) - 5;

            if (printControl1.Width > pageRect.Width)
                printControl1.HorizontalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Auto;
            else
                printControl1.HorizontalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Never;

            if (printControl1.Height > pageRect.Height)
                printControl1.VerticalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Auto;
            else
                printControl1.VerticalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Never;
        }

        /// <summary>
        /// Shows each of the PDF viewer's internal scroll bars only while it is enabled. It reaches
        /// them by position in the viewer's child control tree (the document viewer at Controls[0],
        /// the horizontal bar at its Controls[1], the vertical bar inside its Controls[2]), so it
        /// depends on that layout. Does nothing when no document is open.
        /// </summary>
        private void UpdateScrollBarVisibility2()
        {
            if (pdfViewer1.IsDocumentOpened == false)
                return;

            Control doc = this.pdfViewer1.Controls[0] as DevExpress.XtraPdfViewer.Native.PdfDocumentViewer;

            Control hzControl = doc.Controls[1];
            hzControl.Visible = hzControl.Enabled;

            Control vzControl = doc.Controls[2].Controls[0];
            vzControl.Visible = vzControl.Enabled;
        }

        /// <summary>
        /// Converts the track bar position (0–80, middle 40) to a zoom percent on two linear
        /// halves: 0–40 maps to 10–100 %, 40–80 to 100–500 %. E.g. 20 gives 10 + 90·20/40 = 55, and
        /// 60 gives 100 + 400·20/40 = 300; integer division truncates.
        /// </summary>
        private int GetZoomValue()
        {
            if (zoomTrackBarControl1.Value <= 40)
            {
                return 10 + (90 * (zoomTrackBarControl1.Value) / 40);
            }
            else
            {
                return 100 + (400 * (zoomTrackBarControl1.Value - 40) / 40);
            }
        }

        /// <summary>
        /// Inverse of GetZoomValue, clamped to 0–80: 55 % gives 40·45/90 = 20, 300 % gives
        /// 40·200/400 + 40 = 60, and 1000 % would give 130, clamped to 80. Truncation can land one
        /// step low: 99 % gives 39, which maps back to 97 %.
        /// </summary>
        private int ZoomValueToValue(int zoomValue)
        {
            if (zoomValue < 100)
                return Math.Min(80, Math.Max(0, 40 * (zoomValue - 10) / 90));
            else
                return Math.Min(80, Math.Max(0, 40 * (zoomValue - 100) / 400 + 40));
        }

        #endregion

        #region Control Handling

        /// <summary>
        /// Applies a typed zoom percent to the visible viewer and moves the track bar to match. A
        /// manual zoom releases the fit button; the report viewer switches to column view before
        /// its Zoom is set as a fraction (150 becomes 1.5), while the PDF viewer gets Custom mode
        /// with the percent as ZoomFactor. Parse failures such as empty text are ignored.
        /// </summary>
        private void zoomTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Skips values written by the viewers' own zoom events.
            if (_updateZoom)
            {
                return;
            }

            if (this.printControl1.Visible == true)
            {
                try
                {
                    int zoomValue = Int32.Parse(zoomTextEdit.EditValue.ToString());
                    zoomTrackBarControl1.Value = ZoomValueToValue(zoomValue);
                    bbiZoom.Down = false;
                    this.printControl1.SetPageView(PageViewModes.Columns);
                    this.printControl1.Zoom = 0.01f * zoomValue;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    int zoomValue = Int32.Parse(zoomTextEdit.EditValue.ToString());
                    zoomTrackBarControl1.Value = ZoomValueToValue(zoomValue);
                    bbiZoom.Down = false;
                    this.pdfViewer1.ZoomMode = PdfZoomMode.Custom;
                    this.pdfViewer1.ZoomFactor = zoomValue;
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Writes the mapped percent into the text box, whose handler then applies it to the
        /// viewer.
        /// </summary>
        private void zoomTrackBarControl1_EditValueChanged(object sender, EventArgs e)
        {
            if (_updateZoom)
            {
                return;
            }

            zoomTextEdit.EditValue = GetZoomValue();
        }

        private void printControl1_SizeChanged(object sender, EventArgs e)
        {
            // Whether the page fits depends on the control size, so the scroll bars are rechecked
            // on resize.
            UpdateScrollBarVisibility();
        }

        /// <summary>
        /// Reflects a zoom change made by the viewer itself in the text box as a floored percent,
        /// e.g. 0.4567 shows 45. The flag stops zoomTextEdit_EditValueChanged from applying that
        /// value back and switching to column view; finally clears it even if the update throws.
        /// </summary>
        private void printControl1_ZoomChanged(object sender, EventArgs e)
        {
            _updateZoom = true;
            try
            {
                zoomTextEdit.EditValue = Math.Floor(printControl1.Zoom * 100);
                UpdateScrollBarVisibility();
            }
            finally
            {
                _updateZoom = false;
            }
        }

        private void printControl1_SelectedPageChanged(object sender, EventArgs e)
        {
            // Keeps the toolbar box 1-based; the box's own handler then selects the same index
            // again, which is within range.
            bbiCurrentPage.EditValue = printControl1.SelectedPageIndex + 1;
        }


        private void pdfViewer1_SizeChanged(object sender, EventArgs e)
        {
            UpdateScrollBarVisibility2();
        }

        private void pdfViewer1_ZoomChanged(object sender, PdfZoomChangedEventArgs e)
        {
            _updateZoom = true;
            try
            {
                // ZoomFactor is already a percent, so it is only floored before display.
                zoomTextEdit.EditValue = Math.Floor(pdfViewer1.ZoomFactor);
                UpdateScrollBarVisibility2();
            }
            finally
            {
                _updateZoom = false;
            }
        }

        private void pdfViewer1_CurrentPageChanged(object sender, PdfCurrentPageChangedEventArgs e)
        {
            // CurrentPageNumber is 1-based like the box, so no conversion is needed.
            bbiCurrentPage.EditValue = pdfViewer1.CurrentPageNumber;
        }



        /// <summary>
        /// bbiZoom is a check drop-down that may be released (AllowAllUp), so a click toggles Down.
        /// Pressed reapplies the fit mode stored in its Tag ("Width" fits page width, anything else
        /// the whole page); released switches to column view for reports or actual size for PDFs.
        /// </summary>
        private void bbiZoomToPage_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (printControl1.Visible == true)
            {
                if (bbiZoom.Down == true)
                {
                    if ((string)bbiZoom.Tag == "Width")
                        printControl1.SetPageView(PageViewModes.PageWidth);
                    else
                        printControl1.SetPageView(1, 1);
                }
                else
                    printControl1.SetPageView(PageViewModes.Columns);
            }
            else
            {
                if (bbiZoom.Down == true)
                {
                    if ((string)bbiZoom.Tag == "Width")
                        this.pdfViewer1.ZoomMode = PdfZoomMode.FitToWidth;
                    else
                        this.pdfViewer1.ZoomMode = PdfZoomMode.FitToVisible;
                }
                else
                {
                    this.pdfViewer1.ZoomMode = PdfZoomMode.ActualSize;
                }

                UpdateScrollBarVisibility2();
            }

        }

        /// <summary>
        /// Makes page width the remembered fit mode by copying this item's image and Tag into
        /// bbiZoom, presses it and unchecks the whole-page item, then applies the fit to the
        /// visible viewer.
        /// </summary>
        private void bbiZoomToPageWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.bbiZoom.ImageOptions.Image = this.bbiZoomToPageWidth.ImageOptions.Image;
            this.bbiZoom.Tag = this.bbiZoomToPageWidth.Tag;
            this.bbiZoom.Down = true;
            this.bbiZoomToWholePage.Checked = false;

            if (printControl1.Visible == true)
            {
                printControl1.SetPageView(PageViewModes.PageWidth);
            }
            else 
            {
                this.pdfViewer1.ZoomMode = PdfZoomMode.FitToWidth;
                this.UpdateScrollBarVisibility2();
            }

        }

        /// <summary>
        /// Counterpart for whole-page fit; for reports a 1×1 page view shows one entire page.
        /// </summary>
        private void bbiZoomToWholePage_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.bbiZoom.ImageOptions.Image = this.bbiZoomToWholePage.ImageOptions.Image;
            this.bbiZoom.Tag = this.bbiZoomToWholePage.Tag;
            this.bbiZoom.Down = true;
            this.bbiZoomToPageWidth.Checked = false;

            if (printControl1.Visible == true)
            {
                printControl1.SetPageView(1, 1);
            }
            else 
            {
                this.pdfViewer1.ZoomMode = PdfZoomMode.FitToVisible;
                this.UpdateScrollBarVisibility2();
            }
        }


        /// <summary>
        /// One-shot step that turns the current report into a previewed document. The report's
        /// printing system is attached, the zoom controls are reset to whole page and the view set
        /// to one page before the document is created; the page count caption and navigation
        /// buttons are then taken from the generated pages.
        /// </summary>
        private void reportGenerationTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first so the timer fires only once per CurrentReport assignment.
            reportGenerationTimer.Enabled = false;

            // Print Control
            if (this._currentReport != null)
            {
                printControl1.PrintingSystem = _currentReport.PrintingSystem;
                printControl1.ShowPageMargins = false;

                bbiZoomToWholePage.Checked = true;
                bbiZoomToPageWidth.Checked = false;
                this.bbiZoom.ImageOptions.Image = this.bbiZoomToWholePage.ImageOptions.Image;
                this.bbiZoom.Tag = this.bbiZoomToWholePage.Tag;
                this.bbiZoom.Down = true;

                printControl1.SetPageView(1, 1);
                this._currentReport.CreateDocument(false);
                this.bbiPageCount.Caption = String.Format(iMeetingX.Utils.LocalizedString("PageCountFormat", LOCALE_FILE).Replace("%i", "{0}"), this._currentReport.Pages.Count);
                this.bbiNextPage.Enabled = ((printControl1.SelectedPageIndex + 1) < _currentReport.Pages.Count);
                this.bbiPriorPage.Enabled = (printControl1.SelectedPageIndex > 0);
            }
            else
            {
                printControl1.PrintingSystem = null;
                printControl1.Document = null;
                printControl1.Refresh();
            }
        }

        private void edtCopies_EditValueChanged(object sender, EventArgs e)
        {
            // The editor holds a decimal while PrinterSettings.Copies takes a short. This also
            // runs when updatePrinterSettings sets 1.
            short value = Convert.ToInt16(edtCopies.EditValue);
            _printerSettings.Copies = value;
        }
       
        /// <summary>
        /// Typing a range checks the custom-pages item (index 2), clearing it checks all pages
        /// (index 0); the range gallery's handler then updates the button and PrintRange unless
        /// _initialization is set.
        /// </summary>
        private void edtPageRange_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.edtPageRange.Text))
            {
                GalleryDropDown gdd = (GalleryDropDown)this.ddbPrintRange.DropDownControl;
                gdd.Gallery.Groups[0].Items[0].Checked = true;
            }
            else
            {
                GalleryDropDown gdd = (GalleryDropDown)this.ddbPrintRange.DropDownControl;
                gdd.Gallery.Groups[0].Items[2].Checked = true;
            }
        }

        private void edtPageRange_Validated(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Performs the action of the current mode. For a custom range it first parses the text
        /// into page numbers and stops with a message on any invalid part. Report printing runs
        /// through the print control with StartPrint copying the chosen settings, PDF printing
        /// builds PdfPrinterSettings from the same values, and both send modes pass the recipient
        /// addresses to the current main view. Afterwards the backstage view is closed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            List<int> sPageRange = new List<int>();
            // Only SomePages, set by choosing custom pages, is parsed; the current-page choice
            // keeps PrintRange at AllPages and is resolved later from the range tag.
            if (_printerSettings.PrintRange == PrintRange.SomePages)
            {
                try
                {
                    if (!string.IsNullOrWhiteSpace(edtPageRange.Text))
                    {
                        // Comma-separated parts are single pages or a-b ranges. Example: "1-3,5"
                        // gives 1, 2, 3 and 5. Zero, reversed ("3-1"), malformed ("1-2-3") or
                        // repeated pages ("1-3,2") throw and end in the message below.
                        string[] pages = edtPageRange.Text.Split(',');
                        if (pages.Length > 0)
                        {
                            int start;
                            int end;
                            foreach (var page in pages)
                            {
                                if (page.Contains("-"))
                                {
                                    var range = page.Split('-');
                                    if (range.Length == 2)
                                    {
                                        // -1 is passed as the fallback value, and the > 0 checks
                                        // reject it.
                                        start = Utils.StringToInt32(range[0], -1);
                                        end = Utils.StringToInt32(range[1], -1);
                                        if ((start > 0) && (end > 0) && (start <= end))
                                        {
                                            for (; start <= end; start++)
                                            {
                                                if (!sPageRange.Contains(start))
                                                    sPageRange.Add(start);
                                                else
                                                    throw new Exception();
                                            }
                                        }
                                        else
                                            throw new Exception();
                                    }
                                    else
                                        throw new Exception();

                                }
                                else
                                {
                                    int value = Utils.StringToInt32(page, -1);
                                    if ((value > 0) && !sPageRange.Contains(value))
                                        sPageRange.Add(value);
                                    else
                                        throw new Exception();
                                }
                            }

                            if (sPageRange.Count > 0)
                            {
                                // Bereich wird geprüft - und wenn er gültig ist, dann werden unter Beachtung des in der Seite gesppeicherten Bereichs die Seiten im Document gelöscht.
                                if (printControl1.Visible && this._currentReport.Pages.Count > 0)
                                {
                                    // Pages are removed from last to first so RemoveAt(i - 1)
                                    // never shifts a page not yet visited. Example: 5 pages and
                                    // {1,2,3,5} removes only page 4. This changes the generated
                                    // report itself, which StartPrint then prints as AllPages.
                                    for (int i = this._currentReport.Pages.Count; (i > 0) && (sPageRange.Count > 0) ; i--)
                                    {
                                        if (!sPageRange.Contains(i))
                                            this._currentReport.Pages.RemoveAt(i - 1);
                                    }
                                }
                            }
                            else
                                throw new Exception();
                        }
                        else
                            throw new Exception();
                    }
                    else
                        throw new Exception();
                }
                catch
                {
                    // Any exception from parsing, including the empty-text and empty-list cases
                    // thrown above, lands here; the view stays open and nothing is printed.
                    MessageBox.Show("This is not a valid print range");
                    return;
                }
            }


            if (_mode == IMPrintMode.PrintReport)
            {
                try
                {
                    // StartPrint is attached only around this print command and removed in
                    // finally, so repeated clicks do not stack handlers even when printing throws.
                    this.printControl1.PrintingSystem.ShowPrintStatusDialog = false;
                    this.printControl1.PrintingSystem.StartPrint += new PrintDocumentEventHandler(printingSystem_StartPrint);
                    this.printControl1.ExecCommand(PrintingSystemCommand.Print);
                    // Reached only if the print command returned without throwing.
                    MainForm.CurrentView.DidPrint(this, _currentMeeting);
                }
                finally {
                    this.printControl1.PrintingSystem.StartPrint -= new PrintDocumentEventHandler(printingSystem_StartPrint);
                }
            }

            else if (_mode == IMPrintMode.SendReport)
            {
                List<string> recipients = new List<string>();
                // Splits on both separators the token editor accepts; the Send methods joined
                // their addresses with ';'.
                recipients.AddRange(teRecipients.EditValue.ToString().Split(new char[] { ',', ';' }));
                MainForm.CurrentView.ProcessDocumentSend(this, _currentMeeting, recipients);
            }

            else if (_mode == IMPrintMode.PrintPdf)
            {
                this.pdfViewer1.ShowPrintStatusDialog = false;

                // The viewer prints with its own settings object; the Windows settings inside it
                // receive the shared choices.
                var settings = new PdfPrinterSettings();
                System.Drawing.Printing.PrinterSettings windows = settings.Settings;
                windows.PrinterName = _printerSettings.PrinterName;
                windows.Copies = _printerSettings.Copies;
                windows.Collate = _printerSettings.Collate;
                windows.Duplex = _printerSettings.Duplex;
                // The current page prints as a one-page SomePages range with the viewer's 1-based
                // number; a custom range passes the parsed list, which uses the same 1-based
                // numbering.
                if ((string)ddbPrintRange.Tag == "CurPages")
                {
                    windows.PrintRange = PrintRange.SomePages;
                    settings.PageNumbers = new int[] { this.pdfViewer1.CurrentPageNumber };
                }
                else if (_printerSettings.PrintRange == PrintRange.SomePages)
                {
                    windows.PrintRange = PrintRange.SomePages;
                    settings.PageNumbers = sPageRange.ToArray();
                }
                else
                    windows.PrintRange = PrintRange.AllPages;

                pdfViewer1.Print(settings);
            }

            else if (_mode == IMPrintMode.SendPdf)
            {
                List<string> recipients = new List<string>();
                recipients.AddRange(teRecipients.EditValue.ToString().Split(new char[] { ',', ';' }));
                MainForm.CurrentView.ProcessDocumentSend(this, _currentMeeting, recipients);
            }

            // Closes the backstage after every mode once printing or sending returned; an invalid
            // range returned earlier and keeps it open.
            iMeetingX.Gui.Views.BackstageView.Close();
        }


        /// <summary>
        /// Copies printer, copies, collate and duplex from _printerSettings onto the print document
        /// as printing starts. The current-page choice becomes a From/To range of the selected
        /// page, converted from the 0-based index, so index 2 prints page 3; every other choice
        /// prints all pages, since a custom range was already cut out of the report.
        /// </summary>
        void printingSystem_StartPrint(object sender, PrintDocumentEventArgs e)
        {
            System.Drawing.Printing.PrinterSettings settings = e.PrintDocument.PrinterSettings;
            settings.PrinterName = _printerSettings.PrinterName;
            settings.Copies = _printerSettings.Copies;
            settings.Collate = _printerSettings.Collate;
            settings.Duplex = _printerSettings.Duplex;
            if ((string)ddbPrintRange.Tag == "CurPages")
            {
                settings.PrintRange = PrintRange.SomePages;
                settings.FromPage = printControl1.SelectedPageIndex + 1;
                settings.ToPage = printControl1.SelectedPageIndex + 1;
            }
            else
                settings.PrintRange = PrintRange.AllPages;
        }



        #endregion

        private void repositoryItemSpinEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Posts the spinner's value to the bar item while it is still being edited, so
            // bbiCurrentPage_EditValueChanged reacts to each spin.
            this.barManager1.ActiveEditItemLink.PostEditor();
        }

        #region Token Editor

        /// <summary>
        /// Accepts a token only if its text matches an e-mail pattern: a local part starting and
        /// ending with a letter or digit, an '@', one or more domain labels each followed by a dot,
        /// and a final part of 2 to 12 letters. The typed text becomes the token value, and the
        /// result is kept in recipients_Valid for the Validating handler; a rejected token beeps.
        /// </summary>
        private void teRecipients_ValidateToken(object sender, DevExpress.XtraEditors.TokenEditValidateTokenEventArgs e)
        {
            string regEx = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,12})$";

            e.IsValid = Regex.IsMatch(e.Description, regEx);
            e.Value = e.Description;
            recipients_Valid = e.IsValid;
            if (e.IsValid == false)
                SystemSounds.Beep.Play();
        }

        private void teRecipients_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empty text always passes; otherwise focus stays while the last validated token was
            // invalid.
            if (string.IsNullOrEmpty(this.teRecipients.Text))
            {
                e.Cancel = false;
                return;
            }

            e.Cancel = !this.recipients_Valid;
        }

        private void teRecipients_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            // Supplies the error text the editor shows for an invalid value.
            e.ErrorText = "One or more inputed e-mailes are not valid!";
        }

        private void teRecipients_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with no suggestion popup open commits the typed text as a token, validates the
            // editor and reopens text input so more addresses can follow; marking it handled keeps
            // Enter from reaching other controls.
            if (e.KeyCode == Keys.Return && !this.teRecipients.IsPopupOpen)
            {
                this.teRecipients.CloseTextEditor(true);
                this.teRecipients.DoValidate();
                this.teRecipients.ActivateTextEditor();
                e.Handled = true;
            }
        }

        private void teRecipients_Validated(object sender, EventArgs e)
        {
            // Send is enabled only while EditValue is a non-empty string; a non-string value
            // counts as empty.
            this.btnPrint.Enabled = !string.IsNullOrEmpty(this.teRecipients.EditValue as string);
        }


        #endregion
        /// <summary>
        /// Clear the menu - there should be no changes possible to the pdf!
        /// </summary>
        private void pdfViewer1_PopupMenuShowing(object sender, PdfPopupMenuShowingEventArgs e)
        {
            // With every item removed, the viewer offers no context menu actions.
            e.ItemLinks.Clear();
        }
    }
}
