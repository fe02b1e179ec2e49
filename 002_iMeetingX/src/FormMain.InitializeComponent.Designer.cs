using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using iMeetingX.Gui.Controls;
using iMeetingX.Gui.Views;

namespace iMeetingX
{
    public partial class FormMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            imChangeDefaultFontControl1 = new iMeetingX.Gui.Controls.IMChangeDefaultFontControl();
            defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(components);
            barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(components);
            pmNew = new DevExpress.XtraBars.PopupMenu(components);
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            backstageViewClientControl5 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            recentItemControl1 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            recentControlItemControlContainer1 = new DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            lblVersion = new LabelControl();
            hlblVersionCommand = new DevExpress.XtraEditors.HyperlinkLabelControl();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            lblInfo = new LabelControl();
            labelControl1 = new LabelControl();
            recentControlItemControlContainer3 = new DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer();
            cbClearAttachmentFolder = new CheckEdit();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            lblAttachmentsInfoLabel = new LabelControl();
            lblAttachmentsInfoData = new LabelControl();
            lblAttachmentsInfoTitle = new LabelControl();
            recentControlItemControlContainer2 = new DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lblLicenseInfoTypeLabel = new LabelControl();
            lblLicenseInfoInfoLabel = new LabelControl();
            lblLicenseInfoExpiresLabel = new LabelControl();
            lblLicenseInfoType = new LabelControl();
            lblLicenseInfoInfo = new LabelControl();
            lblLicenseInfoExpires = new LabelControl();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            btnBuyLicense = new DevExpress.XtraEditors.DropDownButton();
            pmLicense = new PopupMenu(components);
            bbiBuyLicense = new BarButtonItem();
            bbiResendLicense = new BarButtonItem();
            bbiLoadLicense = new BarButtonItem();
            bbiExportLicense = new BarButtonItem();
            bbiDeleteLicense = new BarButtonItem();
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            btnGetFreeTrial = new DevExpress.XtraEditors.SimpleButton();
            lblLicenseInstallInfo = new LabelControl();
            lblLicenseInfoTitle = new LabelControl();
            lblLicenseInfoHeader = new LabelControl();
            recentStackPanel2 = new RecentStackPanel();
            recentControlContainerItem1 = new DevExpress.XtraBars.Ribbon.RecentControlContainerItem();
            recentControlContainerItem2 = new DevExpress.XtraBars.Ribbon.RecentControlContainerItem();
            recentControlContainerItem3 = new DevExpress.XtraBars.Ribbon.RecentControlContainerItem();
            recentStackPanel1 = new RecentStackPanel();
            hlHelp = new RecentHyperlinkItem();
            recentSeparatorItem1 = new RecentSeparatorItem();
            rlFAQs = new RecentHyperlinkItem();
            rlWhatsNew = new RecentHyperlinkItem();
            recentSeparatorItem2 = new RecentSeparatorItem();
            hlServiceAndSupport = new RecentHyperlinkItem();
            hlResendLicense = new RecentHyperlinkItem();
            hlLicenseAgreement = new RecentHyperlinkItem();
            backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            ucOpen1 = new Gui.Views.UCOpen();
            backstageViewClientControlPrint = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            backstageViewClientControlDocuments = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            bvtiInfo = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            bvtiNew = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            bvtiOpen = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            bvtiSave = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            bvtiSaveAs = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            bvtiPrint = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            bvtiDocuments = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            bvtiClose = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            bvtiOptions = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            bciInitiate = new DevExpress.XtraBars.BarCheckItem();
            bciPlan = new DevExpress.XtraBars.BarCheckItem();
            bciPerform = new DevExpress.XtraBars.BarCheckItem();
            bciArchive = new DevExpress.XtraBars.BarCheckItem();
            bbiPaste = new DevExpress.XtraBars.BarButtonItem();
            bbiCut = new DevExpress.XtraBars.BarButtonItem();
            bbiCopy = new DevExpress.XtraBars.BarButtonItem();
            bbiExecute = new DevExpress.XtraBars.BarButtonItem();
            bbiPrintInvitations = new DevExpress.XtraBars.BarButtonItem();
            bbiSendInvitations = new DevExpress.XtraBars.BarButtonItem();
            bbiArchive = new DevExpress.XtraBars.BarButtonItem();
            bbiPrintMeetingMinutes = new DevExpress.XtraBars.BarButtonItem();
            bbiSendMeetingMinutes = new DevExpress.XtraBars.BarButtonItem();
            bbiNewProject = new DevExpress.XtraBars.BarButtonItem();
            bbiNewProjectInNewWindow = new DevExpress.XtraBars.BarButtonItem();
            bbiCollectWindows = new DevExpress.XtraBars.BarButtonItem();
            bliWindows = new DevExpress.XtraBars.BarListItem();
            bbiSave = new DevExpress.XtraBars.BarButtonItem();
            bbiUndo = new DevExpress.XtraBars.BarButtonItem();
            bbiRedo = new DevExpress.XtraBars.BarButtonItem();
            bbiOpenFile = new DevExpress.XtraBars.BarButtonItem();
            bbiOpenFileInNewWindow = new DevExpress.XtraBars.BarButtonItem();
            bciNavAreaVisible = new DevExpress.XtraBars.BarCheckItem();
            bbiPerformAddItem = new DevExpress.XtraBars.BarButtonItem();
            pmPerformNew = new DevExpress.XtraBars.PopupMenu(components);
            bbiPerformAddActionItem = new DevExpress.XtraBars.BarButtonItem();
            bbiPerformAddDecision = new DevExpress.XtraBars.BarButtonItem();
            bbiPerformAddNote = new DevExpress.XtraBars.BarButtonItem();
            bbiPerformAddRequirement = new DevExpress.XtraBars.BarButtonItem();
            bbiPerformAddFilter = new DevExpress.XtraBars.BarButtonItem();
            bbiPlanAddItem = new DevExpress.XtraBars.BarButtonItem();
            pmPlanNew = new DevExpress.XtraBars.PopupMenu(components);
            bbiPlanAddMeeting = new DevExpress.XtraBars.BarButtonItem();
            bbiPlanAddTemplate = new DevExpress.XtraBars.BarButtonItem();
            bbiPlanAddMeetingParticipant = new DevExpress.XtraBars.BarButtonItem();
            bbiPlanAddMeetingObjective = new DevExpress.XtraBars.BarButtonItem();
            bbiPlanAddMeetingAgendaItem = new DevExpress.XtraBars.BarButtonItem();
            bbiPlanAddMeetingAttachment = new DevExpress.XtraBars.BarButtonItem();
            bbiInitiateAddItem = new DevExpress.XtraBars.BarButtonItem();
            pmInitiateNew = new DevExpress.XtraBars.PopupMenu(components);
            bbiInitAddParticipant = new DevExpress.XtraBars.BarButtonItem();
            bbiInitAddGroup = new DevExpress.XtraBars.BarButtonItem();
            bbiInitAddMeetingType = new DevExpress.XtraBars.BarButtonItem();
            bbiInitAddAttachment = new DevExpress.XtraBars.BarButtonItem();
            bciShowEntryDetails = new DevExpress.XtraBars.BarCheckItem();
            bciGroupByDate = new DevExpress.XtraBars.BarCheckItem();
            bbiFind = new DevExpress.XtraBars.BarButtonItem();
            beiActivity = new DevExpress.XtraBars.BarEditItem();
            repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            bbiFeedbackHappy = new DevExpress.XtraBars.BarButtonItem();
            bbiFeedbackSad = new DevExpress.XtraBars.BarButtonItem();
            bbiFeedbackSupport = new BarButtonItem();
            bbiSaveWorkspace = new BarButtonItem();
            bbiResetWorkspace = new BarButtonItem();
            bbiOpenTabInNewWindow = new BarButtonItem();
            bbiEntriesAppearance = new BarButtonItem();
            pccEntriesAppearance = new DevExpress.XtraBars.PopupControlContainer(components);
            lblEntriesAppearanceOptions = new LabelControl();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            cbEntriesAppearanceSortField = new DevExpress.XtraEditors.ComboBoxEdit();
            cbEntriesAppearanceSortDirection = new DevExpress.XtraEditors.ComboBoxEdit();
            lblEntriesAppearanceSort = new LabelControl();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            lblEntriesAppearanceMaxLines2 = new LabelControl();
            edtEntriesAppearanceMaxLinesMeeting = new DevExpress.XtraEditors.SpinEdit();
            cbEntriesAppearanceShowMeetings = new DevExpress.XtraEditors.CheckEdit();
            cbEntriesAppearanceShowDescription = new DevExpress.XtraEditors.CheckEdit();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            lblEntriesAppearanceMaxLines1 = new LabelControl();
            edtEntriesAppearanceMaxLinesDescription = new DevExpress.XtraEditors.SpinEdit();
            cbEntriesAppearanceShowWholeTitle = new DevExpress.XtraEditors.CheckEdit();
            cbEntriesAppearanceGroupByDate = new DevExpress.XtraEditors.CheckEdit();
            rpHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupInitiateAdd = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupPlan = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupPerform = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupFind = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            rpWindow = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            btnUnregistered = new DevExpress.XtraEditors.SimpleButton();
            lblProjectTitle = new LabelControl();
            tcFiles = new DevExpress.XtraTab.XtraTabControl();
            tpFile = new DevExpress.XtraTab.XtraTabPage();
            commandTimer = new System.Windows.Forms.Timer(components);
            optionsTimer = new System.Windows.Forms.Timer(components);
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            splashScreenManager1 =
                new DevExpress.XtraSplashScreen.SplashScreenManager(this,
                    typeof(global::iMeetingX.Gui.WaitForm1), true, true);
            automaticUpdater1 = new wyDay.Controls.AutomaticUpdater();
            pmTabs = new PopupMenu(components);
            sumFilesWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pmNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(backstageViewControl1)).BeginInit();
            backstageViewControl1.SuspendLayout();
            backstageViewClientControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(recentItemControl1)).BeginInit();
            recentItemControl1.SuspendLayout();
            recentControlItemControlContainer1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            recentControlItemControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbClearAttachmentFolder.Properties)).BeginInit();
            tableLayoutPanel4.SuspendLayout();
            recentControlItemControlContainer2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pmLicense)).BeginInit();
            backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pmPerformNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pmPlanNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pmInitiateNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pccEntriesAppearance)).BeginInit();
            pccEntriesAppearance.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceSortField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceSortDirection.Properties)).BeginInit();
            flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(edtEntriesAppearanceMaxLinesMeeting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceShowMeetings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceShowDescription.Properties)).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(edtEntriesAppearanceMaxLinesDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceShowWholeTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceGroupByDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tcFiles)).BeginInit();
            tcFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(automaticUpdater1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pmTabs)).BeginInit();
            SuspendLayout();
            //
            // imChangeDefaultFontControl1
            //
            imChangeDefaultFontControl1.DefaultFontProperty = new System.Drawing.Font("Segoe UI", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            imChangeDefaultFontControl1.Location = new System.Drawing.Point(4, 3);
            imChangeDefaultFontControl1.Name = "imChangeDefaultFontControl1";
            imChangeDefaultFontControl1.Size = new System.Drawing.Size(34, 23);
            imChangeDefaultFontControl1.TabIndex = 0;
            imChangeDefaultFontControl1.Text = "imChangeDefaultFontControl1";
            //
            // defaultLookAndFeel1
            //
            defaultLookAndFeel1.LookAndFeel.SkinName = "iMeetingX2016";
            //
            // barAndDockingController1
            //
            barAndDockingController1.LookAndFeel.ColorScheme = (DevExpress.XtraBars.Ribbon.RibbonControlColorScheme)8;
            barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            //
            // pmNew
            //
            pmNew.Name = "pmNew";
            pmNew.Ribbon = ribbonControl1;
            //
            // ribbonControl1
            //
            ribbonControl1.AllowMdiChildButtons = false;
            ribbonControl1.ApplicationButtonDropDownControl = backstageViewControl1;
            ribbonControl1.ApplicationButtonText = "File";
            ribbonControl1.ApplicationCaption = "iMeetingX";
            ribbonControl1.ColorScheme = (DevExpress.XtraBars.Ribbon.RibbonControlColorScheme)8;
            ribbonControl1.Controller = barAndDockingController1;
            ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new BarItem[]
            {
                ribbonControl1.ExpandCollapseItem,
                bciInitiate,
                bciPlan,
                bciPerform,
                bciArchive,
                bbiPaste,
                bbiCut,
                bbiCopy,
                bbiExecute,
                bbiPrintInvitations,
                bbiSendInvitations,
                bbiArchive,
                bbiPrintMeetingMinutes,
                bbiSendMeetingMinutes,
                bbiNewProject,
                bbiNewProjectInNewWindow,
                bbiCollectWindows,
                bliWindows,
                bbiSave,
                bbiUndo,
                bbiRedo,
                bbiOpenFile,
                bbiOpenFileInNewWindow,
                bciNavAreaVisible,
                bbiPerformAddItem,
                bbiPerformAddActionItem,
                bbiPerformAddDecision,
                bbiPerformAddNote,
                bbiPerformAddFilter,
                bbiPlanAddItem,
                bbiPlanAddMeeting,
                bbiPlanAddTemplate,
                bbiPlanAddMeetingParticipant,
                bbiPlanAddMeetingObjective,
                bbiPlanAddMeetingAgendaItem,
                bbiPlanAddMeetingAttachment,
                bbiInitiateAddItem,
                bbiInitAddParticipant,
                bbiInitAddGroup,
                bbiInitAddMeetingType,
                bbiInitAddAttachment,
                bciShowEntryDetails,
                bciGroupByDate,
                bbiFind,
                beiActivity,
                bbiPerformAddRequirement,
                barSubItem1,
                bbiFeedbackHappy,
                bbiFeedbackSad,
                bbiBuyLicense,
                bbiResendLicense,
                bbiLoadLicense,
                bbiExportLicense,
                bbiDeleteLicense,
                bbiFeedbackSupport,
                bbiSaveWorkspace,
                bbiResetWorkspace,
                bbiOpenTabInNewWindow,
                bbiEntriesAppearance
            });
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 8;
            ribbonControl1.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.OptionsStubGlyphs.AllowStubGlyphs = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.OptionsStubGlyphs.CaseMode = DevExpress.Utils.Drawing.GlyphTextCaseMode.Upper;
            ribbonControl1.OptionsStubGlyphs.CornerRadius = 0;
            ribbonControl1.OptionsStubGlyphs.LetterCount = DevExpress.Utils.Drawing.GlyphTextSymbolCount.Single;
            ribbonControl1.PageHeaderItemLinks.Add(barSubItem1);
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[]
            {
                rpHome,
                rpWindow
            });
            ribbonControl1.QuickToolbarItemLinks.Add(bbiSave);
            ribbonControl1.QuickToolbarItemLinks.Add(bbiUndo);
            ribbonControl1.QuickToolbarItemLinks.Add(bbiRedo);
            ribbonControl1.RepositoryItems.AddRange(
                new DevExpress.XtraEditors.Repository.RepositoryItem[]
                {
                    repositoryItemProgressBar1,
                    repositoryItemMarqueeProgressBar1
                });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(951, 116);
            ribbonControl1.StatusBar = ribbonStatusBar1;
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.BeforeApplicationButtonContentControlShow +=
                new System.EventHandler(ribbonControl1_BeforeApplicationButtonContentControlShow);
            ribbonControl1.AfterApplicationButtonContentControlHidden +=
                new System.EventHandler(ribbonControl1_AfterApplicationButtonContentControlHidden);
            ribbonControl1.ApplicationButtonClick += new System.EventHandler(ribbonControl1_ApplicationButtonClick);
            //
            // recentItemControl1
            //
            recentItemControl1.Appearances.Title.FontSizeDelta = 20;
            recentItemControl1.Appearances.Title.Options.UseFont = true;
            recentItemControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            recentItemControl1.Controls.Add(recentControlItemControlContainer1);
            recentItemControl1.Controls.Add(recentControlItemControlContainer3);
            recentItemControl1.Controls.Add(recentControlItemControlContainer2);
            recentItemControl1.DefaultContentPanel = recentStackPanel2;
            recentItemControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            recentItemControl1.Location = new System.Drawing.Point(0, 0);
            recentItemControl1.LookAndFeel.SkinName = "iMeetingX2016";
            recentItemControl1.MainPanel = recentStackPanel1;
            recentItemControl1.Name = "recentItemControl1";
            recentItemControl1.SelectedTab = null;
            recentItemControl1.Size = new System.Drawing.Size(810, 387);
            recentItemControl1.TabIndex = 0;
            recentItemControl1.Title = "Info";
            recentItemControl1.TitlePadding = new System.Windows.Forms.Padding(19, 0, 0, 20);
            //
            // recentControlItemControlContainer1
            //
            recentControlItemControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            recentControlItemControlContainer1.Appearance.Options.UseBackColor = true;
            recentControlItemControlContainer1.Controls.Add(tableLayoutPanel3);
            recentControlItemControlContainer1.Controls.Add(pictureBox1);
            recentControlItemControlContainer1.Controls.Add(lblInfo);
            recentControlItemControlContainer1.Controls.Add(labelControl1);
            recentControlItemControlContainer1.Name = "recentControlItemControlContainer1";
            recentControlItemControlContainer1.Size = new System.Drawing.Size(422, 151);
            recentControlItemControlContainer1.TabIndex = 1;
            //
            // tableLayoutPanel3
            //
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel3.Controls.Add(lblVersion, 0, 0);
            tableLayoutPanel3.Controls.Add(hlblVersionCommand, 1, 0);
            tableLayoutPanel3.Location = new System.Drawing.Point(80, 38);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.Size = new System.Drawing.Size(221, 19);
            tableLayoutPanel3.TabIndex = 2;
            //
            // lblVersion
            //
            lblVersion.Location = new System.Drawing.Point(0, 3);
            lblVersion.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(93, 13);
            lblVersion.TabIndex = 0;
            lblVersion.Text = "Version 1.5.0 (210)";
            //
            // hlblVersionCommand
            //
            hlblVersionCommand.Cursor = System.Windows.Forms.Cursors.Hand;
            hlblVersionCommand.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            hlblVersionCommand.Location = new System.Drawing.Point(102, 3);
            hlblVersionCommand.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            hlblVersionCommand.Name = "hlblVersionCommand";
            hlblVersionCommand.Size = new System.Drawing.Size(116, 13);
            hlblVersionCommand.TabIndex = 1;
            hlblVersionCommand.Text = "Check for new Version";
            hlblVersionCommand.Click += new System.EventHandler(this.hlblVersionCommand_Click);
            //
            // pictureBox1
            //
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(64, 64);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            //
            // lblInfo
            //
            lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            lblInfo.Location = new System.Drawing.Point(0, 76);
            lblInfo.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new System.Drawing.Size(422, 65);
            lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblInfo.TabIndex = 0;
            lblInfo.Text =
                "Copyright © 2016 Example Software GmbH\r\n\r\nExample Software GmbH\r\nA-1000 Sampletown | Sample Street 1 | Austria\r\nPhone: +43 1 000 00 00-0 | Fax: +43 1 000 00 00-5";
            //
            // labelControl1
            //
            labelControl1.Appearance.FontSizeDelta = 10;
            labelControl1.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(80, 0);
            labelControl1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(118, 32);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "iMeetingX";
            //
            // recentControlItemControlContainer3
            //
            recentControlItemControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            recentControlItemControlContainer3.Appearance.Options.UseBackColor = true;
            recentControlItemControlContainer3.Controls.Add(cbClearAttachmentFolder);
            recentControlItemControlContainer3.Controls.Add(tableLayoutPanel4);
            recentControlItemControlContainer3.Controls.Add(lblAttachmentsInfoTitle);
            recentControlItemControlContainer3.Name = "recentControlItemControlContainer3";
            recentControlItemControlContainer3.Size = new System.Drawing.Size(422, 81);
            recentControlItemControlContainer3.TabIndex = 2;
            //
            // cbClearAttachmentFolder
            //
            cbClearAttachmentFolder.Location = new System.Drawing.Point(0, 51);
            cbClearAttachmentFolder.Name = "cbClearAttachmentFolder";
            cbClearAttachmentFolder.Properties.AutoWidth = true;
            cbClearAttachmentFolder.Properties.Caption =
                "Clear directory when closing iMeetingX";
            cbClearAttachmentFolder.Size = new System.Drawing.Size(223, 19);
            cbClearAttachmentFolder.TabIndex = 4;
            cbClearAttachmentFolder.MenuManager = ribbonControl1;
            //
            // tableLayoutPanel4
            //
            tableLayoutPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(lblAttachmentsInfoLabel, 0, 0);
            tableLayoutPanel4.Controls.Add(lblAttachmentsInfoData, 1, 0);
            tableLayoutPanel4.Location = new System.Drawing.Point(0, 25);
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(
                new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel4.Size = new System.Drawing.Size(422, 20);
            tableLayoutPanel4.TabIndex = 3;
            //
            // lblAttachmentsInfoLabel
            //
            lblAttachmentsInfoLabel.Location = new System.Drawing.Point(0, 3);
            lblAttachmentsInfoLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            lblAttachmentsInfoLabel.Name = "lblAttachmentsInfoLabel";
            lblAttachmentsInfoLabel.Size = new System.Drawing.Size(142, 13);
            lblAttachmentsInfoLabel.TabIndex = 0;
            lblAttachmentsInfoLabel.Text = "Space used by attachments:";
            //
            // lblAttachmentsInfoData
            //
            lblAttachmentsInfoData.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            lblAttachmentsInfoData.AutoEllipsis = true;
            lblAttachmentsInfoData.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblAttachmentsInfoData.Location = new System.Drawing.Point(148, 3);
            lblAttachmentsInfoData.Name = "lblAttachmentsInfoData";
            lblAttachmentsInfoData.Size = new System.Drawing.Size(271, 13);
            lblAttachmentsInfoData.TabIndex = 1;
            lblAttachmentsInfoData.Text = "0 MB";
            //
            // lblAttachmentsInfoTitle
            //
            lblAttachmentsInfoTitle.Appearance.FontSizeDelta = 2;
            lblAttachmentsInfoTitle.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            lblAttachmentsInfoTitle.Appearance.Options.UseFont = true;
            lblAttachmentsInfoTitle.Location = new System.Drawing.Point(0, 0);
            lblAttachmentsInfoTitle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            lblAttachmentsInfoTitle.Name = "lblAttachmentsInfoTitle";
            lblAttachmentsInfoTitle.Size = new System.Drawing.Size(136, 19);
            lblAttachmentsInfoTitle.TabIndex = 1;
            lblAttachmentsInfoTitle.Text = "Storage Information";
            //
            // recentControlItemControlContainer2
            //
            recentControlItemControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            recentControlItemControlContainer2.Appearance.Options.UseBackColor = true;
            recentControlItemControlContainer2.Controls.Add(tableLayoutPanel1);
            recentControlItemControlContainer2.Controls.Add(tableLayoutPanel2);
            recentControlItemControlContainer2.Controls.Add(lblLicenseInstallInfo);
            recentControlItemControlContainer2.Controls.Add(lblLicenseInfoTitle);
            recentControlItemControlContainer2.Controls.Add(lblLicenseInfoHeader);
            recentControlItemControlContainer2.Name = "recentControlItemControlContainer2";
            recentControlItemControlContainer2.Size = new System.Drawing.Size(422, 186);
            recentControlItemControlContainer2.TabIndex = 3;
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lblLicenseInfoTypeLabel, 0, 0);
            tableLayoutPanel1.Controls.Add(lblLicenseInfoInfoLabel, 0, 1);
            tableLayoutPanel1.Controls.Add(lblLicenseInfoExpiresLabel, 0, 2);
            tableLayoutPanel1.Controls.Add(lblLicenseInfoType, 1, 0);
            tableLayoutPanel1.Controls.Add(lblLicenseInfoInfo, 1, 1);
            tableLayoutPanel1.Controls.Add(lblLicenseInfoExpires, 1, 2);
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 45);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(
                new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(
                new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(
                new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(422, 59);
            tableLayoutPanel1.TabIndex = 2;
            //
            // lblLicenseInfoTypeLabel
            //
            lblLicenseInfoTypeLabel.Location = new System.Drawing.Point(0, 3);
            lblLicenseInfoTypeLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            lblLicenseInfoTypeLabel.Name = "lblLicenseInfoTypeLabel";
            lblLicenseInfoTypeLabel.Size = new System.Drawing.Size(23, 13);
            lblLicenseInfoTypeLabel.TabIndex = 0;
            lblLicenseInfoTypeLabel.Text = "Type";
            //
            // lblLicenseInfoInfoLabel
            //
            lblLicenseInfoInfoLabel.Location = new System.Drawing.Point(0, 23);
            lblLicenseInfoInfoLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            lblLicenseInfoInfoLabel.Name = "lblLicenseInfoInfoLabel";
            lblLicenseInfoInfoLabel.Size = new System.Drawing.Size(21, 13);
            lblLicenseInfoInfoLabel.TabIndex = 0;
            lblLicenseInfoInfoLabel.Text = "Info";
            //
            // lblLicenseInfoExpiresLabel
            //
            lblLicenseInfoExpiresLabel.Location = new System.Drawing.Point(0, 43);
            lblLicenseInfoExpiresLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            lblLicenseInfoExpiresLabel.Name = "lblLicenseInfoExpiresLabel";
            lblLicenseInfoExpiresLabel.Size = new System.Drawing.Size(36, 13);
            lblLicenseInfoExpiresLabel.TabIndex = 0;
            lblLicenseInfoExpiresLabel.Text = "Expires";
            //
            // lblLicenseInfoType
            //
            lblLicenseInfoType.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            lblLicenseInfoType.AutoEllipsis = true;
            lblLicenseInfoType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblLicenseInfoType.Location = new System.Drawing.Point(42, 3);
            lblLicenseInfoType.Name = "lblLicenseInfoType";
            lblLicenseInfoType.Size = new System.Drawing.Size(377, 13);
            lblLicenseInfoType.TabIndex = 1;
            lblLicenseInfoType.Text = "Standard (1 Users)";
            //
            // lblLicenseInfoInfo
            //
            lblLicenseInfoInfo.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            lblLicenseInfoInfo.AutoEllipsis = true;
            lblLicenseInfoInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblLicenseInfoInfo.Location = new System.Drawing.Point(42, 23);
            lblLicenseInfoInfo.Name = "lblLicenseInfoInfo";
            lblLicenseInfoInfo.Size = new System.Drawing.Size(377, 13);
            lblLicenseInfoInfo.TabIndex = 1;
            lblLicenseInfoInfo.Text = "For using on 2 computer";
            //
            // lblLicenseInfoExpires
            //
            lblLicenseInfoExpires.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            lblLicenseInfoExpires.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblLicenseInfoExpires.Location = new System.Drawing.Point(42, 43);
            lblLicenseInfoExpires.Name = "lblLicenseInfoExpires";
            lblLicenseInfoExpires.Size = new System.Drawing.Size(377, 13);
            lblLicenseInfoExpires.TabIndex = 1;
            lblLicenseInfoExpires.Text = "Never";
            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(btnBuyLicense, 0, 0);
            tableLayoutPanel2.Controls.Add(progressPanel1, 2, 0);
            tableLayoutPanel2.Controls.Add(btnGetFreeTrial, 1, 0);
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 110);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(
                new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(422, 35);
            tableLayoutPanel2.TabIndex = 1;
            //
            // btnBuyLicense
            //
            btnBuyLicense.AllowFocus = false;
            btnBuyLicense.AutoSize = true;
            btnBuyLicense.DropDownControl = pmLicense;
            btnBuyLicense.Location = new System.Drawing.Point(0, 3);
            btnBuyLicense.LookAndFeel.SkinName = "iMeetingX2016_White";
            btnBuyLicense.LookAndFeel.UseDefaultLookAndFeel = false;
            btnBuyLicense.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            btnBuyLicense.MenuManager = ribbonControl1;
            btnBuyLicense.MinimumSize = new System.Drawing.Size(0, 25);
            btnBuyLicense.Name = "btnBuyLicense";
            btnBuyLicense.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            btnBuyLicense.Size = new System.Drawing.Size(103, 25);
            btnBuyLicense.TabIndex = 3;
            btnBuyLicense.Text = "Buy License";
            btnBuyLicense.Click += new System.EventHandler(this.btnBuyLicense_Click);
            //
            // pmLicense
            //
            pmLicense.ItemLinks.Add(bbiBuyLicense);
            pmLicense.ItemLinks.Add(bbiResendLicense);
            pmLicense.ItemLinks.Add(bbiLoadLicense);
            pmLicense.ItemLinks.Add(bbiExportLicense);
            pmLicense.ItemLinks.Add(bbiDeleteLicense);
            pmLicense.Name = "pmLicense";
            pmLicense.Ribbon = ribbonControl1;
            pmLicense.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pmLicense_BeforePopup);
            //
            // progressPanel1
            //
            progressPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            progressPanel1.BarAnimationElementThickness = 2;
            progressPanel1.Location = new System.Drawing.Point(257, 6);
            progressPanel1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            progressPanel1.Name = "progressPanel1";
            progressPanel1.ShowCaption = false;
            progressPanel1.Size = new System.Drawing.Size(162, 18);
            progressPanel1.TabIndex = 6;
            progressPanel1.Visible = false;
            //
            // btnGetFreeTrial
            //
            btnGetFreeTrial.AllowFocus = false;
            btnGetFreeTrial.AutoSize = true;
            btnGetFreeTrial.Location = new System.Drawing.Point(109, 3);
            btnGetFreeTrial.LookAndFeel.SkinName = "iMeetingX2016_White";
            btnGetFreeTrial.LookAndFeel.UseDefaultLookAndFeel = false;
            btnGetFreeTrial.MinimumSize = new System.Drawing.Size(75, 25);
            btnGetFreeTrial.Name = "btnGetFreeTrial";
            btnGetFreeTrial.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            btnGetFreeTrial.Size = new System.Drawing.Size(142, 25);
            btnGetFreeTrial.TabIndex = 1;
            btnGetFreeTrial.Text = "Get free Trial-License...";
            btnGetFreeTrial.Click += new System.EventHandler(this.btnGetFreeTrial_Click);
            //
            // bbiBuyLicense
            //
            bbiBuyLicense.Caption = "Buy License";
            bbiBuyLicense.Id = 57;
            bbiBuyLicense.ImageOptions.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.False;
            bbiBuyLicense.Name = "bbiBuyLicense";
            bbiBuyLicense.ItemClick += new ItemClickEventHandler(this.bbiBuyLicense_ItemClick);
            //
            // bbiResendLicense
            //
            bbiResendLicense.Caption = "Resend License";
            bbiResendLicense.Id = 58;
            bbiResendLicense.ImageOptions.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.False;
            bbiResendLicense.Name = "bbiResendLicense";
            bbiResendLicense.ItemClick += new ItemClickEventHandler(this.bbiResendLicense_ItemClick);
            //
            // bbiLoadLicense
            //
            bbiLoadLicense.Caption = "Load License";
            bbiLoadLicense.Id = 59;
            bbiLoadLicense.ImageOptions.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.False;
            bbiLoadLicense.Name = "bbiLoadLicense";
            bbiLoadLicense.ItemClick += new ItemClickEventHandler(this.bbiLoadLicense_ItemClick);
            //
            // bbiExportLicense
            //
            bbiExportLicense.Caption = "Export License";
            bbiExportLicense.Id = 60;
            bbiExportLicense.ImageOptions.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.False;
            bbiExportLicense.Name = "bbiExportLicense";
            bbiExportLicense.ItemClick += new ItemClickEventHandler(this.bbiExportLicense_ItemClick);
            //
            // bbiDeleteLicense
            //
            bbiDeleteLicense.Caption = "Delete License";
            bbiDeleteLicense.Id = 61;
            bbiDeleteLicense.ImageOptions.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.False;
            bbiDeleteLicense.Name = "bbiDeleteLicense";
            bbiDeleteLicense.ItemClick += new ItemClickEventHandler(this.bbiDeleteLicense_ItemClick);
            //
            // lblLicenseInstallInfo
            //
            lblLicenseInstallInfo.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            lblLicenseInstallInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblLicenseInstallInfo.Location = new System.Drawing.Point(0, 157);
            lblLicenseInstallInfo.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            lblLicenseInstallInfo.Name = "lblLicenseInstallInfo";
            lblLicenseInstallInfo.Size = new System.Drawing.Size(422, 13);
            lblLicenseInstallInfo.TabIndex = 0;
            lblLicenseInstallInfo.Text = "Version 1.5.0 (210)";
            //
            // lblLicenseInfoTitle
            //
            lblLicenseInfoTitle.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            lblLicenseInfoTitle.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            lblLicenseInfoTitle.Appearance.Options.UseFont = true;
            lblLicenseInfoTitle.AutoEllipsis = true;
            lblLicenseInfoTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblLicenseInfoTitle.Location = new System.Drawing.Point(0, 25);
            lblLicenseInfoTitle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            lblLicenseInfoTitle.Name = "lblLicenseInfoTitle";
            lblLicenseInfoTitle.Size = new System.Drawing.Size(419, 13);
            lblLicenseInfoTitle.TabIndex = 0;
            lblLicenseInfoTitle.Text = "Software Licensed to Jane Sample";
            //
            // lblLicenseInfoHeader
            //
            lblLicenseInfoHeader.Appearance.FontSizeDelta = 2;
            lblLicenseInfoHeader.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            lblLicenseInfoHeader.Appearance.Options.UseFont = true;
            lblLicenseInfoHeader.Location = new System.Drawing.Point(0, 0);
            lblLicenseInfoHeader.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            lblLicenseInfoHeader.Name = "lblLicenseInfoHeader";
            lblLicenseInfoHeader.Size = new System.Drawing.Size(131, 19);
            lblLicenseInfoHeader.TabIndex = 0;
            lblLicenseInfoHeader.Text = "License Information";
            //
            // recentStackPanel2
            //
            recentStackPanel2.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[]
            {
                recentControlContainerItem1,
                recentControlContainerItem2,
                recentControlContainerItem3
            });
            recentStackPanel2.Name = "recentStackPanel2";
            recentStackPanel2.PanelPadding = new System.Windows.Forms.Padding(20, 0, 20, 20);
            recentStackPanel2.SelectedItem = null;
            //
            // recentControlContainerItem1
            //
            recentControlContainerItem1.ClientHeight = 151;
            recentControlContainerItem1.ControlContainer = recentControlItemControlContainer1;
            recentControlContainerItem1.Name = "recentControlContainerItem1";
            //
            // recentControlContainerItem2
            //
            recentControlContainerItem2.ClientHeight = 186;
            recentControlContainerItem2.ControlContainer = recentControlItemControlContainer2;
            recentControlContainerItem2.Name = "recentControlContainerItem2";
            //
            // recentControlContainerItem3
            //
            recentControlContainerItem3.ClientHeight = 81;
            recentControlContainerItem3.ControlContainer = recentControlItemControlContainer3;
            recentControlContainerItem3.Name = "recentControlContainerItem3";
            //
            // recentStackPanel1
            //
            recentStackPanel1.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[]
            {
                hlHelp,
                recentSeparatorItem1,
                rlFAQs,
                rlWhatsNew,
                recentSeparatorItem2,
                hlServiceAndSupport,
                hlResendLicense,
                hlLicenseAgreement
            });
            recentStackPanel1.Name = "recentStackPanel1";
            recentStackPanel1.PanelPadding = new System.Windows.Forms.Padding(20, 0, 20, 20);
            recentStackPanel1.SelectedItem = null;
            //
            // hlHelp
            //
            hlHelp.Caption = "iMeetingX Help";
            hlHelp.Link = "https://www.meeting-app.example/help/";
            hlHelp.Name = "hlHelp";
            hlHelp.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(hlHelp_OpenLink);
            //
            // recentSeparatorItem1
            //
            recentSeparatorItem1.Name = "recentSeparatorItem1";
            //
            // rlFAQs
            //
            rlFAQs.Caption = "FAQs";
            rlFAQs.Link = "https://www.meeting-app.example/faq.aspx";
            rlFAQs.Name = "rlFAQs";
            rlFAQs.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(rlFAQs_OpenLink);
            //
            // rlWhatsNew
            //
            rlWhatsNew.Caption = "What\'s new in iMeetingX";
            rlWhatsNew.Name = "rlWhatsNew";
            rlWhatsNew.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(rlWhatsNew_OpenLink);
            //
            // recentSeparatorItem2
            //
            recentSeparatorItem2.Name = "recentSeparatorItem2";
            //
            // hlServiceAndSupport
            //
            hlServiceAndSupport.Caption = "Service and Support";
            hlServiceAndSupport.Link = "https://www.meeting-app.example/support_request.aspx";
            hlServiceAndSupport.Name = "hlServiceAndSupport";
            hlServiceAndSupport.OpenLink +=
                new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(hlServiceAndSupport_OpenLink);
            //
            // hlResendLicense
            //
            hlResendLicense.Caption = "Resend License";
            hlResendLicense.Link = "https://www.meeting-app.example/lost_license.aspx";
            hlResendLicense.Name = "hlResendLicense";
            //
            // hlLicenseAgreement
            //
            hlLicenseAgreement.Caption = "License Agreement";
            hlLicenseAgreement.Name = "hlLicenseAgreement";
            hlLicenseAgreement.ItemClick +=
                new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(hlLicenseAgreement_ItemClick);
            //
            // backstageViewClientControl2
            //
            backstageViewClientControl2.Controls.Add(ucOpen1);
            backstageViewClientControl2.Location = new System.Drawing.Point(140, 63);
            backstageViewClientControl2.Name = "backstageViewClientControl2";
            backstageViewClientControl2.Size = new System.Drawing.Size(810, 387);
            backstageViewClientControl2.TabIndex = 2;
            //
            // ucOpen1
            //
            ucOpen1.Dock = System.Windows.Forms.DockStyle.Fill;
            ucOpen1.Location = new System.Drawing.Point(0, 0);
            ucOpen1.MainForm = null;
            ucOpen1.Name = "ucOpen1";
            ucOpen1.Size = new System.Drawing.Size(810, 387);
            ucOpen1.TabIndex = 0;
            //
            // backstageViewClientControlPrint
            //
            backstageViewClientControlPrint.Location = new System.Drawing.Point(140, 63);
            backstageViewClientControlPrint.Name = "backstageViewClientControlPrint";
            backstageViewClientControlPrint.Size = new System.Drawing.Size(810, 387);
            backstageViewClientControlPrint.TabIndex = 1;
            //
            // backstageViewClientControlDocuments
            //
            backstageViewClientControlDocuments.Location = new System.Drawing.Point(140, 63);
            backstageViewClientControlDocuments.Name = "backstageViewClientControlDocuments";
            backstageViewClientControlDocuments.Size = new System.Drawing.Size(810, 387);
            backstageViewClientControlDocuments.TabIndex = 6;
            //
            // bvtiInfo
            //
            bvtiInfo.Caption = "Info";
            bvtiInfo.ContentControl = backstageViewClientControl5;
            bvtiInfo.Name = "bvtiInfo";
            bvtiInfo.Selected = true;
            //
            // bvtiNew
            //
            bvtiNew.Caption = "New";
            bvtiNew.Name = "bvtiNew";
            bvtiNew.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(bvtiNew_ItemClick);
            //
            // bvtiOpen
            //
            bvtiOpen.Caption = "Open";
            bvtiOpen.ContentControl = backstageViewClientControl2;
            bvtiOpen.Name = "bvtiOpen";
            bvtiOpen.ItemPressed +=
                new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(bvtiOpen_ItemPressed);
            //
            // bvtiSave
            //
            bvtiSave.Caption = "Save";
            bvtiSave.Name = "bvtiSave";
            bvtiSave.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(bvtiSave_ItemClick);
            //
            // bvtiSaveAs
            //
            bvtiSaveAs.Caption = "Save As";
            bvtiSaveAs.Name = "bvtiSaveAs";
            bvtiSaveAs.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(bvtiSaveAs_ItemClick);
            //
            // bvtiPrint
            //
            bvtiPrint.Caption = "Print";
            bvtiPrint.ContentControl = backstageViewClientControlPrint;
            bvtiPrint.Name = "bvtiPrint";
            bvtiPrint.ItemPressed +=
                new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(bvtiPrint_ItemPressed);
            //
            // bvtiDocuments
            //
            bvtiDocuments.Caption = "Appearance";
            bvtiDocuments.ContentControl = backstageViewClientControlDocuments;
            bvtiDocuments.Name = "bvtiDocuments";
            bvtiDocuments.ItemPressed +=
                new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(bvtiDocuments_ItemPressed);
            //
            // bvtiClose
            //
            bvtiClose.Caption = "Close";
            bvtiClose.Name = "bvtiClose";
            bvtiClose.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(bvtiClose_ItemClick);
            //
            // backstageViewItemSeparator1
            //
            backstageViewItemSeparator1.Name = "backstageViewItemSeparator1";
            //
            // bvtiOptions
            //
            bvtiOptions.Caption = "Options";
            bvtiOptions.Name = "bvtiOptions";
            bvtiOptions.ItemClick +=
                new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(bvtiOptions_ItemClick);
            //
            // bciInitiate
            //
            bciInitiate.Caption = "Initiate";
            bciInitiate.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            bciInitiate.GroupIndex = 1;
            bciInitiate.Id = 2;
            bciInitiate.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Toolbar_Initiate_Win;
            bciInitiate.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            bciInitiate.Name = "bciInitiate";
            bciInitiate.Tag = 1;
            bciInitiate.ItemClick += new ItemClickEventHandler(this.bciView_ItemClick);
            //
            // bciPlan
            //
            bciPlan.Caption = "Plan";
            bciPlan.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            bciPlan.GroupIndex = 1;
            bciPlan.Id = 3;
            bciPlan.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Toolbar_Plan_Win;
            bciPlan.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            bciPlan.Name = "bciPlan";
            bciPlan.Tag = 2;
            bciPlan.ItemClick += new ItemClickEventHandler(this.bciView_ItemClick);
            //
            // bciPerform
            //
            bciPerform.Caption = "Perform";
            bciPerform.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            bciPerform.GroupIndex = 1;
            bciPerform.Id = 4;
            bciPerform.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Toolbar_Perform_Win;
            bciPerform.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            bciPerform.Name = "bciPerform";
            bciPerform.Tag = 3;
            bciPerform.ItemClick += new ItemClickEventHandler(this.bciView_ItemClick);
            //
            // bciArchive
            //
            bciArchive.Caption = "Archive";
            bciArchive.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            bciArchive.GroupIndex = 1;
            bciArchive.Id = 6;
            bciArchive.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Toolbar_Archive_Win;
            bciArchive.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
            bciArchive.Name = "bciArchive";
            bciArchive.Tag = 4;
            bciArchive.ItemClick += new ItemClickEventHandler(this.bciView_ItemClick);
            //
            // bbiPaste
            //
            bbiPaste.Caption = "Paste";
            bbiPaste.Id = 7;
            bbiPaste.ImageOptions.Image = global::iMeetingX.Properties.Resources.Paste16;
            bbiPaste.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Paste32;
            bbiPaste.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control));
            bbiPaste.Name = "bbiPaste";
            bbiPaste.ItemClick += new ItemClickEventHandler(this.bbiPaste_ItemClick);
            //
            // bbiCut
            //
            bbiCut.Caption = "Cut";
            bbiCut.Id = 8;
            bbiCut.ImageOptions.Image = global::iMeetingX.Properties.Resources.Cut16;
            bbiCut.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Cut32;
            bbiCut.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control));
            bbiCut.Name = "bbiCut";
            bbiCut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            bbiCut.ItemClick += new ItemClickEventHandler(this.bbiCut_ItemClick);
            //
            // bbiCopy
            //
            bbiCopy.Caption = "Copy";
            bbiCopy.Id = 9;
            bbiCopy.ImageOptions.Image = global::iMeetingX.Properties.Resources.Copy16;
            bbiCopy.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Copy32;
            bbiCopy.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control));
            bbiCopy.Name = "bbiCopy";
            bbiCopy.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            bbiCopy.ItemClick += new ItemClickEventHandler(this.bbiCopy_ItemClick);
            //
            // bbiExecute
            //
            bbiExecute.Caption = "Complete Planning";
            bbiExecute.Id = 10;
            bbiExecute.ImageOptions.Image = global::iMeetingX.Properties.Resources.Forward16;
            bbiExecute.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Forward32;
            bbiExecute.Name = "bbiExecute";
            bbiExecute.ItemClick += new ItemClickEventHandler(this.bbiExecute_ItemClick);
            //
            // bbiPrintInvitations
            //
            bbiPrintInvitations.Caption = "Print Invitations";
            bbiPrintInvitations.Id = 11;
            bbiPrintInvitations.ImageOptions.Image = global::iMeetingX.Properties.Resources.Print16;
            bbiPrintInvitations.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Print32;
            bbiPrintInvitations.Name = "bbiPrintInvitations";
            bbiPrintInvitations.RibbonStyle =
                ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            bbiPrintInvitations.Tag = 1;
            bbiPrintInvitations.ItemClick += new ItemClickEventHandler(this.bbiPrintInvitations_ItemClick);
            //
            // bbiSendInvitations
            //
            bbiSendInvitations.Caption = "Send Invitations";
            bbiSendInvitations.Id = 12;
            bbiSendInvitations.ImageOptions.Image = global::iMeetingX.Properties.Resources.Send16;
            bbiSendInvitations.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Send32;
            bbiSendInvitations.Name = "bbiSendInvitations";
            bbiSendInvitations.RibbonStyle =
                ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            bbiSendInvitations.Tag = 0;
            bbiSendInvitations.ItemClick += new ItemClickEventHandler(this.bbiSendInvitations_ItemClick);
            //
            // bbiArchive
            //
            bbiArchive.Caption = "Archive";
            bbiArchive.Id = 13;
            bbiArchive.ImageOptions.Image = global::iMeetingX.Properties.Resources.Forward16;
            bbiArchive.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Forward32;
            bbiArchive.Name = "bbiArchive";
            bbiArchive.Tag = 0;
            bbiArchive.ItemClick += new ItemClickEventHandler(this.bbiArchive_ItemClick);
            //
            // bbiPrintMeetingMinutes
            //
            bbiPrintMeetingMinutes.Caption = "Print Meeting Minutes";
            bbiPrintMeetingMinutes.Id = 14;
            bbiPrintMeetingMinutes.ImageOptions.Image = global::iMeetingX.Properties.Resources.Print16;
            bbiPrintMeetingMinutes.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Print32;
            bbiPrintMeetingMinutes.Name = "bbiPrintMeetingMinutes";
            bbiPrintMeetingMinutes.RibbonStyle =
                ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            bbiPrintMeetingMinutes.Tag = 1;
            bbiPrintMeetingMinutes.ItemClick += new ItemClickEventHandler(this.bbiPrintMeetingMinutes_ItemClick);
            //
            // bbiSendMeetingMinutes
            //
            bbiSendMeetingMinutes.Caption = "Send Meeting Minutes";
            bbiSendMeetingMinutes.Id = 15;
            bbiSendMeetingMinutes.ImageOptions.Image = global::iMeetingX.Properties.Resources.Send16;
            bbiSendMeetingMinutes.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Send32;
            bbiSendMeetingMinutes.Name = "bbiSendMeetingMinutes";
            bbiSendMeetingMinutes.RibbonStyle =
                ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            bbiSendMeetingMinutes.Tag = 2;
            bbiSendMeetingMinutes.ItemClick += new ItemClickEventHandler(this.bbiSendMeetingMinutes_ItemClick);
            //
            // bbiNewProject
            //
            bbiNewProject.Caption = "New Project";
            bbiNewProject.Id = 16;
            bbiNewProject.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            bbiNewProject.Name = "bbiNewProject";
            bbiNewProject.ItemClick += new ItemClickEventHandler(this.bbiNewProject_ItemClick);
            //
            // bbiNewProjectInNewWindow
            //
            bbiNewProjectInNewWindow.Caption = "New Project in new Window";
            bbiNewProjectInNewWindow.Id = 17;
            bbiNewProjectInNewWindow.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N |
                                                                                   System.Windows.Forms.Keys.Shift) |
                                                                                System.Windows.Forms.Keys.Control))));
            bbiNewProjectInNewWindow.Name = "bbiNewProjectInNewWindow";
            bbiNewProjectInNewWindow.ItemClick += new ItemClickEventHandler(this.bbiNewProjectInNewWindow_ItemClick);
            //
            // bbiCollectWindows
            //
            bbiCollectWindows.Caption = "Collect Windows";
            bbiCollectWindows.Id = 18;
            bbiCollectWindows.ImageOptions.Image = global::iMeetingX.Properties.Resources.Card_Add;
            bbiCollectWindows.Name = "bbiCollectWindows";
            bbiCollectWindows.RibbonStyle =
                ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            bbiCollectWindows.ItemClick += new ItemClickEventHandler(this.bbiCollectWindows_ItemClick);
            //
            // bliWindows
            //
            bliWindows.Caption = "Change Window";
            bliWindows.Id = 20;
            bliWindows.ImageOptions.Image = global::iMeetingX.Properties.Resources.Window;
            bliWindows.Name = "bliWindows";
            bliWindows.RibbonStyle =
                ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            bliWindows.ListItemClick += new ListItemClickEventHandler(this.bliWindows_ListItemClick);
            //
            // bbiSave
            //
            bbiSave.Caption = "Save";
            bbiSave.Id = 21;
            bbiSave.ImageOptions.Image = global::iMeetingX.Properties.Resources.SaveWhite16;
            bbiSave.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
            bbiSave.Name = "bbiSave";
            bbiSave.ItemClick += new ItemClickEventHandler(this.bbiSave_ItemClick);
            //
            // bbiUndo
            //
            bbiUndo.Caption = "Undo";
            bbiUndo.Id = 22;
            bbiUndo.ImageOptions.Image = global::iMeetingX.Properties.Resources.UndoWhite16;
            bbiUndo.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control));
            bbiUndo.Name = "bbiUndo";
            bbiUndo.ItemClick += new ItemClickEventHandler(this.bbiUndo_ItemClick);
            //
            // bbiRedo
            //
            bbiRedo.Caption = "Redo";
            bbiRedo.Id = 23;
            bbiRedo.ImageOptions.Image = global::iMeetingX.Properties.Resources.RedoWhite16;
            bbiRedo.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control));
            bbiRedo.Name = "bbiRedo";
            bbiRedo.ItemClick += new ItemClickEventHandler(this.bbiRedo_ItemClick);
            //
            // bbiOpenFile
            //
            bbiOpenFile.Caption = "Open";
            bbiOpenFile.Id = 24;
            bbiOpenFile.ImageOptions.Image = global::iMeetingX.Properties.Resources.FolderOpen16;
            bbiOpenFile.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.FolderOpen32;
            bbiOpenFile.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            bbiOpenFile.Name = "bbiOpenFile";
            bbiOpenFile.ItemClick += new ItemClickEventHandler(this.bbiOpenFile_ItemClick);
            //
            // bbiOpenFileInNewWindow
            //
            bbiOpenFileInNewWindow.Caption = "Open in new Window";
            bbiOpenFileInNewWindow.Id = 25;
            bbiOpenFileInNewWindow.ImageOptions.Image = global::iMeetingX.Properties.Resources.FolderOpen16;
            bbiOpenFileInNewWindow.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.FolderOpen32;
            bbiOpenFileInNewWindow.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O |
                                                                                    System.Windows.Forms.Keys.Shift) |
                                                                                   System.Windows.Forms.Keys.Control))));
            bbiOpenFileInNewWindow.Name = "bbiOpenFileInNewWindow";
            bbiOpenFileInNewWindow.ItemClick += new ItemClickEventHandler(this.bbiOpenFileInNewWindow_ItemClick);
            //
            // bciNavAreaVisible
            //
            bciNavAreaVisible.BindableChecked = true;
            bciNavAreaVisible.Caption = "Navigation pane";
            bciNavAreaVisible.Checked = true;
            bciNavAreaVisible.Id = 26;
            bciNavAreaVisible.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.NavigationPane;
            bciNavAreaVisible.Name = "bciNavAreaVisible";
            bciNavAreaVisible.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            bciNavAreaVisible.ItemClick += new ItemClickEventHandler(this.bciNavAreaVisible_ItemClick);
            //
            // bbiPerformAddItem
            //
            bbiPerformAddItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            bbiPerformAddItem.Caption = "Add";
            bbiPerformAddItem.DropDownControl = pmPerformNew;
            bbiPerformAddItem.Hint = "Adds an Action Item";
            bbiPerformAddItem.Id = 27;
            bbiPerformAddItem.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Add_32x;
            bbiPerformAddItem.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N |
                                                                                   System.Windows.Forms.Keys.Control) |
                                                                                  System.Windows.Forms.Keys.Alt)));
            bbiPerformAddItem.Name = "bbiPerformAddItem";
            bbiPerformAddItem.Tag = "0";
            bbiPerformAddItem.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // pmPerformNew
            //
            pmPerformNew.ItemLinks.Add(bbiPerformAddActionItem);
            pmPerformNew.ItemLinks.Add(bbiPerformAddDecision);
            pmPerformNew.ItemLinks.Add(bbiPerformAddNote);
            pmPerformNew.ItemLinks.Add(bbiPerformAddRequirement);
            pmPerformNew.ItemLinks.Add(bbiPerformAddFilter, true);
            pmPerformNew.Name = "pmPerformNew";
            pmPerformNew.Ribbon = ribbonControl1;
            //
            // bbiPerformAddActionItem
            //
            bbiPerformAddActionItem.Caption = "Action Item";
            bbiPerformAddActionItem.Id = 28;
            bbiPerformAddActionItem.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeIssue;
            bbiPerformAddActionItem.Name = "bbiPerformAddActionItem";
            bbiPerformAddActionItem.Tag = "0";
            bbiPerformAddActionItem.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiPerformAddDecision
            //
            bbiPerformAddDecision.Caption = "Decision";
            bbiPerformAddDecision.Id = 29;
            bbiPerformAddDecision.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeDecision;
            bbiPerformAddDecision.Name = "bbiPerformAddDecision";
            bbiPerformAddDecision.Tag = "1";
            bbiPerformAddDecision.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiPerformAddNote
            //
            bbiPerformAddNote.Caption = "Note";
            bbiPerformAddNote.Id = 30;
            bbiPerformAddNote.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeNote;
            bbiPerformAddNote.Name = "bbiPerformAddNote";
            bbiPerformAddNote.Tag = "2";
            bbiPerformAddNote.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiPerformAddRequirement
            //
            bbiPerformAddRequirement.Caption = "Requirement";
            bbiPerformAddRequirement.Id = 50;
            bbiPerformAddRequirement.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTypeRequirement;
            bbiPerformAddRequirement.Name = "bbiPerformAddRequirement";
            bbiPerformAddRequirement.Tag = 3;
            bbiPerformAddRequirement.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiPerformAddFilter
            //
            bbiPerformAddFilter.Caption = "Filter";
            bbiPerformAddFilter.Id = 31;
            bbiPerformAddFilter.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMEntriesUnassigned;
            bbiPerformAddFilter.Name = "bbiPerformAddFilter";
            bbiPerformAddFilter.Tag = "4";
            bbiPerformAddFilter.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiPlanAddItem
            //
            bbiPlanAddItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            bbiPlanAddItem.Caption = "Add";
            bbiPlanAddItem.DropDownControl = pmPlanNew;
            bbiPlanAddItem.Hint = "Adds a Meeting";
            bbiPlanAddItem.Id = 32;
            bbiPlanAddItem.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Add_32x;
            bbiPlanAddItem.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N |
                                                                                   System.Windows.Forms.Keys.Control) |
                                                                                  System.Windows.Forms.Keys.Alt)));
            bbiPlanAddItem.Name = "bbiPlanAddItem";
            bbiPlanAddItem.Tag = "0";
            bbiPlanAddItem.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // pmPlanNew
            //
            pmPlanNew.ItemLinks.Add(bbiPlanAddMeeting);
            pmPlanNew.ItemLinks.Add(bbiPlanAddTemplate);
            pmPlanNew.ItemLinks.Add(bbiPlanAddMeetingParticipant, true);
            pmPlanNew.ItemLinks.Add(bbiPlanAddMeetingObjective);
            pmPlanNew.ItemLinks.Add(bbiPlanAddMeetingAgendaItem);
            pmPlanNew.ItemLinks.Add(bbiPlanAddMeetingAttachment);
            pmPlanNew.Name = "pmPlanNew";
            pmPlanNew.Ribbon = ribbonControl1;
            //
            // bbiPlanAddMeeting
            //
            bbiPlanAddMeeting.Caption = "PlanAddMeeting";
            bbiPlanAddMeeting.Id = 33;
            bbiPlanAddMeeting.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingPlanned;
            bbiPlanAddMeeting.Name = "bbiPlanAddMeeting";
            bbiPlanAddMeeting.Tag = "0";
            bbiPlanAddMeeting.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiPlanAddTemplate
            //
            bbiPlanAddTemplate.Caption = "PlanAddTemplate";
            bbiPlanAddTemplate.Id = 34;
            bbiPlanAddTemplate.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMMeetingTemplate;
            bbiPlanAddTemplate.Name = "bbiPlanAddTemplate";
            bbiPlanAddTemplate.Tag = "1";
            bbiPlanAddTemplate.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiPlanAddMeetingParticipant
            //
            bbiPlanAddMeetingParticipant.Caption = "PlanAddMeetingParticipant";
            bbiPlanAddMeetingParticipant.Id = 35;
            bbiPlanAddMeetingParticipant.ImageOptions.AllowStubGlyph =
                DevExpress.Utils.DefaultBoolean.False;
            bbiPlanAddMeetingParticipant.Name = "bbiPlanAddMeetingParticipant";
            bbiPlanAddMeetingParticipant.Tag = "10";
            bbiPlanAddMeetingParticipant.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiPlanAddMeetingObjective
            //
            bbiPlanAddMeetingObjective.Caption = "PlanAddMeetingObjective";
            bbiPlanAddMeetingObjective.Id = 36;
            bbiPlanAddMeetingObjective.ImageOptions.AllowStubGlyph =
                DevExpress.Utils.DefaultBoolean.False;
            bbiPlanAddMeetingObjective.Name = "bbiPlanAddMeetingObjective";
            bbiPlanAddMeetingObjective.Tag = "11";
            bbiPlanAddMeetingObjective.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiPlanAddMeetingAgendaItem
            //
            bbiPlanAddMeetingAgendaItem.Caption = "PlanAddMeetingAgendaItem";
            bbiPlanAddMeetingAgendaItem.Id = 37;
            bbiPlanAddMeetingAgendaItem.ImageOptions.AllowStubGlyph =
                DevExpress.Utils.DefaultBoolean.False;
            bbiPlanAddMeetingAgendaItem.Name = "bbiPlanAddMeetingAgendaItem";
            bbiPlanAddMeetingAgendaItem.Tag = "12";
            bbiPlanAddMeetingAgendaItem.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiPlanAddMeetingAttachment
            //
            bbiPlanAddMeetingAttachment.Caption = "PlanAddMeetingAttachment";
            bbiPlanAddMeetingAttachment.Id = 38;
            bbiPlanAddMeetingAttachment.ImageOptions.AllowStubGlyph =
                DevExpress.Utils.DefaultBoolean.False;
            bbiPlanAddMeetingAttachment.Name = "bbiPlanAddMeetingAttachment";
            bbiPlanAddMeetingAttachment.Tag = "13";
            bbiPlanAddMeetingAttachment.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiInitiateAddItem
            //
            bbiInitiateAddItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            bbiInitiateAddItem.Caption = "Add";
            bbiInitiateAddItem.DropDownControl = pmInitiateNew;
            bbiInitiateAddItem.Hint = "Adds a Participant";
            bbiInitiateAddItem.Id = 39;
            bbiInitiateAddItem.ImageOptions.LargeImage = global::iMeetingX.Properties.Resources.Add_32x;
            bbiInitiateAddItem.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N |
                                                                                   System.Windows.Forms.Keys.Control) |
                                                                                  System.Windows.Forms.Keys.Alt)));
            bbiInitiateAddItem.Name = "bbiInitiateAddItem";
            bbiInitiateAddItem.Tag = "0";
            bbiInitiateAddItem.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // pmInitiateNew
            //
            pmInitiateNew.ItemLinks.Add(bbiInitAddParticipant);
            pmInitiateNew.ItemLinks.Add(bbiInitAddGroup);
            pmInitiateNew.ItemLinks.Add(bbiInitAddMeetingType);
            pmInitiateNew.Name = "pmInitiateNew";
            pmInitiateNew.Ribbon = ribbonControl1;
            //
            // bbiInitAddParticipant
            //
            bbiInitAddParticipant.Caption = "AddParticipant";
            bbiInitAddParticipant.Id = 40;
            bbiInitAddParticipant.ImageOptions.AllowStubGlyph =
                DevExpress.Utils.DefaultBoolean.False;
            bbiInitAddParticipant.Name = "bbiInitAddParticipant";
            bbiInitAddParticipant.Tag = "0";
            bbiInitAddParticipant.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiInitAddGroup
            //
            bbiInitAddGroup.Caption = "AddGroup";
            bbiInitAddGroup.Id = 41;
            bbiInitAddGroup.ImageOptions.AllowStubGlyph =
                DevExpress.Utils.DefaultBoolean.False;
            bbiInitAddGroup.Name = "bbiInitAddGroup";
            bbiInitAddGroup.Tag = "1";
            bbiInitAddGroup.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiInitAddMeetingType
            //
            bbiInitAddMeetingType.Caption = "AddMeetingType";
            bbiInitAddMeetingType.Id = 42;
            bbiInitAddMeetingType.ImageOptions.AllowStubGlyph =
                DevExpress.Utils.DefaultBoolean.False;
            bbiInitAddMeetingType.Name = "bbiInitAddMeetingType";
            bbiInitAddMeetingType.Tag = "2";
            bbiInitAddMeetingType.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bbiInitAddAttachment
            //
            bbiInitAddAttachment.Caption = "AddAttachment";
            bbiInitAddAttachment.Id = 43;
            bbiInitAddAttachment.ImageOptions.AllowStubGlyph =
                DevExpress.Utils.DefaultBoolean.False;
            bbiInitAddAttachment.Name = "bbiInitAddAttachment";
            bbiInitAddAttachment.Tag = "3";
            bbiInitAddAttachment.ItemClick += new ItemClickEventHandler(this.addItemClicked);
            //
            // bciShowEntryDetails
            //
            bciShowEntryDetails.Caption = "Detailbereich";
            bciShowEntryDetails.Id = 46;
            bciShowEntryDetails.ImageOptions.Image = global::iMeetingX.Properties.Resources.Toolbar_Detail_Area_Win;
            bciShowEntryDetails.Name = "bciShowEntryDetails";
            bciShowEntryDetails.RibbonStyle =
                ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            bciShowEntryDetails.ItemClick += new ItemClickEventHandler(this.bciShowEntryDetails_ItemClick);
            //
            // bciGroupByDate
            //
            bciGroupByDate.Caption = "Group";
            bciGroupByDate.Id = 47;
            bciGroupByDate.ImageOptions.Image =
                ((System.Drawing.Image)(resources.GetObject("bciGroupByDate.ImageOptions.Image")));
            bciGroupByDate.ImageOptions.LargeImage =
                ((System.Drawing.Image)(resources.GetObject("bciGroupByDate.ImageOptions.LargeImage")));
            bciGroupByDate.Name = "bciGroupByDate";
            bciGroupByDate.RibbonStyle =
                ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            bciGroupByDate.ItemClick += new ItemClickEventHandler(this.bciGroupByDate_ItemClick);
            //
            // ribbonPageGroupInitiateAdd
            //
            ribbonPageGroupInitiateAdd.ItemLinks.Add(bbiInitiateAddItem);
            ribbonPageGroupInitiateAdd.Name = "ribbonPageGroupInitiateAdd";
            ribbonPageGroupInitiateAdd.Text = "Init";
            //
            // ribbonPageGroupPlan
            //
            ribbonPageGroupPlan.ItemLinks.Add(bbiPlanAddItem);
            ribbonPageGroupPlan.ItemLinks.Add(bbiSendInvitations);
            ribbonPageGroupPlan.ItemLinks.Add(bbiPrintInvitations);
            ribbonPageGroupPlan.Name = "ribbonPageGroupPlan";
            ribbonPageGroupPlan.Text = "Plan";
            ribbonPageGroupPlan.Visible = false;
            //
            // ribbonPageGroupPerform
            //
            ribbonPageGroupPerform.ItemLinks.Add(bbiPerformAddItem);
            ribbonPageGroupPerform.ItemLinks.Add(bbiSendMeetingMinutes);
            ribbonPageGroupPerform.ItemLinks.Add(bbiPrintMeetingMinutes);
            ribbonPageGroupPerform.Name = "ribbonPageGroupPerform";
            ribbonPageGroupPerform.Text = "Perform";
            ribbonPageGroupPerform.Visible = false;
            //
            // ribbonPageGroupView
            //
            ribbonPageGroupView.ItemLinks.Add(bciNavAreaVisible);
            ribbonPageGroupView.ItemLinks.Add(bciShowEntryDetails);
            ribbonPageGroupView.ItemLinks.Add(bbiEntriesAppearance);
            ribbonPageGroupView.Name = "ribbonPageGroupView";
            ribbonPageGroupView.Text = "View";
            ribbonPageGroupView.Visible = false;
            //
            // bbiFind
            //
            bbiFind.Caption = "Find";
            bbiFind.Id = 48;
            bbiFind.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiFind.ImageOptions.Image")));
            bbiFind.ImageOptions.LargeImage =
                ((System.Drawing.Image)(resources.GetObject("bbiFind.ImageOptions.LargeImage")));
            bbiFind.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F |
                                                                                  System.Windows.Forms.Keys.Control))));
            bbiFind.Name = "bbiFind";
            bbiFind.ItemClick += new ItemClickEventHandler(this.bbiFind_ItemClick);
            //
            // ribbonPageGroupFind
            //
            ribbonPageGroupFind.ItemLinks.Add(bbiFind);
            ribbonPageGroupFind.Name = "ribbonPageGroupFind";
            ribbonPageGroupFind.Text = "Find";
            ribbonPageGroupFind.Visible = false;
            //
            // beiActivity
            //
            beiActivity.Alignment = BarItemLinkAlignment.Right;
            beiActivity.AutoHideEdit = false;
            beiActivity.CanOpenEdit = false;
            beiActivity.Caption = "No Activities";
            beiActivity.Edit = repositoryItemMarqueeProgressBar1;
            beiActivity.EditHeight = 5;
            beiActivity.EditWidth = 100;
            beiActivity.Id = 49;
            beiActivity.ImageOptions.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.False;
            beiActivity.ImageOptions.Image = global::iMeetingX.Properties.Resources.WarningIcon;
            beiActivity.Name = "beiActivity";
            beiActivity.ItemClick += new ItemClickEventHandler(this.barEditItem1_ItemClick);
            //
            // repositoryItemMarqueeProgressBar1
            //
            repositoryItemMarqueeProgressBar1.Appearance.BackColor = System.Drawing.Color.Transparent;
            repositoryItemMarqueeProgressBar1.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            repositoryItemMarqueeProgressBar1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemMarqueeProgressBar1.MarqueeWidth = 50;
            repositoryItemMarqueeProgressBar1.MaxHeight = 5;
            repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            //
            // barSubItem1
            //
            barSubItem1.Caption = "Provide Feedback";
            barSubItem1.Id = 51;
            barSubItem1.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMSmileyHappyWhite;
            barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(bbiFeedbackHappy),
                new DevExpress.XtraBars.LinkPersistInfo(bbiFeedbackSad),
                new DevExpress.XtraBars.LinkPersistInfo(bbiFeedbackSupport)
            });
            barSubItem1.Name = "barSubItem1";
            //
            // bbiFeedbackHappy
            //
            bbiFeedbackHappy.Caption = "HappyFeedback";
            bbiFeedbackHappy.Id = 54;
            bbiFeedbackHappy.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMSmileyHappy;
            bbiFeedbackHappy.Name = "bbiFeedbackHappy";
            bbiFeedbackHappy.ItemClick += new ItemClickEventHandler(this.bbiFeedbackHappy_ItemClick);
            //
            // bbiFeedbackSad
            //
            bbiFeedbackSad.Caption = "SadFeedback";
            bbiFeedbackSad.Id = 55;
            bbiFeedbackSad.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMSmileySad;
            bbiFeedbackSad.Name = "bbiFeedbackSad";
            bbiFeedbackSad.ItemClick += new ItemClickEventHandler(this.bbiFeedbackSad_ItemClick);
            //
            // bbiFeedbackSupport
            //
            bbiFeedbackSupport.Caption = "Support";
            bbiFeedbackSupport.Id = 1;
            bbiFeedbackSupport.ImageOptions.Image = global::iMeetingX.Properties.Resources.IMSmileySupport;
            bbiFeedbackSupport.Name = "bbiFeedbackSupport";
            bbiFeedbackSupport.ItemClick += new ItemClickEventHandler(this.bbiFeedbackSupport_ItemClick);
            //
            // bbiSaveWorkspace
            //
            bbiSaveWorkspace.Caption = "Save Workspace as Default";
            bbiSaveWorkspace.Id = 3;
            bbiSaveWorkspace.ImageOptions.Image = global::iMeetingX.Properties.Resources.WindowSave;
            bbiSaveWorkspace.Name = "bbiSaveWorkspace";
            bbiSaveWorkspace.RibbonStyle =
                ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            bbiSaveWorkspace.ItemClick += new ItemClickEventHandler(this.bbiSaveWorkspace_ItemClick);
            //
            // bbiResetWorkspace
            //
            bbiResetWorkspace.Caption = "Reset Workspace";
            bbiResetWorkspace.Id = 4;
            bbiResetWorkspace.ImageOptions.Image = global::iMeetingX.Properties.Resources.WindowRefresh;
            bbiResetWorkspace.Name = "bbiResetWorkspace";
            bbiResetWorkspace.RibbonStyle =
                ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            bbiResetWorkspace.ItemClick += new ItemClickEventHandler(this.bbiResetWorkspace_ItemClick);
            //
            // bbiOpenTabInNewWindow
            //
            bbiOpenTabInNewWindow.Caption = "Open in new Window";
            bbiOpenTabInNewWindow.Id = 5;
            bbiOpenTabInNewWindow.ImageOptions.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.False;
            bbiOpenTabInNewWindow.Name = "bbiOpenTabInNewWindow";
            bbiOpenTabInNewWindow.ItemClick += new ItemClickEventHandler(this.bbiOpenTabInNewWindow_ItemClick);
            //
            // bbiEntriesAppearance
            //
            bbiEntriesAppearance.ActAsDropDown = true;
            bbiEntriesAppearance.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            bbiEntriesAppearance.Caption = "Appearance";
            bbiEntriesAppearance.DropDownControl = pccEntriesAppearance;
            bbiEntriesAppearance.Id = 7;
            bbiEntriesAppearance.ImageOptions.Image = global::iMeetingX.Properties.Resources.Toolbar_Appearance_Win;
            bbiEntriesAppearance.Name = "bbiEntriesAppearance";
            bbiEntriesAppearance.RibbonStyle =
                ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            //
            // rpHome
            //
            rpHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[]
            {
                ribbonPageGroup1,
                ribbonPageGroup2,
                ribbonPageGroupInitiateAdd,
                ribbonPageGroupPlan,
                ribbonPageGroupPerform,
                ribbonPageGroupView,
                ribbonPageGroupFind
            });
            rpHome.Name = "rpHome";
            rpHome.Text = "Home";
            //
            // ribbonPageGroup1
            //
            ribbonPageGroup1.ItemLinks.Add(bciInitiate);
            ribbonPageGroup1.ItemLinks.Add(bciPlan);
            ribbonPageGroup1.ItemLinks.Add(bciPerform);
            ribbonPageGroup1.ItemLinks.Add(bciArchive);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            //
            // ribbonPageGroup2
            //
            ribbonPageGroup2.ItemLinks.Add(bbiPaste);
            ribbonPageGroup2.ItemLinks.Add(bbiCut);
            ribbonPageGroup2.ItemLinks.Add(bbiCopy);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "ribbonPageGroup2";
            //
            // rpWindow
            //
            rpWindow.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[]
            {
                ribbonPageGroup3
            });
            rpWindow.Name = "rpWindow";
            rpWindow.Text = "Window";
            //
            // ribbonPageGroup3
            //
            ribbonPageGroup3.ItemLinks.Add(bbiCollectWindows);
            ribbonPageGroup3.ItemLinks.Add(bliWindows);
            ribbonPageGroup3.ItemLinks.Add(bbiSaveWorkspace);
            ribbonPageGroup3.ItemLinks.Add(bbiResetWorkspace);
            ribbonPageGroup3.Name = "ribbonPageGroup3";
            ribbonPageGroup3.Text = "ribbonPageGroup3";
            //
            // repositoryItemProgressBar1
            //
            repositoryItemProgressBar1.Maximum = 10;
            repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            repositoryItemProgressBar1.Step = 1;
            //
            // ribbonStatusBar1
            //
            ribbonStatusBar1.ItemLinks.Add(beiActivity);
            ribbonStatusBar1.Location = new System.Drawing.Point(0, 698);
            ribbonStatusBar1.Name = "ribbonStatusBar1";
            ribbonStatusBar1.Ribbon = ribbonControl1;
            ribbonStatusBar1.Size = new System.Drawing.Size(951, 21);
            //
            // saveFileDialog1
            //
            saveFileDialog1.DefaultExt = "imxd";
            //
            // panelControl1
            //
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(btnUnregistered);
            panelControl1.Controls.Add(lblProjectTitle);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 116);
            panelControl1.Margin = new System.Windows.Forms.Padding(0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(951, 27);
            panelControl1.TabIndex = 14;
            //
            // btnUnregistered
            //
            btnUnregistered.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnUnregistered.Appearance.BackColor = System.Drawing.Color.DarkRed;
            btnUnregistered.Appearance.ForeColor = System.Drawing.Color.White;
            btnUnregistered.Appearance.Options.UseBackColor = true;
            btnUnregistered.Appearance.Options.UseForeColor = true;
            btnUnregistered.AutoSize = true;
            btnUnregistered.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnUnregistered.Location = new System.Drawing.Point(820, 2);
            btnUnregistered.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            btnUnregistered.LookAndFeel.UseDefaultLookAndFeel = false;
            btnUnregistered.MinimumSize = new System.Drawing.Size(0, 23);
            btnUnregistered.Name = "btnUnregistered";
            btnUnregistered.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            btnUnregistered.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnUnregistered.Size = new System.Drawing.Size(129, 23);
            btnUnregistered.TabIndex = 1;
            btnUnregistered.Text = "Unregistered Demo";
            btnUnregistered.Click += new System.EventHandler(this.btnUnregistered_Click);
            //
            // lblProjectTitle
            //
            lblProjectTitle.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
                 System.Windows.Forms.AnchorStyles.Right));
            lblProjectTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblProjectTitle.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            lblProjectTitle.Appearance.Options.UseFont = true;
            lblProjectTitle.Appearance.Options.UseForeColor = true;
            lblProjectTitle.Appearance.Options.UseTextOptions = true;
            lblProjectTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblProjectTitle.AutoEllipsis = true;
            lblProjectTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblProjectTitle.Location = new System.Drawing.Point(12, 3);
            lblProjectTitle.Name = "lblProjectTitle";
            lblProjectTitle.Size = new System.Drawing.Size(927, 21);
            lblProjectTitle.TabIndex = 0;
            lblProjectTitle.Text = "labelControl1";
            //
            // tcFiles
            //
            tcFiles.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tcFiles.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tcFiles.ClosePageButtonShowMode = (DevExpress.XtraTab.ClosePageButtonShowMode)6;
            tcFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            tcFiles.HeaderButtons = (DevExpress.XtraTab.TabButtons)2052;
            tcFiles.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;
            tcFiles.Location = new System.Drawing.Point(0, 143);
            tcFiles.Margin = new System.Windows.Forms.Padding(0);
            tcFiles.Name = "tcFiles";
            tcFiles.SelectedTabPage = tpFile;
            tcFiles.Size = new System.Drawing.Size(951, 555);
            tcFiles.TabIndex = 17;
            tcFiles.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
            {
                tpFile
            });
            tcFiles.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcFiles_SelectedPageChanged);
            tcFiles.SelectedPageChanging +=
                new DevExpress.XtraTab.TabPageChangingEventHandler(tcFiles_SelectedPageChanging);
            tcFiles.CloseButtonClick += new System.EventHandler(tcFiles_CloseButtonClick);
            tcFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(tcFiles_MouseDown);
            //
            // tpFile
            //
            tpFile.Name = "tpFile";
            tpFile.Size = new System.Drawing.Size(949, 530);
            tpFile.Text = "FileName";
            //
            // commandTimer
            //
            commandTimer.Interval = 600;
            commandTimer.Tick += new System.EventHandler(this.commandTimer_Tick);
            //
            // optionsTimer
            //
            optionsTimer.Interval = 600;
            optionsTimer.Tick += new System.EventHandler(this.optionsTimer_Tick);
            //
            // openFileDialog1
            //
            openFileDialog1.FileName = "openFileDialog1";
            //
            // splashScreenManager1
            //
            splashScreenManager1.ClosingDelay = 500;
            //
            // automaticUpdater1
            //
            automaticUpdater1.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            automaticUpdater1.Animate = false;
            automaticUpdater1.ContainerForm = this;
            automaticUpdater1.DaysBetweenChecks = 1;
            automaticUpdater1.GUID = "YOUR_UPDATER_GUID";
            automaticUpdater1.Location = new System.Drawing.Point(4, 701);
            automaticUpdater1.Name = "automaticUpdater1";
            automaticUpdater1.Size = new System.Drawing.Size(307, 16);
            automaticUpdater1.TabIndex = 24;
            automaticUpdater1.UpdateType = wyDay.Controls.UpdateType.CheckAndDownload;
            automaticUpdater1.WaitBeforeCheckSecs = 30;
            automaticUpdater1.wyUpdateCommandline = null;
            automaticUpdater1.wyUpdateLocation = "iMeetingX_Updater.exe";
            automaticUpdater1.BeforeInstalling += new wyDay.Controls.BeforeHandler(automaticUpdater1_BeforeInstalling);
            automaticUpdater1.CloseAppNow += new System.EventHandler(automaticUpdater1_CloseAppNow);
            automaticUpdater1.UpToDate += new wyDay.Controls.SuccessHandler(automaticUpdater1_UpToDate);
            //
            // pmTabs
            //
            pmTabs.ItemLinks.Add(bbiOpenTabInNewWindow);
            pmTabs.Name = "pmTabs";
            pmTabs.Ribbon = ribbonControl1;
            //
            // backstageViewControl1
            //
            backstageViewControl1.AllowDrop = true;
            backstageViewControl1.BackstageViewShowRibbonItems = (DevExpress.XtraBars.Ribbon.BackstageViewShowRibbonItems)14;
            backstageViewControl1.Controller = barAndDockingController1;
            backstageViewControl1.Controls.Add(backstageViewClientControl5);
            backstageViewControl1.Controls.Add(backstageViewClientControl2);
            backstageViewControl1.Controls.Add(backstageViewClientControlPrint);
            backstageViewControl1.Controls.Add(backstageViewClientControlDocuments);
            backstageViewControl1.Items.Add(bvtiInfo);
            backstageViewControl1.Items.Add(bvtiNew);
            backstageViewControl1.Items.Add(bvtiOpen);
            backstageViewControl1.Items.Add(bvtiSave);
            backstageViewControl1.Items.Add(bvtiSaveAs);
            backstageViewControl1.Items.Add(bvtiPrint);
            backstageViewControl1.Items.Add(bvtiDocuments);
            backstageViewControl1.Items.Add(bvtiClose);
            backstageViewControl1.Items.Add(backstageViewItemSeparator1);
            backstageViewControl1.Items.Add(bvtiOptions);
            backstageViewControl1.Location = new System.Drawing.Point(0, 180);
            backstageViewControl1.Name = "backstageViewControl1";
            backstageViewControl1.OwnerControl = ribbonControl1;
            backstageViewControl1.SelectedTab = bvtiInfo;
            backstageViewControl1.SelectedTabIndex = 0;
            backstageViewControl1.Size = new System.Drawing.Size(951, 451);
            backstageViewControl1.ShowImage = false;
            backstageViewControl1.SelectedTabChanged +=
                new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.backstageViewControl1_SelectedTabChanged);
            backstageViewControl1.DragDrop += new System.Windows.Forms.DragEventHandler(FormMain_DragDrop);
            backstageViewControl1.DragEnter += new System.Windows.Forms.DragEventHandler(FormMain_DragEnter);
            backstageViewControl1.DragOver += new System.Windows.Forms.DragEventHandler(FormMain_DragOver);
            backstageViewControl1.DragLeave += new System.EventHandler(FormMain_DragLeave);
            backstageViewControl1.Style = DevExpress.XtraBars.Ribbon.BackstageViewStyle.Light;
            backstageViewControl1.TabIndex = 21;
            //
            // backstageViewClientControl5
            //
            backstageViewClientControl5.Controls.Add(recentItemControl1);
            backstageViewClientControl5.Location = new System.Drawing.Point(140, 63);
            backstageViewClientControl5.Name = "backstageViewClientControl5";
            backstageViewClientControl5.Size = new System.Drawing.Size(810, 387);
            backstageViewClientControl5.TabIndex = 5;
            //
            // sumFilesWorker
            //
            sumFilesWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.sumFilesWorker_DoWork);
            sumFilesWorker.RunWorkerCompleted +=
                new System.ComponentModel.RunWorkerCompletedEventHandler(this.sumFilesWorker_RunWorkerCompleted);
            //
            // pccEntriesAppearance
            //
            pccEntriesAppearance.Appearance.BackColor = System.Drawing.Color.White;
            pccEntriesAppearance.Appearance.Options.UseBackColor = true;
            pccEntriesAppearance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pccEntriesAppearance.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pccEntriesAppearance.Controls.Add(lblEntriesAppearanceOptions);
            pccEntriesAppearance.Controls.Add(tableLayoutPanel6);
            pccEntriesAppearance.Controls.Add(lblEntriesAppearanceSort);
            pccEntriesAppearance.Controls.Add(flowLayoutPanel2);
            pccEntriesAppearance.Controls.Add(cbEntriesAppearanceShowMeetings);
            pccEntriesAppearance.Controls.Add(cbEntriesAppearanceShowDescription);
            pccEntriesAppearance.Controls.Add(flowLayoutPanel1);
            pccEntriesAppearance.Controls.Add(cbEntriesAppearanceShowWholeTitle);
            pccEntriesAppearance.Controls.Add(cbEntriesAppearanceGroupByDate);
            pccEntriesAppearance.Location = new System.Drawing.Point(528, 12);
            pccEntriesAppearance.Name = "pccEntriesAppearance";
            pccEntriesAppearance.Padding = new System.Windows.Forms.Padding(1);
            pccEntriesAppearance.Ribbon = ribbonControl1;
            pccEntriesAppearance.Size = new System.Drawing.Size(250, 225);
            pccEntriesAppearance.TabIndex = 27;
            pccEntriesAppearance.Visible = false;
            pccEntriesAppearance.Popup += new System.EventHandler(this.pccEntriesAppearance_Popup);
            //
            // cbEntriesAppearanceSortField
            //
            cbEntriesAppearanceSortField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            cbEntriesAppearanceSortField.Location = new System.Drawing.Point(5, 6);
            cbEntriesAppearanceSortField.Margin = new System.Windows.Forms.Padding(5, 6, 3, 3);
            cbEntriesAppearanceSortField.MenuManager = ribbonControl1;
            cbEntriesAppearanceSortField.Name = "cbEntriesAppearanceSortField";
            cbEntriesAppearanceSortField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbEntriesAppearanceSortField.Properties.Items.AddRange(new object[] {
            "Uid",
            "Type",
            "Title",
            "Responsible",
            "Priority",
            "StartDate",
            "DueDate",
            "State"});
            cbEntriesAppearanceSortField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbEntriesAppearanceSortField.Size = new System.Drawing.Size(140, 20);
            cbEntriesAppearanceSortField.TabIndex = 1;
            cbEntriesAppearanceSortField.SelectedIndexChanged += new System.EventHandler(cbEntriesAppearanceSortField_SelectedIndexChanged);
            //
            // cbEntriesAppearanceSortDirection
            //
            cbEntriesAppearanceSortDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            cbEntriesAppearanceSortDirection.Location = new System.Drawing.Point(151, 6);
            cbEntriesAppearanceSortDirection.Margin = new System.Windows.Forms.Padding(3, 6, 5, 3);
            cbEntriesAppearanceSortDirection.MenuManager = ribbonControl1;
            cbEntriesAppearanceSortDirection.Name = "cbEntriesAppearanceSortDirection";
            cbEntriesAppearanceSortDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbEntriesAppearanceSortDirection.Properties.Items.AddRange(new object[] {
            "Ascending",
            "Descending"});
            cbEntriesAppearanceSortDirection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbEntriesAppearanceSortDirection.Size = new System.Drawing.Size(92, 20);
            cbEntriesAppearanceSortDirection.TabIndex = 2;
            cbEntriesAppearanceSortDirection.SelectedIndexChanged += new System.EventHandler(cbEntriesAppearanceSortDirection_SelectedIndexChanged);
            //
            // lblEntriesAppearanceSort
            //
            lblEntriesAppearanceSort.Appearance.BackColor = System.Drawing.SystemColors.Control;
            lblEntriesAppearanceSort.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            lblEntriesAppearanceSort.Appearance.Options.UseBackColor = true;
            lblEntriesAppearanceSort.Appearance.Options.UseFont = true;
            lblEntriesAppearanceSort.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblEntriesAppearanceSort.Dock = System.Windows.Forms.DockStyle.Top;
            lblEntriesAppearanceSort.Location = new System.Drawing.Point(1, 1);
            lblEntriesAppearanceSort.Name = "lblEntriesAppearanceSort";
            lblEntriesAppearanceSort.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            lblEntriesAppearanceSort.Size = new System.Drawing.Size(248, 20);
            lblEntriesAppearanceSort.TabIndex = 1;
            lblEntriesAppearanceSort.Text = "Sort by";
            //
            // flowLayoutPanel1
            //
            flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            flowLayoutPanel1.Controls.Add(lblEntriesAppearanceMaxLines1);
            flowLayoutPanel1.Controls.Add(edtEntriesAppearanceMaxLinesDescription);
            flowLayoutPanel1.Location = new System.Drawing.Point(21, 140);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(147, 25);
            flowLayoutPanel1.TabIndex = 6;
            //
            // lblEntriesAppearanceMaxLines1
            //
            lblEntriesAppearanceMaxLines1.Location = new System.Drawing.Point(3, 3);
            lblEntriesAppearanceMaxLines1.Name = "lblEntriesAppearanceMaxLines1";
            lblEntriesAppearanceMaxLines1.Size = new System.Drawing.Size(53, 13);
            lblEntriesAppearanceMaxLines1.TabIndex = 0;
            lblEntriesAppearanceMaxLines1.Text = "Max Lines:";
            //
            // edtEntriesAppearanceMaxLinesDescription
            //
            edtEntriesAppearanceMaxLinesDescription.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            edtEntriesAppearanceMaxLinesDescription.Location = new System.Drawing.Point(62, 0);
            edtEntriesAppearanceMaxLinesDescription.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            edtEntriesAppearanceMaxLinesDescription.MenuManager = ribbonControl1;
            edtEntriesAppearanceMaxLinesDescription.Name = "edtEntriesAppearanceMaxLinesDescription";
            edtEntriesAppearanceMaxLinesDescription.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            edtEntriesAppearanceMaxLinesDescription.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            edtEntriesAppearanceMaxLinesDescription.Properties.IsFloatValue = false;
            edtEntriesAppearanceMaxLinesDescription.Properties.Mask.EditMask = "N00";
            edtEntriesAppearanceMaxLinesDescription.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            edtEntriesAppearanceMaxLinesDescription.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            edtEntriesAppearanceMaxLinesDescription.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            edtEntriesAppearanceMaxLinesDescription.Size = new System.Drawing.Size(53, 20);
            edtEntriesAppearanceMaxLinesDescription.TabIndex = 5;
            edtEntriesAppearanceMaxLinesDescription.EditValueChanged += new System.EventHandler(this.edtEntriesAppearanceMaxLinesDescription_EditValueChanged);
            //
            // cbEntriesAppearanceShowWholeTitle
            //
            cbEntriesAppearanceShowWholeTitle.Location = new System.Drawing.Point(6, 97);
            cbEntriesAppearanceShowWholeTitle.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            cbEntriesAppearanceShowWholeTitle.MenuManager = ribbonControl1;
            cbEntriesAppearanceShowWholeTitle.Name = "cbEntriesAppearanceShowWholeTitle";
            cbEntriesAppearanceShowWholeTitle.Properties.AutoWidth = true;
            cbEntriesAppearanceShowWholeTitle.Properties.Caption = "Show whole title";
            cbEntriesAppearanceShowWholeTitle.Size = new System.Drawing.Size(109, 19);
            cbEntriesAppearanceShowWholeTitle.TabIndex = 4;
            cbEntriesAppearanceShowWholeTitle.CheckedChanged += new System.EventHandler(cbEntriesAppearanceShowWholeTitle_CheckedChanged);
            //
            // cbEntriesAppearanceGroupByDate
            //
            cbEntriesAppearanceGroupByDate.Location = new System.Drawing.Point(6, 75);
            cbEntriesAppearanceGroupByDate.MenuManager = ribbonControl1;
            cbEntriesAppearanceGroupByDate.Name = "cbEntriesAppearanceGroupByDate";
            cbEntriesAppearanceGroupByDate.Properties.AutoWidth = true;
            cbEntriesAppearanceGroupByDate.Properties.Caption = "Group by dates";
            cbEntriesAppearanceGroupByDate.Size = new System.Drawing.Size(101, 19);
            cbEntriesAppearanceGroupByDate.TabIndex = 3;
            cbEntriesAppearanceGroupByDate.CheckedChanged += new System.EventHandler(cbEntriesAppearanceGroupByDate_CheckedChanged);
            //
            // tableLayoutPanel6
            //
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel6.Controls.Add(cbEntriesAppearanceSortField, 0, 0);
            tableLayoutPanel6.Controls.Add(cbEntriesAppearanceSortDirection, 1, 0);
            tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel6.Location = new System.Drawing.Point(1, 21);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel6.Size = new System.Drawing.Size(248, 32);
            tableLayoutPanel6.TabIndex = 3;
            //
            // cbEntriesAppearanceShowMeetings
            //
            cbEntriesAppearanceShowMeetings.Location = new System.Drawing.Point(6, 166);
            cbEntriesAppearanceShowMeetings.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            cbEntriesAppearanceShowMeetings.Name = "cbEntriesAppearanceShowMeetings";
            cbEntriesAppearanceShowMeetings.Properties.AutoWidth = true;
            cbEntriesAppearanceShowMeetings.Properties.Caption = "Show Meetings";
            cbEntriesAppearanceShowMeetings.Size = new System.Drawing.Size(102, 19);
            cbEntriesAppearanceShowMeetings.TabIndex = 4;
            cbEntriesAppearanceShowMeetings.CheckedChanged += new System.EventHandler(cbEntriesAppearanceShowMeetings_CheckedChanged);
            //
            // cbEntriesAppearanceShowDescription
            //
            cbEntriesAppearanceShowDescription.Location = new System.Drawing.Point(6, 119);
            cbEntriesAppearanceShowDescription.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            cbEntriesAppearanceShowDescription.Name = "cbEntriesAppearanceShowDescription";
            cbEntriesAppearanceShowDescription.Properties.AutoWidth = true;
            cbEntriesAppearanceShowDescription.Properties.Caption = "Show Description";
            cbEntriesAppearanceShowDescription.Size = new System.Drawing.Size(113, 19);
            cbEntriesAppearanceShowDescription.TabIndex = 4;
            cbEntriesAppearanceShowDescription.CheckedChanged += new System.EventHandler(cbEntriesAppearanceShowDescription_CheckedChanged);
            //
            // flowLayoutPanel2
            //
            flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            flowLayoutPanel2.Controls.Add(lblEntriesAppearanceMaxLines2);
            flowLayoutPanel2.Controls.Add(edtEntriesAppearanceMaxLinesMeeting);
            flowLayoutPanel2.Location = new System.Drawing.Point(21, 188);
            flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(147, 20);
            flowLayoutPanel2.TabIndex = 6;
            //
            // lblEntriesAppearanceMaxLines2
            //
            lblEntriesAppearanceMaxLines2.Location = new System.Drawing.Point(3, 3);
            lblEntriesAppearanceMaxLines2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblEntriesAppearanceMaxLines2.Name = "lblEntriesAppearanceMaxLines2";
            lblEntriesAppearanceMaxLines2.Size = new System.Drawing.Size(53, 13);
            lblEntriesAppearanceMaxLines2.TabIndex = 0;
            lblEntriesAppearanceMaxLines2.Text = "Max Lines:";
            //
            // edtEntriesAppearanceMaxLinesMeeting
            //
            edtEntriesAppearanceMaxLinesMeeting.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            edtEntriesAppearanceMaxLinesMeeting.Location = new System.Drawing.Point(62, 0);
            edtEntriesAppearanceMaxLinesMeeting.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            edtEntriesAppearanceMaxLinesMeeting.Name = "edtEntriesAppearanceMaxLinesMeeting";
            edtEntriesAppearanceMaxLinesMeeting.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            edtEntriesAppearanceMaxLinesMeeting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            edtEntriesAppearanceMaxLinesMeeting.Properties.IsFloatValue = false;
            edtEntriesAppearanceMaxLinesMeeting.Properties.Mask.EditMask = "N00";
            edtEntriesAppearanceMaxLinesMeeting.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            edtEntriesAppearanceMaxLinesMeeting.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            edtEntriesAppearanceMaxLinesMeeting.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            edtEntriesAppearanceMaxLinesMeeting.Size = new System.Drawing.Size(53, 20);
            edtEntriesAppearanceMaxLinesMeeting.TabIndex = 5;
            edtEntriesAppearanceMaxLinesMeeting.EditValueChanged += new System.EventHandler(edtEntriesAppearanceMaxLinesMeeting_EditValueChanged);
            //
            // lblEntriesAppearanceOptions
            //
            lblEntriesAppearanceOptions.Appearance.BackColor = System.Drawing.SystemColors.Control;
            lblEntriesAppearanceOptions.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            lblEntriesAppearanceOptions.Appearance.Options.UseBackColor = true;
            lblEntriesAppearanceOptions.Appearance.Options.UseFont = true;
            lblEntriesAppearanceOptions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblEntriesAppearanceOptions.Dock = System.Windows.Forms.DockStyle.Top;
            lblEntriesAppearanceOptions.Location = new System.Drawing.Point(1, 53);
            lblEntriesAppearanceOptions.Name = "lblEntriesAppearanceOptions";
            lblEntriesAppearanceOptions.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            lblEntriesAppearanceOptions.Size = new System.Drawing.Size(248, 20);
            lblEntriesAppearanceOptions.TabIndex = 4;
            lblEntriesAppearanceOptions.Text = "Options";
            //
            // FormMain
            //
            AllowDrop = true;
            AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(951, 719);
            Controls.Add(pccEntriesAppearance);
            Controls.Add(automaticUpdater1);
            Controls.Add(backstageViewControl1);
            Controls.Add(tcFiles);
            Controls.Add(panelControl1);
            Controls.Add(ribbonStatusBar1);
            Controls.Add(ribbonControl1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MinimumSize = new System.Drawing.Size(900, 720);
            Name = "FormMain";
            Ribbon = ribbonControl1;
            StatusBar = ribbonStatusBar1;
            Text = "iMeetingX";
            Activated += new System.EventHandler(FormMain_Activated);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormMain_FormClosing);
            DragDrop += new System.Windows.Forms.DragEventHandler(FormMain_DragDrop);
            DragEnter += new System.Windows.Forms.DragEventHandler(FormMain_DragEnter);
            DragOver += new System.Windows.Forms.DragEventHandler(FormMain_DragOver);
            DragLeave += new System.EventHandler(FormMain_DragLeave);
            KeyDown += new System.Windows.Forms.KeyEventHandler(FormMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pmNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(backstageViewControl1)).EndInit();
            backstageViewControl1.ResumeLayout(false);
            backstageViewClientControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(recentItemControl1)).EndInit();
            recentItemControl1.ResumeLayout(false);
            recentControlItemControlContainer1.ResumeLayout(false);
            recentControlItemControlContainer1.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            recentControlItemControlContainer3.ResumeLayout(false);
            recentControlItemControlContainer3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cbClearAttachmentFolder.Properties)).EndInit();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            recentControlItemControlContainer2.ResumeLayout(false);
            recentControlItemControlContainer2.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pmLicense)).EndInit();
            backstageViewClientControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pmPerformNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pmPlanNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pmInitiateNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pccEntriesAppearance)).EndInit();
            pccEntriesAppearance.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceSortField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceSortDirection.Properties)).EndInit();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(edtEntriesAppearanceMaxLinesMeeting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceShowMeetings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceShowDescription.Properties)).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(edtEntriesAppearanceMaxLinesDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceShowWholeTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbEntriesAppearanceGroupByDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tcFiles)).EndInit();
            tcFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(automaticUpdater1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pmTabs)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
