using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Pdf;
using DevExpress.XtraPrinting;
using iMeetingX.Gui.Controls;

namespace iMeetingX.Gui.Views {
    public partial class UCDocuments : RibbonApplicationUserControl {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.fpHeaderFooter = new DevExpress.Utils.FlyoutPanel();
            this.imHeaderFooterEdit1 = new iMeetingX.Gui.Controls.IMHeaderFooterEdit();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiZoom = new DevExpress.XtraBars.BarButtonItem();
            this.pmZoomModes = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiZoomToPageWidth = new DevExpress.XtraBars.BarCheckItem();
            this.bbiZoomToWholePage = new DevExpress.XtraBars.BarCheckItem();
            this.standaloneBarDockControlRight = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barPageNavigation = new DevExpress.XtraBars.Bar();
            this.bbiPriorPage = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCurrentPage = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.bbiPageCount = new DevExpress.XtraBars.BarStaticItem();
            this.bbiNextPage = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControlLeft = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiShowMargins = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCustomPaperSize = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCustomPageMargins = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEditHeader = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEditFooter = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUndo = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSettingsSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSettingsLoad = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSettingsCopy = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSettingsPaste = new DevExpress.XtraBars.BarButtonItem();
            this.bsiSettingsApply = new DevExpress.XtraBars.BarSubItem();
            this.bbiSettingsDocumentsAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSettingsDocument1 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSettingsDocument2 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSettingsReset = new DevExpress.XtraBars.BarButtonItem();
            this.ddbHeader = new iMeetingX.Gui.Controls.IMDropDownButton();
            this.fpPageMargins = new DevExpress.Utils.FlyoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMetric4 = new DevExpress.XtraEditors.LabelControl();
            this.lblTopBottom = new DevExpress.XtraEditors.LabelControl();
            this.edtMarginRight = new DevExpress.XtraEditors.SpinEdit();
            this.lblLeftRight = new DevExpress.XtraEditors.LabelControl();
            this.edtMarginLeft = new DevExpress.XtraEditors.SpinEdit();
            this.edtMarginTop = new DevExpress.XtraEditors.SpinEdit();
            this.edtMarginBottom = new DevExpress.XtraEditors.SpinEdit();
            this.lblMetric3 = new DevExpress.XtraEditors.LabelControl();
            this.ddbPageMargins = new iMeetingX.Gui.Controls.IMDropDownButton();
            this.fpCustomPageSize = new DevExpress.Utils.FlyoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPageSizeWidth = new DevExpress.XtraEditors.LabelControl();
            this.lblMetric2 = new DevExpress.XtraEditors.LabelControl();
            this.lblMetric1 = new DevExpress.XtraEditors.LabelControl();
            this.edtPageHeight = new DevExpress.XtraEditors.SpinEdit();
            this.lblPageSizeHeight = new DevExpress.XtraEditors.LabelControl();
            this.edtPageWidth = new DevExpress.XtraEditors.SpinEdit();
            this.ddbPaperSize = new iMeetingX.Gui.Controls.IMDropDownButton();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.printControl1 = new DevExpress.XtraPrinting.Control.PrintControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.zoomTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.zoomTrackBarControl1 = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.ddbReports = new iMeetingX.Gui.Controls.IMDropDownButton();
            this.lblDocument = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.imFlowLayoutPanel1 = new iMeetingX.Gui.Controls.IMFlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.hlblPrinterSetup = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.ddbPrinter = new iMeetingX.Gui.Controls.IMDropDownButton();
            this.lblPrinter = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ddbSettings = new DevExpress.XtraEditors.DropDownButton();
            this.pmSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.lblSettings = new DevExpress.XtraEditors.LabelControl();
            this.ddbPaperOrientation = new iMeetingX.Gui.Controls.IMDropDownButton();
            this.ddbFooter = new iMeetingX.Gui.Controls.IMDropDownButton();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.edtTitle = new DevExpress.XtraEditors.TextEdit();
            this.lblPageNumberStart = new DevExpress.XtraEditors.LabelControl();
            this.edtPageNumberStart = new DevExpress.XtraEditors.SpinEdit();
            this.lblFontFamily = new DevExpress.XtraEditors.LabelControl();
            this.edtFontFamily = new DevExpress.XtraEditors.FontEdit();
            this.lblAccentColor = new DevExpress.XtraEditors.LabelControl();
            this.edtAccentColor = new DevExpress.XtraEditors.ColorEdit();
            this.lblOptions = new DevExpress.XtraEditors.LabelControl();
            this.pnlParticipants = new DevExpress.XtraEditors.PanelControl();
            this.cbSimpleParticipantsList = new DevExpress.XtraEditors.CheckEdit();
            this.cbNormalParticipantsList = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowParticipantIds = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowParticipants = new DevExpress.XtraEditors.CheckEdit();
            this.pnlObjectives = new DevExpress.XtraEditors.PanelControl();
            this.cbShowObjectives = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowObjectivesIds = new DevExpress.XtraEditors.CheckEdit();
            this.pnlAgenda = new DevExpress.XtraEditors.PanelControl();
            this.cbShowAgenda = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowAgendaTimes = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowAgendaIds = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowAgendaResponsible = new DevExpress.XtraEditors.CheckEdit();
            this.pnlAttachments = new DevExpress.XtraEditors.PanelControl();
            this.cbShowAttachments = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowAttachmentIds = new DevExpress.XtraEditors.CheckEdit();
            this.pnlEntries = new DevExpress.XtraEditors.PanelControl();
            this.lblEntryGroupingMode = new DevExpress.XtraEditors.LabelControl();
            this.cbShowEntries = new DevExpress.XtraEditors.CheckEdit();
            this.cbxEntryGroupingMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbShowEntriesIds = new DevExpress.XtraEditors.CheckEdit();
            this.lblViewTitle = new DevExpress.XtraEditors.LabelControl();
            this.reportGenerationTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpHeaderFooter)).BeginInit();
            this.fpHeaderFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmZoomModes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpPageMargins)).BeginInit();
            this.fpPageMargins.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMarginRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMarginLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMarginTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMarginBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpCustomPageSize)).BeginInit();
            this.fpCustomPageSize.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPageHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPageWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            this.imFlowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPageNumberStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFontFamily.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAccentColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlParticipants)).BeginInit();
            this.pnlParticipants.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSimpleParticipantsList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNormalParticipantsList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowParticipantIds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowParticipants.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlObjectives)).BeginInit();
            this.pnlObjectives.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowObjectives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowObjectivesIds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAgenda)).BeginInit();
            this.pnlAgenda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAgenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAgendaTimes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAgendaIds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAgendaResponsible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAttachments)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAttachments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAttachmentIds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEntries)).BeginInit();
            this.pnlEntries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowEntries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxEntryGroupingMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowEntriesIds.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.fpHeaderFooter);
            this.panelControl2.Controls.Add(this.fpPageMargins);
            this.panelControl2.Controls.Add(this.fpCustomPageSize);
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(292, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(40, 60, 6, 6);
            this.panelControl2.Size = new System.Drawing.Size(608, 600);
            this.panelControl2.TabIndex = 2;
            // 
            // fpHeaderFooter
            // 
            this.fpHeaderFooter.Controls.Add(this.imHeaderFooterEdit1);
            this.fpHeaderFooter.Controls.Add(this.standaloneBarDockControl2);
            this.fpHeaderFooter.Location = new System.Drawing.Point(16, 242);
            this.fpHeaderFooter.Name = "fpHeaderFooter";
            this.fpHeaderFooter.OptionsBeakPanel.CloseOnOuterClick = false;
            this.fpHeaderFooter.OwnerControl = this.ddbHeader;
            this.fpHeaderFooter.Size = new System.Drawing.Size(550, 151);
            this.fpHeaderFooter.TabIndex = 5;
            // 
            // imHeaderFooterEdit1
            // 
            this.imHeaderFooterEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imHeaderFooterEdit1.Location = new System.Drawing.Point(0, 0);
            this.imHeaderFooterEdit1.Margin = new System.Windows.Forms.Padding(0);
            this.imHeaderFooterEdit1.Name = "imHeaderFooterEdit1";
            this.imHeaderFooterEdit1.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.imHeaderFooterEdit1.Size = new System.Drawing.Size(550, 151);
            this.imHeaderFooterEdit1.TabIndex = 5;
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.AutoSize = true;
            this.standaloneBarDockControl2.CausesValidation = false;
            this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl2.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControl2.Manager = this.barManager1;
            this.standaloneBarDockControl2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(550, 0);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.barPageNavigation});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
            this.barManager1.DockControls.Add(this.standaloneBarDockControlLeft);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiZoom,
            this.bbiShowMargins,
            this.bbiCustomPaperSize,
            this.bbiCustomPageMargins,
            this.bbiEditHeader,
            this.bbiEditFooter,
            this.bbiPriorPage,
            this.bbiCurrentPage,
            this.bbiNextPage,
            this.bbiPageCount,
            this.bbiZoomToPageWidth,
            this.bbiZoomToWholePage,
            this.bbiUndo,
            this.bbiSettingsSave,
            this.bbiSettingsLoad,
            this.bbiSettingsCopy,
            this.bbiSettingsPaste,
            this.bsiSettingsApply,
            this.bbiSettingsDocument1,
            this.bbiSettingsDocument2,
            this.bbiSettingsDocumentsAll,
            this.bbiSettingsReset});
            this.barManager1.MaxItemId = 38;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Commads";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoom)});
            this.bar1.OptionsBar.AllowCollapse = true;
            this.bar1.OptionsBar.AllowDelete = true;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawBorder = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControlRight;
            this.bar1.Text = "Befehle";
            // 
            // bbiZoom
            // 
            this.bbiZoom.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbiZoom.AllowAllUp = true;
            this.bbiZoom.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiZoom.Caption = "Zoom";
            this.bbiZoom.DropDownControl = this.pmZoomModes;
            this.bbiZoom.Id = 0;
            this.bbiZoom.ImageOptions.Image = global::iMeetingX.Properties.Resources.ZoomToPage16;
            this.bbiZoom.Name = "bbiZoom";
            this.bbiZoom.Tag = "Whole";
            this.bbiZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomToPage_ItemClick);
            // 
            // pmZoomModes
            // 
            this.pmZoomModes.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomToPageWidth),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomToWholePage)});
            this.pmZoomModes.Manager = this.barManager1;
            this.pmZoomModes.Name = "pmZoomModes";
            // 
            // bbiZoomToPageWidth
            // 
            this.bbiZoomToPageWidth.AllowAllUp = true;
            this.bbiZoomToPageWidth.Caption = "Zoom to Page Width";
            this.bbiZoomToPageWidth.Id = 26;
            this.bbiZoomToPageWidth.ImageOptions.Image = global::iMeetingX.Properties.Resources.ZoomToPageWidth;
            this.bbiZoomToPageWidth.Name = "bbiZoomToPageWidth";
            this.bbiZoomToPageWidth.Tag = "Width";
            this.bbiZoomToPageWidth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomToPageWidth_ItemClick);
            // 
            // bbiZoomToWholePage
            // 
            this.bbiZoomToWholePage.AllowAllUp = true;
            this.bbiZoomToWholePage.Caption = "Zoom to whole Page";
            this.bbiZoomToWholePage.Id = 27;
            this.bbiZoomToWholePage.ImageOptions.Image = global::iMeetingX.Properties.Resources.ZoomToPage16;
            this.bbiZoomToWholePage.Name = "bbiZoomToWholePage";
            this.bbiZoomToWholePage.Tag = "Whole";
            this.bbiZoomToWholePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomToWholePage_ItemClick);
            // 
            // standaloneBarDockControlRight
            // 
            this.standaloneBarDockControlRight.CausesValidation = false;
            this.standaloneBarDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.standaloneBarDockControlRight.Location = new System.Drawing.Point(508, 3);
            this.standaloneBarDockControlRight.Manager = this.barManager1;
            this.standaloneBarDockControlRight.Name = "standaloneBarDockControlRight";
            this.standaloneBarDockControlRight.Size = new System.Drawing.Size(54, 25);
            this.standaloneBarDockControlRight.Text = "standaloneBarDockControl1";
            // 
            // barPageNavigation
            // 
            this.barPageNavigation.BarItemHorzIndent = 1;
            this.barPageNavigation.BarName = "PageNavigation";
            this.barPageNavigation.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.barPageNavigation.DockCol = 0;
            this.barPageNavigation.DockRow = 0;
            this.barPageNavigation.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barPageNavigation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPriorPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCurrentPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPageCount),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNextPage)});
            this.barPageNavigation.OptionsBar.AllowQuickCustomization = false;
            this.barPageNavigation.OptionsBar.DrawBorder = false;
            this.barPageNavigation.OptionsBar.DrawDragBorder = false;
            this.barPageNavigation.OptionsBar.UseWholeRow = true;
            this.barPageNavigation.StandaloneBarDockControl = this.standaloneBarDockControlLeft;
            this.barPageNavigation.Text = "PageNavigation";
            // 
            // bbiPriorPage
            // 
            this.bbiPriorPage.Caption = "Previous Page";
            this.bbiPriorPage.Id = 22;
            this.bbiPriorPage.ImageOptions.Image = global::iMeetingX.Properties.Resources.ArrowLeft16;
            this.bbiPriorPage.Name = "bbiPriorPage";
            this.bbiPriorPage.Size = new System.Drawing.Size(24, 0);
            this.bbiPriorPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPriorPage_ItemClick);
            // 
            // bbiCurrentPage
            // 
            this.bbiCurrentPage.Caption = "Current Page";
            this.bbiCurrentPage.Edit = this.repositoryItemSpinEdit1;
            this.bbiCurrentPage.EditValue = 1;
            this.bbiCurrentPage.EditWidth = 30;
            this.bbiCurrentPage.Id = 23;
            this.bbiCurrentPage.Name = "bbiCurrentPage";
            this.bbiCurrentPage.UseEditorPadding = false;
            this.bbiCurrentPage.EditValueChanged += new System.EventHandler(this.bbiCurrentPage_EditValueChanged);
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1)});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            this.repositoryItemSpinEdit1.ValidateOnEnterKey = true;
            this.repositoryItemSpinEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemSpinEdit1_EditValueChanged);
            // 
            // bbiPageCount
            // 
            this.bbiPageCount.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.bbiPageCount.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bbiPageCount.Caption = "of 1";
            this.bbiPageCount.Id = 25;
            this.bbiPageCount.LeftIndent = 1;
            this.bbiPageCount.Name = "bbiPageCount";
            this.bbiPageCount.RightIndent = 1;
            // 
            // bbiNextPage
            // 
            this.bbiNextPage.Caption = "Next Page";
            this.bbiNextPage.Id = 24;
            this.bbiNextPage.ImageOptions.Image = global::iMeetingX.Properties.Resources.ArrowRight16;
            this.bbiNextPage.Name = "bbiNextPage";
            this.bbiNextPage.Size = new System.Drawing.Size(24, 0);
            this.bbiNextPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNextPage_ItemClick);
            // 
            // standaloneBarDockControlLeft
            // 
            this.standaloneBarDockControlLeft.CausesValidation = false;
            this.standaloneBarDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.standaloneBarDockControlLeft.Location = new System.Drawing.Point(0, 3);
            this.standaloneBarDockControlLeft.Manager = this.barManager1;
            this.standaloneBarDockControlLeft.Name = "standaloneBarDockControlLeft";
            this.standaloneBarDockControlLeft.Size = new System.Drawing.Size(130, 25);
            this.standaloneBarDockControlLeft.Text = "standaloneBarDockControl3";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(900, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 600);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(900, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 600);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(900, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 600);
            // 
            // bbiShowMargins
            // 
            this.bbiShowMargins.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbiShowMargins.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiShowMargins.Caption = "Show Margins";
            this.bbiShowMargins.Id = 1;
            this.bbiShowMargins.ImageOptions.Image = global::iMeetingX.Properties.Resources.ShowMargins16;
            this.bbiShowMargins.Name = "bbiShowMargins";
            this.bbiShowMargins.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiShowMargins_ItemClick);
            // 
            // bbiCustomPaperSize
            // 
            this.bbiCustomPaperSize.Caption = "Custom Paper Size...";
            this.bbiCustomPaperSize.Id = 2;
            this.bbiCustomPaperSize.Name = "bbiCustomPaperSize";
            this.bbiCustomPaperSize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCustomPaperSize_ItemClick);
            // 
            // bbiCustomPageMargins
            // 
            this.bbiCustomPageMargins.Caption = "Custom Page Margins...";
            this.bbiCustomPageMargins.Id = 3;
            this.bbiCustomPageMargins.Name = "bbiCustomPageMargins";
            this.bbiCustomPageMargins.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCustomPageMargins_ItemClick);
            // 
            // bbiEditHeader
            // 
            this.bbiEditHeader.Caption = "Edit Header...";
            this.bbiEditHeader.Id = 4;
            this.bbiEditHeader.Name = "bbiEditHeader";
            this.bbiEditHeader.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEditHeader_ItemClick);
            // 
            // bbiEditFooter
            // 
            this.bbiEditFooter.Caption = "Edit Footer...";
            this.bbiEditFooter.Id = 5;
            this.bbiEditFooter.Name = "bbiEditFooter";
            this.bbiEditFooter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEditFooter_ItemClick);
            // 
            // bbiUndo
            // 
            this.bbiUndo.Caption = "Undo";
            this.bbiUndo.Id = 28;
            this.bbiUndo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
            this.bbiUndo.Name = "bbiUndo";
            this.bbiUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUndo_ItemClick);
            // 
            // bbiSettingsSave
            // 
            this.bbiSettingsSave.Caption = "SaveSettings";
            this.bbiSettingsSave.Id = 29;
            this.bbiSettingsSave.Name = "bbiSettingsSave";
            this.bbiSettingsSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSettingsSave_ItemClick);
            // 
            // bbiSettingsLoad
            // 
            this.bbiSettingsLoad.Caption = "LoadSettings";
            this.bbiSettingsLoad.Id = 30;
            this.bbiSettingsLoad.Name = "bbiSettingsLoad";
            this.bbiSettingsLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSettingsLoad_ItemClick);
            // 
            // bbiSettingsCopy
            // 
            this.bbiSettingsCopy.Caption = "CopySettings";
            this.bbiSettingsCopy.Id = 31;
            this.bbiSettingsCopy.Name = "bbiSettingsCopy";
            this.bbiSettingsCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSettingsCopy_ItemClick);
            // 
            // bbiSettingsPaste
            // 
            this.bbiSettingsPaste.Caption = "PasteSettings";
            this.bbiSettingsPaste.Id = 32;
            this.bbiSettingsPaste.Name = "bbiSettingsPaste";
            this.bbiSettingsPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSettingsPaste_ItemClick);
            // 
            // bsiSettingsApply
            // 
            this.bsiSettingsApply.Caption = "ApplySettingsTo";
            this.bsiSettingsApply.Id = 33;
            this.bsiSettingsApply.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSettingsDocumentsAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSettingsDocument1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSettingsDocument2)});
            this.bsiSettingsApply.Name = "bsiSettingsApply";
            // 
            // bbiSettingsDocumentsAll
            // 
            this.bbiSettingsDocumentsAll.Caption = "All";
            this.bbiSettingsDocumentsAll.Id = 36;
            this.bbiSettingsDocumentsAll.Name = "bbiSettingsDocumentsAll";
            this.bbiSettingsDocumentsAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSettingsDocumentsAll_ItemClick);
            // 
            // bbiSettingsDocument1
            // 
            this.bbiSettingsDocument1.Caption = "Document1";
            this.bbiSettingsDocument1.Id = 34;
            this.bbiSettingsDocument1.Name = "bbiSettingsDocument1";
            this.bbiSettingsDocument1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSettingsDocument1_ItemClick);
            // 
            // bbiSettingsDocument2
            // 
            this.bbiSettingsDocument2.Caption = "Document2";
            this.bbiSettingsDocument2.Id = 35;
            this.bbiSettingsDocument2.Name = "bbiSettingsDocument2";
            this.bbiSettingsDocument2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSettingsDocument2_ItemClick);
            // 
            // bbiSettingsReset
            // 
            this.bbiSettingsReset.Caption = "ResetSettings";
            this.bbiSettingsReset.Id = 37;
            this.bbiSettingsReset.Name = "bbiSettingsReset";
            this.bbiSettingsReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSettingsReset_ItemClick);
            // 
            // ddbHeader
            // 
            this.ddbHeader.Appearance.Options.UseTextOptions = true;
            this.ddbHeader.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ddbHeader.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ddbHeader.Description = null;
            this.ddbHeader.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.ddbHeader.ImageOptions.Image = global::iMeetingX.Properties.Resources.PaperHeaderNone;
            this.ddbHeader.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.ddbHeader.ImageOptions.ImageToTextIndent = 12;
            this.ddbHeader.Location = new System.Drawing.Point(0, 275);
            this.ddbHeader.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.ddbHeader.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbHeader.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.ddbHeader.Name = "ddbHeader";
            this.ddbHeader.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbHeader.Size = new System.Drawing.Size(207, 40);
            this.ddbHeader.TabIndex = 6;
            this.ddbHeader.Text = "Keine Kopfzeile";
            // 
            // fpPageMargins
            // 
            this.fpPageMargins.AutoSize = true;
            this.fpPageMargins.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fpPageMargins.Controls.Add(this.tableLayoutPanel1);
            this.fpPageMargins.Location = new System.Drawing.Point(16, 142);
            this.fpPageMargins.Name = "fpPageMargins";
            this.fpPageMargins.OwnerControl = this.ddbPageMargins;
            this.fpPageMargins.Size = new System.Drawing.Size(242, 68);
            this.fpPageMargins.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblMetric4, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTopBottom, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtMarginRight, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLeftRight, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtMarginLeft, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtMarginTop, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtMarginBottom, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMetric3, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(6, 10, 6, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(230, 52);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // lblMetric4
            // 
            this.lblMetric4.Location = new System.Drawing.Point(213, 29);
            this.lblMetric4.Name = "lblMetric4";
            this.lblMetric4.Size = new System.Drawing.Size(14, 13);
            this.lblMetric4.TabIndex = 6;
            this.lblMetric4.Text = "cm";
            // 
            // lblTopBottom
            // 
            this.lblTopBottom.Location = new System.Drawing.Point(3, 3);
            this.lblTopBottom.Name = "lblTopBottom";
            this.lblTopBottom.Size = new System.Drawing.Size(70, 13);
            this.lblTopBottom.TabIndex = 0;
            this.lblTopBottom.Text = "Top / Bottom:";
            // 
            // edtMarginRight
            // 
            this.edtMarginRight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtMarginRight.Location = new System.Drawing.Point(146, 26);
            this.edtMarginRight.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.edtMarginRight.Name = "edtMarginRight";
            this.edtMarginRight.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtMarginRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtMarginRight.Properties.DisplayFormat.FormatString = "0.0";
            this.edtMarginRight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtMarginRight.Properties.Mask.BeepOnError = true;
            this.edtMarginRight.Properties.Mask.EditMask = "f1";
            this.edtMarginRight.Properties.ValidateOnEnterKey = true;
            this.edtMarginRight.Size = new System.Drawing.Size(61, 20);
            this.edtMarginRight.TabIndex = 3;
            this.edtMarginRight.Validated += new System.EventHandler(this.edtMarginRight_Validated);
            // 
            // lblLeftRight
            // 
            this.lblLeftRight.Location = new System.Drawing.Point(3, 29);
            this.lblLeftRight.Name = "lblLeftRight";
            this.lblLeftRight.Size = new System.Drawing.Size(60, 13);
            this.lblLeftRight.TabIndex = 3;
            this.lblLeftRight.Text = "Left / Right:";
            // 
            // edtMarginLeft
            // 
            this.edtMarginLeft.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtMarginLeft.Location = new System.Drawing.Point(79, 26);
            this.edtMarginLeft.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.edtMarginLeft.Name = "edtMarginLeft";
            this.edtMarginLeft.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtMarginLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtMarginLeft.Properties.DisplayFormat.FormatString = "0.0";
            this.edtMarginLeft.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtMarginLeft.Properties.Mask.BeepOnError = true;
            this.edtMarginLeft.Properties.Mask.EditMask = "f1";
            this.edtMarginLeft.Properties.ValidateOnEnterKey = true;
            this.edtMarginLeft.Size = new System.Drawing.Size(61, 20);
            this.edtMarginLeft.TabIndex = 2;
            this.edtMarginLeft.Validated += new System.EventHandler(this.edtMarginLeft_Validated);
            // 
            // edtMarginTop
            // 
            this.edtMarginTop.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtMarginTop.Location = new System.Drawing.Point(79, 0);
            this.edtMarginTop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.edtMarginTop.Name = "edtMarginTop";
            this.edtMarginTop.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtMarginTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtMarginTop.Properties.DisplayFormat.FormatString = "0.0";
            this.edtMarginTop.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtMarginTop.Properties.Mask.BeepOnError = true;
            this.edtMarginTop.Properties.Mask.EditMask = "f1";
            this.edtMarginTop.Properties.ValidateOnEnterKey = true;
            this.edtMarginTop.Size = new System.Drawing.Size(61, 20);
            this.edtMarginTop.TabIndex = 0;
            this.edtMarginTop.Validated += new System.EventHandler(this.edtMarginTop_Validated);
            // 
            // edtMarginBottom
            // 
            this.edtMarginBottom.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtMarginBottom.Location = new System.Drawing.Point(146, 0);
            this.edtMarginBottom.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.edtMarginBottom.Name = "edtMarginBottom";
            this.edtMarginBottom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtMarginBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtMarginBottom.Properties.DisplayFormat.FormatString = "0.0";
            this.edtMarginBottom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtMarginBottom.Properties.Mask.BeepOnError = true;
            this.edtMarginBottom.Properties.Mask.EditMask = "f1";
            this.edtMarginBottom.Properties.ValidateOnEnterKey = true;
            this.edtMarginBottom.Size = new System.Drawing.Size(61, 20);
            this.edtMarginBottom.TabIndex = 1;
            this.edtMarginBottom.Validated += new System.EventHandler(this.edtMarginBottom_Validated);
            // 
            // lblMetric3
            // 
            this.lblMetric3.Location = new System.Drawing.Point(213, 3);
            this.lblMetric3.Name = "lblMetric3";
            this.lblMetric3.Size = new System.Drawing.Size(14, 13);
            this.lblMetric3.TabIndex = 3;
            this.lblMetric3.Text = "cm";
            // 
            // ddbPageMargins
            // 
            this.ddbPageMargins.Appearance.Options.UseTextOptions = true;
            this.ddbPageMargins.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ddbPageMargins.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ddbPageMargins.Description = null;
            this.ddbPageMargins.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.ddbPageMargins.ImageOptions.Image = global::iMeetingX.Properties.Resources.PageMarginsNormal;
            this.ddbPageMargins.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.ddbPageMargins.ImageOptions.ImageToTextIndent = 12;
            this.ddbPageMargins.Location = new System.Drawing.Point(0, 229);
            this.ddbPageMargins.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.ddbPageMargins.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbPageMargins.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.ddbPageMargins.Name = "ddbPageMargins";
            this.ddbPageMargins.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbPageMargins.Size = new System.Drawing.Size(207, 40);
            this.ddbPageMargins.TabIndex = 4;
            this.ddbPageMargins.Text = "Normale Seitenränder";
            // 
            // fpCustomPageSize
            // 
            this.fpCustomPageSize.AutoSize = true;
            this.fpCustomPageSize.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fpCustomPageSize.Controls.Add(this.tableLayoutPanel2);
            this.fpCustomPageSize.Location = new System.Drawing.Point(16, 53);
            this.fpCustomPageSize.Name = "fpCustomPageSize";
            this.fpCustomPageSize.OwnerControl = this.ddbPaperSize;
            this.fpCustomPageSize.Size = new System.Drawing.Size(143, 68);
            this.fpCustomPageSize.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lblPageSizeWidth, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblMetric2, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblMetric1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.edtPageHeight, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblPageSizeHeight, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.edtPageWidth, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 10);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(6, 10, 6, 6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(131, 52);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // lblPageSizeWidth
            // 
            this.lblPageSizeWidth.Location = new System.Drawing.Point(3, 3);
            this.lblPageSizeWidth.Name = "lblPageSizeWidth";
            this.lblPageSizeWidth.Size = new System.Drawing.Size(35, 13);
            this.lblPageSizeWidth.TabIndex = 0;
            this.lblPageSizeWidth.Text = "Width:";
            // 
            // lblMetric2
            // 
            this.lblMetric2.Location = new System.Drawing.Point(114, 29);
            this.lblMetric2.Name = "lblMetric2";
            this.lblMetric2.Size = new System.Drawing.Size(14, 13);
            this.lblMetric2.TabIndex = 0;
            this.lblMetric2.Text = "cm";
            // 
            // lblMetric1
            // 
            this.lblMetric1.Location = new System.Drawing.Point(114, 3);
            this.lblMetric1.Name = "lblMetric1";
            this.lblMetric1.Size = new System.Drawing.Size(14, 13);
            this.lblMetric1.TabIndex = 0;
            this.lblMetric1.Text = "cm";
            // 
            // edtPageHeight
            // 
            this.edtPageHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtPageHeight.Location = new System.Drawing.Point(47, 26);
            this.edtPageHeight.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.edtPageHeight.Name = "edtPageHeight";
            this.edtPageHeight.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtPageHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtPageHeight.Properties.DisplayFormat.FormatString = "0.0";
            this.edtPageHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtPageHeight.Properties.Mask.BeepOnError = true;
            this.edtPageHeight.Properties.Mask.EditMask = "f1";
            this.edtPageHeight.Properties.ValidateOnEnterKey = true;
            this.edtPageHeight.Size = new System.Drawing.Size(61, 20);
            this.edtPageHeight.TabIndex = 1;
            this.edtPageHeight.Validated += new System.EventHandler(this.edtPageHeight_Validated);
            // 
            // lblPageSizeHeight
            // 
            this.lblPageSizeHeight.Location = new System.Drawing.Point(3, 29);
            this.lblPageSizeHeight.Name = "lblPageSizeHeight";
            this.lblPageSizeHeight.Size = new System.Drawing.Size(38, 13);
            this.lblPageSizeHeight.TabIndex = 0;
            this.lblPageSizeHeight.Text = "Height:";
            // 
            // edtPageWidth
            // 
            this.edtPageWidth.Cursor = System.Windows.Forms.Cursors.Default;
            this.edtPageWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtPageWidth.Location = new System.Drawing.Point(47, 0);
            this.edtPageWidth.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.edtPageWidth.MenuManager = this.barManager1;
            this.edtPageWidth.Name = "edtPageWidth";
            this.edtPageWidth.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtPageWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtPageWidth.Properties.DisplayFormat.FormatString = "0.0";
            this.edtPageWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtPageWidth.Properties.Mask.BeepOnError = true;
            this.edtPageWidth.Properties.Mask.EditMask = "f1";
            this.edtPageWidth.Properties.ValidateOnEnterKey = true;
            this.edtPageWidth.Size = new System.Drawing.Size(61, 20);
            this.edtPageWidth.TabIndex = 0;
            this.edtPageWidth.Validated += new System.EventHandler(this.edtPageWidth_Validated);
            // 
            // ddbPaperSize
            // 
            this.ddbPaperSize.Appearance.Options.UseTextOptions = true;
            this.ddbPaperSize.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ddbPaperSize.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ddbPaperSize.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ddbPaperSize.Description = "21 c 29,7 cm";
            this.ddbPaperSize.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.ddbPaperSize.ImageOptions.Image = global::iMeetingX.Properties.Resources.PaperKind_A4;
            this.ddbPaperSize.Location = new System.Drawing.Point(0, 137);
            this.ddbPaperSize.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.ddbPaperSize.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbPaperSize.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.ddbPaperSize.Name = "ddbPaperSize";
            this.ddbPaperSize.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbPaperSize.Size = new System.Drawing.Size(207, 40);
            this.ddbPaperSize.TabIndex = 2;
            this.ddbPaperSize.Text = "A4";
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.printControl1);
            this.panelControl6.Controls.Add(this.panelControl7);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl6.Location = new System.Drawing.Point(40, 60);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(562, 534);
            this.panelControl6.TabIndex = 3;
            // 
            // printControl1
            // 
            this.printControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.printControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printControl1.HorizontalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Hidden;
            this.printControl1.IsMetric = true;
            this.printControl1.Location = new System.Drawing.Point(0, 0);
            this.printControl1.Margin = new System.Windows.Forms.Padding(0);
            this.printControl1.Name = "printControl1";
            this.printControl1.Size = new System.Drawing.Size(562, 506);
            this.printControl1.TabIndex = 4;
            this.printControl1.VerticalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Hidden;
            this.printControl1.SelectedPageChanged += new System.EventHandler(this.printControl1_SelectedPageChanged);
            this.printControl1.ZoomChanged += new System.EventHandler(this.printControl1_ZoomChanged);
            this.printControl1.SizeChanged += new System.EventHandler(this.printControl1_SizeChanged);
            // 
            // panelControl7
            // 
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.standaloneBarDockControlLeft);
            this.panelControl7.Controls.Add(this.panel3);
            this.panelControl7.Controls.Add(this.standaloneBarDockControlRight);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl7.Location = new System.Drawing.Point(0, 506);
            this.panelControl7.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelControl7.Size = new System.Drawing.Size(562, 28);
            this.panelControl7.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.zoomTextEdit);
            this.panel3.Controls.Add(this.zoomTrackBarControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(313, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(195, 25);
            this.panel3.TabIndex = 11;
            // 
            // zoomTextEdit
            // 
            this.zoomTextEdit.EditValue = ((short)(100));
            this.zoomTextEdit.Location = new System.Drawing.Point(0, 4);
            this.zoomTextEdit.Name = "zoomTextEdit";
            this.zoomTextEdit.Properties.AutoHeight = false;
            this.zoomTextEdit.Properties.DisplayFormat.FormatString = "{0}%";
            this.zoomTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.zoomTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.zoomTextEdit.Properties.Mask.EditMask = "n0";
            this.zoomTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.zoomTextEdit.Size = new System.Drawing.Size(40, 20);
            this.zoomTextEdit.TabIndex = 12;
            this.zoomTextEdit.EditValueChanged += new System.EventHandler(this.zoomTextEdit_EditValueChanged);
            // 
            // zoomTrackBarControl1
            // 
            this.zoomTrackBarControl1.EditValue = 40;
            this.zoomTrackBarControl1.Location = new System.Drawing.Point(46, 7);
            this.zoomTrackBarControl1.Name = "zoomTrackBarControl1";
            this.zoomTrackBarControl1.Properties.Maximum = 80;
            this.zoomTrackBarControl1.Properties.Middle = 40;
            this.zoomTrackBarControl1.Properties.SmallChange = 2;
            this.zoomTrackBarControl1.Size = new System.Drawing.Size(149, 16);
            this.zoomTrackBarControl1.TabIndex = 7;
            this.zoomTrackBarControl1.Value = 40;
            this.zoomTrackBarControl1.EditValueChanged += new System.EventHandler(this.zoomTrackBarControl1_EditValueChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.separatorControl1);
            this.panelControl1.Controls.Add(this.imFlowLayoutPanel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(20, 0, 1, 3);
            this.panelControl1.Size = new System.Drawing.Size(292, 600);
            this.panelControl1.TabIndex = 1;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.ddbReports);
            this.panelControl3.Controls.Add(this.lblDocument);
            this.panelControl3.Location = new System.Drawing.Point(20, 60);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(230, 76);
            this.panelControl3.TabIndex = 2;
            // 
            // ddbReports
            // 
            this.ddbReports.Appearance.Options.UseTextOptions = true;
            this.ddbReports.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ddbReports.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ddbReports.Description = "";
            this.ddbReports.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.ddbReports.ImageOptions.Image = global::iMeetingX.Properties.Resources.PrintPortrait;
            this.ddbReports.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.ddbReports.ImageOptions.ImageToTextIndent = 12;
            this.ddbReports.Location = new System.Drawing.Point(0, 35);
            this.ddbReports.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.ddbReports.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbReports.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ddbReports.Name = "ddbReports";
            this.ddbReports.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbReports.Size = new System.Drawing.Size(230, 40);
            this.ddbReports.TabIndex = 2;
            this.ddbReports.Text = "Invitation";
            // 
            // lblDocument
            // 
            this.lblDocument.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocument.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblDocument.Appearance.Options.UseFont = true;
            this.lblDocument.Appearance.Options.UseForeColor = true;
            this.lblDocument.Location = new System.Drawing.Point(0, 0);
            this.lblDocument.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(97, 30);
            this.lblDocument.TabIndex = 2;
            this.lblDocument.Text = "Document";
            // 
            // separatorControl1
            // 
            this.separatorControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.separatorControl1.LineAlignment = DevExpress.XtraEditors.Alignment.Far;
            this.separatorControl1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.separatorControl1.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl1.Location = new System.Drawing.Point(285, 0);
            this.separatorControl1.Margin = new System.Windows.Forms.Padding(0, 60, 0, 0);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(0, 60, 0, 0);
            this.separatorControl1.Size = new System.Drawing.Size(6, 597);
            this.separatorControl1.TabIndex = 13;
            this.separatorControl1.TabStop = false;
            // 
            // imFlowLayoutPanel1
            // 
            this.imFlowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.imFlowLayoutPanel1.AutoScroll = true;
            this.imFlowLayoutPanel1.Controls.Add(this.panel1);
            this.imFlowLayoutPanel1.Controls.Add(this.panel2);
            this.imFlowLayoutPanel1.Controls.Add(this.ddbPaperSize);
            this.imFlowLayoutPanel1.Controls.Add(this.ddbPaperOrientation);
            this.imFlowLayoutPanel1.Controls.Add(this.ddbPageMargins);
            this.imFlowLayoutPanel1.Controls.Add(this.ddbHeader);
            this.imFlowLayoutPanel1.Controls.Add(this.ddbFooter);
            this.imFlowLayoutPanel1.Controls.Add(this.lblTitle);
            this.imFlowLayoutPanel1.Controls.Add(this.edtTitle);
            this.imFlowLayoutPanel1.Controls.Add(this.lblPageNumberStart);
            this.imFlowLayoutPanel1.Controls.Add(this.edtPageNumberStart);
            this.imFlowLayoutPanel1.Controls.Add(this.lblFontFamily);
            this.imFlowLayoutPanel1.Controls.Add(this.edtFontFamily);
            this.imFlowLayoutPanel1.Controls.Add(this.lblAccentColor);
            this.imFlowLayoutPanel1.Controls.Add(this.edtAccentColor);
            this.imFlowLayoutPanel1.Controls.Add(this.lblOptions);
            this.imFlowLayoutPanel1.Controls.Add(this.pnlParticipants);
            this.imFlowLayoutPanel1.Controls.Add(this.pnlObjectives);
            this.imFlowLayoutPanel1.Controls.Add(this.pnlAgenda);
            this.imFlowLayoutPanel1.Controls.Add(this.pnlAttachments);
            this.imFlowLayoutPanel1.Controls.Add(this.pnlEntries);
            this.imFlowLayoutPanel1.InLayout = false;
            this.imFlowLayoutPanel1.Location = new System.Drawing.Point(20, 142);
            this.imFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.imFlowLayoutPanel1.Name = "imFlowLayoutPanel1";
            this.imFlowLayoutPanel1.Size = new System.Drawing.Size(230, 449);
            this.imFlowLayoutPanel1.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.hlblPrinterSetup);
            this.panel1.Controls.Add(this.ddbPrinter);
            this.panel1.Controls.Add(this.lblPrinter);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(207, 100);
            this.panel1.TabIndex = 0;
            // 
            // hlblPrinterSetup
            // 
            this.hlblPrinterSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hlblPrinterSetup.Appearance.Options.UseTextOptions = true;
            this.hlblPrinterSetup.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hlblPrinterSetup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlblPrinterSetup.Location = new System.Drawing.Point(114, 81);
            this.hlblPrinterSetup.Name = "hlblPrinterSetup";
            this.hlblPrinterSetup.Size = new System.Drawing.Size(89, 13);
            this.hlblPrinterSetup.TabIndex = 3;
            this.hlblPrinterSetup.Text = "Printer Properties";
            this.hlblPrinterSetup.Click += new System.EventHandler(this.hlblPrinterSetup_Click);
            // 
            // ddbPrinter
            // 
            this.ddbPrinter.Appearance.Options.UseTextOptions = true;
            this.ddbPrinter.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ddbPrinter.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ddbPrinter.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ddbPrinter.Description = "Idle";
            this.ddbPrinter.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.ddbPrinter.ImageOptions.Image = global::iMeetingX.Properties.Resources.Print_32x;
            this.ddbPrinter.Location = new System.Drawing.Point(0, 35);
            this.ddbPrinter.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.ddbPrinter.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbPrinter.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ddbPrinter.Name = "ddbPrinter";
            this.ddbPrinter.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbPrinter.Size = new System.Drawing.Size(207, 40);
            this.ddbPrinter.TabIndex = 1;
            this.ddbPrinter.Text = "Printer";
            // 
            // lblPrinter
            // 
            this.lblPrinter.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrinter.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblPrinter.Appearance.Options.UseFont = true;
            this.lblPrinter.Appearance.Options.UseForeColor = true;
            this.lblPrinter.Location = new System.Drawing.Point(0, 0);
            this.lblPrinter.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(61, 30);
            this.lblPrinter.TabIndex = 0;
            this.lblPrinter.Text = "Printer";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ddbSettings);
            this.panel2.Controls.Add(this.lblSettings);
            this.panel2.Location = new System.Drawing.Point(0, 100);
            this.panel2.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(207, 34);
            this.panel2.TabIndex = 1;
            // 
            // ddbSettings
            // 
            this.ddbSettings.AllowFocus = false;
            this.ddbSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ddbSettings.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ddbSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddbSettings.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.ddbSettings.Appearance.Options.UseBackColor = true;
            this.ddbSettings.Appearance.Options.UseFont = true;
            this.ddbSettings.Appearance.Options.UseForeColor = true;
            this.ddbSettings.Appearance.Options.UseTextOptions = true;
            this.ddbSettings.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ddbSettings.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ddbSettings.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ddbSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.ddbSettings.DropDownControl = this.pmSettings;
            this.ddbSettings.Location = new System.Drawing.Point(0, -1);
            this.ddbSettings.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.ddbSettings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbSettings.Margin = new System.Windows.Forms.Padding(0);
            this.ddbSettings.MenuManager = this.barManager1;
            this.ddbSettings.Name = "ddbSettings";
            this.ddbSettings.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbSettings.Size = new System.Drawing.Size(204, 31);
            this.ddbSettings.TabIndex = 4;
            this.ddbSettings.Text = "Settings";
            // 
            // pmSettings
            // 
            this.pmSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiSettingsApply),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSettingsReset, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSettingsSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSettingsLoad),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSettingsCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSettingsPaste)});
            this.pmSettings.Manager = this.barManager1;
            this.pmSettings.Name = "pmSettings";
            this.pmSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmSettings_BeforePopup);
            // 
            // lblSettings
            // 
            this.lblSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettings.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSettings.Appearance.Options.UseFont = true;
            this.lblSettings.Appearance.Options.UseForeColor = true;
            this.lblSettings.Location = new System.Drawing.Point(0, 0);
            this.lblSettings.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(74, 30);
            this.lblSettings.TabIndex = 3;
            this.lblSettings.Text = "Settings";
            // 
            // ddbPaperOrientation
            // 
            this.ddbPaperOrientation.Appearance.Options.UseTextOptions = true;
            this.ddbPaperOrientation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ddbPaperOrientation.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ddbPaperOrientation.Description = null;
            this.ddbPaperOrientation.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.ddbPaperOrientation.ImageOptions.Image = global::iMeetingX.Properties.Resources.PrintPortrait;
            this.ddbPaperOrientation.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.ddbPaperOrientation.ImageOptions.ImageToTextIndent = 12;
            this.ddbPaperOrientation.Location = new System.Drawing.Point(0, 183);
            this.ddbPaperOrientation.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.ddbPaperOrientation.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbPaperOrientation.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.ddbPaperOrientation.Name = "ddbPaperOrientation";
            this.ddbPaperOrientation.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbPaperOrientation.Size = new System.Drawing.Size(207, 40);
            this.ddbPaperOrientation.TabIndex = 3;
            this.ddbPaperOrientation.Text = "Hochformat";
            // 
            // ddbFooter
            // 
            this.ddbFooter.Appearance.Options.UseTextOptions = true;
            this.ddbFooter.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ddbFooter.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ddbFooter.Description = null;
            this.ddbFooter.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.ddbFooter.ImageOptions.Image = global::iMeetingX.Properties.Resources.PaperFooterNone;
            this.ddbFooter.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.ddbFooter.ImageOptions.ImageToTextIndent = 12;
            this.ddbFooter.Location = new System.Drawing.Point(0, 321);
            this.ddbFooter.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.ddbFooter.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbFooter.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.ddbFooter.Name = "ddbFooter";
            this.ddbFooter.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbFooter.Size = new System.Drawing.Size(207, 40);
            this.ddbFooter.TabIndex = 7;
            this.ddbFooter.Text = "Keine Fußzeile";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Location = new System.Drawing.Point(0, 367);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0, 3, 6, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(207, 13);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "Title:";
            // 
            // edtTitle
            // 
            this.edtTitle.Location = new System.Drawing.Point(0, 383);
            this.edtTitle.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.edtTitle.Name = "edtTitle";
            this.edtTitle.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtTitle.Properties.ValidateOnEnterKey = true;
            this.edtTitle.Size = new System.Drawing.Size(207, 20);
            this.edtTitle.TabIndex = 9;
            this.edtTitle.Validated += new System.EventHandler(this.edtTitle_Validated);
            // 
            // lblPageNumberStart
            // 
            this.lblPageNumberStart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPageNumberStart.Location = new System.Drawing.Point(0, 409);
            this.lblPageNumberStart.Margin = new System.Windows.Forms.Padding(0, 3, 6, 0);
            this.lblPageNumberStart.Name = "lblPageNumberStart";
            this.lblPageNumberStart.Size = new System.Drawing.Size(207, 13);
            this.lblPageNumberStart.TabIndex = 10;
            this.lblPageNumberStart.Text = "Page Number start with:";
            // 
            // edtPageNumberStart
            // 
            this.edtPageNumberStart.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtPageNumberStart.Location = new System.Drawing.Point(0, 425);
            this.edtPageNumberStart.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.edtPageNumberStart.Name = "edtPageNumberStart";
            this.edtPageNumberStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtPageNumberStart.Properties.Appearance.Options.UseTextOptions = true;
            this.edtPageNumberStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.edtPageNumberStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtPageNumberStart.Properties.IsFloatValue = false;
            this.edtPageNumberStart.Properties.Mask.EditMask = "N00";
            this.edtPageNumberStart.Properties.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.edtPageNumberStart.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtPageNumberStart.Properties.ValidateOnEnterKey = true;
            this.edtPageNumberStart.Size = new System.Drawing.Size(207, 20);
            this.edtPageNumberStart.TabIndex = 11;
            this.edtPageNumberStart.Validated += new System.EventHandler(this.edtPageNumberStart_Validated);
            // 
            // lblFontFamily
            // 
            this.lblFontFamily.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFontFamily.Location = new System.Drawing.Point(0, 451);
            this.lblFontFamily.Margin = new System.Windows.Forms.Padding(0, 3, 6, 0);
            this.lblFontFamily.Name = "lblFontFamily";
            this.lblFontFamily.Size = new System.Drawing.Size(207, 13);
            this.lblFontFamily.TabIndex = 12;
            this.lblFontFamily.Text = "Font Family:";
            // 
            // edtFontFamily
            // 
            this.edtFontFamily.Location = new System.Drawing.Point(0, 467);
            this.edtFontFamily.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.edtFontFamily.Name = "edtFontFamily";
            this.edtFontFamily.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtFontFamily.Size = new System.Drawing.Size(207, 20);
            this.edtFontFamily.TabIndex = 13;
            this.edtFontFamily.SelectedIndexChanged += new System.EventHandler(this.edtFontFamily_SelectedIndexChanged);
            // 
            // lblAccentColor
            // 
            this.lblAccentColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAccentColor.Location = new System.Drawing.Point(0, 493);
            this.lblAccentColor.Margin = new System.Windows.Forms.Padding(0, 3, 6, 0);
            this.lblAccentColor.Name = "lblAccentColor";
            this.lblAccentColor.Size = new System.Drawing.Size(207, 13);
            this.lblAccentColor.TabIndex = 14;
            this.lblAccentColor.Text = "Accent Color:";
            // 
            // edtAccentColor
            // 
            this.edtAccentColor.EditValue = System.Drawing.Color.Empty;
            this.edtAccentColor.Location = new System.Drawing.Point(0, 509);
            this.edtAccentColor.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.edtAccentColor.Name = "edtAccentColor";
            this.edtAccentColor.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtAccentColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtAccentColor.Properties.ShowSystemColors = false;
            this.edtAccentColor.Size = new System.Drawing.Size(207, 20);
            this.edtAccentColor.TabIndex = 15;
            this.edtAccentColor.ColorChanged += new System.EventHandler(this.edtAccentColor_ColorChanged);
            // 
            // lblOptions
            // 
            this.lblOptions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOptions.Location = new System.Drawing.Point(0, 535);
            this.lblOptions.Margin = new System.Windows.Forms.Padding(0, 3, 6, 0);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(207, 13);
            this.lblOptions.TabIndex = 16;
            this.lblOptions.Text = "Options:";
            // 
            // pnlParticipants
            // 
            this.pnlParticipants.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlParticipants.Controls.Add(this.cbSimpleParticipantsList);
            this.pnlParticipants.Controls.Add(this.cbNormalParticipantsList);
            this.pnlParticipants.Controls.Add(this.cbShowParticipantIds);
            this.pnlParticipants.Controls.Add(this.cbShowParticipants);
            this.pnlParticipants.Location = new System.Drawing.Point(0, 554);
            this.pnlParticipants.Margin = new System.Windows.Forms.Padding(0, 6, 6, 3);
            this.pnlParticipants.Name = "pnlParticipants";
            this.pnlParticipants.Size = new System.Drawing.Size(207, 92);
            this.pnlParticipants.TabIndex = 17;
            // 
            // cbSimpleParticipantsList
            // 
            this.cbSimpleParticipantsList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSimpleParticipantsList.Location = new System.Drawing.Point(17, 69);
            this.cbSimpleParticipantsList.Margin = new System.Windows.Forms.Padding(15, 3, 3, 0);
            this.cbSimpleParticipantsList.Name = "cbSimpleParticipantsList";
            this.cbSimpleParticipantsList.Properties.Caption = "Simple List";
            this.cbSimpleParticipantsList.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.cbSimpleParticipantsList.Size = new System.Drawing.Size(187, 19);
            this.cbSimpleParticipantsList.TabIndex = 3;
            this.cbSimpleParticipantsList.CheckedChanged += new System.EventHandler(this.cbSimpleParticipantsList_CheckedChanged);
            // 
            // cbNormalParticipantsList
            // 
            this.cbNormalParticipantsList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNormalParticipantsList.EditValue = true;
            this.cbNormalParticipantsList.Location = new System.Drawing.Point(17, 25);
            this.cbNormalParticipantsList.Margin = new System.Windows.Forms.Padding(15, 3, 3, 0);
            this.cbNormalParticipantsList.MenuManager = this.barManager1;
            this.cbNormalParticipantsList.Name = "cbNormalParticipantsList";
            this.cbNormalParticipantsList.Properties.Caption = "Normal List";
            this.cbNormalParticipantsList.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.cbNormalParticipantsList.Size = new System.Drawing.Size(187, 19);
            this.cbNormalParticipantsList.TabIndex = 1;
            this.cbNormalParticipantsList.CheckedChanged += new System.EventHandler(this.cbNormalParticipantsList_CheckedChanged);
            // 
            // cbShowParticipantIds
            // 
            this.cbShowParticipantIds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowParticipantIds.Location = new System.Drawing.Point(33, 47);
            this.cbShowParticipantIds.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.cbShowParticipantIds.Name = "cbShowParticipantIds";
            this.cbShowParticipantIds.Properties.Caption = "Show Ids";
            this.cbShowParticipantIds.Size = new System.Drawing.Size(171, 19);
            this.cbShowParticipantIds.TabIndex = 2;
            this.cbShowParticipantIds.CheckedChanged += new System.EventHandler(this.cbShowParticipantIds_CheckedChanged);
            // 
            // cbShowParticipants
            // 
            this.cbShowParticipants.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowParticipants.Location = new System.Drawing.Point(0, 3);
            this.cbShowParticipants.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.cbShowParticipants.Name = "cbShowParticipants";
            this.cbShowParticipants.Properties.Caption = "Show Participants";
            this.cbShowParticipants.Size = new System.Drawing.Size(204, 19);
            this.cbShowParticipants.TabIndex = 0;
            this.cbShowParticipants.CheckedChanged += new System.EventHandler(this.cbShowParticipants_CheckedChanged);
            // 
            // pnlObjectives
            // 
            this.pnlObjectives.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlObjectives.Controls.Add(this.cbShowObjectives);
            this.pnlObjectives.Controls.Add(this.cbShowObjectivesIds);
            this.pnlObjectives.Location = new System.Drawing.Point(0, 652);
            this.pnlObjectives.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.pnlObjectives.Name = "pnlObjectives";
            this.pnlObjectives.Size = new System.Drawing.Size(207, 41);
            this.pnlObjectives.TabIndex = 17;
            // 
            // cbShowObjectives
            // 
            this.cbShowObjectives.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowObjectives.Location = new System.Drawing.Point(0, 0);
            this.cbShowObjectives.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowObjectives.Name = "cbShowObjectives";
            this.cbShowObjectives.Properties.Caption = "Show Objectives";
            this.cbShowObjectives.Size = new System.Drawing.Size(204, 19);
            this.cbShowObjectives.TabIndex = 2;
            this.cbShowObjectives.CheckedChanged += new System.EventHandler(this.cbShowObjectives_CheckedChanged);
            // 
            // cbShowObjectivesIds
            // 
            this.cbShowObjectivesIds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowObjectivesIds.Location = new System.Drawing.Point(17, 22);
            this.cbShowObjectivesIds.Margin = new System.Windows.Forms.Padding(15, 3, 0, 0);
            this.cbShowObjectivesIds.Name = "cbShowObjectivesIds";
            this.cbShowObjectivesIds.Properties.Caption = "Show Ids";
            this.cbShowObjectivesIds.Size = new System.Drawing.Size(187, 19);
            this.cbShowObjectivesIds.TabIndex = 3;
            this.cbShowObjectivesIds.CheckedChanged += new System.EventHandler(this.cbShowObjectivesIds_CheckedChanged);
            // 
            // pnlAgenda
            // 
            this.pnlAgenda.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAgenda.Controls.Add(this.cbShowAgenda);
            this.pnlAgenda.Controls.Add(this.cbShowAgendaTimes);
            this.pnlAgenda.Controls.Add(this.cbShowAgendaIds);
            this.pnlAgenda.Controls.Add(this.cbShowAgendaResponsible);
            this.pnlAgenda.Location = new System.Drawing.Point(0, 699);
            this.pnlAgenda.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.pnlAgenda.Name = "pnlAgenda";
            this.pnlAgenda.Size = new System.Drawing.Size(207, 85);
            this.pnlAgenda.TabIndex = 17;
            // 
            // cbShowAgenda
            // 
            this.cbShowAgenda.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowAgenda.Location = new System.Drawing.Point(-1, 0);
            this.cbShowAgenda.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowAgenda.Name = "cbShowAgenda";
            this.cbShowAgenda.Properties.Caption = "Show Agenda";
            this.cbShowAgenda.Size = new System.Drawing.Size(205, 19);
            this.cbShowAgenda.TabIndex = 4;
            this.cbShowAgenda.CheckedChanged += new System.EventHandler(this.cbShowAgenda_CheckedChanged);
            // 
            // cbShowAgendaTimes
            // 
            this.cbShowAgendaTimes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowAgendaTimes.Location = new System.Drawing.Point(16, 66);
            this.cbShowAgendaTimes.Margin = new System.Windows.Forms.Padding(15, 3, 0, 0);
            this.cbShowAgendaTimes.Name = "cbShowAgendaTimes";
            this.cbShowAgendaTimes.Properties.Caption = "Show Times";
            this.cbShowAgendaTimes.Size = new System.Drawing.Size(190, 19);
            this.cbShowAgendaTimes.TabIndex = 7;
            this.cbShowAgendaTimes.CheckedChanged += new System.EventHandler(this.cbShowAgendaTimes_CheckedChanged);
            // 
            // cbShowAgendaIds
            // 
            this.cbShowAgendaIds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowAgendaIds.Location = new System.Drawing.Point(16, 22);
            this.cbShowAgendaIds.Margin = new System.Windows.Forms.Padding(15, 3, 0, 0);
            this.cbShowAgendaIds.Name = "cbShowAgendaIds";
            this.cbShowAgendaIds.Properties.Caption = "Show Ids";
            this.cbShowAgendaIds.Size = new System.Drawing.Size(187, 19);
            this.cbShowAgendaIds.TabIndex = 5;
            this.cbShowAgendaIds.CheckedChanged += new System.EventHandler(this.cbShowAgendaIds_CheckedChanged);
            // 
            // cbShowAgendaResponsible
            // 
            this.cbShowAgendaResponsible.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowAgendaResponsible.Location = new System.Drawing.Point(16, 44);
            this.cbShowAgendaResponsible.Margin = new System.Windows.Forms.Padding(15, 3, 0, 0);
            this.cbShowAgendaResponsible.Name = "cbShowAgendaResponsible";
            this.cbShowAgendaResponsible.Properties.Caption = "Show Responsible";
            this.cbShowAgendaResponsible.Size = new System.Drawing.Size(188, 19);
            this.cbShowAgendaResponsible.TabIndex = 6;
            this.cbShowAgendaResponsible.CheckedChanged += new System.EventHandler(this.cbShowAgendaResponsible_CheckedChanged);
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAttachments.Controls.Add(this.cbShowAttachments);
            this.pnlAttachments.Controls.Add(this.cbShowAttachmentIds);
            this.pnlAttachments.Location = new System.Drawing.Point(0, 790);
            this.pnlAttachments.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(207, 41);
            this.pnlAttachments.TabIndex = 17;
            // 
            // cbShowAttachments
            // 
            this.cbShowAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowAttachments.Location = new System.Drawing.Point(0, 0);
            this.cbShowAttachments.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowAttachments.Name = "cbShowAttachments";
            this.cbShowAttachments.Properties.Caption = "Show Attachments";
            this.cbShowAttachments.Size = new System.Drawing.Size(204, 19);
            this.cbShowAttachments.TabIndex = 8;
            this.cbShowAttachments.CheckedChanged += new System.EventHandler(this.cbShowAttachments_CheckedChanged);
            // 
            // cbShowAttachmentIds
            // 
            this.cbShowAttachmentIds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowAttachmentIds.Location = new System.Drawing.Point(18, 22);
            this.cbShowAttachmentIds.Margin = new System.Windows.Forms.Padding(15, 3, 0, 0);
            this.cbShowAttachmentIds.Name = "cbShowAttachmentIds";
            this.cbShowAttachmentIds.Properties.Caption = "Show Ids";
            this.cbShowAttachmentIds.Size = new System.Drawing.Size(186, 19);
            this.cbShowAttachmentIds.TabIndex = 9;
            this.cbShowAttachmentIds.CheckedChanged += new System.EventHandler(this.cbShowAttachmentIds_CheckedChanged);
            // 
            // pnlEntries
            // 
            this.pnlEntries.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlEntries.Controls.Add(this.lblEntryGroupingMode);
            this.pnlEntries.Controls.Add(this.cbShowEntries);
            this.pnlEntries.Controls.Add(this.cbxEntryGroupingMode);
            this.pnlEntries.Controls.Add(this.cbShowEntriesIds);
            this.pnlEntries.Location = new System.Drawing.Point(0, 837);
            this.pnlEntries.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.pnlEntries.Name = "pnlEntries";
            this.pnlEntries.Size = new System.Drawing.Size(207, 87);
            this.pnlEntries.TabIndex = 17;
            // 
            // lblEntryGroupingMode
            // 
            this.lblEntryGroupingMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEntryGroupingMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblEntryGroupingMode.Location = new System.Drawing.Point(18, 44);
            this.lblEntryGroupingMode.Name = "lblEntryGroupingMode";
            this.lblEntryGroupingMode.Size = new System.Drawing.Size(185, 13);
            this.lblEntryGroupingMode.TabIndex = 13;
            this.lblEntryGroupingMode.Text = "Grouping Mode:";
            // 
            // cbShowEntries
            // 
            this.cbShowEntries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowEntries.Location = new System.Drawing.Point(0, 0);
            this.cbShowEntries.Margin = new System.Windows.Forms.Padding(0);
            this.cbShowEntries.Name = "cbShowEntries";
            this.cbShowEntries.Properties.Caption = "Show Entries";
            this.cbShowEntries.Size = new System.Drawing.Size(204, 19);
            this.cbShowEntries.TabIndex = 10;
            this.cbShowEntries.CheckedChanged += new System.EventHandler(this.cbShowEntries_CheckedChanged);
            // 
            // cbxEntryGroupingMode
            // 
            this.cbxEntryGroupingMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxEntryGroupingMode.EditValue = "Entry Type";
            this.cbxEntryGroupingMode.Location = new System.Drawing.Point(18, 61);
            this.cbxEntryGroupingMode.MenuManager = this.barManager1;
            this.cbxEntryGroupingMode.Name = "cbxEntryGroupingMode";
            this.cbxEntryGroupingMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxEntryGroupingMode.Properties.Items.AddRange(new object[] {
            "Entry Type",
            "Agenda Item"});
            this.cbxEntryGroupingMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxEntryGroupingMode.Size = new System.Drawing.Size(188, 20);
            this.cbxEntryGroupingMode.TabIndex = 12;
            this.cbxEntryGroupingMode.SelectedIndexChanged += new System.EventHandler(this.cbxEntryGroupingMode_SelectedIndexChanged);
            // 
            // cbShowEntriesIds
            // 
            this.cbShowEntriesIds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowEntriesIds.Location = new System.Drawing.Point(18, 22);
            this.cbShowEntriesIds.Margin = new System.Windows.Forms.Padding(15, 3, 0, 0);
            this.cbShowEntriesIds.Name = "cbShowEntriesIds";
            this.cbShowEntriesIds.Properties.Caption = "Show Ids";
            this.cbShowEntriesIds.Size = new System.Drawing.Size(186, 19);
            this.cbShowEntriesIds.TabIndex = 11;
            this.cbShowEntriesIds.CheckedChanged += new System.EventHandler(this.cbShowEntriesIds_CheckedChanged);
            // 
            // lblViewTitle
            // 
            this.lblViewTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblViewTitle.Appearance.Options.UseFont = true;
            this.lblViewTitle.Appearance.Options.UseForeColor = true;
            this.lblViewTitle.Appearance.Options.UseTextOptions = true;
            this.lblViewTitle.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblViewTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblViewTitle.Location = new System.Drawing.Point(19, 1);
            this.lblViewTitle.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblViewTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblViewTitle.Name = "lblViewTitle";
            this.lblViewTitle.Size = new System.Drawing.Size(531, 50);
            this.lblViewTitle.TabIndex = 13;
            this.lblViewTitle.Text = "Appearance";
            // 
            // reportGenerationTimer
            // 
            this.reportGenerationTimer.Interval = 500;
            this.reportGenerationTimer.Tick += new System.EventHandler(this.reportGenerationTimer_Tick);
            // 
            // UCDocuments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblViewTitle);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "UCDocuments";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpHeaderFooter)).EndInit();
            this.fpHeaderFooter.ResumeLayout(false);
            this.fpHeaderFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmZoomModes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpPageMargins)).EndInit();
            this.fpPageMargins.ResumeLayout(false);
            this.fpPageMargins.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMarginRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMarginLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMarginTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMarginBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpCustomPageSize)).EndInit();
            this.fpCustomPageSize.ResumeLayout(false);
            this.fpCustomPageSize.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPageHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPageWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            this.imFlowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPageNumberStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFontFamily.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAccentColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlParticipants)).EndInit();
            this.pnlParticipants.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbSimpleParticipantsList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNormalParticipantsList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowParticipantIds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowParticipants.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlObjectives)).EndInit();
            this.pnlObjectives.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbShowObjectives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowObjectivesIds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAgenda)).EndInit();
            this.pnlAgenda.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAgenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAgendaTimes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAgendaIds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAgendaResponsible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAttachments)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAttachments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowAttachmentIds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEntries)).EndInit();
            this.pnlEntries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbShowEntries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxEntryGroupingMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowEntriesIds.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
