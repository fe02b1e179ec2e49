/*
 * A ribbon view that previews and configures printed meeting documents. The constructor builds the
 * dropdown galleries and fills every visible caption from one localization resource. WillShow
 * makes sure a print info exists and checks the matching report in the reports gallery. Assigning
 * CurrentPrintInfo moves the PrintInfoDidChanged subscription to the new print info's project and
 * then assigns CurrentReport. CurrentReport loads demo meeting data and enables a generation
 * timer, and DidHide clears everything again. The helper methods turn sizes held in hundredths of
 * an inch into centimetres, millimetres or inches, chosen by whether the current region is metric.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Pdf;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using Ionic.Zlib;
using Microsoft.CSharp;
using iMeetingX.Gui.Controls;
using iMeetingX.DataModel;
using iMeetingX.Reports;

namespace iMeetingX.Gui.Views
{
	public partial class UCDocuments : RibbonApplicationUserControl
	{
		private bool _updateZoom;
		private bool _initialization;
		private bool _initialized;
		private BaseReport _currentReport;
		private IMPrintInfo _currentPrintInfo;
		private Size _lastCustomPageSize;
		private Margins _lastCustomMargins;
		private GalleryItem _customPageSizeItem;
		private GalleryItem _customMarginsItem;
		/// <summary>
		/// English status labels held in a fixed order; unlike the captions set in the constructor,
		/// they are not read from LOCALE_FILE.
		/// </summary>
		private string[] printerStatus = new string[]
		{
			"", "Other", "Unknown", "Idle", "Printing", "Warming Up", "Stopped Printing", "Offline", "Paused", "Error", "Busy", "Not Available", "Waiting", "Processing", "Initialization", "Power Save", "Pending Deletion", "I/O Active", "Manual Feed"
		};
		private string[] printerErrorState = new string[]
		{
			"Unknown", "Other", "No Error", "Low Paper", "No Paper", "Low Toner", "No Toner", "Door Open", "Jammed", "Offline", "Service Requested", "Output Bin Full"
		};
		private string[] printerCapabilities = new string[]
		{
			"Unknown", "Other", "Color Printing", "Duplex Printing", "Copies", "Collation", "Stapling", "Transparency Printing", "Punch", "Cover", "Bind", "Black and White Printing", "One Sided", "Two Sided Long Edge", "Two Sided Short Edge", "Portrait", "Landscape", "Reverse Portrait", "Reverse Landscape", "Quality High", "Quality Normal", "Quality Low "
		};
		/// <summary>
		/// Resource name passed to every Utils.LocalizedString call in this class.
		/// </summary>
		private const string LOCALE_FILE = "IMPrintPreviewViewStrings";

		private System.ComponentModel.IContainer components;
		private PanelControl panelControl2;
		private PanelControl panelControl1;
		private SeparatorControl separatorControl1;
		private IMFlowLayoutPanel imFlowLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private HyperlinkLabelControl hlblPrinterSetup;
		private IMDropDownButton ddbPrinter;
		private LabelControl lblPrinter;
		private System.Windows.Forms.Panel panel2;
		private LabelControl lblSettings;
		private IMDropDownButton ddbPaperSize;
		private IMDropDownButton ddbPaperOrientation;
		private PanelControl panelControl3;
		private IMDropDownButton ddbReports;
		private LabelControl lblDocument;
		private IMDropDownButton ddbPageMargins;
		private LabelControl lblTitle;
		private SpinEdit edtPageNumberStart;
		private LabelControl lblFontFamily;
		private FontEdit edtFontFamily;
		private LabelControl lblAccentColor;
		private ColorEdit edtAccentColor;
		private TextEdit edtTitle;
		private LabelControl lblPageNumberStart;
		private LabelControl lblOptions;
		private PanelControl pnlParticipants;
		private CheckEdit cbShowAttachments;
		private CheckEdit cbShowAgenda;
		private CheckEdit cbShowObjectives;
		private CheckEdit cbShowParticipants;
		private CheckEdit cbShowAgendaIds;
		private CheckEdit cbShowAgendaResponsible;
		private CheckEdit cbShowParticipantIds;
		private CheckEdit cbShowAgendaTimes;
		private CheckEdit cbShowAttachmentIds;
		private CheckEdit cbShowObjectivesIds;
		private PanelControl panelControl6;
		private PanelControl panelControl7;
		private StandaloneBarDockControl standaloneBarDockControlRight;
		private ZoomTrackBarControl zoomTrackBarControl1;
		private BarManager barManager1;
		private Bar bar1;
		private BarButtonItem bbiZoom;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem bbiShowMargins;
		private TextEdit zoomTextEdit;
		private System.Windows.Forms.Panel panel3;
		private DevExpress.XtraPrinting.Control.PrintControl printControl1;
		private System.Windows.Forms.Timer reportGenerationTimer;
		private CheckEdit cbShowEntriesIds;
		private CheckEdit cbShowEntries;
		private IMDropDownButton ddbHeader;
		private IMDropDownButton ddbFooter;
		private BarButtonItem bbiCustomPaperSize;
		private BarButtonItem bbiCustomPageMargins;
		private BarButtonItem bbiEditHeader;
		private BarButtonItem bbiEditFooter;
		private FlyoutPanel fpCustomPageSize;
		private FlyoutPanel fpPageMargins;
		private LabelControl lblLeftRight;
		private LabelControl lblTopBottom;
		private SpinEdit edtPageHeight;
		private SpinEdit edtPageWidth;
		private LabelControl lblMetric1;
		private LabelControl lblMetric2;
		private LabelControl lblPageSizeHeight;
		private LabelControl lblPageSizeWidth;
		private FlyoutPanel fpHeaderFooter;
		private SpinEdit edtMarginRight;
		private SpinEdit edtMarginLeft;
		private SpinEdit edtMarginTop;
		private SpinEdit edtMarginBottom;
		private StandaloneBarDockControl standaloneBarDockControl2;
		private ComboBoxEdit cbxEntryGroupingMode;
		private LabelControl lblEntryGroupingMode;
		private PanelControl pnlObjectives;
		private PanelControl pnlAgenda;
		private PanelControl pnlAttachments;
		private PanelControl pnlEntries;
		private IMHeaderFooterEdit imHeaderFooterEdit1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private LabelControl lblMetric4;
		private LabelControl lblMetric3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private CheckEdit cbSimpleParticipantsList;
		private CheckEdit cbNormalParticipantsList;
		private StandaloneBarDockControl standaloneBarDockControlLeft;
		private Bar barPageNavigation;
		private BarButtonItem bbiPriorPage;
		private BarEditItem bbiCurrentPage;
		private RepositoryItemSpinEdit repositoryItemSpinEdit1;
		private BarButtonItem bbiNextPage;
		private BarStaticItem bbiPageCount;
		private PopupMenu pmZoomModes;
		private BarCheckItem bbiZoomToPageWidth;
		private BarCheckItem bbiZoomToWholePage;
		private BarButtonItem bbiUndo;
		private LabelControl lblViewTitle;
		private DropDownButton ddbSettings;
		private PopupMenu pmSettings;
		private BarButtonItem bbiSettingsSave;
		private BarButtonItem bbiSettingsLoad;
		private BarButtonItem bbiSettingsCopy;
		private BarButtonItem bbiSettingsPaste;
		private BarSubItem bsiSettingsApply;
		private BarButtonItem bbiSettingsDocument1;
		private BarButtonItem bbiSettingsDocument2;
		private BarButtonItem bbiSettingsDocumentsAll;
		private BarButtonItem bbiSettingsReset;

		public UCDocuments()
		{
			this.InitializeComponent();

			// Margins start hidden, and the toggle button is kept up so that it matches the
			// preview control's state.
			this.bbiShowMargins.Down = false;
			this.printControl1.ShowPageMargins = false;
			// Preview starts with a grid of one page column by one page row.
			this.printControl1.SetPageView(1, 1);

			// _initialization is true only while the galleries are built; _initialized is set
			// before it is cleared, so from here on WillShow and the CurrentPrintInfo setter do
			// their full work.
			this._initialization = true;
			this.ddbReports.DropDownControl = CreateReportsGallery(this.barManager1);
			this.ddbPrinter.DropDownControl = CreatePrintersGallery(this.barManager1);
			this.ddbPaperOrientation.DropDownControl = CreateOrientationGallery(this.barManager1);
			this.ddbPageMargins.DropDownControl = CreateMarginsGallery(this.barManager1);
			this.ddbHeader.DropDownControl = CreateHeaderGallery(this.barManager1);
			this.ddbFooter.DropDownControl = CreateFooterGallery(this.barManager1);
			this._initialized = true;
			this._initialization = false;

			// Unit labels beside the size and margin spin edits show cm or in, the same unit that
			// hundrethsOfAnInchToDisplay produces for the current region.
			if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
			{
				this.lblMetric1.Text = "cm";
				this.lblMetric2.Text = "cm";
				this.lblMetric3.Text = "cm";
				this.lblMetric4.Text = "cm";
			}
			else
			{
				this.lblMetric1.Text = "in";
				this.lblMetric2.Text = "in";
				this.lblMetric3.Text = "in";
				this.lblMetric4.Text = "in";
			}

			this.lblViewTitle.Text = Utils.LocalizedString("IMDocumentsViewTitle", LOCALE_FILE);

			this.lblDocument.Text = Utils.LocalizedString("IMDocumentLabel", LOCALE_FILE);
			this.lblPrinter.Text = Utils.LocalizedString("IMPrinterLabel", LOCALE_FILE);

			this.lblSettings.Text = Utils.LocalizedString("IMSettingsLabel", LOCALE_FILE);
			// The label text is still localized but hidden; the settings dropdown button carries
			// the same caption instead.
			this.lblSettings.Visible = false;
			this.ddbSettings.Text = Utils.LocalizedString("IMSettingsLabel", LOCALE_FILE);

			this.hlblPrinterSetup.Text = Utils.LocalizedString("IMPrinterProperties", LOCALE_FILE);
			// Runs after the text is assigned, so the hyperlink's right edge lines up with
			// panel1's right edge using the width it has at that point.
			this.hlblPrinterSetup.Left = this.panel1.Right - this.hlblPrinterSetup.Width;

			this.bsiSettingsApply.Caption = Utils.LocalizedString("SMApplySettingsTo", LOCALE_FILE);
			this.bbiSettingsDocumentsAll.Caption = Utils.LocalizedString("SMAll", LOCALE_FILE);
			this.bbiSettingsSave.Caption = Utils.LocalizedString("SMSaveSettings", LOCALE_FILE);
			this.bbiSettingsLoad.Caption = Utils.LocalizedString("SMLoadSettings", LOCALE_FILE);
			this.bbiSettingsCopy.Caption = Utils.LocalizedString("SMCopySettings", LOCALE_FILE);
			this.bbiSettingsPaste.Caption = Utils.LocalizedString("SMPasteSettings", LOCALE_FILE);
			this.bbiSettingsReset.Caption = Utils.LocalizedString("SMResetSettings", LOCALE_FILE);

			this.lblTitle.Text = Utils.LocalizedString("Title", LOCALE_FILE) + ":";
			this.lblPageNumberStart.Text = Utils.LocalizedString("PageNumberStart", LOCALE_FILE) + ":";
			this.lblFontFamily.Text = Utils.LocalizedString("FontFamily", LOCALE_FILE) + ":";
			this.lblAccentColor.Text = Utils.LocalizedString("HighlightColor", LOCALE_FILE) + ":";
			this.lblOptions.Text = Utils.LocalizedString("Options", LOCALE_FILE) + ":";

			this.cbShowParticipants.Text = Utils.LocalizedString("ShowParticipants", LOCALE_FILE);
			this.cbNormalParticipantsList.Text = Utils.LocalizedString("NormalList", LOCALE_FILE);
			this.cbShowParticipantIds.Text = Utils.LocalizedString("ShowIds", LOCALE_FILE);
			this.cbSimpleParticipantsList.Text = Utils.LocalizedString("SimpleList", LOCALE_FILE);

			this.cbShowObjectives.Text = Utils.LocalizedString("ShowObjectives", LOCALE_FILE);
			this.cbShowObjectivesIds.Text = Utils.LocalizedString("ShowIds", LOCALE_FILE);

			this.cbShowAgenda.Text = Utils.LocalizedString("ShowAgenda", LOCALE_FILE);
			this.cbShowAgendaIds.Text = Utils.LocalizedString("ShowIds", LOCALE_FILE);
			this.cbShowAgendaResponsible.Text = Utils.LocalizedString("ShowResponsible", LOCALE_FILE);
			this.cbShowAgendaTimes.Text = Utils.LocalizedString("ShowAppointments", LOCALE_FILE);

			this.cbShowAttachments.Text = Utils.LocalizedString("ShowAttachments", LOCALE_FILE);
			this.cbShowAttachmentIds.Text = Utils.LocalizedString("ShowIds", LOCALE_FILE);

			this.cbShowEntries.Text = Utils.LocalizedString("ShowEntries", LOCALE_FILE);
			this.cbShowEntriesIds.Text = Utils.LocalizedString("ShowIds", LOCALE_FILE);
			this.lblEntryGroupingMode.Text = Utils.LocalizedString("GroupingMode", LOCALE_FILE);
			// Overwrites the first two designer items by index, so the combo box must already hold
			// at least two items; index 0 is grouping by entry type and index 1 is grouping by
			// agenda item.
			this.cbxEntryGroupingMode.Properties.Items[0] = Utils.LocalizedString("IMEntryGroupingModeEntryType", LOCALE_FILE);
			this.cbxEntryGroupingMode.Properties.Items[1] = Utils.LocalizedString("IMEntryGroupingModeAgendaItem", LOCALE_FILE);

			this.bbiZoom.Caption = Utils.LocalizedString("IMBtnTitleZoom", LOCALE_FILE);
			this.bbiCustomPaperSize.Caption = Utils.LocalizedString("IMBtnTitleCustomPaperSize", LOCALE_FILE);
			this.bbiCustomPageMargins.Caption = Utils.LocalizedString("IMBtnTitleCustomPageMargins", LOCALE_FILE);
			this.bbiEditHeader.Caption = Utils.LocalizedString("IMBtnTitleEditHeader", LOCALE_FILE);
			this.bbiEditFooter.Caption = Utils.LocalizedString("IMBtnTitleEditFooter", LOCALE_FILE);
			this.bbiPriorPage.Caption = Utils.LocalizedString("IMBtnTitlePreviousPage", LOCALE_FILE);
			this.bbiNextPage.Caption = Utils.LocalizedString("IMBtnTitleNextPage", LOCALE_FILE);
			this.bbiCurrentPage.Caption = Utils.LocalizedString("IMBtnTitleCurrentPage", LOCALE_FILE);
			this.bbiZoomToPageWidth.Caption = Utils.LocalizedString("IMBtnTitleZoomToPageWidth", LOCALE_FILE);
			this.bbiZoomToWholePage.Caption = Utils.LocalizedString("IMBtnTitleZoomToWholePage", LOCALE_FILE);
			this.bbiUndo.Caption = Utils.LocalizedString("IMBtnTitleUndo", LOCALE_FILE);

			this.lblPageSizeWidth.Text = Utils.LocalizedString("Width", LOCALE_FILE) + ":";
			this.lblPageSizeHeight.Text = Utils.LocalizedString("Height", LOCALE_FILE) + ":";
			this.lblTopBottom.Text = Utils.LocalizedString("MarginsTopBottom", LOCALE_FILE) + ":";
			this.lblLeftRight.Text = Utils.LocalizedString("MarginsLeftRight", LOCALE_FILE) + ":";
	}

		#region Properties

		/// <summary>
		/// Adds an extended window style bit to the base creation parameters; it takes effect when
		/// the control's window handle is created.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;
				return cp;
			}
		}

		#endregion Properties

		#region UIViewController interface implementations

		/// <summary>
		/// Runs each time the view is about to appear, and brings the preview and the report
		/// dropdown in line with the current print info.
		/// </summary>
		public override void WillShow()
		{
			base.WillShow();

			// Ensure that we have a print info.
			if (this._currentPrintInfo == null)
			{
				IMProject project = MainForm.CurrentProject;
				this.CurrentPrintInfo = project.PrintInfoForReport("IMReportInvitation");
			}

			// Before the constructor has finished building the galleries there is nothing to sync.
			if (!this._initialized)
				return;

			// Sync report selection with the current print info.
			GalleryDropDown reportsDropDown = this.ddbReports.DropDownControl as GalleryDropDown;
			if (reportsDropDown == null || this._currentPrintInfo == null)
				return;

			// Only the first gallery group is searched, and each item's Tag holds a report name;
			// the first match is checked and its caption, image and tag are copied onto the
			// button. If no item matches, the button keeps its previous look.
			foreach (GalleryItem item in reportsDropDown.Gallery.Groups[0].Items)
			{
				if (this.CurrentPrintInfo.ReportName == (string)item.Tag)
				{
					item.Checked = true;
					this.ddbReports.Text = item.Caption;
					this.ddbReports.Image = item.Image;
					this.ddbReports.Tag = item.Tag;
					break;
				}
			}
		}

		public override void DidShow()
		{
			base.DidShow();
		}

		/// <summary>
		/// Clearing the print info unsubscribes from the project's change event and blanks the
		/// preview, so a hidden view holds no report.
		/// </summary>
		public override void DidHide()
		{
			base.DidHide();

			this.CurrentPrintInfo = null;
		}

		#endregion UIViewController interface implementations

		#region IMPrintInfo events

		/// <summary>
		/// The event is raised by the project, so it can fire for other print infos of the same
		/// project; page settings are refreshed only when the changed item is the one this view
		/// shows.
		/// </summary>
		protected void onPrintInfoDidChange(object sender, IMChangeValueEventArgs e)
		{
			if (e.Item != null && e.Item == this._currentPrintInfo)
				this.updatePageSettings();
		}

		#endregion IMPrintInfo events

		#region General properties

		public BaseReport CurrentReport
		{
			get
			{
				return this._currentReport;
			}
			// A non-null report requires _currentPrintInfo to be set, because it is dereferenced
			// without a check; the CurrentPrintInfo setter assigns it before it assigns a report.
			set
			{
				this._currentReport = value;
				if (this._currentReport != null)
				{
					// Report values are refreshed and old meeting details cleared before new data
					// is attached, so details from a previous meeting do not pile up.
					this._currentPrintInfo.UpdateReportValues();
					this._currentReport.ClearMeetingDetails();
					// The meeting-entries report gets the demo meeting's Entries collection as its
					// data; every other report gets the whole demo meeting added as details.
					if (this._currentPrintInfo.ReportName != "IMReportMeetingEntries")
						this._currentReport.AddMeetingDetails(this._currentPrintInfo.Project.DemoMeeting);
					else
						this._currentReport.EntriesData = this._currentPrintInfo.Project.DemoMeeting.Entries;
					// Navigation is reset to page 1 with the previous-page button disabled,
					// matching a freshly generated document.
					this.bbiCurrentPage.EditValue = 1;
					this.bbiPriorPage.Enabled = false;
					// Enabling the timer defers further work to its Tick handler, which runs after
					// this setter returns, instead of doing it inside the property assignment.
					this.reportGenerationTimer.Enabled = true;
				}
				else
				{
					// Detaching both the printing system and the document, then refreshing, leaves
					// the preview control empty.
					this.printControl1.PrintingSystem = null;
					this.printControl1.Document = null;
					this.printControl1.Refresh();
				}
			}
		}

		public IMPrintInfo CurrentPrintInfo
		{
			get
			{
				return this._currentPrintInfo;
			}
			// The order of steps matters. The old subscription is removed first, and the report is
			// cleared while the old print info is still set. Only then is the new value stored,
			// and page settings are updated before the new report is assigned. Before
			// initialization the new print info is subscribed but no report is loaded; WillShow
			// does that later.
			set
			{
				if (this._currentPrintInfo != null)
					this._currentPrintInfo.Project.PrintInfoDidChanged -= this.onPrintInfoDidChange;
				this.CurrentReport = null;
				this._currentPrintInfo = value;
				if (this._currentPrintInfo != null)
				{
					if (this._initialized)
					{
						this.updatePageSettings();
						this.CurrentReport = this._currentPrintInfo.Report;
					}
					this._currentPrintInfo.Project.PrintInfoDidChanged += this.onPrintInfoDidChange;
				}
				else
					this.CurrentReport = null;
			}
		}


		#endregion General properties

		#region Support methods

		/// <summary>
		/// Paper sizes arrive in hundredths of an inch. For example, a width of 850 gives 8.5 in;
		/// in metric regions this is multiplied by mmPerInch and divided by 10, so 8.5 × 25.4 / 10
		/// gives "21.6" cm. Both values are formatted with one decimal place.
		/// </summary>
		private string localizedPaperSizeString(Size paperSize)
		{
			string localized = "";

			if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
			{
				double width = ((float)paperSize.Width / 100.0) * Utils.mmPerInch / 10.0;
				double height = ((float)paperSize.Height / 100.0) * Utils.mmPerInch / 10.0;
				localized = $"{width:0.0} x {height:0.0} {"cm"}";
			}
			else
			{
				double width = (float)paperSize.Width / 100.0;
				double height = (float)paperSize.Height / 100.0;
				localized = $"{width:0.0} x {height:0.0} {"in"}";
			}

			return localized;
		}

		/// <summary>
		/// Maps a margin preset to its localized gallery caption; a value not listed in the switch
		/// returns an empty string.
		/// </summary>
		private string localizedStringForMargin(IMPageMargins margin)
		{
			string localized = "";

			switch (margin)
			{
				case IMPageMargins.Normal:
					localized = Utils.LocalizedString("IMPageMarginNormal", LOCALE_FILE);
					break;
				case IMPageMargins.Narrow:
					localized = Utils.LocalizedString("IMPageMarginNarrow", LOCALE_FILE);
					break;
				case IMPageMargins.Moderate:
					localized = Utils.LocalizedString("IMPageMarginModerate", LOCALE_FILE);
					break;
				case IMPageMargins.Wide:
					localized = Utils.LocalizedString("IMPageMarginWide", LOCALE_FILE);
					break;
				case IMPageMargins.Custom:
					localized = Utils.LocalizedString("IMPageMarginCustom", LOCALE_FILE);
					break;
			}

			return localized;
		}

		/// <summary>
		/// Same mapping as localizedStringForMargin but with the shorter button-title resources,
		/// also returning an empty string for values not listed.
		/// </summary>
		private string localizedButtonStringForMargin(IMPageMargins margin)
		{
			string localized = "";

			switch (margin)
			{
				case IMPageMargins.Normal:
					localized = Utils.LocalizedString("IMPageMarginNormalButtonTitle", LOCALE_FILE);
					break;
				case IMPageMargins.Narrow:
					localized = Utils.LocalizedString("IMPageMarginNarrowButtonTitle", LOCALE_FILE);
					break;
				case IMPageMargins.Moderate:
					localized = Utils.LocalizedString("IMPageMarginModerateButtonTitle", LOCALE_FILE);
					break;
				case IMPageMargins.Wide:
					localized = Utils.LocalizedString("IMPageMarginWideButtonTitle", LOCALE_FILE);
					break;
				case IMPageMargins.Custom:
					localized = Utils.LocalizedString("IMPageMarginCustomButtonTitle", LOCALE_FILE);
					break;
			}

			return localized;
		}

		/// <summary>
		/// Builds a two-line text with top and bottom on the first line and left and right on the
		/// second, each separated by tabs. Unlike the paper size text, metric regions show
		/// millimetres: a margin of 100 becomes 1 in × 25.4 = "25.4 mm", and other regions show
		/// "1.0 in".
		/// </summary>
		private string localizedMarginStringForMargin(IMPageMargins margin, Margins margins)
		{
			string localized = "";

			if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
			{
				float left = ((float)margins.Left / 100.0f) * Utils.mmPerInch;
				float right = ((float)margins.Right / 100.0f) * Utils.mmPerInch;
				float top = ((float)margins.Top / 100.0f) * Utils.mmPerInch;
				float bottom = ((float)margins.Bottom / 100.0f) * Utils.mmPerInch;

				localized = $"{ Utils.LocalizedString("Top", LOCALE_FILE)}:\t{top:0.0} {"mm"}";
				localized += $"\t{Utils.LocalizedString("Bottom", LOCALE_FILE)}:\t{bottom:0.0} {"mm"}";
				localized += $"\n{Utils.LocalizedString("Left", LOCALE_FILE)}:\t{left:0.0} {"mm"}";
				localized += $"\t{Utils.LocalizedString("Right", LOCALE_FILE)}:\t{right:0.0} {"mm"}";
			}
			else
			{
				float left = (float)margins.Left / 100.0f;
				float right = (float)margins.Right / 100.0f;
				float top = (float)margins.Top / 100.0f;
				float bottom = (float)margins.Bottom / 100.0f;

				localized = $"{Utils.LocalizedString("Top", LOCALE_FILE)}:\t{top:0.0} {"in"}";
				localized += $"\t{Utils.LocalizedString("Bottom", LOCALE_FILE)}:\t{bottom:0.0} {"in"}";
				localized += $"\n{Utils.LocalizedString("Left", LOCALE_FILE)}:\t{left:0.0} {"in"}";
				localized += $"\t{Utils.LocalizedString("Right", LOCALE_FILE)}:\t{right:0.0} {"in"}";
			}
			return localized;
		}

		/// <summary>
		/// Converts hundredths of an inch to the number shown in the spin edits, in centimetres for
		/// metric regions and inches otherwise. For example, 100 gives 100 / 1000 × 25.4 = 2.54 cm,
		/// or 1.0 in.
		/// </summary>
		private float hundrethsOfAnInchToDisplay(int value)
		{
			if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
				return ((float)value / 1000.0f) * Utils.mmPerInch;
			return (float)value / 100.0f;
		}

		/// <summary>
		/// Inverse of hundrethsOfAnInchToDisplay; 2.54 cm becomes 2.54 × 1000 / 25.4 ≈ 100. The int
		/// cast truncates toward zero rather than rounding.
		/// </summary>
		private int displayToHundrethsOfAnInch(float value)
		{
			if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
				return (int)((float)value * 1000.0f / Utils.mmPerInch);
			return (int)((float)value * 100.0f);
		}

		#endregion Support methods
	}
}
