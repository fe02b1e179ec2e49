namespace iMeetingX.Gui.Views
{
    partial class UCPrint
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.imChangeDefaultFontControl1 = new iMeetingX.Gui.Controls.IMChangeDefaultFontControl();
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
            this.reportGenerationTimer = new System.Windows.Forms.Timer(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pnlRecipients = new System.Windows.Forms.Panel();
            this.teRecipients = new DevExpress.XtraEditors.TokenEdit();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCopies = new DevExpress.XtraEditors.LabelControl();
            this.edtCopies = new DevExpress.XtraEditors.SpinEdit();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.lblViewTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.imFlowLayoutPanel1 = new iMeetingX.Gui.Controls.IMFlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.hlblPrinterSetup = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.ddbPrinter = new iMeetingX.Gui.Controls.IMDropDownButton();
            this.lblPrinter = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSettings = new DevExpress.XtraEditors.LabelControl();
            this.ddbPrintRange = new iMeetingX.Gui.Controls.IMDropDownButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPages = new DevExpress.XtraEditors.LabelControl();
            this.edtPageRange = new DevExpress.XtraEditors.TextEdit();
            this.ddbDuplex = new iMeetingX.Gui.Controls.IMDropDownButton();
            this.ddbSort = new iMeetingX.Gui.Controls.IMDropDownButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.pdfViewer1 = new DevExpress.XtraPdfViewer.PdfViewer();
            this.printControl1 = new DevExpress.XtraPrinting.Control.PrintControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.zoomTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.zoomTrackBarControl1 = new DevExpress.XtraEditors.ZoomTrackBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmZoomModes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.pnlRecipients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teRecipients.Properties)).BeginInit();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCopies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            this.imFlowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPageRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imChangeDefaultFontControl1
            // 
            this.imChangeDefaultFontControl1.DefaultFontProperty = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imChangeDefaultFontControl1.Location = new System.Drawing.Point(134, 5);
            this.imChangeDefaultFontControl1.Name = "imChangeDefaultFontControl1";
            this.imChangeDefaultFontControl1.Size = new System.Drawing.Size(42, 17);
            this.imChangeDefaultFontControl1.TabIndex = 0;
            this.imChangeDefaultFontControl1.Text = "imChangeDefaultFontControl1";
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
            this.barManager1.DockControls.Add(this.standaloneBarDockControlLeft);
            this.barManager1.DockControls.Add(this.standaloneBarDockControlRight);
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
            this.bbiZoomToWholePage});
            this.barManager1.MaxItemId = 28;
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
            this.bbiZoom.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
            this.bbiZoom.Caption = "Zoom";
            this.bbiZoom.DropDownControl = this.pmZoomModes;
            this.bbiZoom.Id = 0;
            this.bbiZoom.ImageOptions.Image = iMeetingX.Properties.Resources.ZoomToPage16;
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
            this.bbiZoomToPageWidth.ImageOptions.Image = iMeetingX.Properties.Resources.ZoomToPageWidth;
            this.bbiZoomToPageWidth.Name = "bbiZoomToPageWidth";
            this.bbiZoomToPageWidth.Tag = "Width";
            this.bbiZoomToPageWidth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomToPageWidth_ItemClick);
            // 
            // bbiZoomToWholePage
            // 
            this.bbiZoomToWholePage.AllowAllUp = true;
            this.bbiZoomToWholePage.Caption = "Zoom to whole Page";
            this.bbiZoomToWholePage.Id = 27;
            this.bbiZoomToWholePage.ImageOptions.Image = iMeetingX.Properties.Resources.ZoomToPage16;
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
            this.bbiPriorPage.ImageOptions.Image = iMeetingX.Properties.Resources.ArrowLeft16;
            this.bbiPriorPage.Name = "bbiPriorPage";
            this.bbiPriorPage.Size = new System.Drawing.Size(24, 0);
            this.bbiPriorPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPriorPage_ItemClick);
            // 
            // bbiCurrentPage
            // 
            this.bbiCurrentPage.Caption = "CurPage";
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
            this.bbiNextPage.ImageOptions.Image = iMeetingX.Properties.Resources.ArrowRight16;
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
            this.bbiShowMargins.ImageOptions.Image = iMeetingX.Properties.Resources.ShowMargins16;
            this.bbiShowMargins.Name = "bbiShowMargins";
            // 
            // bbiCustomPaperSize
            // 
            this.bbiCustomPaperSize.Caption = "Custom Paper Size...";
            this.bbiCustomPaperSize.Id = 2;
            this.bbiCustomPaperSize.Name = "bbiCustomPaperSize";
            // 
            // bbiCustomPageMargins
            // 
            this.bbiCustomPageMargins.Caption = "Custom Page Margins...";
            this.bbiCustomPageMargins.Id = 3;
            this.bbiCustomPageMargins.Name = "bbiCustomPageMargins";
            // 
            // bbiEditHeader
            // 
            this.bbiEditHeader.Caption = "Edit Header...";
            this.bbiEditHeader.Id = 4;
            this.bbiEditHeader.Name = "bbiEditHeader";
            // 
            // bbiEditFooter
            // 
            this.bbiEditFooter.Caption = "Edit Footer...";
            this.bbiEditFooter.Id = 5;
            this.bbiEditFooter.Name = "bbiEditFooter";
            // 
            // reportGenerationTimer
            // 
            this.reportGenerationTimer.Interval = 500;
            this.reportGenerationTimer.Tick += new System.EventHandler(this.reportGenerationTimer_Tick);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pnlRecipients);
            this.panelControl1.Controls.Add(this.tableLayoutPanel1);
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Controls.Add(this.lblViewTitle);
            this.panelControl1.Controls.Add(this.separatorControl1);
            this.panelControl1.Controls.Add(this.imFlowLayoutPanel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(20, 0, 1, 3);
            this.panelControl1.Size = new System.Drawing.Size(292, 600);
            this.panelControl1.TabIndex = 4;
            // 
            // pnlRecipients
            // 
            this.pnlRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRecipients.AutoSize = true;
            this.pnlRecipients.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlRecipients.Controls.Add(this.teRecipients);
            this.pnlRecipients.Controls.Add(this.panel5);
            this.pnlRecipients.Location = new System.Drawing.Point(20, 491);
            this.pnlRecipients.Margin = new System.Windows.Forms.Padding(0, 6, 0, 3);
            this.pnlRecipients.Name = "pnlRecipients";
            this.pnlRecipients.Size = new System.Drawing.Size(230, 60);
            this.pnlRecipients.TabIndex = 4;
            // 
            // teRecipients
            // 
            this.teRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teRecipients.Location = new System.Drawing.Point(0, 37);
            this.teRecipients.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.teRecipients.MenuManager = this.barManager1;
            this.teRecipients.Name = "teRecipients";
            this.teRecipients.Properties.AutoHeightMode = DevExpress.XtraEditors.TokenEditAutoHeightMode.RestrictedExpand;
            this.teRecipients.Properties.EditMode = DevExpress.XtraEditors.TokenEditMode.Manual;
            this.teRecipients.Properties.Separators.AddRange(new string[] {
            ",",
            ";"});
            this.teRecipients.Size = new System.Drawing.Size(224, 20);
            this.teRecipients.TabIndex = 3;
            this.teRecipients.ValidateToken += new DevExpress.XtraEditors.TokenEditValidateTokenEventHandler(this.teRecipients_ValidateToken);
            this.teRecipients.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.teRecipients_InvalidValue);
            this.teRecipients.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teRecipients_KeyDown);
            this.teRecipients.Validating += new System.ComponentModel.CancelEventHandler(this.teRecipients_Validating);
            this.teRecipients.Validated += new System.EventHandler(this.teRecipients_Validated);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelControl1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(230, 34);
            this.panel5.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(95, 30);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Recipients";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel1.Controls.Add(this.lblCopies, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtCopies, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(131, 60);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(111, 24);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // lblCopies
            // 
            this.lblCopies.Location = new System.Drawing.Point(3, 5);
            this.lblCopies.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Size = new System.Drawing.Size(38, 13);
            this.lblCopies.TabIndex = 0;
            this.lblCopies.Text = "Copies:";
            // 
            // edtCopies
            // 
            this.edtCopies.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCopies.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtCopies.Location = new System.Drawing.Point(47, 0);
            this.edtCopies.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.edtCopies.MenuManager = this.barManager1;
            this.edtCopies.Name = "edtCopies";
            this.edtCopies.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.edtCopies.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edtCopies.Properties.Appearance.Options.UseFont = true;
            this.edtCopies.Properties.Appearance.Options.UseTextOptions = true;
            this.edtCopies.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edtCopies.Properties.AutoHeight = false;
            this.edtCopies.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtCopies.Properties.IsFloatValue = false;
            this.edtCopies.Properties.Mask.EditMask = "N00";
            this.edtCopies.Properties.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.edtCopies.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtCopies.Properties.ValidateOnEnterKey = true;
            this.edtCopies.Size = new System.Drawing.Size(64, 24);
            this.edtCopies.TabIndex = 1;
            this.edtCopies.EditValueChanged += new System.EventHandler(this.edtCopies_EditValueChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.ImageOptions.Image = iMeetingX.Properties.Resources.Print32;
            this.btnPrint.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnPrint.ImageOptions.ImageToTextIndent = 10;
            this.btnPrint.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPrint.Location = new System.Drawing.Point(20, 60);
            this.btnPrint.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.btnPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnPrint.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnPrint.Size = new System.Drawing.Size(82, 86);
            this.btnPrint.TabIndex = 14;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblViewTitle
            // 
            this.lblViewTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblViewTitle.Appearance.Options.UseFont = true;
            this.lblViewTitle.Appearance.Options.UseForeColor = true;
            this.lblViewTitle.Appearance.Options.UseTextOptions = true;
            this.lblViewTitle.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblViewTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblViewTitle.Location = new System.Drawing.Point(19, 1);
            this.lblViewTitle.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblViewTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblViewTitle.Name = "lblViewTitle";
            this.lblViewTitle.Size = new System.Drawing.Size(266, 50);
            this.lblViewTitle.TabIndex = 13;
            this.lblViewTitle.Text = "Print";
            // 
            // separatorControl1
            // 
            this.separatorControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.separatorControl1.LineAlignment = DevExpress.XtraEditors.Alignment.Center;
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
            this.imFlowLayoutPanel1.Controls.Add(this.ddbPrintRange);
            this.imFlowLayoutPanel1.Controls.Add(this.flowLayoutPanel1);
            this.imFlowLayoutPanel1.Controls.Add(this.ddbDuplex);
            this.imFlowLayoutPanel1.Controls.Add(this.ddbSort);
            this.imFlowLayoutPanel1.InLayout = false;
            this.imFlowLayoutPanel1.Location = new System.Drawing.Point(20, 155);
            this.imFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 6, 0, 3);
            this.imFlowLayoutPanel1.Name = "imFlowLayoutPanel1";
            this.imFlowLayoutPanel1.Size = new System.Drawing.Size(230, 330);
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
            this.panel1.Size = new System.Drawing.Size(224, 100);
            this.panel1.TabIndex = 0;
            // 
            // hlblPrinterSetup
            // 
            this.hlblPrinterSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hlblPrinterSetup.Appearance.Options.UseTextOptions = true;
            this.hlblPrinterSetup.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hlblPrinterSetup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlblPrinterSetup.Location = new System.Drawing.Point(131, 81);
            this.hlblPrinterSetup.Name = "hlblPrinterSetup";
            this.hlblPrinterSetup.Size = new System.Drawing.Size(89, 13);
            this.hlblPrinterSetup.TabIndex = 3;
            this.hlblPrinterSetup.Text = "Printer Properties";
            this.hlblPrinterSetup.Click += new System.EventHandler(this.hlblPrinterSetup_Click);
            // 
            // ddbPrinter
            // 
            this.ddbPrinter.Appearance.Options.UseTextOptions = true;
            this.ddbPrinter.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ddbPrinter.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ddbPrinter.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.ddbPrinter.Description = "Idle";
            this.ddbPrinter.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.ddbPrinter.ImageOptions.Image = iMeetingX.Properties.Resources.Print_32x;
            this.ddbPrinter.Location = new System.Drawing.Point(0, 35);
            this.ddbPrinter.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.ddbPrinter.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbPrinter.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ddbPrinter.Name = "ddbPrinter";
            this.ddbPrinter.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbPrinter.Size = new System.Drawing.Size(224, 40);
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
            this.panel2.Controls.Add(this.lblSettings);
            this.panel2.Location = new System.Drawing.Point(0, 100);
            this.panel2.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(224, 34);
            this.panel2.TabIndex = 1;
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
            // ddbPrintRange
            // 
            this.ddbPrintRange.Appearance.Options.UseTextOptions = true;
            this.ddbPrintRange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ddbPrintRange.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ddbPrintRange.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.ddbPrintRange.Description = "The whole thing";
            this.ddbPrintRange.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.ddbPrintRange.ImageOptions.Image = iMeetingX.Properties.Resources.PaperKind_A4;
            this.ddbPrintRange.Location = new System.Drawing.Point(0, 137);
            this.ddbPrintRange.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.ddbPrintRange.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbPrintRange.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.ddbPrintRange.Name = "ddbPrintRange";
            this.ddbPrintRange.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbPrintRange.Size = new System.Drawing.Size(224, 40);
            this.ddbPrintRange.TabIndex = 2;
            this.ddbPrintRange.Text = "Print all Pages";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblPages);
            this.flowLayoutPanel1.Controls.Add(this.edtPageRange);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 183);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(224, 24);
            this.flowLayoutPanel1.TabIndex = 7;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // lblPages
            // 
            this.lblPages.Location = new System.Drawing.Point(0, 5);
            this.lblPages.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(33, 13);
            this.lblPages.TabIndex = 0;
            this.lblPages.Text = "Pages:";
            // 
            // edtPageRange
            // 
            this.edtPageRange.Location = new System.Drawing.Point(39, 0);
            this.edtPageRange.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.edtPageRange.MenuManager = this.barManager1;
            this.edtPageRange.Name = "edtPageRange";
            this.edtPageRange.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edtPageRange.Properties.Appearance.Options.UseFont = true;
            this.edtPageRange.Properties.AutoHeight = false;
            this.edtPageRange.Properties.ValidateOnEnterKey = true;
            this.edtPageRange.Size = new System.Drawing.Size(182, 24);
            this.edtPageRange.TabIndex = 1;
            this.edtPageRange.ToolTipTitle = "Seiten";
            this.edtPageRange.TextChanged += new System.EventHandler(this.edtPageRange_TextChanged);
            this.edtPageRange.Validated += new System.EventHandler(this.edtPageRange_Validated);
            // 
            // ddbDuplex
            // 
            this.ddbDuplex.Appearance.Options.UseTextOptions = true;
            this.ddbDuplex.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ddbDuplex.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ddbDuplex.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.ddbDuplex.Description = "Print only  on one side of the page";
            this.ddbDuplex.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.ddbDuplex.ImageOptions.Image = iMeetingX.Properties.Resources.PrintPortrait;
            this.ddbDuplex.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.ddbDuplex.ImageOptions.ImageToTextIndent = 12;
            this.ddbDuplex.Location = new System.Drawing.Point(0, 213);
            this.ddbDuplex.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.ddbDuplex.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbDuplex.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.ddbDuplex.Name = "ddbDuplex";
            this.ddbDuplex.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbDuplex.Size = new System.Drawing.Size(224, 40);
            this.ddbDuplex.TabIndex = 3;
            this.ddbDuplex.Text = "Print One Sided";
            // 
            // ddbSort
            // 
            this.ddbSort.Appearance.Options.UseTextOptions = true;
            this.ddbSort.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ddbSort.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ddbSort.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.ddbSort.Description = "1,2,3  1,2,3  1,2,3";
            this.ddbSort.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.ddbSort.ImageOptions.Image = iMeetingX.Properties.Resources.PageMarginsNormal;
            this.ddbSort.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.ddbSort.ImageOptions.ImageToTextIndent = 12;
            this.ddbSort.Location = new System.Drawing.Point(0, 259);
            this.ddbSort.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.ddbSort.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ddbSort.Margin = new System.Windows.Forms.Padding(0, 3, 6, 3);
            this.ddbSort.Name = "ddbSort";
            this.ddbSort.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ddbSort.Size = new System.Drawing.Size(224, 40);
            this.ddbSort.TabIndex = 4;
            this.ddbSort.Text = "Collate";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(292, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(40, 60, 6, 6);
            this.panelControl2.Size = new System.Drawing.Size(608, 600);
            this.panelControl2.TabIndex = 5;
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.pdfViewer1);
            this.panelControl6.Controls.Add(this.printControl1);
            this.panelControl6.Controls.Add(this.panelControl7);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl6.Location = new System.Drawing.Point(40, 60);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(562, 534);
            this.panelControl6.TabIndex = 3;
            // 
            // pdfViewer1
            // 
            this.pdfViewer1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.pdfViewer1.Appearance.Options.UseBackColor = true;
            this.pdfViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer1.Location = new System.Drawing.Point(0, 0);
            this.pdfViewer1.Margin = new System.Windows.Forms.Padding(0);
            this.pdfViewer1.Name = "pdfViewer1";
            this.pdfViewer1.NavigationPaneInitialVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Hidden;
            this.pdfViewer1.NavigationPanePageVisibility = DevExpress.XtraPdfViewer.PdfNavigationPanePageVisibility.None;
            this.pdfViewer1.ReadOnly = true;
            this.pdfViewer1.ShowPrintStatusDialog = false;
            this.pdfViewer1.Size = new System.Drawing.Size(562, 506);
            this.pdfViewer1.TabIndex = 4;
            this.pdfViewer1.TabStop = false;
            this.pdfViewer1.Visible = false;
            this.pdfViewer1.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.FitToWidth;
            this.pdfViewer1.CurrentPageChanged += new DevExpress.XtraPdfViewer.PdfCurrentPageChangedEventHandler(this.pdfViewer1_CurrentPageChanged);
            this.pdfViewer1.ZoomChanged += new DevExpress.XtraPdfViewer.PdfZoomChangedEventHandler(this.pdfViewer1_ZoomChanged);
            this.pdfViewer1.PopupMenuShowing += new DevExpress.XtraPdfViewer.PdfPopupMenuShowingEventHandler(this.pdfViewer1_PopupMenuShowing);
            this.pdfViewer1.SizeChanged += new System.EventHandler(this.pdfViewer1_SizeChanged);
            // 
            // printControl1
            // 
            this.printControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.printControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printControl1.HorizontalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Auto;
            this.printControl1.IsMetric = true;
            this.printControl1.Location = new System.Drawing.Point(0, 0);
            this.printControl1.Margin = new System.Windows.Forms.Padding(0);
            this.printControl1.Name = "printControl1";
            this.printControl1.Size = new System.Drawing.Size(562, 506);
            this.printControl1.TabIndex = 4;
            this.printControl1.TabStop = false;
            this.printControl1.VerticalScrollBarVisibility = DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Auto;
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
            // UCPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "UCPrint";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmZoomModes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.pnlRecipients.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teRecipients.Properties)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCopies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            this.imFlowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPageRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private iMeetingX.Gui.Controls.IMChangeDefaultFontControl imChangeDefaultFontControl1;
        private DevExpress.XtraBars.PopupMenu pmZoomModes;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbiShowMargins;
        private DevExpress.XtraBars.BarButtonItem bbiZoom;
        private DevExpress.XtraBars.Bar barPageNavigation;
        private DevExpress.XtraBars.BarButtonItem bbiPriorPage;
        private DevExpress.XtraBars.BarEditItem bbiCurrentPage;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarStaticItem bbiPageCount;
        private DevExpress.XtraBars.BarButtonItem bbiNextPage;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbiCustomPaperSize;
        private DevExpress.XtraBars.BarButtonItem bbiCustomPageMargins;
        private DevExpress.XtraBars.BarButtonItem bbiEditHeader;
        private DevExpress.XtraBars.BarButtonItem bbiEditFooter;
        private DevExpress.XtraBars.BarCheckItem bbiZoomToPageWidth;
        private DevExpress.XtraBars.BarCheckItem bbiZoomToWholePage;
        private System.Windows.Forms.Timer reportGenerationTimer;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblViewTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private iMeetingX.Gui.Controls.IMFlowLayoutPanel imFlowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.HyperlinkLabelControl hlblPrinterSetup;
        private iMeetingX.Gui.Controls.IMDropDownButton ddbPrinter;
        private DevExpress.XtraEditors.LabelControl lblPrinter;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.LabelControl lblSettings;
        private iMeetingX.Gui.Controls.IMDropDownButton ddbPrintRange;
        private iMeetingX.Gui.Controls.IMDropDownButton ddbDuplex;
        private iMeetingX.Gui.Controls.IMDropDownButton ddbSort;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlLeft;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraPrinting.Control.PrintControl printControl1;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.TextEdit zoomTextEdit;
        private DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBarControl1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblCopies;
        private DevExpress.XtraEditors.SpinEdit edtCopies;
        private DevExpress.XtraEditors.LabelControl lblPages;
        private DevExpress.XtraEditors.TextEdit edtPageRange;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlRecipients;
        private System.Windows.Forms.Panel panel5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TokenEdit teRecipients;
        private DevExpress.XtraPdfViewer.PdfViewer pdfViewer1;
    }
}
