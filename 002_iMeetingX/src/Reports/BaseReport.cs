/*
 * Builds a DevExpress meeting report whose bands show participants, objectives, agenda items,
 * attachments and entries, with configurable header, footer and highlight styling. The constructor
 * binds five detail bands to five private lists, sets the entry grouping and localized captions,
 * then calls LayoutReport. Callers then set appearance and the Draws flags, and fill content
 * through AddMeetingDetails or the data properties, which refill the bound lists in place;
 * AddMeetingDetails also hides sections left empty. Header and footer text can hold bracketed
 * smart field names that initHeaderFooterText expands from the page position, the clock and the
 * assigned project.
 */
using DevExpress.XtraReports.UI;
using iMeetingX.DataModel;
using iMeetingX.Gui.Helpers;
using iMeetingX.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace iMeetingX.Reports
{
    public partial class BaseReport : XtraReport
    {
        // BaseReport provides consistent look to all reports in this application. Moreover it works as an initial
        // configuration template. A pubic interface controlls presentation and visual appearance of complex reports.

        #region Attributes

        private IMPageHeaderFooterTypes _headerType = IMPageHeaderFooterTypes.None;
        private IMPageHeaderFooterTypes _footerType = IMPageHeaderFooterTypes.None;

        private string _fontFamily = "Arial";
        private Color _highlightColor = Color.FromArgb(255, 138, 139, 138);

        /// <summary>
        /// Heights default to 0 and, like the header and footer texts and images below, are only
        /// stored by their setters.
        /// </summary>
        private float _headerHeight;
        private float _footerHeight;

        private string _headerLeftText;
        private string _headerMiddleText;
        private string _headerRightText;
        private string _footerLeftText;
        private string _footerMiddleText;
        private string _footerRightText;

        private Image _headerImage;
        private Image _footerImage;

        /// <summary>
        /// Default flags: participants, objectives, agenda and attachments are drawn with ids,
        /// while participant presence and the entries section start switched off.
        /// </summary>
        private Boolean _drawsParticipants = true;
        private Boolean _drawsParticipantsIds = true;
        private Boolean _drawsParticipantsPresence = false;
        private IMParticipantsRenderMode _participantsRenderMode = IMParticipantsRenderMode.Normal;

        private Boolean _drawsObjectives = true;
        private Boolean _drawsObjectivesIds = true;

        private Boolean _drawsAgenda = true;
        private Boolean _drawsAgendaIds = true;
        private Boolean _drawsAgendaResponsible = true;
        private Boolean _drawsAgendaAppointments = true;

        private Boolean _drawsAttachments = true;
        private Boolean _drawsAttachmentsIds = true;

        private Boolean _drawsEntries = false;
        private Boolean _drawsEntriesIds = true;
        private IMEntriesGroupingMode _entriesGroupingMode = IMEntriesGroupingMode.EntryType;

        /// <summary>
        /// Added to the zero-based page index when ITPrintPageNumber is resolved, so the default of
        /// 1 makes the first page print as 1.
        /// </summary>
        private int _pageNumberStart = 1;

        /// <summary>
        /// These five list instances are assigned once as DataSource of their bands in the
        /// constructor; the data setters, ClearMeetingDetails and AddMeetingDetails refill them in
        /// place instead of replacing them, so the bands keep seeing the current contents.
        /// </summary>
        private List<IMGridMeetingParticipantDataObject> _participantsData = new List<IMGridMeetingParticipantDataObject>();
        private List<IMGridMeetingObjectiveDataObject> _objectivesData = new List<IMGridMeetingObjectiveDataObject>();
        private List<IMGridMeetingAgendaDataObject> _agendaData = new List<IMGridMeetingAgendaDataObject>();
        private List<IMGridAttachmentDataObject> _attachmentsData = new List<IMGridAttachmentDataObject>();
        private List<IMMeetingEntry> _entriesData = new List<IMMeetingEntry>();

        /// <summary>
        /// _project supplies the project-related smart field values in header and footer text;
        /// _meeting is the meeting whose details were last added and is bound onto each of its
        /// entries.
        /// </summary>
        private IMProject _project = null;
        private IMMeeting _meeting = null;

        #endregion // Attributes

        #region Localisation

        /// <summary>
        /// Resource name passed to Utils.LocalizedString for every caption and label text set in
        /// this class.
        /// </summary>
        private const String LOCALE_FILE = "IMMeetingDocsStrings";

        #endregion // Localisation

        #region Controls

        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private PageHeaderBand PageHeader;
        private XRLabel lblTitle;
        private XRLine xrLine1;
        private XRLabel lblMeetingName;
        private XRRichText txtHeaderRight;
        private XRRichText txtHeaderMiddle;
        private XRRichText txtHeaderLeft;
        private XRPictureBox imgHeader;
        private PageFooterBand PageFooter;
        private XRPictureBox imgFooter;
        private XRRichText txtFooterLeft;
        private XRRichText txtFooterMiddle;
        private XRRichText txtFooterRight;
        private XRLabel lblParticipantDataId;
        private XRLabel lblParticipantDataPresence;
        private XRLabel lblParticipantDataCompany;
        private XRLabel lblParticipantDataName;
        private XRPictureBox imgParticipantData;
        private DetailReportBand ParticipantsNormal;
        private DetailBand ParticipantsDetail;
        private ReportHeaderBand ParticipantsHeader;
        private XRLabel lblParticipantsTitle;
        private XRLabel lblParticipantPresence;
        private XRLabel lblParticipantCompany;
        private XRLabel lblParticipantName;
        private XRLabel lblParticipantId;
        private DetailReportBand ParticipantsSimple;
        private DetailBand ParticipantsSimpleDetail;
        private ReportHeaderBand ParticipantsSimpleHeader;
        private XRLabel lblParticipantsSimpleTitle;
        private XRLabel lblParticipantSimpleDataNames;
        private DetailReportBand Objectives;
        private DetailBand ObjectivesDetail;
        private ReportHeaderBand ObjectivesHeader;
        private XRLabel lblObjectivesTitle;
        private XRLabel lblObjectivesDataName;
        private XRLabel lblObjectivesDataId;
        private XRPictureBox imgObjectivesData;
        private DetailReportBand Agenda;
        private DetailBand AgendaDetail;
        private ReportHeaderBand AgendaHeader;
        private XRLabel lblAgendaTitle;
        private XRLabel lblAgendaId;
        private XRLabel lblAgendaDescription;
        private XRLabel lblAgendaResponsible;
        private DetailReportBand Entries;
        private DetailBand EntriesDetail;
        private GroupHeaderBand EntriesGroupHeader;
        private XRLabel lblEntriesGroupTitle;
        private XRLabel lblAgendaFromTo;
        private XRLabel lblAgendaDataId;
        private XRLabel lblAgendaDataDescription;
        private XRLabel lblAgendaDataResponsible;
        private XRLabel lblAgendaDataFromTo;
        private XRPictureBox imgEntriesGroup;
        private XRLine lineParticipants;
        private XRLine lineAgenda;
        private XRLine lineEntry;
        private XRPanel pnlParticipantsNotes;
        private XRLabel lblParticipantsNotes;
        private XRLabel lblParticipantsDataNotes;
        private XRPanel pnlHeader;
        private XRLabel lblAppointment;
        private XRLabel lblLocation;
        private DetailReportBand Attachments;
        private DetailBand AttachmentsDetail;
        private ReportHeaderBand AttachmentsHeader;
        private XRLabel lblAttachmentsTitle;
        private XRLabel lblAttachmentDataId;
        private XRPictureBox imageAttachmentData;
        private XRLabel lblAttachmentDataName;
        private XRPanel pnlEntryDueDateAndResponsible;
        private XRLabel lblEntryDueDate;
        private XRLabel lblEntryResponsible;
        private XRLabel lblEntryDataDueDate;
        private XRLabel lblEntryDataResponsible;
        private XRPanel pnlEntryAttachments;
        private XRLabel lblEntryAttachments;
        private XRLabel lblEntryDataAttachments;
        private XRPanel pnlEntryDescription;
        private XRLabel lblEntryDescription;
        private XRLabel lblEntryDataDescription;
        private XRPanel pnlEntryTitle;
        private XRLabel lblEntryState;
        private XRLabel lblEntryTitle;
        private XRLabel lblEntryId;
        private XRPictureBox imgEntryDataState;
        private XRLabel lblEntryDataState;
        private XRLabel lblEntryDataTitle;
        private XRLabel lblEntryDataId;

        #endregion // Controls

        #region Constructors

        public BaseReport()
        {
            // Initialization

            InitializeComponent();

            // Binding happens before any data is added, so the bands hold references to the still
            // empty lists and later content arrives by mutating these same lists.
            ParticipantsNormal.DataSource = _participantsData;
            Objectives.DataSource = _objectivesData;
            Agenda.DataSource = _agendaData;
            Attachments.DataSource = _attachmentsData;
            Entries.DataSource = _entriesData;

            // The field still holds its initializer here, so the entries group header always
            // starts grouped by TypeInt ascending; the EntriesGroupingMode setter replaces this
            // group field later.
            if (_entriesGroupingMode == IMEntriesGroupingMode.EntryType)
                this.EntriesGroupHeader.GroupFields.Add(new GroupField("TypeInt", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending));
            else
                this.EntriesGroupHeader.GroupFields.Add(new GroupField("AgendaItemId", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending));

            // Both participant band variants share the same localized title key.
            lblParticipantsTitle.Text = Utils.LocalizedString("ParticipantsHeaderTitle", LOCALE_FILE);
            lblParticipantsSimpleTitle.Text = Utils.LocalizedString("ParticipantsHeaderTitle", LOCALE_FILE);
            lblObjectivesTitle.Text = Utils.LocalizedString("ObjectivesHeaderTitle", LOCALE_FILE);
            lblAgendaTitle.Text = Utils.LocalizedString("AgendaHeaderTitle", LOCALE_FILE);
            lblAttachmentsTitle.Text = Utils.LocalizedString("AttachmentsHeaderTitle", LOCALE_FILE);

            lblParticipantName.Text = Utils.LocalizedString("Name", LOCALE_FILE);
            lblParticipantCompany.Text = Utils.LocalizedString("Company", LOCALE_FILE);
            lblParticipantPresence.Text = Utils.LocalizedString("Presence", LOCALE_FILE);

            lblAgendaDescription.Text = Utils.LocalizedString("Title", LOCALE_FILE);
            lblAgendaResponsible.Text = Utils.LocalizedString("Responsible", LOCALE_FILE);
            lblAgendaFromTo.Text = Utils.LocalizedString("From-To", LOCALE_FILE);

            lblEntryState.Text = Utils.LocalizedString("State", LOCALE_FILE);
            lblEntryTitle.Text = Utils.LocalizedString("Title", LOCALE_FILE);
            lblEntryDueDate.Text = Utils.LocalizedString("DueDate", LOCALE_FILE);
            lblEntryResponsible.Text = Utils.LocalizedString("Responsible", LOCALE_FILE);
            // The entry attachments caption reuses the attachments section title string.
            lblEntryAttachments.Text = Utils.LocalizedString("AttachmentsHeaderTitle", LOCALE_FILE);
            lblEntryDescription.Text = Utils.LocalizedString("Description", LOCALE_FILE);

            // Runs after the captions are set and before any caller can change the public
            // properties, so at this point every flag, the font family and the colour still hold
            // their defaults.
            LayoutReport();
        }

        #endregion // Constructors

        #region Page header and footer

        /// <summary>
        /// Resolves one smart field name to its display text, matching names without regard to
        /// case. A recognised name sets found to true and returns the computed value; an
        /// unrecognised name is returned unchanged with found false, and null yields an empty
        /// string. Example: with PageNumberStart 5 and currentPageIndex 2, ITPrintPageNumber gives
        /// "7", and ITPrintPageCount returns pageCount as text.
        /// </summary>
        private string displayValueForSmartField(String fieldName, out Boolean found, int currentPageIndex, int pageCount)
        {
            // found starts false so every exit, including the null one, reports a miss unless a
            // matching branch sets it.
            found = false;

            if (fieldName == null)
                return "";

            String fieldValue = fieldName;
            if (fieldName.Equals("ITPrintPageNumber", StringComparison.OrdinalIgnoreCase))
            {
                fieldValue = (_pageNumberStart + currentPageIndex).ToString();
                found = true;
            }
            else if (fieldName.Equals("ITPrintPageCount", StringComparison.OrdinalIgnoreCase))
            {
                fieldValue = pageCount.ToString();
                found = true;
            }
            else if (fieldName.Equals("ITPrintSystemDate", StringComparison.OrdinalIgnoreCase))
            {
                // Date and time come from the machine clock at the moment this runs, formatted
                // with the current culture's short patterns.
                fieldValue = DateTime.Today.ToShortDateString();
                found = true;
            }
            else if (fieldName.Equals("ITPrintSystemTime", StringComparison.OrdinalIgnoreCase))
            {
                fieldValue = DateTime.Now.ToShortTimeString();
                found = true;
            }
            else if (fieldName.Equals("ITPrintProjectName", StringComparison.OrdinalIgnoreCase))
            {
                // Project-based fields fall back to an empty string when no project is assigned,
                // so the text still expands, just with blanks.
                fieldValue = _project != null ? _project.Name : "";
                found = true;
            }
            else if (fieldName.Equals("ITPrintFilename", StringComparison.OrdinalIgnoreCase))
            {
                // Only the file name part of the path is printed; a null FileName is treated as
                // empty and gives an empty result.
                fieldValue = _project != null ? System.IO.Path.GetFileName(_project.FileName ?? "") : "";
                found = true;
            }
            else if (fieldName.Equals("ITPrintAuthor", StringComparison.OrdinalIgnoreCase))
            {
                // Author can be null even when a project is set; both cases give an empty string.
                fieldValue = _project != null && _project.Author != null ? _project.Author.DisplayName : "";
                found = true;
            }
            else if (fieldName.Equals("ITPrintCreated", StringComparison.OrdinalIgnoreCase))
            {
                // Created is printed as a short date in the current culture.
                fieldValue = _project != null ? _project.Created.ToShortDateString() : "";
                found = true;
            }

            return fieldValue;
        }

        /// <summary>
        /// Expands placeholders written as a field name in square brackets. Blank or
        /// whitespace-only text gives an empty string. For each name in IMPrintInfo.PrintFieldNames
        /// the bracketed token is replaced with the value from displayValueForSmartField; Replace
        /// is case-sensitive, so the token must match the list's spelling even though the lookup
        /// ignores case. Example: if the list holds ITPrintPageNumber and ITPrintPageCount, "Page
        /// [ITPrintPageNumber] of [ITPrintPageCount]" with start 1, index 2 and count 5 becomes
        /// "Page 3 of 5".
        /// </summary>
        private String initHeaderFooterText(String text, Int32 currentPageIndex, Int32 pageCount)
        {
            if (String.IsNullOrWhiteSpace(text))
                return "";

            String result = string.Copy(text);
            foreach (String fieldName in IMPrintInfo.PrintFieldNames)
            {
                String smartFieldValue;
                String MSWordFieldNames = String.Format("[{0}]", fieldName);
                Boolean success;
                // A listed name that displayValueForSmartField does not handle comes back as
                // itself, so its token is replaced by the bare name without brackets.
                smartFieldValue = displayValueForSmartField(fieldName, out success, currentPageIndex, pageCount);
                result = result.Replace(MSWordFieldNames, smartFieldValue);
            }
            return result;
        }

        #endregion // Page header and footer

        #region Properties

        /// <summary>
        /// Setting Project only changes what the project smart fields resolve to.
        /// </summary>
        public IMProject Project
        {
            get { return _project; }
            set { _project = value; }
        }

        public IMMeeting Meeting
        {
            // Setting Meeting here only stores it; unlike AddMeetingDetails it neither fills the
            // lists nor binds entries to it.
            get { return _meeting; }
            set { _meeting = value; }
        }

        // Page header section

        public IMPageHeaderFooterTypes HeaderType
        {
            // Like every header and footer property in this region, the setter only stores the
            // value and touches no band or control.
            get { return _headerType; }
            set { _headerType = value; }
        }

        public Image HeaderImage
        {
            get { return _headerImage; }
            set { _headerImage = value; }
        }

        public float HeaderHeight
        {
            get { return _headerHeight; }
            set { _headerHeight = value; }
        }

        public String HeaderLeftText
        {
            get { return _headerLeftText; }
            set
            {
                _headerLeftText = value;
            }
        }

        public String HeaderMiddleText
        {
            get { return _headerMiddleText; }
            set
            {
                _headerMiddleText = value;
            }
        }

        public String HeaderRightText
        {
            get { return _headerRightText; }
            set { 
                _headerRightText = value;
            }
        }

        // Page footer section

        public IMPageHeaderFooterTypes FooterType
        {
            get { return _footerType; }
            set { _footerType = value; }
        }

        public Image FooterImage
        {
            get { return _footerImage; }
            set { _footerImage = value; }
        }

        public float FooterHeight
        {
            get { return _footerHeight; }
            set { _footerHeight = value; }
        }

        public String FooterLeftText
        {
            get { return _footerLeftText; }
            set { 
                _footerLeftText = value;
            }
        }

        public String FooterMiddleText
        {
            get { return _footerMiddleText; }
            set { 
                _footerMiddleText = value;
            }
        }

        public String FooterRightText
        {
            get { return _footerRightText; }
            set { 
                _footerRightText = value;
            }
        }
        
        // Title
        public String Title
        {
            // Title, Subject, FromTo and LocationString have no backing field; they read and write
            // the label text directly.
            get { return lblTitle.Text; }
            set
            {
                lblTitle.Text = value;
            }
        }

        // Subject
        public String Subject
        {
            get { return lblMeetingName.Text; }
            set
            {
                lblMeetingName.Text = value;
            }
        }
        // FromTo
        public String FromTo
        {
            get { return lblAppointment.Text;}
            set
            {
                lblAppointment.Text = value;
            }
        }

        public String LocationString
        {
            get { return lblLocation.Text; }
            set
            {
                lblLocation.Text = value;
            }
        }          
        // Global appearance
        public String FontFamily
        {
            get { return _fontFamily; }
            set
            {
                _fontFamily = value;
                // The report font is rebuilt with the new family but its current size and style,
                // then every control gets a new Font of that family keeping its own size and
                // style, so relative sizes survive the change. LayoutTitle is called last, after
                // all fonts are replaced.
                Font font = new Font(_fontFamily, Font.Size, Font.Style);
                Font = font;
                foreach (XRControl control in AllControls<XRControl>())
                    control.Font = new Font(_fontFamily, control.Font.Size, control.Font.Style);
                LayoutTitle();
            }
        }

        public Color HighlightColor
        {
            get { return _highlightColor; }
            set
            {
                // Takes effect at once: the main title gets the colour as text, and each section
                // title gets it as background with a foreground computed by
                // Utils.ContrastingLabelColor from the same colour.
                _highlightColor = value;
                lblTitle.ForeColor = _highlightColor;
                lblParticipantsTitle.BackColor = _highlightColor;
                lblParticipantsSimpleTitle.BackColor = _highlightColor;
                lblObjectivesTitle.BackColor = _highlightColor;
                lblAgendaTitle.BackColor = _highlightColor;
                lblEntriesGroupTitle.BackColor = _highlightColor;
                lblAttachmentsTitle.BackColor = _highlightColor;

                Color contrastColor = Utils.ContrastingLabelColor(_highlightColor);
                lblParticipantsTitle.ForeColor = contrastColor;
                lblParticipantsSimpleTitle.ForeColor = contrastColor;
                lblObjectivesTitle.ForeColor = contrastColor;
                lblAgendaTitle.ForeColor = contrastColor;
                lblEntriesGroupTitle.ForeColor = contrastColor;
                lblAttachmentsTitle.ForeColor = contrastColor;
            }
        }
        /// <summary>
        /// Only stored; it becomes the offset in the ITPrintPageNumber calculation.
        /// </summary>
        public int PageNumberStart
        {
            get { return _pageNumberStart; }
            set
            {
                _pageNumberStart = value;
            }
        }
        /// <summary>
        /// The Draws flags and ParticipantsRenderMode setters only store a value; none of them
        /// changes band visibility or layout by itself.
        /// </summary>
        public bool DrawsParticipants
        {
            get { return _drawsParticipants; }
            set
            {
                _drawsParticipants = value;
            }
        }

        public bool DrawsParticipantsIds
        {
            get { return _drawsParticipantsIds; }
            set
            {
                _drawsParticipantsIds = value;
            }
        }

        public bool DrawsParticipantsPresence
        {
            get { return _drawsParticipantsPresence; }
            set
            {
                _drawsParticipantsPresence = value;
            }
        }
        public IMParticipantsRenderMode ParticipantsRenderMode
        {
            get { return _participantsRenderMode; }
            set
            {
                _participantsRenderMode = value;
            }
        }

        public bool DrawsObjectives
        {
            get { return _drawsObjectives; }
            set
            {
                _drawsObjectives = value;
            }
        }

        public bool DrawsObjectivesIds
        {
            get { return _drawsObjectivesIds; }
            set
            {
                _drawsObjectivesIds = value;
            }
        }
        public bool DrawsAgenda
        {
            get { return _drawsAgenda; }
            set
            {
                _drawsAgenda = value;
            }
        }

        public bool DrawsAgendaIds
        {
            get { return _drawsAgendaIds; }
            set
            {
                _drawsAgendaIds = value;
            }
        }
        public bool DrawsAgendaResponsible
        {
            get { return _drawsAgendaResponsible; }
            set
            {
                _drawsAgendaResponsible = value;
            }
        }
        public bool DrawsAgendaAppointments
        {
            get { return _drawsAgendaAppointments; }
            set
            {
                _drawsAgendaAppointments = value;
            }
        }

        public bool DrawsAttachments
        {
            get { return _drawsAttachments; }
            set
            {
                _drawsAttachments = value;
            }
        }

        public bool DrawsAttachmentsIds
        {
            get { return _drawsAttachmentsIds; }
            set
            {
                _drawsAttachmentsIds = value;
            }
        }

        public bool DrawsEntries
        {
            get { return _drawsEntries; }
            set
            {
                _drawsEntries = value;
            }
        }

        public bool DrawsEntriesIds
        {
            get { return _drawsEntriesIds; }
            set
            {
                _drawsEntriesIds = value;
            }
        }

        public IMEntriesGroupingMode EntriesGroupingMode
        {
            get { return _entriesGroupingMode; }
            set
            {
                // Clearing first keeps exactly one group field, so switching modes repeatedly does
                // not stack grouping levels. Any mode other than EntryType groups by AgendaItemId.
                _entriesGroupingMode = value;

                this.EntriesGroupHeader.GroupFields.Clear();
                if (_entriesGroupingMode == IMEntriesGroupingMode.EntryType)
                    this.EntriesGroupHeader.GroupFields.Add(new GroupField("TypeInt", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending));
                else
                    this.EntriesGroupHeader.GroupFields.Add(new GroupField("AgendaItemId", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending));
            }
        }

        // Data for participants section
        public List<IMGridMeetingParticipantDataObject> ParticipantsData
        {
            // The getter hands out the bound list itself, so changes a caller makes to it reach
            // the report directly.
            get { return _participantsData; }
            set
            {
                // Refilled in place so ParticipantsNormal keeps its binding to this list; a null
                // value makes AddRange throw after the list has already been cleared.
                _participantsData.Clear();
                _participantsData.AddRange(value);
            }
        }

        // Data for objectives section
        public List<IMGridMeetingObjectiveDataObject> ObjectivesData
        {
            get { return _objectivesData; }
            set
            {
                // Refilled in place to keep the Objectives band bound to the same list.
                _objectivesData.Clear();
                _objectivesData.AddRange(value);
            }
        }

        // Data for agenda section
        public List<IMGridMeetingAgendaDataObject> AgendaData
        {
            get { return _agendaData; }
            set
            {
                // Refilled in place to keep the Agenda band bound to the same list.
                _agendaData.Clear();
                _agendaData.AddRange(value);
            }
        }

        // Data for attachments section
        public List<IMGridAttachmentDataObject> AttachmentsData
        {
            get { return _attachmentsData; }
            set
            {
                // Refilled in place to keep the Attachments band bound to the same list.
                _attachmentsData.Clear();
                _attachmentsData.AddRange(value);
            }
        }

        // Data for entries
        public List<IMMeetingEntry> EntriesData
        {
            get { return _entriesData; }
            set
            {
                _meeting = null;   // in case of that the entries may not be bound to a meeting and AddMeetingDetails is not called
                // Entries added this way are taken as they are; unlike AddMeetingDetails, their
                // CurrentMeeting is not set.
                _entriesData.Clear();
                _entriesData.AddRange(value);
            }
        }

        #endregion // Properties

        #region Content

        // No directly accessible method to set header and footer should be provided. Use methods HeaderType and FooterType instead

        public void ClearMeetingDetails()
        {
            // Resets the three header labels to null and empties all five lists, leaving _meeting,
            // _project and band visibility as they are.
            Subject = null;
            FromTo = null;
            LocationString = null;
            _participantsData.Clear();
            _objectivesData.Clear();
            _agendaData.Clear();
            _attachmentsData.Clear();
            _entriesData.Clear();
        }

        public void AddMeetingDetails(IMMeeting meeting)
        {
            // Passing null entries makes the overload take the entries from the meeting itself.
            this.AddMeetingDetails(meeting, null);
        }
        public void AddMeetingDetails(IMMeeting meeting, List<IMMeetingEntry> entries)
        {
            // meeting must not be null, since its members are read right away; it is stored first
            // so each entry below can be bound to it.
            _meeting = meeting;

            Subject = meeting.Name;
            // Example result: "From: <start> To: <finish>", with both words localized and each
            // date in the current culture's general short date and time pattern "g".
            FromTo = String.Format("{0}: {1} {2}: {3}", Utils.LocalizedString("From", LOCALE_FILE), meeting.Start.ToString("g"), Utils.LocalizedString("To", LOCALE_FILE), meeting.Finish.ToString("g"));

            // An empty or missing location clears the label rather than printing a bare prefix.
            if (!String.IsNullOrEmpty(meeting.Location))
                LocationString = Utils.LocalizedString("Location", LOCALE_FILE) + ": " + meeting.Location; 
            else
                LocationString = null;

            // All lists are emptied before refilling, so a second call replaces the previous
            // meeting's content instead of appending to it.
            _participantsData.Clear();
            _objectivesData.Clear();
            _agendaData.Clear();
            _attachmentsData.Clear();
            _entriesData.Clear();
            
            // Participants, objectives and agenda items are wrapped one to one in their grid data
            // objects, in the meeting's own order.
            foreach(IMMeetingParticipant participant in meeting.Participants)
                _participantsData.Add(new IMGridMeetingParticipantDataObject(participant));
            
            foreach (IMMeetingObjective objective in meeting.Objectives)
                _objectivesData.Add(new IMGridMeetingObjectiveDataObject(objective));
            
            foreach (IMMeetingAgendaItem agendaItem in meeting.AgendaItems)
                _agendaData.Add(new IMGridMeetingAgendaDataObject(agendaItem));

            foreach (IMAttachmentItem attachmentItem in meeting.Attachments)
            {
                // Only file attachments marked for inclusion in mails are listed; other
                // attachments are skipped.
                if ((attachmentItem.Type == IMAttachmentItemType.File)&& (attachmentItem.IncludeInMails))
                    _attachmentsData.Add(new IMGridAttachmentDataObject(attachmentItem));
            }

            // An explicit list, even an empty one, is used instead of meeting.Entries; only null
            // falls back to the meeting's own entries. Either way each entry's CurrentMeeting is
            // overwritten with this meeting.
            if (entries == null)
            {
                foreach (IMMeetingEntry entry in meeting.Entries)
                {
                    entry.CurrentMeeting = _meeting; // bind the entry the meeting a report will be based on, so the objects in the entry has access to the appropriate data and structures
                _entriesData.Add(entry);
            }
            }
            else
            {
                foreach (IMMeetingEntry entry in entries)
                {
                    entry.CurrentMeeting = _meeting; // bind the entry the meeting a report will be based on, so the objects in the entry has access to the appropriate data and structures
                    _entriesData.Add(entry);
                }
            }

            // Sections with no rows are hidden. This only ever sets Visible to false, so a band
            // hidden by an earlier call stays hidden even when a later meeting has data for it.
            // Both participant bands are hidden together when there are no participants, whichever
            // one was showing.
            if ((ParticipantsNormal.Visible) || (ParticipantsSimple.Visible))
            {
                if (_participantsData.Count == 0)
                {
                    ParticipantsNormal.Visible = false;
                    ParticipantsSimple.Visible = false;   
                }
            }
            if (Objectives.Visible && _objectivesData.Count == 0)
                Objectives.Visible = false;
            if (Agenda.Visible && _agendaData.Count == 0)
                Agenda.Visible = false;
            if (Attachments.Visible && _attachmentsData.Count == 0)
                Attachments.Visible = false;
            if (Entries.Visible && _entriesData.Count == 0)
                Entries.Visible = false;
        }

        #endregion // Content

        #region Utilities

        /// <summary>
        /// Chooses the image by objective type: Project gets one resource image, every other type
        /// gets the other.
        /// </summary>
        private Image ObjectiveImage(IMObjectiveType type)
        {
            return type == IMObjectiveType.Project ? Resources.IMObjective300 : Resources.IMNonObjective300;
        }
        #endregion
    }
}
