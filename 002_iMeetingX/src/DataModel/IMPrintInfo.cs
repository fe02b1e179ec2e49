/*
 * Holds the page and content settings for one printable meeting report and mirrors them onto a
 * BaseReport that does the layout. Lengths are kept in hundredths of an inch and are converted to
 * points whenever they go to the report or into XML, and converted back when read. Most setters
 * store a value, forward it to the report and call the matching Layout method. UpdateReportValues
 * instead pushes everything at once and lays out the whole report. Settings travel as a
 * ReportConfig XML element through files and the clipboard: loading parses into a fresh instance,
 * then LoadValues merges it so this instance keeps its report name and section availability.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.IO;
using System.Collections.Generic;
using iMeetingX.Reports;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Globalization;
using System.Resources;

namespace iMeetingX.DataModel
{
    /// <summary>
    /// Each instance belongs to one IMProject and owns one BaseReport. The _has flags say whether
    /// the report kind offers a section, and the _draws flags say what is chosen for it. Loading
    /// code clears a section's draw options whenever its has flag is false.
    /// </summary>
    public class IMPrintInfo : IMDataObject
    {
        /// <summary>
        /// Clipboard format name used by both CopyToPasteBoard and PasteFromPasteBoard. The field
        /// is not readonly, so reassigning it changes the format for copy and paste together; a
        /// paste only finds data written under the same name.
        /// </summary>
        public static string IMPRINTINFO_CP_DATA = "IMPrintInfoData";

        /// <summary>
        /// Passed to the temporary instances created while pasting or loading from a file.
        /// LoadXMLRepresentation also asks it for a standard title when the stored title is null.
        /// </summary>
        private IMProject _project;
        /// <summary>
        /// The constructor does not set this, so it stays null until it is assigned through
        /// ReportName or read from XML. Reset chooses the title and section defaults from it,
        /// LoadValues compares it before taking a title, and the image file names start with it.
        /// </summary>
        private string _reportName;
        private string _printerName;
        private string _paperName;
        private PaperKind _paperKind;
        /// <summary>
        /// Width and height in hundredths of an inch, the unit System.Drawing.Printing.PaperSize
        /// uses; A4 is 827 by 1169 in the constructor's fallback.
        /// </summary>
        private Size _paperSize;
        private IMPaperOrientation _paperOrientation;
        /// <summary>
        /// The preset that owns the four margins. The single-margin setters only accept values
        /// while this is Custom.
        /// </summary>
        private IMPageMargins _pageMargins;
        /// <summary>
        /// The four margins are in hundredths of an inch, so 50 means half an inch; they go through
        /// Points before the report sees them.
        /// </summary>
        private int _marginTop;
        private int _marginBottom;
        private int _marginLeft;
        private int _marginRight;
        /// <summary>
        /// Header and footer types also carry the column count, which is written to XML as their
        /// numeric value.
        /// </summary>
        private IMPageHeaderFooterTypes _headerType;
        private IMPageHeaderFooterTypes _footerType;
        /// <summary>
        /// These flags are only set through their properties and copied by UpdateValues and
        /// LoadValues. The image setters leave them alone, and LoadXMLRepresentation clears both
        /// after reading.
        /// </summary>
        private bool _headerImageChanged;
        private bool _footerImageChanged;
        /// <summary>
        /// Header and footer heights are in hundredths of an inch and are converted with Points
        /// before they reach the report.
        /// </summary>
        private UInt32 _headerHeight;
        private UInt32 _footerHeight;
        /// <summary>
        /// The images are stored after ImageWithMaxSize has processed them in the setters.
        /// LoadXMLRepresentation assigns them directly from the decoded data, without that step.
        /// </summary>
        private Image _headerImage;
        private Image _footerImage;
        private string _headerLeftText;
        private string _headerMiddleText;
        private string _headerRightText;
        private string _footerLeftText;
        private string _footerMiddleText;
        private string _footerRightText;
        private string _title;
        private string _fontFamily;
        /// <summary>
        /// This is the fallback when an AccentColor element cannot be parsed. Unlike
        /// _highlightColor, it is not copied by UpdateValues or LoadValues.
        /// </summary>
        private Color _defaultHighlightColor;
        private Color _highlightColor;
        /// <summary>
        /// This flag is serialized and copied, but UpdateReportValues forwards only
        /// _customPageNumberStart to the report, not the flag.
        /// </summary>
        private bool _customPageNumbers;
        private UInt64 _customPageNumberStart;
        /// <summary>
        /// The has flags say whether the report kind offers a section. Reset sets them per report
        /// name, and LoadValues copies a section's draw options only when both instances offer it.
        /// </summary>
        private bool _hasParticipants;
        private bool _drawsParticipants;
        private bool _drawsParticipantsIds;
        private bool _drawsParticipantsPresence;
        /// <summary>
        /// Written to XML as its number and read back with an unchecked cast.
        /// </summary>
        private IMParticipantsRenderMode _participantsRenderMode;
        private bool _hasObjectives;
        private bool _drawsObjectives;
        private bool _drawsObjectivesIds;
        private bool _hasAgenda;
        private bool _drawsAgenda;
        private bool _drawsAgendaIds;
        private bool _drawsAgendaResponsible;
        private bool _drawsAgendaAppointments;
        private bool _hasAttachments;
        private bool _drawsAttachments;
        private bool _drawsAttachmentsIds;
        private bool _hasEntries;
        /// <summary>
        /// When this is false, the report always gets EntryType grouping, whatever
        /// _entriesGroupingMode holds.
        /// </summary>
        private bool _canGroupEntries;
        private bool _drawsEntries;
        private bool _drawsEntriesIds;
        private IMEntriesGroupingMode _entriesGroupingMode;

        /// <summary>
        /// The layout object that receives every value in points. The constructor creates it, and
        /// only the Report property replaces it.
        /// </summary>
        private BaseReport _report;

        /// <summary>
        /// A new array is built on each read, so a caller may change the result without affecting
        /// later reads.
        /// </summary>
        public static string[] PrintFieldNames
        {
            get
            {
                return new string[]
                {
                    "ITPrintPageNumber",
                    "ITPrintPageCount",
                    "ITPrintSystemDate",
                    "ITPrintSystemTime",
                    "ITPrintProjectName",
                    "ITPrintFilename",
                    "ITPrintAuthor",
                    "ITPrintCreated"
                };
            }
        }

        /// <summary>
        /// Holds the same eight names as PrintFieldNames, with a "-" entry between the four page
        /// and system fields and the four document fields, for nine entries in all.
        /// </summary>
        public static string[] PrintFieldNamesForUi
        {
            get
            {
                return new string[]
                {
                    "ITPrintPageNumber",
                    "ITPrintPageCount",
                    "ITPrintSystemDate",
                    "ITPrintSystemTime",
                    "-",
                    "ITPrintProjectName",
                    "ITPrintFilename",
                    "ITPrintAuthor",
                    "ITPrintCreated"
                };
            }
        }

        /// <summary>
        /// Static initializers run in textual order, so this field must stay above
        /// defaultPaperSize, which reads it.
        /// </summary>
        private static PageSettings defaultPageSettings = new PageSettings();
        /// <summary>
        /// PrinterSettings.IsValid is false when no usable printer is set up. The default paper is
        /// then null, and both the constructor and Reset fall back to a built A4 entry.
        /// </summary>
        private static PaperSize defaultPaperSize = new PrinterSettings().IsValid ? defaultPageSettings.PaperSize : null;

        private const string LOCALE_FILE = "IMPrintPreviewViewStrings";
        /// <summary>
        /// The resource set passed to Utils.LocalizedString for the default titles that Reset
        /// assigns.
        /// </summary>
        private const string DOCUMENTS_FILE = "IMMeetingDocsStrings";


        /// <summary>
        /// Starts from the invitation layout: every section except entries is offered and drawn,
        /// and the margins, header height and footer height are all 50 hundredths of an inch. The
        /// report name and the six header and footer texts stay null. The new BaseReport is not
        /// laid out here; a later UpdateReportValues call or a setter does that.
        /// </summary>
        public IMPrintInfo(IMProject project)
        {
            _project = project;
            _title = "";
            _printerName = "";
            {
                // Uses the default printer's paper when there is one.
                PaperSize paperSize = null;
                if (defaultPaperSize != null)
                {
                    paperSize = defaultPaperSize;
                }
                // With no printer, builds an A4 entry of 827 by 1169 hundredths of an inch and
                // sets RawKind so that its Kind reads as A4 rather than Custom.
                if (paperSize == null)
                {
                    paperSize = new PaperSize("A4", 827, 1169);
                    paperSize.RawKind = (int)PaperKind.A4;
                }
                _paperKind = paperSize.Kind;
                _paperName = paperSize.PaperName;
                _paperSize = new Size(paperSize.Width, paperSize.Height);
                _paperOrientation = IMPaperOrientation.Portrait;
                // Narrow with 50 on every side is also what PageMarginsForMargins reports for
                // these values, so the preset and the margins agree from the start.
                _pageMargins = IMPageMargins.Narrow;
                _marginTop = 50;
                _marginBottom = _marginTop;
                _marginLeft = _marginTop;
                _marginRight = _marginTop;
                _headerType = IMPageHeaderFooterTypes.None;
                _footerType = IMPageHeaderFooterTypes.None;
                _headerHeight = 50;
                _footerHeight = 50;
                _headerImage = null;
                _footerImage = null;
                _headerImageChanged = false;
                _footerImageChanged = false;
                _fontFamily = "Arial";
                // Both colors start as the same opaque grey. The default copy is kept as the
                // parsing fallback for AccentColor.
                _defaultHighlightColor = Color.FromArgb(255, 138, 139, 138);
                _highlightColor = Color.FromArgb(255, 138, 139, 138);
                _customPageNumbers = false;
                _customPageNumberStart = 1;
                _hasParticipants = true;
                _drawsParticipants = true;
                _drawsParticipantsIds = true;
                _drawsParticipantsPresence = false;
                _participantsRenderMode = IMParticipantsRenderMode.Normal;
                _hasObjectives = true;
                _drawsObjectives = true;
                _drawsObjectivesIds = true;
                _hasAgenda = true;
                _drawsAgenda = true;
                _drawsAgendaIds = true;
                _drawsAgendaResponsible = true;
                _drawsAgendaAppointments = true;
                _hasAttachments = true;
                _drawsAttachments = true;
                _drawsAttachmentsIds = true;
                // Entries start unavailable and ungrouped, which matches the invitation branch of
                // Reset.
                _hasEntries = false;
                _canGroupEntries = false;
                _drawsEntries = false;
                _drawsEntriesIds = true;
                _entriesGroupingMode = IMEntriesGroupingMode.EntryType;
                // Every instance gets its own report. UpdateValues copies values into it but never
                // takes over the other instance's report.
                _report = new BaseReport();
            }
        }

        /// <summary>
        /// Copies every setting from other, including the project, the report name and the section
        /// availability flags, then pushes all of them into this instance's report. Unlike
        /// LoadValues, it filters nothing, so afterwards both instances describe the same report
        /// kind. Only _defaultHighlightColor and the report object itself are left as they were.
        /// </summary>
        public void UpdateValues(IMPrintInfo other)
        {
            // The project is shared by reference, not duplicated.
            _project = other.Project;
            _reportName = other._reportName;    //According to C# the other's private var may be used here
            _printerName = other.PrinterName;
            _title = other.Title;
            _paperKind = other.PaperKind;
            _paperSize = other.PaperSize;
            _paperName = other.PaperName;
            _paperOrientation = other.PaperOrientation;
            _pageMargins = other.PageMargins;
            _marginTop = other.MarginTop;
            _marginBottom = other.MarginBottom;
            _marginLeft = other.MarginLeft;
            _marginRight = other.MarginRight;
            _headerType = other.HeaderType;
            _footerType = other.FooterType;
            _headerHeight = other.HeaderHeight;
            _footerHeight = other.FooterHeight;
            // Image is a reference type, so both instances hold the same image objects afterwards;
            // disposing one instance's image affects the other too.
            _headerImage = other.HeaderImage;
            _footerImage = other.FooterImage;
            _headerImageChanged = other.HeaderImageChanged;
            _footerImageChanged = other.FooterImageChanged;
            _headerLeftText = other.HeaderLeftText;
            _headerMiddleText = other.HeaderMiddleText;
            _headerRightText = other.HeaderRightText;
            _footerLeftText = other.FooterLeftText;
            _footerMiddleText = other.FooterMiddleText;
            _footerRightText = other.FooterRightText;
            _fontFamily = other.FontFamily;
            _highlightColor = other.HighlightColor;
            _customPageNumbers = other.CustomPageNumbers;
            _customPageNumberStart = other.CustomPageNumberStart;
            _hasParticipants = other.HasParticipants;
            _drawsParticipants = other.DrawsParticipants;
            _drawsParticipantsIds = other.DrawsParticipantsIds;
            _drawsParticipantsPresence = other.DrawsParticipantsPresence;
            _participantsRenderMode = other.ParticipantsRenderMode;
            _hasObjectives = other.HasObjectives;
            _drawsObjectives = other.DrawsObjectives;
            _drawsObjectivesIds = other.DrawsObjectivesIds;
            _hasAgenda = other.HasAgenda;
            _drawsAgenda = other.DrawsAgenda;
            _drawsAgendaIds = other._drawsAgendaIds;     //According to C# the other's private var may be used here
            _drawsAgendaResponsible = other.DrawsAgendaResponsible;
            _drawsAgendaAppointments = other.DrawsAgendaAppointments;
            _hasAttachments = other.HasAttachments;
            _drawsAttachments = other.DrawsAttachments;
            _drawsAttachmentsIds = other._drawsAttachmentsIds;   //According to C# the other's private var may be used here
            _hasEntries = other.HasEntries;
            _canGroupEntries = other._canGroupEntries;    //According to C# the other's private var may be used here
            _drawsEntries = other.DrawsEntries;
            _drawsEntriesIds = other.DrawsEntriesIds;
            _entriesGroupingMode = other.EntriesGroupingMode;
            // Everything is assigned first, so the report is laid out only once at the end.
            UpdateReportValues();
        }

        /// <summary>
        /// Merges settings that were loaded from a file or the clipboard into this instance,
        /// without changing its project, report name or has flags. The title is taken only when
        /// both carry the same report name. Section draw options are taken only where both sides
        /// offer the section, and the grouping mode only when both can group. Example: pasting
        /// minutes settings into an invitation whose _hasEntries is false keeps the invitation's
        /// title and leaves its entries options alone.
        /// </summary>
        public void LoadValues(IMPrintInfo other)
        {
            _printerName = other.PrinterName;
            // Titles differ per report kind, so a title from another kind is not carried over.
            if (other.ReportName == _reportName)
            {
                _title = other.Title;
            }
            _paperKind = other.PaperKind;
            _paperSize = other.PaperSize;
            _paperName = other.PaperName;
            _paperOrientation = other.PaperOrientation;
            _pageMargins = other.PageMargins;
            _marginTop = other.MarginTop;
            _marginBottom = other.MarginBottom;
            _marginLeft = other.MarginLeft;
            _marginRight = other.MarginRight;
            _headerType = other.HeaderType;
            _footerType = other.FooterType;
            _headerHeight = other.HeaderHeight;
            _footerHeight = other.FooterHeight;
            // Page layout, texts, images, font and color are taken regardless of the report kind.
            _headerImage = other.HeaderImage;
            _footerImage = other.FooterImage;
            _headerImageChanged = other.HeaderImageChanged;
            _footerImageChanged = other.FooterImageChanged;
            _headerLeftText = other.HeaderLeftText;
            _headerMiddleText = other.HeaderMiddleText;
            _headerRightText = other.HeaderRightText;
            _footerLeftText = other.FooterLeftText;
            _footerMiddleText = other.FooterMiddleText;
            _footerRightText = other.FooterRightText;
            _fontFamily = other.FontFamily;
            _highlightColor = other.HighlightColor;
            _customPageNumbers = other.CustomPageNumbers;
            _customPageNumberStart = other.CustomPageNumberStart;
            // Both sides must offer participants, so a source lacking the section cannot switch it
            // off here.
            if (_hasParticipants && other.HasParticipants)
            {
                _drawsParticipants = other.DrawsParticipants;
                _drawsParticipantsIds = other.DrawsParticipantsIds;
                _drawsParticipantsPresence = other.DrawsParticipantsPresence;
                _participantsRenderMode = other.ParticipantsRenderMode;
            }
            if (_hasObjectives && other.HasObjectives)
            {
                _drawsObjectives = other.DrawsObjectives;
                _drawsObjectivesIds = other.DrawsObjectivesIds;
            }
            if (_hasAgenda && other.HasAgenda)
            {
                _drawsAgenda = other.DrawsAgenda;
                _drawsAgendaIds = other._drawsAgendaIds;     //According to C# the other's private var may be used here
                _drawsAgendaResponsible = other.DrawsAgendaResponsible;
                _drawsAgendaAppointments = other.DrawsAgendaAppointments;
            }
            if (_hasAttachments && other.HasAttachments)
            {
                _drawsAttachments = other.DrawsAttachments;
                _drawsAttachmentsIds = other._drawsAttachmentsIds;   //According to C# the other's private var may be used here
            }
            if (_hasEntries && other.HasEntries)
            {
                _drawsEntries = other.DrawsEntries;
                _drawsEntriesIds = other.DrawsEntriesIds;
                // Because this check is nested inside the entries check, grouping is copied only
                // when both sides offer entries and both can group.
                if (_canGroupEntries && other.CanGroupEntries)
                {
                    _entriesGroupingMode = other.EntriesGroupingMode;
                }
            }
            // The report is laid out once, after all fields are merged.
            UpdateReportValues();
        }

        /// <summary>
        /// Pushes every stored value to the report, converting lengths from hundredths of an inch
        /// to points, and ends with a full LayoutReport. UpdateValues, LoadValues, Reset and
        /// LoadXMLRepresentation call it after changing fields directly. Call it too after
        /// replacing the report, since the Report setter copies nothing.
        /// </summary>
        public void UpdateReportValues()
        {
            _report.PaperKind = _paperKind;
            _report.Landscape = _paperOrientation == IMPaperOrientation.Landscape;
            // Explicit page width and height are given only for Custom paper; for a named kind the
            // report gets the kind alone.
            if (_paperKind == PaperKind.Custom)
            {
                _report.PageWidth = Points(_paperSize.Width);
                _report.PageHeight = Points(_paperSize.Height);
            }
            // Margins takes left, right, top and bottom in that order, which differs from the
            // order the fields are declared in. Each value goes through Points; if PointsPerInch
            // is 72, 50 becomes 36.
            _report.Margins = new Margins(Points(_marginLeft), Points(_marginRight), Points(_marginTop), Points(_marginBottom));
            _report.HeaderType = _headerType;
            _report.HeaderHeight = Points(_headerHeight);
            _report.FooterType = _footerType;
            _report.FooterHeight = Points(_footerHeight);
            _report.HeaderImage = _headerImage;
            _report.FooterImage = _footerImage;
            _report.HeaderLeftText = _headerLeftText;
            _report.HeaderMiddleText = _headerMiddleText;
            _report.HeaderRightText = _headerRightText;
            _report.FooterLeftText = _footerLeftText;
            _report.FooterMiddleText = _footerMiddleText;
            _report.FooterRightText = _footerRightText;
            _report.Title = _title;
            // This is a UInt64 to int cast. In the default unchecked context, a start above
            // int.MaxValue wraps instead of throwing.
            _report.PageNumberStart = (int)_customPageNumberStart;
            // Font family and color are assigned only when they differ, so the report's setters
            // run only on a real change.
            if (!_report.FontFamily.Equals(_fontFamily))
            {
                _report.FontFamily = _fontFamily;
            }
            if (!_report.HighlightColor.Equals(_highlightColor))
            {
                _report.HighlightColor = _highlightColor;
            }
            _report.DrawsParticipants = _drawsParticipants;
            _report.DrawsParticipantsIds = _drawsParticipantsIds;
            _report.DrawsParticipantsPresence = _drawsParticipantsPresence;
            _report.ParticipantsRenderMode = _participantsRenderMode;
            _report.DrawsObjectives = _drawsObjectives;
            _report.DrawsObjectivesIds = _drawsObjectivesIds;
            _report.DrawsAgenda = _drawsAgenda;
            _report.DrawsAgendaIds = _drawsAgendaIds;
            _report.DrawsAgendaResponsible = _drawsAgendaResponsible;
            _report.DrawsAgendaAppointments = _drawsAgendaAppointments;
            _report.DrawsAttachments = _drawsAttachments;
            _report.DrawsAttachmentsIds = _drawsAttachmentsIds;
            _report.DrawsEntries = _drawsEntries;
            _report.DrawsEntriesIds = _drawsEntriesIds;
            // When the report kind cannot group entries, the report always gets EntryType,
            // whatever _entriesGroupingMode holds.
            _report.EntriesGroupingMode = _canGroupEntries ? _entriesGroupingMode : IMEntriesGroupingMode.EntryType;
            // A full layout runs last, after every property has its new value.
            _report.LayoutReport();
        }

        /// <summary>
        /// Serializes the settings with both images included and places the XML text on the
        /// clipboard under the custom format. Like every Clipboard call in WinForms, this has to
        /// run on an STA thread.
        /// </summary>
        public void CopyToPasteBoard()
        {
            StringBuilder sb = new StringBuilder();
            XMLRepresentationWithIndentation(sb, "", true);
            Clipboard.SetData(IMPRINTINFO_CP_DATA, sb.ToString());
        }

        /// <summary>
        /// Returns false when the clipboard lacks the format or holds an empty or non-string value.
        /// Otherwise it parses the XML into a fresh instance for the same project and merges it
        /// with LoadValues, so only options valid for this report kind are taken. Malformed XML
        /// makes LoadXml throw an XmlException out of this method.
        /// </summary>
        public bool PasteFromPasteBoard()
        {
            if (Clipboard.ContainsData(IMPRINTINFO_CP_DATA))
            {
                string xmlStr = Clipboard.GetData(IMPRINTINFO_CP_DATA) as string;
                if (!string.IsNullOrEmpty(xmlStr))
                {
                    IMPrintInfo info = new IMPrintInfo(_project);
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced in the pasted text
                    // are not fetched while parsing.
                    doc.XmlResolver = null;
                    doc.LoadXml(xmlStr);
                    info.LoadXMLRepresentation(doc.DocumentElement);
                    LoadValues(info);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Restores paper, margins, header and footer layout, images, font, color and page
        /// numbering to the constructor's values, and empties the printer name. The title and
        /// section flags are reset only for the three known report names; any other name keeps its
        /// current title and flags. The header and footer texts are not cleared.
        /// </summary>
        public void Reset()
        {
            _printerName = "";
            {
                PaperSize paperSize = null;
                // The paper is chosen the same way as in the constructor: the default printer's
                // paper first, then the built A4 entry.
                if (defaultPaperSize != null)
                {
                    paperSize = defaultPaperSize;
                }
                if (paperSize == null)
                {
                    paperSize = new PaperSize("A4", 827, 1169);
                    paperSize.RawKind = (int)PaperKind.A4;
                }
                _paperKind = paperSize.Kind;
                _paperName = paperSize.PaperName;
                _paperSize = new Size(paperSize.Width, paperSize.Height);
                _paperOrientation = IMPaperOrientation.Portrait;
                _pageMargins = IMPageMargins.Narrow;
                _marginTop = 50;
                _marginBottom = _marginTop;
                _marginLeft = _marginTop;
                _marginRight = _marginTop;
                _headerType = IMPageHeaderFooterTypes.None;
                _footerType = IMPageHeaderFooterTypes.None;
                _headerHeight = 50;
                _footerHeight = 50;
                _headerImage = null;
                _footerImage = null;
                _headerImageChanged = false;
                _footerImageChanged = false;
                _fontFamily = "Arial";
                _defaultHighlightColor = Color.FromArgb(255, 138, 139, 138);
                _highlightColor = Color.FromArgb(255, 138, 139, 138);
                _customPageNumbers = false;
                _customPageNumberStart = 1;
                // Invitation: every section except entries, and the entries draw flag is off as
                // well.
                if (_reportName == "IMReportInvitation")
                {
                    // The title text comes from the localized resource set named by
                    // DOCUMENTS_FILE.
                    _title = Utils.LocalizedString("Invitation", DOCUMENTS_FILE);
                    _hasParticipants = true;
                    _drawsParticipants = true;
                    _drawsParticipantsIds = true;
                    _drawsParticipantsPresence = false;
                    _participantsRenderMode = IMParticipantsRenderMode.Normal;
                    _hasObjectives = true;
                    _drawsObjectives = true;
                    _drawsObjectivesIds = true;
                    _hasAgenda = true;
                    _drawsAgenda = true;
                    _drawsAgendaIds = true;
                    _drawsAgendaResponsible = true;
                    _drawsAgendaAppointments = true;
                    _hasAttachments = true;
                    _drawsAttachments = true;
                    _drawsAttachmentsIds = true;
                    _hasEntries = false;
                    _canGroupEntries = false;
                    _drawsEntries = false;
                    _drawsEntriesIds = true;
                    _entriesGroupingMode = IMEntriesGroupingMode.EntryType;
                }
                else if (_reportName == "IMReportMeetingMinutes")
                {
                    // Meeting minutes: every section is offered and drawn, and entries can be
                    // grouped.
                    _title = Utils.LocalizedString("MeetingMinutes", DOCUMENTS_FILE);
                    _hasParticipants = true;
                    _drawsParticipants = true;
                    _drawsParticipantsIds = true;
                    _drawsParticipantsPresence = false;
                    _participantsRenderMode = IMParticipantsRenderMode.Normal;
                    _hasObjectives = true;
                    _drawsObjectives = true;
                    _drawsObjectivesIds = true;
                    _hasAgenda = true;
                    _drawsAgenda = true;
                    _drawsAgendaIds = true;
                    _drawsAgendaResponsible = true;
                    _drawsAgendaAppointments = true;
                    _hasAttachments = true;
                    _drawsAttachments = true;
                    _drawsAttachmentsIds = true;
                    _hasEntries = true;
                    _canGroupEntries = true;
                    _drawsEntries = true;
                    _drawsEntriesIds = true;
                    _entriesGroupingMode = IMEntriesGroupingMode.EntryType;
                }
                else if (_reportName == "IMReportMeetingEntries")
                {
                    // Meeting entries: only the entries section is offered, and without grouping.
                    _title = Utils.LocalizedString("MeetingEntries", DOCUMENTS_FILE);
                    _hasParticipants = false;
                    _drawsParticipants = false;
                    _drawsParticipantsIds = false;
                    _drawsParticipantsPresence = false;
                    _participantsRenderMode = IMParticipantsRenderMode.Normal;
                    _hasObjectives = false;
                    _drawsObjectives = false;
                    _drawsObjectivesIds = false;
                    _hasAgenda = false;
                    _drawsAgenda = false;
                    _drawsAgendaIds = false;
                    _drawsAgendaResponsible = false;
                    _drawsAgendaAppointments = false;
                    _hasAttachments = false;
                    _drawsAttachments = false;
                    _drawsAttachmentsIds = false;
                    _hasEntries = true;
                    _canGroupEntries = false;
                    _drawsEntries = true;
                    _drawsEntriesIds = true;
                    _entriesGroupingMode = IMEntriesGroupingMode.EntryType;
                }
                // This runs for every report name, so the reset page settings reach the report
                // even when the title and section flags were kept.
                UpdateReportValues();
            }
        }

        /// <summary>
        /// Built on first read from the default printer's paper list and cached for the life of the
        /// process, so papers of a printer set up later are not seen. With no usable printer the
        /// list may be empty; every lookup then falls through to its fallback.
        /// </summary>
        public static List<PaperSize> PaperSizes
        {
            get
            {
                if (_paperSizes == null)
                {
                    PrinterSettings settings = new PrinterSettings();
                    _paperSizes = new List<PaperSize>(settings.PaperSizes.Count);
                    foreach (PaperSize paperSize in settings.PaperSizes)
                    {
                        _paperSizes.Add(paperSize);
                    }
                }
                return _paperSizes;
            }
        }

        /// <summary>
        /// Returns the first printer paper whose name matches case-insensitively, or whose width
        /// and height both lie within 10 hundredths of an inch of size, so list order decides
        /// between several candidates. Example: a size of 826 by 1169 read back from XML matches an
        /// 827 by 1169 A4 entry. With no match, it returns a new Custom paper with the given name
        /// and size, so the result is never null.
        /// </summary>
        public static PaperSize GetPaperSize(string name, Size size)
        {
            foreach (PaperSize paperSize in PaperSizes)
            {
                // A name match wins whatever the size; otherwise both dimensions must fall inside
                // the inclusive range of plus or minus 10.
                if (paperSize.PaperName.Equals(name, StringComparison.OrdinalIgnoreCase) ||
                    (paperSize.Width >= size.Width - 10 && paperSize.Width <= size.Width + 10 &&
                    paperSize.Height >= size.Height - 10 && paperSize.Height <= size.Height + 10))
                {
                    return paperSize;
                }
            }
            return new PaperSize(name, size.Width, size.Height) { RawKind = (int)(PaperKind.Custom) };
        }

        /// <summary>
        /// Returns the printer's first paper of this kind, or null when the printer lacks it; the
        /// PaperKind setter then falls back to PaperSizeForPaperKind.
        /// </summary>
        public static PaperSize GetPaperSize(PaperKind paperKind)
        {
            foreach (PaperSize paperSize in PaperSizes)
            {
                if (paperSize.Kind == paperKind)
                {
                    return paperSize;
                }
            }
            return null;
        }

        /// <summary>
        /// Rewrites an RTF string so that every character uses familyName while keeping its size
        /// and style. The text is loaded into a RichTextBox and walked in runs: i starts a run, j
        /// advances while each next character has the first character's size and style, and the run
        /// from i to j-1 gets one new Font. Example: plain "Ab" followed by bold "c" gives the runs
        /// [0,2) and [2,3). Null, empty or whitespace-only input is returned unchanged.
        /// </summary>
        public static string ChangeFontFamily(string familyName, string rtfText)
        {
            string rtfResult = rtfText;
            if (!string.IsNullOrWhiteSpace(rtfText))
            {
                // The control is disposed when the block ends; only its Rtf output is kept.
                using (RichTextBox box = new RichTextBox())
                {
                    Font font;
                    box.Rtf = rtfText;
                    // ni is read once before the loop, which holds because changing fonts does not
                    // change the text length.
                    for (int i = 0, j, ni = box.TextLength; i < ni; i = j)
                    {
                        // The run's first character sets the size and style the rest of the run
                        // must match.
                        box.Select(i, 1);
                        font = box.SelectionFont;
                        for (j = i + 1; j < ni; j++)
                        {
                            box.Select(j, 1);
                            // A run ends at the first character whose size or style differs; a
                            // difference in color or family alone does not split it.
                            if (box.SelectionFont.Size != font.Size || box.SelectionFont.Style != font.Style)
                                break;
                        }
                        box.Select(i, j - i);
                        // Selecting the whole run and assigning one Font replaces the family of
                        // all its characters at once, while the size and style are carried over
                        // from the first character.
                        box.SelectionFont = new Font(familyName, font.Size, font.Style);
                    }
                    rtfResult = box.Rtf;
                }
            }
            return rtfResult;
        }

        public IMProject Project
        {
            get
            {
                return _project;
            }
            set
            {
                _project = value;
            }
        }

        public string ReportName
        {
            get
            {
                return _reportName;
            }
            set
            {
                _reportName = value;
            }
        }

        public string PrinterName
        {
            get
            {
                return _printerName;
            }
            set
            {
                _printerName = value;
            }
        }

        /// <summary>
        /// For a named kind, the size and name come from the printer's entry when it has one.
        /// Otherwise they come from the built-in table, with the name set to "Custom". Both paths
        /// update the report's kind and lay it out. Choosing Custom only renames the paper and
        /// leaves the stored size and the report as they are, so PaperSize has to be assigned as
        /// well.
        /// </summary>
        public PaperKind PaperKind
        {
            get
            {
                return _paperKind;
            }
            set
            {
                _paperKind = value;
                if (_paperKind != PaperKind.Custom)
                {
                    PaperSize paperSize = GetPaperSize(_paperKind);
                    if (paperSize != null)
                    {
                        _paperSize = new Size(paperSize.Width, paperSize.Height);
                        _paperName = paperSize.PaperName;
                        _report.PaperKind = _paperKind;
                        _report.LayoutReport();
                    }
                    else
                    {
                        // The printer does not list this kind, so the table size is used and the
                        // name becomes "Custom" while the kind stays as chosen.
                        _paperSize = PaperSizeForPaperKind(_paperKind);
                        _paperName = "Custom";
                        _report.PaperKind = _paperKind;
                        _report.PageWidth = _paperSize.Width;
                        _report.PageHeight = _paperSize.Height;
                        _report.LayoutReport();
                    }
                }
                else
                {
                    // Custom keeps the current size; assign PaperSize afterwards to change it.
                    _paperName = "Custom";
                }
            }
        }

        public string PaperName
        {
            get
            {
                return _paperName;
            }
            set
            {
                _paperName = value;
            }
        }

        /// <summary>
        /// Stores the size in hundredths of an inch. It forwards the size to the report in points
        /// only while the kind is Custom, because for a named kind the report keeps using the kind.
        /// </summary>
        public Size PaperSize
        {
            get
            {
                return _paperSize;
            }
            set
            {
                _paperSize = value;
                if (_paperKind == PaperKind.Custom)
                {
                    _report.PaperKind = _paperKind;
                    _report.PageWidth = Points(_paperSize.Width);
                    _report.PageHeight = Points(_paperSize.Height);
                    _report.LayoutReport();
                }
            }
        }

        /// <summary>
        /// Converts hundredths of an inch to points with truncation, the same conversion Points
        /// applies to each side and XML writing uses for PaperSize.
        /// </summary>
        public Size PaperSizeInPoints
        {
            get
            {
                return new Size((int)(_paperSize.Width * Utils.PointsPerInch / 100.0), (int)(_paperSize.Height * Utils.PointsPerInch / 100.0));
            }
        }

        /// <summary>
        /// Scales hundredths of an inch by Utils.mmPerInch and truncates to whole units.
        /// </summary>
        public Size PaperSizeInMilimeter
        {
            get
            {
                return new Size((int)(_paperSize.Width * Utils.mmPerInch / 100.0), (int)(_paperSize.Height * Utils.mmPerInch / 100.0));
            }
        }

        /// <summary>
        /// Returns whole inches, truncated, so 827 gives 8.
        /// </summary>
        public Size PaperSizeInInch
        {
            get
            {
                return new Size((int)(_paperSize.Width / 100.0), (int)(_paperSize.Height / 100.0));
            }
        }

        /// <summary>
        /// Stores the orientation and relays it as the report's Landscape flag before a full
        /// layout; the stored paper size is not swapped.
        /// </summary>
        public IMPaperOrientation PaperOrientation
        {
            get
            {
                return _paperOrientation;
            }
            set
            {
                _paperOrientation = value;
                _report.Landscape = _paperOrientation == IMPaperOrientation.Landscape;
                _report.LayoutReport();
            }
        }

        /// <summary>
        /// Maps four margins in hundredths of an inch back to a preset. 100 on every side is Normal
        /// and 50 on every side is Narrow. Top and bottom 100 with sides 50 is Moderate, and top
        /// and bottom 200 with sides 100 is Wide; anything else is Custom. Example: left 50, right
        /// 50, top 100, bottom 100 gives Moderate. The presets do not overlap, so the test order
        /// does not matter. It is the inverse of MarginsForPageMargin.
        /// </summary>
        public IMPageMargins PageMarginsForMargins(Margins margins)
        {
            IMPageMargins pageMargins = IMPageMargins.Custom;
            int normal = 100;
            int narrow = 50;
            int wide = 200;
            if (margins.Top == normal && margins.Bottom == normal && margins.Left == normal && margins.Right == normal)
            {
                pageMargins = IMPageMargins.Normal;
            }
            else if (margins.Top == narrow && margins.Bottom == narrow && margins.Left == narrow && margins.Right == narrow)
            {
                pageMargins = IMPageMargins.Narrow;
            }
            else if (margins.Top == normal && margins.Bottom == normal && margins.Left == narrow && margins.Right == narrow)
            {
                pageMargins = IMPageMargins.Moderate;
            }
            else if (margins.Top == wide && margins.Bottom == wide && margins.Left == normal && margins.Right == normal)
            {
                pageMargins = IMPageMargins.Wide;
            }
            return pageMargins;
        }

        /// <summary>
        /// A preset overwrites all four margins with its values from Inches, then pushes them to
        /// the report in points and lays it out. Custom keeps the current margins and does not
        /// touch the report. Switching to Custom is what lets the single-margin setters take effect
        /// afterwards.
        /// </summary>
        public IMPageMargins PageMargins
        {
            get
            {
                return _pageMargins;
            }
            set
            {
                _pageMargins = value;
                switch (_pageMargins)
                {
                    case IMPageMargins.Normal:
                        // Inches(1, 1).Width is 100, which is one inch in hundredths.
                        _marginTop = Inches(1, 1).Width;
                        _marginBottom = _marginTop;
                        _marginLeft = _marginTop;
                        _marginRight = _marginTop;
                        break;
                    case IMPageMargins.Narrow:
                        _marginTop = Inches(0.5, 0.5).Width;
                        _marginBottom = _marginTop;
                        _marginLeft = _marginTop;
                        _marginRight = _marginTop;
                        break;
                    case IMPageMargins.Moderate:
                        _marginTop = Inches(1, 1).Width;
                        _marginBottom = _marginTop;
                        _marginLeft = Inches(0.5, 0.5).Width;
                        _marginRight = _marginLeft;
                        break;
                    case IMPageMargins.Wide:
                        _marginTop = Inches(2, 2).Width;
                        _marginBottom = _marginTop;
                        _marginLeft = Inches(1, 1).Width;
                        _marginRight = _marginLeft;
                        break;
                    // Custom makes no change to the margin fields.
                    case IMPageMargins.Custom:
                        break;
                }
                // Only presets change the margins, so only they need to reach the report here.
                if (_pageMargins != IMPageMargins.Custom)
                {
                    _report.Margins = new Margins(Points(_marginLeft), Points(_marginRight), Points(_marginTop), Points(_marginBottom));
                    _report.LayoutReport();
                }
            }
        }

        /// <summary>
        /// The static counterpart of the preset switch in PageMargins, returning a Margins in left,
        /// right, top and bottom order. Custom and any unlisted value give a default-constructed
        /// Margins.
        /// </summary>
        public static Margins MarginsForPageMargin(IMPageMargins pageMargin)
        {
            int normal = 100;
            int narrow = 50;
            int wide = 200;
            switch (pageMargin)
            {
                case IMPageMargins.Normal:
                    return new Margins(normal, normal, normal, normal);
                case IMPageMargins.Narrow:
                    return new Margins(narrow, narrow, narrow, narrow);
                case IMPageMargins.Moderate:
                    return new Margins(narrow, narrow, normal, normal);
                case IMPageMargins.Wide:
                    return new Margins(normal, normal, wide, wide);
                case IMPageMargins.Custom:
                default:
                    return new Margins();
            }
        }

        /// <summary>
        /// The getter returns a new Margins on each read, so changing the result does nothing until
        /// it is assigned back. The setter takes all four values without checking _pageMargins and
        /// leaves the preset as it was; PageMarginsForMargins can derive a matching preset.
        /// </summary>
        public Margins Margins
        {
            get
            {
                return new Margins(_marginLeft, _marginRight, _marginTop, _marginBottom);
            }
            set
            {
                _marginLeft = value.Left;
                _marginRight = value.Right;
                _marginTop = value.Top;
                _marginBottom = value.Bottom;
                _report.Margins = new Margins(Points(_marginLeft), Points(_marginRight), Points(_marginTop), Points(_marginBottom));
                _report.LayoutReport();
            }
        }

        public int MarginTop
        {
            get
            {
                return _marginTop;
            }
            set
            {
                // Ignored silently unless the preset is Custom, since a preset owns all four
                // margins. On success, the report gets all four margins again in points, followed
                // by a full layout.
                if (_pageMargins == IMPageMargins.Custom)
                {
                    _marginTop = value;
                    _report.Margins = new Margins(Points(_marginLeft), Points(_marginRight), Points(_marginTop), Points(_marginBottom));
                    _report.LayoutReport();
                }
            }
        }

        public int MarginBottom
        {
            get
            {
                return _marginBottom;
            }
            set
            {
                // As with MarginTop, a value is dropped unless the preset is Custom.
                if (_pageMargins == IMPageMargins.Custom)
                {
                    _marginBottom = value;
                    _report.Margins = new Margins(Points(_marginLeft), Points(_marginRight), Points(_marginTop), Points(_marginBottom));
                    _report.LayoutReport();
                }
            }
        }

        public int MarginLeft
        {
            get
            {
                return _marginLeft;
            }
            set
            {
                // Only effective while the preset is Custom; the other three margins are resent
                // unchanged.
                if (_pageMargins == IMPageMargins.Custom)
                {
                    _marginLeft = value;
                    _report.Margins = new Margins(Points(_marginLeft), Points(_marginRight), Points(_marginTop), Points(_marginBottom));
                    _report.LayoutReport();
                }
            }
        }

        public int MarginRight
        {
            get
            {
                return _marginRight;
            }
            set
            {
                // Same Custom-only rule as the other single-margin setters.
                if (_pageMargins == IMPageMargins.Custom)
                {
                    _marginRight = value;
                    _report.Margins = new Margins(Points(_marginLeft), Points(_marginRight), Points(_marginTop), Points(_marginBottom));
                    _report.LayoutReport();
                }
            }
        }

        /// <summary>
        /// Only the header area is laid out again, not the whole report.
        /// </summary>
        public IMPageHeaderFooterTypes HeaderType
        {
            get
            {
                return _headerType;
            }
            set
            {
                _headerType = value;
                _report.HeaderType = value;
                _report.LayoutHeader();
            }
        }

        /// <summary>
        /// Only the footer area is laid out again.
        /// </summary>
        public IMPageHeaderFooterTypes FooterType
        {
            get
            {
                return _footerType;
            }
            set
            {
                _footerType = value;
                _report.FooterType = value;
                _report.LayoutFooter();
            }
        }

        /// <summary>
        /// Kept in hundredths of an inch and converted to points for the report.
        /// </summary>
        public UInt32 HeaderHeight
        {
            get
            {
                return _headerHeight;
            }
            set
            {
                _headerHeight = value;
                _report.HeaderHeight = Points(_headerHeight);
                _report.LayoutHeader();
            }
        }

        /// <summary>
        /// Footer counterpart of HeaderHeight, with its own footer layout.
        /// </summary>
        public UInt32 FooterHeight
        {
            get
            {
                return _footerHeight;
            }
            set
            {
                _footerHeight = value;
                _report.FooterHeight = Points(_footerHeight);
                _report.LayoutFooter();
            }
        }

        /// <summary>
        /// Passes the image through Utils.ImageWithMaxSize with the limits int.MaxValue and 300
        /// before storing it. It then resends the current header height, so the header is laid out
        /// with the new image at that height. HeaderImageChanged is not set here; callers set it
        /// themselves.
        /// </summary>
        public Image HeaderImage
        {
            get
            {
                return _headerImage;
            }
            set
            {
                _headerImage = Utils.ImageWithMaxSize(value, int.MaxValue, 300);
                _report.HeaderHeight = Points(_headerHeight);
                _report.HeaderImage = _headerImage;
                _report.LayoutHeader();
            }
        }

        /// <summary>
        /// A plain flag with no effect on the report; LoadXMLRepresentation clears it after
        /// reading.
        /// </summary>
        public bool HeaderImageChanged
        {
            get
            {
                return _headerImageChanged;
            }
            set
            {
                _headerImageChanged = value;
            }
        }

        /// <summary>
        /// Footer counterpart of HeaderImage, with the same size limits and the same untouched
        /// changed flag.
        /// </summary>
        public Image FooterImage
        {
            get
            {
                return _footerImage;
            }
            set
            {
                _footerImage = Utils.ImageWithMaxSize(value, int.MaxValue, 300);
                _report.FooterHeight = Points(_footerHeight);
                _report.FooterImage = _footerImage;
                _report.LayoutFooter();
            }
        }

        public bool FooterImageChanged
        {
            get
            {
                return _footerImageChanged;
            }
            set
            {
                _footerImageChanged = value;
            }
        }

        /// <summary>
        /// The name is built from the report name, so each report kind gets its own file. A null
        /// report name yields just the suffix, because string concatenation treats null as empty.
        /// </summary>
        public string HeaderImageFilename
        {
            get
            {
                return _reportName + "HeaderImage.jpg";
            }
        }

        public string FooterImageFilename
        {
            get
            {
                return _reportName + "FooterImage.jpg";
            }
        }

        /// <summary>
        /// The text setters forward to the report without calling any Layout method. The texts are
        /// treated as RTF, which the FontFamily setter rewrites.
        /// </summary>
        public string HeaderLeftText
        {
            get
            {
                return _headerLeftText;
            }
            set
            {
                _headerLeftText = value;
                _report.HeaderLeftText = value;
            }
        }

        public string HeaderMiddleText
        {
            get
            {
                return _headerMiddleText;
            }
            set
            {
                _headerMiddleText = value;
                _report.HeaderMiddleText = value;
            }
        }
        public string HeaderRightText
        {
            get
            {
                return _headerRightText;
            }
            set
            {
                _headerRightText = value;
                _report.HeaderRightText = value;
            }
        }

        public string FooterLeftText
        {
            get
            {
                return _footerLeftText;
            }
            set
            {
                _footerLeftText = value;
                _report.FooterLeftText = value;
            }
        }

        public string FooterMiddleText
        {
            get
            {
                return _footerMiddleText;
            }
            set
            {
                _footerMiddleText = value;
                _report.FooterMiddleText = value;
            }
        }

        public string FooterRightText
        {
            get
            {
                return _footerRightText;
            }
            set
            {
                _footerRightText = value;
                _report.FooterRightText = value;
            }
        }

        /// <summary>
        /// Only the title block is laid out again.
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                _report.Title = value;
                _report.LayoutTitle();
            }
        }

        /// <summary>
        /// Changes the family inside all six header and footer texts through ChangeFontFamily, then
        /// forwards the family and the rewritten texts to the report, so the texts and the report
        /// agree. No Layout method is called here. Each non-blank text goes through a RichTextBox,
        /// so this setter needs the WinForms controls to be usable on the calling thread.
        /// </summary>
        public string FontFamily
        {
            get
            {
                return _fontFamily;
            }
            set
            {
                _fontFamily = value;
                _headerLeftText = ChangeFontFamily(_fontFamily, _headerLeftText);
                _headerMiddleText = ChangeFontFamily(_fontFamily, _headerMiddleText);
                _headerRightText = ChangeFontFamily(_fontFamily, _headerRightText);
                _footerLeftText = ChangeFontFamily(_fontFamily, _footerLeftText);
                _footerMiddleText = ChangeFontFamily(_fontFamily, _footerMiddleText);
                _footerRightText = ChangeFontFamily(_fontFamily, _footerRightText);
                _report.FontFamily = value;
                _report.HeaderLeftText = _headerLeftText;
                _report.HeaderMiddleText = _headerMiddleText;
                _report.HeaderRightText = _headerRightText;
                _report.FooterLeftText = _footerLeftText;
                _report.FooterMiddleText = _footerMiddleText;
                _report.FooterRightText = _footerRightText;
            }
        }

        /// <summary>
        /// Forwarded with no layout call.
        /// </summary>
        public Color HighlightColor
        {
            get
            {
                return _highlightColor;
            }
            set
            {
                _highlightColor = value;
                _report.HighlightColor = value;
            }
        }

        /// <summary>
        /// Stored only; the report is not told.
        /// </summary>
        public bool CustomPageNumbers
        {
            get
            {
                return _customPageNumbers;
            }
            set
            {
                _customPageNumbers = value;
            }
        }

        /// <summary>
        /// Forwarded as an int, with the same unchecked cast as in UpdateReportValues.
        /// </summary>
        public UInt64 CustomPageNumberStart
        {
            get
            {
                return _customPageNumberStart;
            }
            set
            {
                _customPageNumberStart = value;
                _report.PageNumberStart = (int)value;
            }
        }

        /// <summary>
        /// Stores the availability and drives the report's DrawsParticipants directly, leaving
        /// _drawsParticipants unchanged. The section is laid out again only when the report's flag
        /// actually changes.
        /// </summary>
        public bool HasParticipants
        {
            get
            {
                return _hasParticipants;
            }
            set
            {
                _hasParticipants = value;
                if (_report.DrawsParticipants != value)
                {
                    _report.DrawsParticipants = value;
                    _report.LayoutParticipants();
                }
            }
        }

        /// <summary>
        /// Shares the report flag with HasParticipants, so the report shows whichever of the two
        /// was assigned last.
        /// </summary>
        public bool DrawsParticipants
        {
            get
            {
                return _drawsParticipants;
            }
            set
            {
                _drawsParticipants = value;
                if (_report.DrawsParticipants != value)
                {
                    _report.DrawsParticipants = value;
                    _report.LayoutParticipants();
                }
            }
        }

        /// <summary>
        /// Each draw setter compares the value with the report's flag first, so assigning the
        /// current value causes no layout.
        /// </summary>
        public bool DrawsParticipantsIds
        {
            get
            {
                return _drawsParticipantsIds;
            }
            set
            {
                _drawsParticipantsIds = value;
                if (_report.DrawsParticipantsIds != value)
                {
                    _report.DrawsParticipantsIds = value;
                    _report.LayoutParticipants();
                }
            }
        }

        public bool DrawsParticipantsPresence
        {
            get
            {
                return _drawsParticipantsPresence;
            }
            set
            {
                _drawsParticipantsPresence = value;
                if (_report.DrawsParticipantsPresence != value)
                {
                    _report.DrawsParticipantsPresence = value;
                    _report.LayoutParticipants();
                }
            }
        }

        /// <summary>
        /// The render mode changes only the participants block, which is relaid out on a real
        /// change.
        /// </summary>
        public IMParticipantsRenderMode ParticipantsRenderMode
        {
            get
            {
                return _participantsRenderMode;
            }
            set
            {
                _participantsRenderMode = value;
                if (_report.ParticipantsRenderMode != value)
                {
                    _report.ParticipantsRenderMode = value;
                    _report.LayoutParticipants();
                }
            }
        }

        /// <summary>
        /// Like HasParticipants, this writes the report's draw flag and leaves _drawsObjectives as
        /// it is.
        /// </summary>
        public bool HasObjectives
        {
            get
            {
                return _hasObjectives;
            }
            set
            {
                _hasObjectives = value;
                if (_report.DrawsObjectives != value)
                {
                    _report.DrawsObjectives = value;
                    _report.LayoutObjectives();
                }
            }
        }

        public bool DrawsObjectives
        {
            get
            {
                return _drawsObjectives;
            }
            set
            {
                _drawsObjectives = value;
                if (_report.DrawsObjectives != value)
                {
                    _report.DrawsObjectives = value;
                    _report.LayoutObjectives();
                }
            }
        }

        public bool DrawsObjectivesIds
        {
            get
            {
                return _drawsObjectivesIds;
            }
            set
            {
                _drawsObjectivesIds = value;
                if (_report.DrawsObjectivesIds != value)
                {
                    _report.DrawsObjectivesIds = value;
                    _report.LayoutObjectives();
                }
            }
        }

        /// <summary>
        /// Writes the report's DrawsAgenda directly; _drawsAgenda keeps its value.
        /// </summary>
        public bool HasAgenda
        {
            get
            {
                return _hasAgenda;
            }
            set
            {
                _hasAgenda = value;
                if (_report.DrawsAgenda != value)
                {
                    _report.DrawsAgenda = value;
                    _report.LayoutAgenda();
                }
            }
        }

        public bool DrawsAgenda
        {
            get
            {
                return _drawsAgenda;
            }
            set
            {
                _drawsAgenda = value;
                if (_report.DrawsAgenda != value)
                {
                    _report.DrawsAgenda = value;
                    _report.LayoutAgenda();
                }
            }
        }

        public bool DrawsAgendaIds
        {
            get
            {
                return _drawsAgendaIds;
            }
            set
            {
                _drawsAgendaIds = value;
                if (_report.DrawsAgendaIds != value)
                {
                    _report.DrawsAgendaIds = value;
                    _report.LayoutAgenda();
                }
            }
        }

        public bool DrawsAgendaResponsible
        {
            get
            {
                return _drawsAgendaResponsible;
            }
            set
            {
                _drawsAgendaResponsible = value;
                if (_report.DrawsAgendaResponsible != value)
                {
                    _report.DrawsAgendaResponsible = value;
                    _report.LayoutAgenda();
                }
            }
        }

        public bool DrawsAgendaAppointments
        {
            get
            {
                return _drawsAgendaAppointments;
            }
            set
            {
                _drawsAgendaAppointments = value;
                if (_report.DrawsAgendaAppointments != value)
                {
                    _report.DrawsAgendaAppointments = value;
                    _report.LayoutAgenda();
                }
            }
        }

        /// <summary>
        /// Writes the report's DrawsAttachments directly; _drawsAttachments keeps its value.
        /// </summary>
        public bool HasAttachments
        {
            get
            {
                return _hasAttachments;
            }
            set
            {
                _hasAttachments = value;
                if (_report.DrawsAttachments != value)
                {
                    _report.DrawsAttachments = value;
                    _report.LayoutAttachments();
                }
            }
        }

        public bool DrawsAttachments
        {
            get
            {
                return _drawsAttachments;
            }
            set
            {
                _drawsAttachments = value;
                if (_report.DrawsAttachments != value)
                {
                    _report.DrawsAttachments = value;
                    _report.LayoutAttachments();
                }
            }
        }

        public bool DrawsAttachmentsIds
        {
            get
            {
                return _drawsAttachmentsIds;
            }
            set
            {
                _drawsAttachmentsIds = value;
                if (_report.DrawsAttachmentsIds != value)
                {
                    _report.DrawsAttachmentsIds = value;
                    _report.LayoutAttachments();
                }
            }
        }

        /// <summary>
        /// Writes the report's DrawsEntries directly; _drawsEntries keeps its value.
        /// </summary>
        public bool HasEntries
        {
            get
            {
                return _hasEntries;
            }
            set
            {
                _hasEntries = value;
                if (_report.DrawsEntries != value)
                {
                    _report.DrawsEntries = value;
                    _report.LayoutEntries();
                }
            }
        }

        /// <summary>
        /// Turning grouping off forces the mode back to EntryType and relays that to the report.
        /// Turning it on leaves the mode as EntryType, so an earlier choice is not restored.
        /// </summary>
        public bool CanGroupEntries
        {
            get
            {
                return _canGroupEntries;
            }
            set
            {
                _canGroupEntries = value;
                if (!_canGroupEntries)
                {
                    _entriesGroupingMode = IMEntriesGroupingMode.EntryType;
                    if (_report.EntriesGroupingMode != IMEntriesGroupingMode.EntryType)
                    {
                        _report.EntriesGroupingMode = IMEntriesGroupingMode.EntryType;
                        _report.LayoutEntries();
                    }
                }
            }
        }

        public bool DrawsEntries
        {
            get
            {
                return _drawsEntries;
            }
            set
            {
                _drawsEntries = value;
                if (_report.DrawsEntries != value)
                {
                    _report.DrawsEntries = value;
                    _report.LayoutEntries();
                }
            }
        }

        public bool DrawsEntriesIds
        {
            get
            {
                return _drawsEntriesIds;
            }
            set
            {
                _drawsEntriesIds = value;
                if (_report.DrawsEntriesIds != value)
                {
                    _report.DrawsEntriesIds = value;
                    _report.LayoutEntries();
                }
            }
        }

        /// <summary>
        /// The report only sees this mode while grouping is allowed; UpdateReportValues replaces it
        /// with EntryType otherwise.
        /// </summary>
        public IMEntriesGroupingMode EntriesGroupingMode
        {
            get
            {
                return _entriesGroupingMode;
            }
            set
            {
                _entriesGroupingMode = value;
                if (_report.EntriesGroupingMode != value)
                {
                    _report.EntriesGroupingMode = value;
                    _report.LayoutEntries();
                }
            }
        }

        /// <summary>
        /// Assigning a new report only stores it; call UpdateReportValues afterwards to give it the
        /// current settings.
        /// </summary>
        public BaseReport Report
        {
            get
            {
                return _report;
            }
            set
            {
                _report = value;
            }
        }

        /// <summary>
        /// A built-in table of paper sizes in hundredths of an inch, used when the printer does not
        /// list a kind. Metric sizes go through Millimeters and imperial ones through Inches; both
        /// truncate, so A4 comes out here as 826 by 1169 while the constructor's fallback uses 827
        /// by 1169. Custom and any kind not listed give 0 by 0. Rotated kinds list their width and
        /// height swapped.
        /// </summary>
        public static Size PaperSizeForPaperKind(PaperKind kind)
        {
            Size size;
            switch (kind)
            {
                // A zero size is returned for Custom because a custom paper has no fixed
                // dimensions.
                case PaperKind.Custom:
                    size = new Size(0, 0);
                    break;
                case PaperKind.Letter:
                    size = Inches(8.5, 11.0);
                    break;
                case PaperKind.Legal:
                    size = Inches(8.5, 14.0);
                    break;
                case PaperKind.A4:
                    size = Millimeters(210, 297);
                    break;
                case PaperKind.CSheet:
                    size = Inches(17, 22);
                    break;
                case PaperKind.DSheet:
                    size = Inches(22, 34);
                    break;
                case PaperKind.ESheet:
                    size = Inches(34, 44);
                    break;
                case PaperKind.LetterSmall:
                    size = Inches(8.5, 11.0);
                    break;
                case PaperKind.Tabloid:
                    size = Inches(11, 17);
                    break;
                case PaperKind.Ledger:
                    size = Inches(17, 11);
                    break;
                case PaperKind.Statement:
                    size = Inches(5.5, 8.5);
                    break;
                case PaperKind.Executive:
                    size = Inches(7.25, 10.5);
                    break;
                case PaperKind.A3:
                    size = Millimeters(297, 420);
                    break;
                case PaperKind.A4Small:
                    size = Millimeters(210, 297);
                    break;
                case PaperKind.A5:
                    size = Millimeters(148, 210);
                    break;
                case PaperKind.B4:
                    size = Millimeters(250, 354);
                    break;
                case PaperKind.B5:
                    size = Millimeters(182, 257);
                    break;
                case PaperKind.Folio:
                    size = Inches(8.5, 13.0);
                    break;
                case PaperKind.Quarto:
                    size = Millimeters(215, 275);
                    break;
                case PaperKind.Standard10x14:
                    size = Inches(10, 14);
                    break;
                case PaperKind.Standard11x17:
                    size = Inches(11, 17);
                    break;
                case PaperKind.Note:
                    size = Inches(8.5, 11.0);
                    break;
                case PaperKind.Number9Envelope:
                    size = Inches(3.875, 8.875);
                    break;
                case PaperKind.Number10Envelope:
                    size = Inches(4.125, 9.5);
                    break;
                case PaperKind.Number11Envelope:
                    size = Inches(4.5, 10.375);
                    break;
                case PaperKind.Number12Envelope:
                    size = Inches(4.75, 11.0);
                    break;
                case PaperKind.Number14Envelope:
                    size = Inches(5.0, 11.5);
                    break;
                case PaperKind.DLEnvelope:
                    size = Millimeters(110, 220);
                    break;
                case PaperKind.C5Envelope:
                    size = Millimeters(162, 229);
                    break;
                case PaperKind.C3Envelope:
                    size = Millimeters(324, 458);
                    break;
                case PaperKind.C4Envelope:
                    size = Millimeters(229, 324);
                    break;
                case PaperKind.C6Envelope:
                    size = Millimeters(114, 162);
                    break;
                case PaperKind.C65Envelope:
                    size = Millimeters(114, 229);
                    break;
                case PaperKind.B4Envelope:
                    size = Millimeters(250, 353);
                    break;
                case PaperKind.B5Envelope:
                    size = Millimeters(176, 250);
                    break;
                case PaperKind.B6Envelope:
                    size = Millimeters(176, 125);
                    break;
                case PaperKind.ItalyEnvelope:
                    size = Millimeters(110, 230);
                    break;
                case PaperKind.MonarchEnvelope:
                    size = Inches(3.875, 7.5);
                    break;
                case PaperKind.PersonalEnvelope:
                    size = Inches(3.625, 6.5);
                    break;
                case PaperKind.USStandardFanfold:
                    size = Inches(14.875, 11.0);
                    break;
                case PaperKind.GermanStandardFanfold:
                    size = Inches(8.5, 12.0);
                    break;
                case PaperKind.GermanLegalFanfold:
                    size = Inches(8.5, 13.0);
                    break;
                case PaperKind.IsoB4:
                    size = Millimeters(250, 353);
                    break;
                case PaperKind.JapanesePostcard:
                    size = Millimeters(100, 148);
                    break;
                case PaperKind.Standard9x11:
                    size = Inches(9, 11);
                    break;
                case PaperKind.Standard10x11:
                    size = Inches(10, 11);
                    break;
                case PaperKind.Standard15x11:
                    size = Inches(15, 11);
                    break;
                case PaperKind.InviteEnvelope:
                    size = Millimeters(220, 220);
                    break;
                case PaperKind.LetterExtra:
                    size = Inches(9.275, 12);
                    break;
                case PaperKind.LegalExtra:
                    size = Inches(9.275, 15);
                    break;
                case PaperKind.TabloidExtra:
                    size = Inches(11.69, 18);
                    break;
                case PaperKind.A4Extra:
                    size = Inches(9.27, 12.69);
                    break;
                case PaperKind.LetterTransverse:
                    size = Inches(8.275, 11);
                    break;
                case PaperKind.A4Transverse:
                    size = Millimeters(210, 297);
                    break;
                case PaperKind.LetterExtraTransverse:
                    size = Inches(9.275, 12);
                    break;
                case PaperKind.APlus:
                    size = Millimeters(227, 356);
                    break;
                case PaperKind.BPlus:
                    size = Millimeters(305, 487);
                    break;
                case PaperKind.LetterPlus:
                    size = Inches(8.5, 12.69);
                    break;
                case PaperKind.A4Plus:
                    size = Millimeters(210, 330);
                    break;
                case PaperKind.A5Transverse:
                    size = Millimeters(148, 210);
                    break;
                case PaperKind.B5Transverse:
                    size = Millimeters(182, 257);
                    break;
                case PaperKind.A3Extra:
                    size = Millimeters(322, 445);
                    break;
                case PaperKind.A5Extra:
                    size = Millimeters(174, 235);
                    break;
                case PaperKind.B5Extra:
                    size = Millimeters(201, 276);
                    break;
                case PaperKind.A2:
                    size = Millimeters(420, 594);
                    break;
                case PaperKind.A3Transverse:
                    size = Millimeters(297, 420);
                    break;
                case PaperKind.A3ExtraTransverse:
                    size = Millimeters(322, 445);
                    break;
                case PaperKind.JapaneseDoublePostcard:
                    size = Millimeters(200, 148);
                    break;
                case PaperKind.A6:
                    size = Millimeters(105, 148);
                    break;
                case PaperKind.JapaneseEnvelopeKakuNumber2:
                    size = Millimeters(240, 332);
                    break;
                case PaperKind.JapaneseEnvelopeKakuNumber3:
                    size = Millimeters(216, 277);
                    break;
                case PaperKind.JapaneseEnvelopeChouNumber3:
                    size = Millimeters(120, 235);
                    break;
                case PaperKind.JapaneseEnvelopeChouNumber4:
                    size = Millimeters(90, 205);
                    break;
                case PaperKind.LetterRotated:
                    size = Inches(11, 8.5);
                    break;
                case PaperKind.A3Rotated:
                    size = Millimeters(420, 297);
                    break;
                case PaperKind.A4Rotated:
                    size = Millimeters(297, 210);
                    break;
                case PaperKind.A5Rotated:
                    size = Millimeters(210, 148);
                    break;
                case PaperKind.B4JisRotated:
                    size = Millimeters(364, 257);
                    break;
                case PaperKind.B5JisRotated:
                    size = Millimeters(257, 182);
                    break;
                case PaperKind.JapanesePostcardRotated:
                    size = Millimeters(148, 100);
                    break;
                case PaperKind.JapaneseDoublePostcardRotated:
                    size = Millimeters(148, 200);
                    break;
                case PaperKind.A6Rotated:
                    size = Millimeters(148, 105);
                    break;
                case PaperKind.JapaneseEnvelopeKakuNumber2Rotated:
                    size = Millimeters(332, 240);
                    break;
                case PaperKind.JapaneseEnvelopeKakuNumber3Rotated:
                    size = Millimeters(277, 216);
                    break;
                case PaperKind.JapaneseEnvelopeChouNumber3Rotated:
                    size = Millimeters(235, 120);
                    break;
                case PaperKind.JapaneseEnvelopeChouNumber4Rotated:
                    size = Millimeters(205, 90);
                    break;
                case PaperKind.B6Jis:
                    size = Millimeters(128, 182);
                    break;
                case PaperKind.B6JisRotated:
                    size = Millimeters(182, 128);
                    break;
                case PaperKind.Standard12x11:
                    size = Inches(12, 11);
                    break;
                case PaperKind.JapaneseEnvelopeYouNumber4:
                    size = Millimeters(105, 235);
                    break;
                case PaperKind.JapaneseEnvelopeYouNumber4Rotated:
                    size = Millimeters(235, 105);
                    break;
                case PaperKind.Prc16K:
                    size = Millimeters(146, 215);
                    break;
                case PaperKind.Prc32K:
                    size = Millimeters(97, 151);
                    break;
                case PaperKind.Prc32KBig:
                    size = Millimeters(97, 151);
                    break;
                case PaperKind.PrcEnvelopeNumber1:
                    size = Millimeters(102, 165);
                    break;
                case PaperKind.PrcEnvelopeNumber2:
                    size = Millimeters(102, 176);
                    break;
                case PaperKind.PrcEnvelopeNumber3:
                    size = Millimeters(125, 176);
                    break;
                case PaperKind.PrcEnvelopeNumber4:
                    size = Millimeters(110, 208);
                    break;
                case PaperKind.PrcEnvelopeNumber5:
                    size = Millimeters(110, 220);
                    break;
                case PaperKind.PrcEnvelopeNumber6:
                    size = Millimeters(120, 230);
                    break;
                case PaperKind.PrcEnvelopeNumber7:
                    size = Millimeters(160, 230);
                    break;
                case PaperKind.PrcEnvelopeNumber8:
                    size = Millimeters(120, 309);
                    break;
                case PaperKind.PrcEnvelopeNumber9:
                    size = Millimeters(229, 324);
                    break;
                case PaperKind.PrcEnvelopeNumber10:
                    size = Millimeters(324, 458);
                    break;
                case PaperKind.Prc16KRotated:
                    size = Millimeters(215, 146);
                    break;
                case PaperKind.Prc32KRotated:
                    size = Millimeters(151, 97);
                    break;
                case PaperKind.Prc32KBigRotated:
                    size = Millimeters(151, 97);
                    break;
                case PaperKind.PrcEnvelopeNumber1Rotated:
                    size = Millimeters(165, 102);
                    break;
                case PaperKind.PrcEnvelopeNumber2Rotated:
                    size = Millimeters(176, 102);
                    break;
                case PaperKind.PrcEnvelopeNumber3Rotated:
                    size = Millimeters(176, 125);
                    break;
                case PaperKind.PrcEnvelopeNumber4Rotated:
                    size = Millimeters(208, 110);
                    break;
                case PaperKind.PrcEnvelopeNumber5Rotated:
                    size = Millimeters(220, 110);
                    break;
                case PaperKind.PrcEnvelopeNumber6Rotated:
                    size = Millimeters(230, 120);
                    break;
                case PaperKind.PrcEnvelopeNumber7Rotated:
                    size = Millimeters(230, 160);
                    break;
                case PaperKind.PrcEnvelopeNumber8Rotated:
                    size = Millimeters(309, 120);
                    break;
                case PaperKind.PrcEnvelopeNumber9Rotated:
                    size = Millimeters(324, 229);
                    break;
                case PaperKind.PrcEnvelopeNumber10Rotated:
                    size = Millimeters(458, 324);
                    break;
                default:
                    size = new Size(0, 0);
                    break;
            }
            return size;
        }

        /// <summary>
        /// Converts inches to hundredths of an inch and truncates, so 7.25 gives 725 and 3.875
        /// gives 387.
        /// </summary>
        static Size Inches(double width, double height)
        {
            float hundreth = 100;
            return new Size((int)(width * hundreth), (int)(height * hundreth));
        }

        /// <summary>
        /// Divides by 0.254, the number of millimeters in a hundredth of an inch, and truncates, so
        /// 110 gives 433 and 210 gives 826.
        /// </summary>
        static Size Millimeters(double width, double height)
        {
            float centimeter = 0.254f;
            return new Size((int)(width / centimeter), (int)(height / centimeter));
        }

        /// <summary>
        /// Converts hundredths of an inch to points, truncated toward zero. Every length sent to
        /// the report or written as XML goes through this or the same formula.
        /// </summary>
        static int Points(double value)
        {
            return (int)(value * Utils.PointsPerInch / 100.0);
        }

        /// <summary>
        /// Converts points back to hundredths of an inch, also truncated. For positive values, a
        /// save and load cycle can only keep a length or lower it, never raise it.
        /// </summary>
        static int PointsToInch(double value)
        {
            return (int)(value / Utils.PointsPerInch * 100.0);
        }

        /// <summary>
        /// Writes an XML declaration and the ReportConfig element, images included, as UTF-8 bytes
        /// without a byte order mark, and replaces any existing file.
        /// </summary>
        public void SaveToFile(string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n");
            XMLRepresentationWithIndentation(sb, "", true);
            System.IO.File.WriteAllBytes(path, Encoding.UTF8.GetBytes(sb.ToString()));
        }

        /// <summary>
        /// Parses the file into a fresh instance and merges it the same way a paste does, so this
        /// instance keeps its report name and section availability. File and XML errors propagate
        /// as exceptions.
        /// </summary>
        public void LoadFromFile(string path)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the file are not fetched.
            doc.XmlResolver = null;
            doc.Load(path);
            IMPrintInfo info = new IMPrintInfo(_project);
            info.LoadXMLRepresentation(doc.DocumentElement);
            LoadValues(info);
        }

        /// <summary>
        /// Reads a ReportConfig element child by child, matching names case-insensitively and
        /// ignoring unknown ones. A missing element leaves the field as it was, and an unparsable
        /// one falls back to the default given to the Utils parser. Lengths arrive in points and
        /// are converted to hundredths of an inch. After the loop, the values are checked and
        /// normalized, then pushed to the report. It returns true whenever it completes.
        /// </summary>
        public override bool LoadXMLRepresentation(XmlNode parentNode)
        {
            // Column counts and visibility arrive as separate elements and are combined into the
            // header and footer types only after every child is read, so element order does not
            // matter.
            UInt32 headerColumns = 3;
            UInt32 footerColumns = 3;
            bool showHeader = false;
            bool showFooter = false;
            foreach (XmlNode node in parentNode.ChildNodes)
            {
                if (node.Name.Equals("ReportName", StringComparison.OrdinalIgnoreCase))
                {
                    _reportName = node.InnerText;
                }
                if (node.Name.Equals("DocumentTitle", StringComparison.OrdinalIgnoreCase))
                {
                    _title = node.InnerText;
                }
                else if (node.Name.Equals("PrinterName", StringComparison.OrdinalIgnoreCase))
                {
                    _printerName = node.InnerText;
                }
                else if (node.Name.Equals("PaperName", StringComparison.OrdinalIgnoreCase))
                {
                    _paperName = node.InnerText;
                }
                else if (node.Name.Equals("PaperSize", StringComparison.OrdinalIgnoreCase))
                {
                    // PaperSize is stored in points; an unparsable value falls back to 595 by 842
                    // points before it is converted.
                    Size size = Utils.StringToSize(node.InnerText, new Size(595, 842));
                    _paperSize = new Size((int)(size.Width / Utils.PointsPerInch * 100.0), (int)(size.Height / Utils.PointsPerInch * 100.0));
                }
                else if (node.Name.Equals("PaperOrientation", StringComparison.OrdinalIgnoreCase))
                {
                    // Any number other than Portrait's, including unknown ones, becomes Landscape.
                    _paperOrientation = Utils.StringToInt32(node.InnerText, (int)IMPaperOrientation.Portrait) == (int)IMPaperOrientation.Portrait ? IMPaperOrientation.Portrait : IMPaperOrientation.Landscape;
                }
                else if (node.Name.Equals("MarginTop", StringComparison.OrdinalIgnoreCase))
                {
                    // Margins are read in points, with 36 points as the fallback, and converted to
                    // hundredths of an inch.
                    _marginTop = PointsToInch(Utils.StringToDouble(node.InnerText, 36.0));
                }
                else if (node.Name.Equals("MarginBottom", StringComparison.OrdinalIgnoreCase))
                {
                    _marginBottom = PointsToInch(Utils.StringToDouble(node.InnerText, 36.0));
                }
                else if (node.Name.Equals("MarginLeft", StringComparison.OrdinalIgnoreCase))
                {
                    _marginLeft = PointsToInch(Utils.StringToDouble(node.InnerText, 36.0));
                }
                else if (node.Name.Equals("MarginRight", StringComparison.OrdinalIgnoreCase))
                {
                    _marginRight = PointsToInch(Utils.StringToDouble(node.InnerText, 36.0));
                }
                else if (node.Name.Equals("ShowHeader", StringComparison.OrdinalIgnoreCase))
                {
                    // ShowHeader and ShowFooter only set local flags; the types are decided after
                    // the loop.
                    showHeader = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowFooter", StringComparison.OrdinalIgnoreCase))
                {
                    showFooter = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("HeaderHeight", StringComparison.OrdinalIgnoreCase))
                {
                    // Heights are read in points, with 24 as the fallback, and cast to UInt32
                    // after conversion.
                    _headerHeight = (UInt32)PointsToInch(Utils.StringToDouble(node.InnerText, 24));
                }
                else if (node.Name.Equals("FooterHeight", StringComparison.OrdinalIgnoreCase))
                {
                    _footerHeight = (UInt32)PointsToInch(Utils.StringToDouble(node.InnerText, 24.0));
                }
                else if (node.Name.Equals("HeaderColumns", StringComparison.OrdinalIgnoreCase))
                {
                    // Three columns are used when the element is absent or cannot be parsed.
                    headerColumns = Utils.StringToUInt32(node.InnerText, 3);
                }
                else if (node.Name.Equals("FooterColumns", StringComparison.OrdinalIgnoreCase))
                {
                    footerColumns = Utils.StringToUInt32(node.InnerText, 3);
                }
                else if (node.Name.Equals("HeaderLeftText", StringComparison.OrdinalIgnoreCase))
                {
                    _headerLeftText = node.InnerText;
                }
                else if (node.Name.Equals("HeaderMiddleText", StringComparison.OrdinalIgnoreCase))
                {
                    _headerMiddleText = node.InnerText;
                }
                else if (node.Name.Equals("HeaderRightText", StringComparison.OrdinalIgnoreCase))
                {
                    _headerRightText = node.InnerText;
                }
                else if (node.Name.Equals("FooterLeftText", StringComparison.OrdinalIgnoreCase))
                {
                    _footerLeftText = node.InnerText;
                }
                else if (node.Name.Equals("FooterMiddleText", StringComparison.OrdinalIgnoreCase))
                {
                    _footerMiddleText = node.InnerText;
                }
                else if (node.Name.Equals("FooterRightText", StringComparison.OrdinalIgnoreCase))
                {
                    _footerRightText = node.InnerText;
                }
                else if (node.Name.Equals("UseCustomPageNumbers", StringComparison.OrdinalIgnoreCase))
                {
                    _customPageNumbers = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("CustomPageNumberStart", StringComparison.OrdinalIgnoreCase))
                {
                    // The start number defaults to 1 when unparsable.
                    _customPageNumberStart = Utils.StringToUInt64(node.InnerText, 1);
                }
                else if (node.Name.Equals("FontFamily", StringComparison.OrdinalIgnoreCase))
                {
                    _fontFamily = node.InnerText;
                }
                else if (node.Name.Equals("AccentColor", StringComparison.OrdinalIgnoreCase))
                {
                    // An unreadable AccentColor falls back to _defaultHighlightColor, not to the
                    // current color.
                    _highlightColor = Utils.StringToColor(node.InnerText, _defaultHighlightColor);
                }
                else if (node.Name.Equals("ShowParticipants", StringComparison.OrdinalIgnoreCase))
                {
                    // Every draw flag read here defaults to false when its text cannot be parsed.
                    _drawsParticipants = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowParticipantsIds", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsParticipantsIds = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowParticipantsPresence", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsParticipantsPresence = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ParticipantsRenderMode", StringComparison.OrdinalIgnoreCase))
                {
                    // The integer is cast to the enum without a range check, so an unlisted number
                    // is kept as it is.
                    _participantsRenderMode = (IMParticipantsRenderMode)(Utils.StringToInt32(node.InnerText, (int)IMParticipantsRenderMode.Normal));
                }
                else if (node.Name.Equals("ShowObjectives", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsObjectives = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowObjectivesIds", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsObjectivesIds = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowAgenda", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsAgenda = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowAgendaIds", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsAgendaIds = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowAgendaResponsible", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsAgendaResponsible = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowAgendaAppointments", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsAgendaAppointments = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowAttachments", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsAttachments = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowAttachmentsIds", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsAttachmentsIds = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowEntries", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsEntries = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("ShowEntriesIds", StringComparison.OrdinalIgnoreCase))
                {
                    _drawsEntriesIds = Utils.StringToBool(node.InnerText, false);
                }
                else if (node.Name.Equals("EntriesGroupMode", StringComparison.OrdinalIgnoreCase))
                {
                    // Like the participants render mode, the grouping number is cast to the enum
                    // without a range check.
                    _entriesGroupingMode = (IMEntriesGroupingMode)(Utils.StringToInt32(node.InnerText, (int)IMEntriesGroupingMode.EntryType));
                }
                else if (node.Name.Equals("HeaderImageData", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        // The image reads from its stream for as long as it lives, so the stream stays open.
                        _headerImage = Image.FromStream(new MemoryStream(Convert.FromBase64String(node.InnerText)));
                    }
                    catch
                    {
                        // On bad Base64 or image data, the header image keeps its previous value
                        // and the loop moves on to the next child.
                        continue;
                    }
                }
                else if (node.Name.Equals("FooterImageData", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        // A failure here is swallowed and leaves the previous footer image in
                        // place.
                        _footerImage = Image.FromStream(new MemoryStream(Convert.FromBase64String(node.InnerText)));
                    }
                    catch
                    {
                    }
                }
            }
            // Only null triggers the project's standard title; an empty string is kept as it is.
            if (_title == null)
            {
                _title = Project.StandardTitleForReport(_reportName);
            }
            if (string.IsNullOrEmpty(_fontFamily))
            {
                _fontFamily = "Arial";
            }
            else
            {
                try
                {
                    // Constructing a FontFamily throws ArgumentException for a family that is not
                    // installed, which is how an unknown name is detected. The object is disposed
                    // straight away.
                    using (FontFamily family = new FontFamily(_fontFamily))
                    {
                    }
                }
                catch (ArgumentException)
                {
                    _fontFamily = "Arial";
                }
            }
            // A hidden header becomes None whatever column count was stored. A shown header
            // becomes the column count cast to the enum, matching the numeric value that
            // serialization writes as HeaderColumns.
            _headerType = showHeader ? (IMPageHeaderFooterTypes)(headerColumns) : IMPageHeaderFooterTypes.None;
            _footerType = showFooter ? (IMPageHeaderFooterTypes)(footerColumns) : IMPageHeaderFooterTypes.None;
            // Checks against the paper size read so far. If header and footer together are taller
            // than the page, or a pair of opposite margins is wider or taller than the page, that
            // pair is reset to 50. Example: top 600 and bottom 600 on a page 1169 high sum to
            // 1200, so both become 50.
            if (_headerHeight + _footerHeight > _paperSize.Height)
            {
                _headerHeight = 50;
                _footerHeight = 50;
            }
            if (_marginLeft + _marginRight > _paperSize.Width)
            {
                _marginLeft = 50;
                _marginRight = 50;
            }
            if (_marginTop + _marginBottom > _paperSize.Height)
            {
                _marginTop = 50;
                _marginBottom = 50;
            }
            // The preset is derived from the loaded margins, so the single-margin setters stay
            // enabled only when no preset matches.
            _pageMargins = PageMarginsForMargins(new Margins(_marginLeft, _marginRight, _marginTop, _marginBottom));
            // Matches the printer's papers by name or by a size within 10. A named match snaps the
            // name and size to the printer's entry, while a Custom result keeps the loaded ones.
            PaperSize paperSize = GetPaperSize(_paperName, _paperSize);
            _paperKind = paperSize.Kind;
            if (_paperKind != PaperKind.Custom)
            {
                _paperName = paperSize.PaperName;
                _paperSize = new Size(paperSize.Width, paperSize.Height);
            }
            // Sections the report kind does not offer have their draw options cleared. The has
            // flags themselves are not read from XML and keep this instance's values.
            if (!HasParticipants)
            {
                _drawsParticipants = false;
                _drawsParticipantsIds = false;
                _drawsParticipantsPresence = false;
                _participantsRenderMode = IMParticipantsRenderMode.Normal;
            }
            if (!HasObjectives)
            {
                _drawsObjectives = false;
                _drawsObjectivesIds = false;
            }
            if (!HasAgenda)
            {
                _drawsAgenda = false;
                _drawsAgendaIds = false;
                _drawsAgendaResponsible = false;
                _drawsAgendaAppointments = false;
            }
            if (!HasEntries)
            {
                _drawsEntries = false;
                _drawsEntriesIds = false;
                // The grouping mode resets only when grouping is unavailable as well.
                if (!_canGroupEntries)
                {
                    _entriesGroupingMode = IMEntriesGroupingMode.EntryType;
                }
            }
            if (!HasAttachments)
            {
                _drawsAttachments = false;
                _drawsAttachmentsIds = false;
            }
            // Freshly loaded images count as unchanged.
            _headerImageChanged = false;
            _footerImageChanged = false;
            // Pushes the normalized values to the report and lays it out once.
            UpdateReportValues();
            return true;
        }

        /// <summary>
        /// Calls through the IMDataObject override never include images; only the clipboard and
        /// file paths pass true.
        /// </summary>
        public override void XMLRepresentationWithIndentation(StringBuilder sb, string indentation)
        {
            XMLRepresentationWithIndentation(sb, indentation, false);
        }

        /// <summary>
        /// Appends one ReportConfig element, with its children indented two spaces deeper and each
        /// line ending in CRLF. Lengths are written in points using the invariant culture, flags as
        /// 0 or 1, and enums as their numbers. The printer name, paper name, title and the six
        /// texts are written only when non-empty. With includeImages, the header and footer images
        /// are embedded as PNG in Base64 inside CDATA.
        /// </summary>
        public void XMLRepresentationWithIndentation(StringBuilder sb, string indentation, bool includeImages)
        {
            string nextlevel = indentation + "  ";
            sb.AppendFormat("{0}<ReportConfig>\r\n", indentation);
            sb.AppendFormat("{0}<ReportName>{1}</ReportName>\r\n", nextlevel, Utils.EncodeStringForXML(_reportName));

            if (!string.IsNullOrEmpty(_printerName))
            {
                sb.AppendFormat("{0}<PrinterName>{1}</PrinterName>\r\n", nextlevel, Utils.EncodeStringForXML(_printerName));
            }
            if (!string.IsNullOrEmpty(_paperName))
            {
                sb.AppendFormat("{0}<PaperName>{1}</PaperName>\r\n", nextlevel, Utils.EncodeStringForXML(_paperName));
            }
            // Same point conversion as PaperSizeInPoints, so reading divides by PointsPerInch and
            // multiplies by 100 to get back.
            Size paperSize = new Size((int)(_paperSize.Width * Utils.PointsPerInch / 100.0), (int)(_paperSize.Height * Utils.PointsPerInch / 100.0));
            sb.AppendFormat("{0}<PaperSize>{1}</PaperSize>\r\n", nextlevel, Utils.EncodeSizeForXML(paperSize));
            sb.AppendFormat("{0}<PaperOrientation>{1}</PaperOrientation>\r\n", nextlevel, (int)_paperOrientation);
            if (!string.IsNullOrEmpty(_title))
            {
                sb.AppendFormat("{0}<DocumentTitle>{1}</DocumentTitle>\r\n", nextlevel, Utils.EncodeStringForXML(_title));
            }
            // Margins and heights are written in points through Points, as whole numbers in the
            // invariant culture.
            sb.AppendFormat("{0}<MarginTop>{1}</MarginTop>\r\n", nextlevel, Points(_marginTop).ToString(CultureInfo.InvariantCulture));
            sb.AppendFormat("{0}<MarginBottom>{1}</MarginBottom>\r\n", nextlevel, Points(_marginBottom).ToString(CultureInfo.InvariantCulture));
            sb.AppendFormat("{0}<MarginLeft>{1}</MarginLeft>\r\n", nextlevel, Points(_marginLeft).ToString(CultureInfo.InvariantCulture));
            sb.AppendFormat("{0}<MarginRight>{1}</MarginRight>\r\n", nextlevel, Points(_marginRight).ToString(CultureInfo.InvariantCulture));
            // Visibility and column count are written separately, and LoadXMLRepresentation
            // combines them again.
            sb.AppendFormat("{0}<ShowHeader>{1}</ShowHeader>\r\n", nextlevel, _headerType == IMPageHeaderFooterTypes.None ? 0 : 1);
            sb.AppendFormat("{0}<ShowFooter>{1}</ShowFooter>\r\n", nextlevel, _footerType == IMPageHeaderFooterTypes.None ? 0 : 1);
            sb.AppendFormat("{0}<HeaderHeight>{1}</HeaderHeight>\r\n", nextlevel, Points(_headerHeight).ToString(CultureInfo.InvariantCulture));
            sb.AppendFormat("{0}<FooterHeight>{1}</FooterHeight>\r\n", nextlevel, Points(_footerHeight).ToString(CultureInfo.InvariantCulture));
            sb.AppendFormat("{0}<HeaderColumns>{1}</HeaderColumns>\r\n", nextlevel, (int)_headerType);
            sb.AppendFormat("{0}<FooterColumns>{1}</FooterColumns>\r\n", nextlevel, (int)_footerType);
            if (!string.IsNullOrEmpty(_headerLeftText))
            {
                sb.AppendFormat("{0}<HeaderLeftText>{1}</HeaderLeftText>\r\n", nextlevel, Utils.EncodeStringForXML(_headerLeftText));
            }
            if (!string.IsNullOrEmpty(_headerMiddleText))
            {
                sb.AppendFormat("{0}<HeaderMiddleText>{1}</HeaderMiddleText>\r\n", nextlevel, Utils.EncodeStringForXML(_headerMiddleText));
            }
            if (!string.IsNullOrEmpty(_headerRightText))
            {
                sb.AppendFormat("{0}<HeaderRightText>{1}</HeaderRightText>\r\n", nextlevel, Utils.EncodeStringForXML(_headerRightText));
            }
            if (!string.IsNullOrEmpty(_footerLeftText))
            {
                sb.AppendFormat("{0}<FooterLeftText>{1}</FooterLeftText>\r\n", nextlevel, Utils.EncodeStringForXML(_footerLeftText));
            }
            if (!string.IsNullOrEmpty(_footerMiddleText))
            {
                sb.AppendFormat("{0}<FooterMiddleText>{1}</FooterMiddleText>\r\n", nextlevel, Utils.EncodeStringForXML(_footerMiddleText));
            }
            if (!string.IsNullOrEmpty(_footerRightText))
            {
                sb.AppendFormat("{0}<FooterRightText>{1}</FooterRightText>\r\n", nextlevel, Utils.EncodeStringForXML(_footerRightText));
            }
            // The page number flag and start are written as 0 or 1 and as a plain number.
            sb.AppendFormat("{0}<UseCustomPageNumbers>{1}</UseCustomPageNumbers>\r\n", nextlevel, _customPageNumbers ? 1 : 0);
            sb.AppendFormat("{0}<CustomPageNumberStart>{1}</CustomPageNumberStart>\r\n", nextlevel, _customPageNumberStart);
            sb.AppendFormat("{0}<FontFamily>{1}</FontFamily>\r\n", nextlevel, _fontFamily);
            sb.AppendFormat("{0}<AccentColor>{1}</AccentColor>\r\n", nextlevel, Utils.EncodeColorForXML(_highlightColor));
            sb.AppendFormat("{0}<ShowParticipants>{1}</ShowParticipants>\r\n", nextlevel, _drawsParticipants ? 1 : 0);
            sb.AppendFormat("{0}<ShowParticipantsIds>{1}</ShowParticipantsIds>\r\n", nextlevel, _drawsParticipantsIds ? 1 : 0);
            sb.AppendFormat("{0}<ShowParticipantsPresence>{1}</ShowParticipantsPresence>\r\n", nextlevel, _drawsParticipantsPresence ? 1 : 0);
            sb.AppendFormat("{0}<ParticipantsRenderMode>{1}</ParticipantsRenderMode>\r\n", nextlevel, (int)_participantsRenderMode);
            sb.AppendFormat("{0}<ShowObjectives>{1}</ShowObjectives>\r\n", nextlevel, _drawsObjectives ? 1 : 0);
            sb.AppendFormat("{0}<ShowObjectivesIds>{1}</ShowObjectivesIds>\r\n", nextlevel, _drawsObjectivesIds ? 1 : 0);
            sb.AppendFormat("{0}<ShowAgenda>{1}</ShowAgenda>\r\n", nextlevel, _drawsAgenda ? 1 : 0);
            sb.AppendFormat("{0}<ShowAgendaIds>{1}</ShowAgendaIds>\r\n", nextlevel, _drawsAgendaIds ? 1 : 0);
            sb.AppendFormat("{0}<ShowAgendaResponsible>{1}</ShowAgendaResponsible>\r\n", nextlevel, _drawsAgendaResponsible ? 1 : 0);
            sb.AppendFormat("{0}<ShowAgendaAppointments>{1}</ShowAgendaAppointments>\r\n", nextlevel, _drawsAgendaAppointments ? 1 : 0);
            sb.AppendFormat("{0}<ShowAttachments>{1}</ShowAttachments>\r\n", nextlevel, _drawsAttachments ? 1 : 0);
            sb.AppendFormat("{0}<ShowAttachmentsIds>{1}</ShowAttachmentsIds>\r\n", nextlevel, _drawsAttachmentsIds ? 1 : 0);
            sb.AppendFormat("{0}<ShowEntries>{1}</ShowEntries>\r\n", nextlevel, _drawsEntries ? 1 : 0);
            sb.AppendFormat("{0}<ShowEntriesIds>{1}</ShowEntriesIds>\r\n", nextlevel, _drawsEntriesIds ? 1 : 0);
            sb.AppendFormat("{0}<EntriesGroupMode>{1}</EntriesGroupMode>\r\n", nextlevel, (int)_entriesGroupingMode);
            // The image is re-encoded as PNG whatever its source format, and LoadXMLRepresentation
            // reads it back with Image.FromStream.
            if (includeImages && _headerImage != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    _headerImage.Save(stream, ImageFormat.Png);
                    sb.AppendFormat("{0}<HeaderImageData><![CDATA[{1}]]></HeaderImageData>\r\n", nextlevel, Convert.ToBase64String(stream.ToArray()));
                }
            }
            if (includeImages && _footerImage != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    _footerImage.Save(stream, ImageFormat.Png);
                    sb.AppendFormat("{0}<FooterImageData><![CDATA[{1}]]></FooterImageData>\r\n", nextlevel, Convert.ToBase64String(stream.ToArray()));
                }
            }
            sb.AppendFormat("{0}</ReportConfig>\r\n", indentation);
        }

        /// <summary>
        /// The cache behind PaperSizes; it stays null until the first read.
        /// </summary>
        private static List<PaperSize> _paperSizes = null;
    }
}
