namespace iMeetingX.Gui
{
    public partial class UCArchive : UCBase
    {
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCArchive));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions3 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions4 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions13 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions14 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions15 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.gridViewEntries = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcEntryTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEntries = new DevExpress.XtraGrid.GridControl();
            this.gridViewEntriesMeeting = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcMeetingTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barFind = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.bciSearchAllMeetings = new DevExpress.XtraBars.BarCheckItem();
            this.bciSearchCurrentMeeting = new DevExpress.XtraBars.BarCheckItem();
            this.bbiToggleSearch = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFindDone = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControlFind = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiSearch = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDeleteMeeting = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMeetingClearAttachments = new DevExpress.XtraBars.BarButtonItem();
            this.teDocuments = new DevExpress.XtraEditors.Repository.RepositoryItemTokenEdit();
            this.fpAttachmentDetails = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAttachmentLabelName = new DevExpress.XtraEditors.LabelControl();
            this.lblAttachmentLabelSize = new DevExpress.XtraEditors.LabelControl();
            this.lblAttachmentLabelModified = new DevExpress.XtraEditors.LabelControl();
            this.lblAttachmentLabelDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblAttachmentName = new DevExpress.XtraEditors.LabelControl();
            this.lblAttachmentSize = new DevExpress.XtraEditors.LabelControl();
            this.lblAttachmentModified = new DevExpress.XtraEditors.LabelControl();
            this.lblAttachmentDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblAttachmentLabelType = new DevExpress.XtraEditors.LabelControl();
            this.lblAttachmentType = new DevExpress.XtraEditors.LabelControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.buttonPanel = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonPanelControl();
            this.imChangeDefaultFontControl1 = new iMeetingX.Gui.Controls.IMChangeDefaultFontControl();
            this.gridViewMeetingDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcMeetingDetailId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDetailTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDetailImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gcDetailType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMeetings = new DevExpress.XtraGrid.GridControl();
            this.gridViewMeetings = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnMeetingState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMeetingName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlLeft = new DevExpress.XtraEditors.PanelControl();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.imMeetingFilterPanel1 = new iMeetingX.Gui.Controls.IMMeetingFilterPanel2();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.edtSearchMeetings = new DevExpress.XtraEditors.PopupContainerEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblMeetingsTableHeader = new DevExpress.XtraEditors.LabelControl();
            this.splitter1 = new iMeetingX.Gui.Controls.IMSplitter();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.lblEntriesInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblTemplateData = new DevExpress.XtraEditors.LabelControl();
            this.lblTemplateLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblTemplateEntryNotes = new DevExpress.XtraEditors.LabelControl();
            this.lblTemplateMeetingLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblTemplateEntryId = new DevExpress.XtraEditors.LabelControl();
            this.lblTemplateEntryTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblTemplateMeetingTitle = new DevExpress.XtraEditors.LabelControl();
            this.pnlFind = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.edtFind = new DevExpress.XtraEditors.ButtonEdit();
            this.pnlEntriesHeader = new DevExpress.XtraEditors.PanelControl();
            this.lblEntriesHeader = new DevExpress.XtraEditors.LabelControl();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.findTimer = new System.Windows.Forms.Timer(this.components);
            this.pmMeeting = new DevExpress.XtraBars.PopupMenu(this.components);
            this.attachmentDetailTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEntriesMeeting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpAttachmentDetails)).BeginInit();
            this.fpAttachmentDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.flyoutPanelControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMeetingDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMeetings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMeetings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSearchMeetings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFind)).BeginInit();
            this.pnlFind.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEntriesHeader)).BeginInit();
            this.pnlEntriesHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmMeeting)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewEntries
            // 
            this.gridViewEntries.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewEntries.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcEntryTitle});
            this.gridViewEntries.DetailHeight = 300;
            this.gridViewEntries.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewEntries.GridControl = this.gcEntries;
            this.gridViewEntries.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewEntries.Name = "gridViewEntries";
            this.gridViewEntries.OptionsBehavior.Editable = false;
            this.gridViewEntries.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewEntries.OptionsCustomization.AllowFilter = false;
            this.gridViewEntries.OptionsCustomization.AllowGroup = false;
            this.gridViewEntries.OptionsCustomization.AllowSort = false;
            this.gridViewEntries.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this.gridViewEntries.OptionsDetail.ShowDetailTabs = false;
            this.gridViewEntries.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEntries.OptionsMenu.EnableColumnMenu = false;
            this.gridViewEntries.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewEntries.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewEntries.OptionsView.ShowColumnHeaders = false;
            this.gridViewEntries.OptionsView.ShowDetailButtons = false;
            this.gridViewEntries.OptionsView.ShowGroupPanel = false;
            this.gridViewEntries.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEntries.OptionsView.ShowIndicator = false;
            this.gridViewEntries.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEntries.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewEntries_CustomDrawCell);
            this.gridViewEntries.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gridViewEntries_CalcRowHeight);
            this.gridViewEntries.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewEntries_MouseMove);
            this.gridViewEntries.DoubleClick += new System.EventHandler(this.gridViewEntries_DoubleClick);
            // 
            // gcEntryTitle
            // 
            this.gcEntryTitle.AppearanceCell.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.gcEntryTitle.AppearanceCell.Options.UseFont = true;
            this.gcEntryTitle.AppearanceCell.Options.UseTextOptions = true;
            this.gcEntryTitle.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gcEntryTitle.Caption = "Title";
            this.gcEntryTitle.FieldName = "Title";
            this.gcEntryTitle.Name = "gcEntryTitle";
            this.gcEntryTitle.OptionsColumn.ReadOnly = true;
            this.gcEntryTitle.Visible = true;
            this.gcEntryTitle.VisibleIndex = 0;
            this.gcEntryTitle.Width = 985;
            // 
            // gcEntries
            // 
            this.gcEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridViewEntries;
            gridLevelNode1.RelationName = "Details";
            this.gcEntries.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcEntries.Location = new System.Drawing.Point(0, 85);
            this.gcEntries.MainView = this.gridViewEntriesMeeting;
            this.gcEntries.MenuManager = this.barManager1;
            this.gcEntries.Name = "gcEntries";
            this.gcEntries.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.teDocuments});
            this.gcEntries.ShowOnlyPredefinedDetails = true;
            this.gcEntries.Size = new System.Drawing.Size(643, 413);
            this.gcEntries.TabIndex = 23;
            this.gcEntries.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEntriesMeeting,
            this.gridViewEntries});
            this.gcEntries.ClientSizeChanged += new System.EventHandler(this.gcEntries_ClientSizeChanged);
            // 
            // gridViewEntriesMeeting
            // 
            this.gridViewEntriesMeeting.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewEntriesMeeting.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcMeetingTitle});
            this.gridViewEntriesMeeting.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewEntriesMeeting.GridControl = this.gcEntries;
            this.gridViewEntriesMeeting.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewEntriesMeeting.Name = "gridViewEntriesMeeting";
            this.gridViewEntriesMeeting.OptionsBehavior.Editable = false;
            this.gridViewEntriesMeeting.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewEntriesMeeting.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewEntriesMeeting.OptionsCustomization.AllowFilter = false;
            this.gridViewEntriesMeeting.OptionsCustomization.AllowGroup = false;
            this.gridViewEntriesMeeting.OptionsCustomization.AllowSort = false;
            this.gridViewEntriesMeeting.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this.gridViewEntriesMeeting.OptionsDetail.ShowDetailTabs = false;
            this.gridViewEntriesMeeting.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEntriesMeeting.OptionsMenu.EnableColumnMenu = false;
            this.gridViewEntriesMeeting.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewEntriesMeeting.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewEntriesMeeting.OptionsView.ShowColumnHeaders = false;
            this.gridViewEntriesMeeting.OptionsView.ShowDetailButtons = false;
            this.gridViewEntriesMeeting.OptionsView.ShowGroupPanel = false;
            this.gridViewEntriesMeeting.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEntriesMeeting.OptionsView.ShowIndicator = false;
            this.gridViewEntriesMeeting.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEntriesMeeting.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewEntriesMeeting_CustomDrawCell);
            this.gridViewEntriesMeeting.MasterRowEmpty += new DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventHandler(this.gridViewEntriesMeeting_MasterRowEmpty);
            this.gridViewEntriesMeeting.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.gridViewEntriesMeeting_MasterRowGetChildList);
            this.gridViewEntriesMeeting.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.gridViewEntriesMeeting_MasterRowGetRelationName);
            this.gridViewEntriesMeeting.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.gridViewEntriesMeeting_MasterRowGetRelationCount);
            this.gridViewEntriesMeeting.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gridViewEntriesMeeting_CalcRowHeight);
            this.gridViewEntriesMeeting.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.gridViewEntriesMeeting_CustomDrawEmptyForeground);
            this.gridViewEntriesMeeting.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewEntriesMeeting_CustomUnboundColumnData);
            this.gridViewEntriesMeeting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewEntriesMeeting_MouseMove);
            this.gridViewEntriesMeeting.DoubleClick += new System.EventHandler(this.gridViewEntriesMeeting_DoubleClick);
            // 
            // gcMeetingTitle
            // 
            this.gcMeetingTitle.Caption = "Title";
            this.gcMeetingTitle.FieldName = "DisplayName";
            this.gcMeetingTitle.Name = "gcMeetingTitle";
            this.gcMeetingTitle.OptionsColumn.AllowEdit = false;
            this.gcMeetingTitle.OptionsColumn.AllowFocus = false;
            this.gcMeetingTitle.OptionsColumn.ReadOnly = true;
            this.gcMeetingTitle.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.gcMeetingTitle.Visible = true;
            this.gcMeetingTitle.VisibleIndex = 0;
            this.gcMeetingTitle.Width = 1412;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barFind});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControlFind);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiSearch,
            this.bciSearchAllMeetings,
            this.bciSearchCurrentMeeting,
            this.barStaticItem1,
            this.bbiToggleSearch,
            this.bbiFindDone,
            this.bbiDeleteMeeting,
            this.bbiMeetingClearAttachments});
            this.barManager1.MaxItemId = 11;
            // 
            // barFind
            // 
            this.barFind.BarItemHorzIndent = 2;
            this.barFind.BarItemVertIndent = 0;
            this.barFind.BarName = "BarFind";
            this.barFind.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.barFind.DockCol = 0;
            this.barFind.DockRow = 0;
            this.barFind.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barFind.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciSearchAllMeetings),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciSearchCurrentMeeting),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiToggleSearch, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFindDone)});
            this.barFind.OptionsBar.AllowQuickCustomization = false;
            this.barFind.OptionsBar.DisableClose = true;
            this.barFind.OptionsBar.DisableCustomization = true;
            this.barFind.OptionsBar.DrawBorder = false;
            this.barFind.OptionsBar.DrawDragBorder = false;
            this.barFind.OptionsBar.UseWholeRow = true;
            this.barFind.StandaloneBarDockControl = this.standaloneBarDockControlFind;
            this.barFind.Text = "BarFind";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem1.Caption = "Search:";
            this.barStaticItem1.Id = 3;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // bciSearchAllMeetings
            // 
            this.bciSearchAllMeetings.BindableChecked = true;
            this.bciSearchAllMeetings.Caption = "All Meetings";
            this.bciSearchAllMeetings.Checked = true;
            this.bciSearchAllMeetings.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.bciSearchAllMeetings.GroupIndex = 1;
            this.bciSearchAllMeetings.Id = 1;
            this.bciSearchAllMeetings.Name = "bciSearchAllMeetings";
            this.bciSearchAllMeetings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bciSearchAllMeetings_ItemClick);
            // 
            // bciSearchCurrentMeeting
            // 
            this.bciSearchCurrentMeeting.Caption = "CurrentMeeting";
            this.bciSearchCurrentMeeting.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.bciSearchCurrentMeeting.GroupIndex = 1;
            this.bciSearchCurrentMeeting.Id = 2;
            this.bciSearchCurrentMeeting.Name = "bciSearchCurrentMeeting";
            this.bciSearchCurrentMeeting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bciSearchCurrentMeeting_ItemClick);
            // 
            // bbiToggleSearch
            // 
            this.bbiToggleSearch.Caption = "Advanced Search";
            this.bbiToggleSearch.Id = 5;
            this.bbiToggleSearch.Name = "bbiToggleSearch";
            this.bbiToggleSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiToggleSearch_ItemClick);
            // 
            // bbiFindDone
            // 
            this.bbiFindDone.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbiFindDone.Caption = "Done";
            this.bbiFindDone.Id = 6;
            this.bbiFindDone.Name = "bbiFindDone";
            this.bbiFindDone.Size = new System.Drawing.Size(0, 21);
            this.bbiFindDone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFindDone_ItemClick);
            // 
            // standaloneBarDockControlFind
            // 
            this.standaloneBarDockControlFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControlFind.CausesValidation = false;
            this.standaloneBarDockControlFind.Location = new System.Drawing.Point(3, 29);
            this.standaloneBarDockControlFind.Manager = this.barManager1;
            this.standaloneBarDockControlFind.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.standaloneBarDockControlFind.Name = "standaloneBarDockControlFind";
            this.standaloneBarDockControlFind.Size = new System.Drawing.Size(637, 23);
            this.standaloneBarDockControlFind.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(876, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 498);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(876, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 498);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(876, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 498);
            // 
            // bbiSearch
            // 
            this.bbiSearch.Caption = "Find";
            this.bbiSearch.Id = 0;
            this.bbiSearch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiSearch.ImageOptions.Image")));
            this.bbiSearch.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiSearch.ImageOptions.LargeImage")));
            this.bbiSearch.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control));
            this.bbiSearch.Name = "bbiSearch";
            this.bbiSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSearch_ItemClick);
            // 
            // bbiDeleteMeeting
            // 
            this.bbiDeleteMeeting.Caption = "Delete Meeting";
            this.bbiDeleteMeeting.Id = 9;
            this.bbiDeleteMeeting.ImageOptions.Image = global::iMeetingX.Properties.Resources.Remove_thin_10x_16x;
            this.bbiDeleteMeeting.Name = "bbiDeleteMeeting";
            this.bbiDeleteMeeting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDeleteMeeting_ItemClick);
            // 
            // bbiMeetingClearAttachments
            // 
            this.bbiMeetingClearAttachments.Caption = "Clear Attachments";
            this.bbiMeetingClearAttachments.Id = 10;
            this.bbiMeetingClearAttachments.Name = "bbiMeetingClearAttachments";
            this.bbiMeetingClearAttachments.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMeetingClearAttachments_ItemClick);
            // 
            // teDocuments
            // 
            this.teDocuments.DeleteTokenOnGlyphClick = DevExpress.Utils.DefaultBoolean.False;
            this.teDocuments.EditValueType = DevExpress.XtraEditors.TokenEditValueType.List;
            this.teDocuments.Name = "teDocuments";
            this.teDocuments.PopupPanel = this.fpAttachmentDetails;
            this.teDocuments.ReadOnly = true;
            this.teDocuments.Separators.AddRange(new string[] {
            ",",
            ";"});
            this.teDocuments.ShowDropDown = false;
            this.teDocuments.UseReadOnlyAppearance = false;
            this.teDocuments.CustomDrawTokenBackground += new DevExpress.XtraEditors.TokenEditCustomDrawTokenBackgroundEventHandler(this.teDocuments_CustomDrawTokenBackground);
            this.teDocuments.CustomDrawTokenGlyph += new DevExpress.XtraEditors.TokenEditCustomDrawTokenGlyphEventHandler(this.teDocuments_CustomDrawTokenGlyph);
            this.teDocuments.BeforeShowPopupPanel += new DevExpress.XtraEditors.TokenEditBeforeShowPopupPanelEventHandler(this.teDocuments_BeforeShowPopupPanel);
            // 
            // fpAttachmentDetails
            // 
            this.fpAttachmentDetails.AutoSize = true;
            this.fpAttachmentDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fpAttachmentDetails.Controls.Add(this.flyoutPanelControl1);
            this.fpAttachmentDetails.Location = new System.Drawing.Point(6, 364);
            this.fpAttachmentDetails.Name = "fpAttachmentDetails";
            this.fpAttachmentDetails.OwnerControl = this.gcEntries;
            this.fpAttachmentDetails.Size = new System.Drawing.Size(258, 131);
            this.fpAttachmentDetails.TabIndex = 27;
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.AutoSize = true;
            this.flyoutPanelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flyoutPanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.flyoutPanelControl1.Controls.Add(this.tableLayoutPanel2);
            this.flyoutPanelControl1.Controls.Add(this.panel3);
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this.fpAttachmentDetails;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(258, 131);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblAttachmentLabelName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAttachmentLabelSize, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblAttachmentLabelModified, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblAttachmentLabelDescription, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblAttachmentName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAttachmentSize, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblAttachmentModified, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblAttachmentDescription, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblAttachmentLabelType, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAttachmentType, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(258, 104);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // lblAttachmentLabelName
            // 
            this.lblAttachmentLabelName.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblAttachmentLabelName.Appearance.Options.UseFont = true;
            this.lblAttachmentLabelName.Location = new System.Drawing.Point(3, 3);
            this.lblAttachmentLabelName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.lblAttachmentLabelName.Name = "lblAttachmentLabelName";
            this.lblAttachmentLabelName.Size = new System.Drawing.Size(34, 13);
            this.lblAttachmentLabelName.TabIndex = 0;
            this.lblAttachmentLabelName.Text = "Name:";
            // 
            // lblAttachmentLabelSize
            // 
            this.lblAttachmentLabelSize.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblAttachmentLabelSize.Appearance.Options.UseFont = true;
            this.lblAttachmentLabelSize.Location = new System.Drawing.Point(3, 43);
            this.lblAttachmentLabelSize.Name = "lblAttachmentLabelSize";
            this.lblAttachmentLabelSize.Size = new System.Drawing.Size(23, 13);
            this.lblAttachmentLabelSize.TabIndex = 0;
            this.lblAttachmentLabelSize.Text = "Size:";
            // 
            // lblAttachmentLabelModified
            // 
            this.lblAttachmentLabelModified.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblAttachmentLabelModified.Appearance.Options.UseFont = true;
            this.lblAttachmentLabelModified.Location = new System.Drawing.Point(3, 63);
            this.lblAttachmentLabelModified.Name = "lblAttachmentLabelModified";
            this.lblAttachmentLabelModified.Size = new System.Drawing.Size(64, 13);
            this.lblAttachmentLabelModified.TabIndex = 0;
            this.lblAttachmentLabelModified.Text = "LastChange:";
            // 
            // lblAttachmentLabelDescription
            // 
            this.lblAttachmentLabelDescription.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblAttachmentLabelDescription.Appearance.Options.UseFont = true;
            this.lblAttachmentLabelDescription.Location = new System.Drawing.Point(3, 83);
            this.lblAttachmentLabelDescription.Name = "lblAttachmentLabelDescription";
            this.lblAttachmentLabelDescription.Size = new System.Drawing.Size(62, 13);
            this.lblAttachmentLabelDescription.TabIndex = 0;
            this.lblAttachmentLabelDescription.Text = "Description:";
            // 
            // lblAttachmentName
            // 
            this.lblAttachmentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAttachmentName.AutoEllipsis = true;
            this.lblAttachmentName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAttachmentName.Location = new System.Drawing.Point(73, 3);
            this.lblAttachmentName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.lblAttachmentName.Name = "lblAttachmentName";
            this.lblAttachmentName.Size = new System.Drawing.Size(182, 13);
            this.lblAttachmentName.TabIndex = 1;
            this.lblAttachmentName.Text = "labelControl5";
            // 
            // lblAttachmentSize
            // 
            this.lblAttachmentSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAttachmentSize.AutoEllipsis = true;
            this.lblAttachmentSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAttachmentSize.Location = new System.Drawing.Point(73, 43);
            this.lblAttachmentSize.Name = "lblAttachmentSize";
            this.lblAttachmentSize.Size = new System.Drawing.Size(182, 13);
            this.lblAttachmentSize.TabIndex = 1;
            this.lblAttachmentSize.Text = "labelControl6";
            // 
            // lblAttachmentModified
            // 
            this.lblAttachmentModified.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAttachmentModified.AutoEllipsis = true;
            this.lblAttachmentModified.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAttachmentModified.Location = new System.Drawing.Point(73, 63);
            this.lblAttachmentModified.Name = "lblAttachmentModified";
            this.lblAttachmentModified.Size = new System.Drawing.Size(182, 13);
            this.lblAttachmentModified.TabIndex = 1;
            this.lblAttachmentModified.Text = "labelControl7";
            // 
            // lblAttachmentDescription
            // 
            this.lblAttachmentDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAttachmentDescription.AutoEllipsis = true;
            this.lblAttachmentDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAttachmentDescription.Location = new System.Drawing.Point(73, 83);
            this.lblAttachmentDescription.MinimumSize = new System.Drawing.Size(0, 13);
            this.lblAttachmentDescription.Name = "lblAttachmentDescription";
            this.lblAttachmentDescription.Size = new System.Drawing.Size(182, 13);
            this.lblAttachmentDescription.TabIndex = 1;
            this.lblAttachmentDescription.Text = "labelControl8";
            // 
            // lblAttachmentLabelType
            // 
            this.lblAttachmentLabelType.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblAttachmentLabelType.Appearance.Options.UseFont = true;
            this.lblAttachmentLabelType.Location = new System.Drawing.Point(3, 23);
            this.lblAttachmentLabelType.Name = "lblAttachmentLabelType";
            this.lblAttachmentLabelType.Size = new System.Drawing.Size(28, 13);
            this.lblAttachmentLabelType.TabIndex = 0;
            this.lblAttachmentLabelType.Text = "Type:";
            // 
            // lblAttachmentType
            // 
            this.lblAttachmentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAttachmentType.AutoEllipsis = true;
            this.lblAttachmentType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAttachmentType.Location = new System.Drawing.Point(73, 23);
            this.lblAttachmentType.Name = "lblAttachmentType";
            this.lblAttachmentType.Size = new System.Drawing.Size(182, 13);
            this.lblAttachmentType.TabIndex = 1;
            this.lblAttachmentType.Text = "labelControl5";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.separatorControl1);
            this.panel3.Controls.Add(this.buttonPanel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 104);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(258, 27);
            this.panel3.TabIndex = 1;
            // 
            // separatorControl1
            // 
            this.separatorControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorControl1.Location = new System.Drawing.Point(0, 0);
            this.separatorControl1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Size = new System.Drawing.Size(258, 1);
            this.separatorControl1.TabIndex = 2;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPanel.ButtonInterval = 30;
            buttonImageOptions3.Image = global::iMeetingX.Properties.Resources.DocumentEdit;
            buttonImageOptions4.Image = global::iMeetingX.Properties.Resources.DocumentSave;
            this.buttonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.ButtonControl("AttachmentOpen", false, buttonImageOptions3, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "Open", -1, false),
            new DevExpress.XtraEditors.ButtonsPanelControl.ButtonControl("AttachmentSaveAs", false, buttonImageOptions4, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "SaveAs", -1, false)});
            this.buttonPanel.ContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPanel.Location = new System.Drawing.Point(0, 2);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(258, 23);
            this.buttonPanel.TabIndex = 1;
            this.buttonPanel.ButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.buttonPanel_ButtonClick);
            // 
            // imChangeDefaultFontControl1
            // 
            this.imChangeDefaultFontControl1.DefaultFontProperty = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imChangeDefaultFontControl1.Location = new System.Drawing.Point(0, 0);
            this.imChangeDefaultFontControl1.Name = "imChangeDefaultFontControl1";
            this.imChangeDefaultFontControl1.Size = new System.Drawing.Size(0, 0);
            this.imChangeDefaultFontControl1.TabIndex = 0;
            // 
            // gridViewMeetingDetails
            // 
            this.gridViewMeetingDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcMeetingDetailId,
            this.gcDetailTitle,
            this.gcDetailImage,
            this.gcDetailType});
            this.gridViewMeetingDetails.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewMeetingDetails.GridControl = this.gcMeetings;
            this.gridViewMeetingDetails.GroupCount = 1;
            this.gridViewMeetingDetails.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewMeetingDetails.Name = "gridViewMeetingDetails";
            this.gridViewMeetingDetails.OptionsBehavior.Editable = false;
            this.gridViewMeetingDetails.OptionsCustomization.AllowFilter = false;
            this.gridViewMeetingDetails.OptionsCustomization.AllowGroup = false;
            this.gridViewMeetingDetails.OptionsCustomization.AllowSort = false;
            this.gridViewMeetingDetails.OptionsMenu.EnableColumnMenu = false;
            this.gridViewMeetingDetails.OptionsMenu.EnableFooterMenu = false;
            this.gridViewMeetingDetails.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewMeetingDetails.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewMeetingDetails.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridViewMeetingDetails.OptionsView.RowAutoHeight = true;
            this.gridViewMeetingDetails.OptionsView.ShowColumnHeaders = false;
            this.gridViewMeetingDetails.OptionsView.ShowGroupPanel = false;
            this.gridViewMeetingDetails.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetingDetails.OptionsView.ShowPreview = true;
            this.gridViewMeetingDetails.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetingDetails.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetingDetails.PreviewFieldName = "Description";
            this.gridViewMeetingDetails.PreviewIndent = 26;
            this.gridViewMeetingDetails.PreviewLineCount = 2;
            this.gridViewMeetingDetails.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcDetailType, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcMeetingDetailId, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gcMeetingDetailId
            // 
            this.gcMeetingDetailId.AppearanceCell.Options.UseTextOptions = true;
            this.gcMeetingDetailId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcMeetingDetailId.Caption = "gridColumn1";
            this.gcMeetingDetailId.FieldName = "gcMeetingDetailId";
            this.gcMeetingDetailId.Name = "gcMeetingDetailId";
            this.gcMeetingDetailId.OptionsColumn.AllowSize = false;
            this.gcMeetingDetailId.OptionsColumn.FixedWidth = true;
            this.gcMeetingDetailId.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.gcMeetingDetailId.Visible = true;
            this.gcMeetingDetailId.VisibleIndex = 0;
            this.gcMeetingDetailId.Width = 25;
            // 
            // gcDetailTitle
            // 
            this.gcDetailTitle.AppearanceCell.Options.UseTextOptions = true;
            this.gcDetailTitle.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gcDetailTitle.Caption = "gridColumn1";
            this.gcDetailTitle.FieldName = "Title";
            this.gcDetailTitle.Name = "gcDetailTitle";
            this.gcDetailTitle.Visible = true;
            this.gcDetailTitle.VisibleIndex = 1;
            // 
            // gcDetailImage
            // 
            this.gcDetailImage.Caption = "Image";
            this.gcDetailImage.ColumnEdit = this.repositoryItemPictureEdit2;
            this.gcDetailImage.FieldName = "Image";
            this.gcDetailImage.MinWidth = 22;
            this.gcDetailImage.Name = "gcDetailImage";
            this.gcDetailImage.OptionsColumn.FixedWidth = true;
            this.gcDetailImage.Visible = true;
            this.gcDetailImage.VisibleIndex = 2;
            this.gcDetailImage.Width = 22;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.NullText = " ";
            this.repositoryItemPictureEdit2.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.repositoryItemPictureEdit2.ReadOnly = true;
            this.repositoryItemPictureEdit2.ShowMenu = false;
            // 
            // gcDetailType
            // 
            this.gcDetailType.FieldName = "DetailTypeAsInt";
            this.gcDetailType.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            this.gcDetailType.Name = "gcDetailType";
            this.gcDetailType.OptionsColumn.AllowSize = false;
            this.gcDetailType.OptionsColumn.FixedWidth = true;
            this.gcDetailType.Width = 20;
            // 
            // gcMeetings
            // 
            this.gcMeetings.AllowDrop = true;
            this.gcMeetings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcMeetings.Location = new System.Drawing.Point(0, 53);
            this.gcMeetings.MainView = this.gridViewMeetings;
            this.gcMeetings.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.gcMeetings.Name = "gcMeetings";
            this.gcMeetings.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit2});
            this.gcMeetings.ShowOnlyPredefinedDetails = true;
            this.gcMeetings.Size = new System.Drawing.Size(230, 943);
            this.gcMeetings.TabIndex = 7;
            this.gcMeetings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMeetings,
            this.gridViewMeetingDetails});
            this.gcMeetings.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcMeetings_ProcessGridKey);
            // 
            // gridViewMeetings
            // 
            this.gridViewMeetings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewMeetings.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnMeetingState,
            this.gridColumnMeetingName});
            this.gridViewMeetings.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewMeetings.GridControl = this.gcMeetings;
            this.gridViewMeetings.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewMeetings.LevelIndent = 6;
            this.gridViewMeetings.Name = "gridViewMeetings";
            this.gridViewMeetings.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetings.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetings.OptionsBehavior.Editable = false;
            this.gridViewMeetings.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gridViewMeetings.OptionsBehavior.ReadOnly = true;
            this.gridViewMeetings.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewMeetings.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewMeetings.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            this.gridViewMeetings.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this.gridViewMeetings.OptionsDetail.ShowDetailTabs = false;
            this.gridViewMeetings.OptionsMenu.EnableColumnMenu = false;
            this.gridViewMeetings.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewMeetings.OptionsSelection.MultiSelect = true;
            this.gridViewMeetings.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewMeetings.OptionsView.ShowColumnHeaders = false;
            this.gridViewMeetings.OptionsView.ShowDetailButtons = false;
            this.gridViewMeetings.OptionsView.ShowGroupPanel = false;
            this.gridViewMeetings.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetings.OptionsView.ShowIndicator = false;
            this.gridViewMeetings.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetings.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMeetings.PreviewFieldName = "Start";
            this.gridViewMeetings.PreviewIndent = 0;
            this.gridViewMeetings.RowHeight = 40;
            this.gridViewMeetings.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewMeetings_CustomDrawCell);
            this.gridViewMeetings.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewMeetings_PopupMenuShowing);
            this.gridViewMeetings.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewMeetings_SelectionChanged);
            this.gridViewMeetings.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewMeetings_FocusedRowChanged);
            // 
            // gridColumnMeetingState
            // 
            this.gridColumnMeetingState.Caption = "State";
            this.gridColumnMeetingState.FieldName = "StateImage";
            this.gridColumnMeetingState.MaxWidth = 22;
            this.gridColumnMeetingState.MinWidth = 22;
            this.gridColumnMeetingState.Name = "gridColumnMeetingState";
            this.gridColumnMeetingState.Visible = true;
            this.gridColumnMeetingState.VisibleIndex = 0;
            this.gridColumnMeetingState.Width = 22;
            // 
            // gridColumnMeetingName
            // 
            this.gridColumnMeetingName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.gridColumnMeetingName.Caption = "Title";
            this.gridColumnMeetingName.FieldName = "Name";
            this.gridColumnMeetingName.Name = "gridColumnMeetingName";
            this.gridColumnMeetingName.Visible = true;
            this.gridColumnMeetingName.VisibleIndex = 1;
            this.gridColumnMeetingName.Width = 208;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLeft.Controls.Add(this.popupContainerControl1);
            this.pnlLeft.Controls.Add(this.gcMeetings);
            this.pnlLeft.Controls.Add(this.panelControl1);
            this.pnlLeft.Controls.Add(this.panelControl2);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.MaximumSize = new System.Drawing.Size(350, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(230, 498);
            this.pnlLeft.TabIndex = 0;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.AlwaysScrollActiveControlIntoView = false;
            this.popupContainerControl1.AutoSize = true;
            this.popupContainerControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.popupContainerControl1.Controls.Add(this.imMeetingFilterPanel1);
            this.popupContainerControl1.Location = new System.Drawing.Point(4, 53);
            this.popupContainerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(181, 108);
            this.popupContainerControl1.TabIndex = 14;
            // 
            // imMeetingFilterPanel1
            // 
            this.imMeetingFilterPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.imMeetingFilterPanel1.FilterData = null;
            this.imMeetingFilterPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imMeetingFilterPanel1.Location = new System.Drawing.Point(0, 0);
            this.imMeetingFilterPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.imMeetingFilterPanel1.Name = "imMeetingFilterPanel1";
            this.imMeetingFilterPanel1.Size = new System.Drawing.Size(181, 108);
            this.imMeetingFilterPanel1.TabIndex = 0;
            this.imMeetingFilterPanel1.FilterDataChanged += new System.EventHandler(this.imMeetingFilterPanel1_FilterDataChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.edtSearchMeetings);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 25);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(230, 22);
            this.panelControl1.TabIndex = 4;
            // 
            // edtSearchMeetings
            // 
            this.edtSearchMeetings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtSearchMeetings.EditValue = "";
            this.edtSearchMeetings.Location = new System.Drawing.Point(4, 1);
            this.edtSearchMeetings.Name = "edtSearchMeetings";
            this.edtSearchMeetings.Properties.ActionButtonIndex = 1;
            this.edtSearchMeetings.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.edtSearchMeetings.Properties.Appearance.Options.UseBorderColor = true;
            this.edtSearchMeetings.Properties.AutoHeight = false;
            this.edtSearchMeetings.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            editorButtonImageOptions13.Image = global::iMeetingX.Properties.Resources.Search_glyph71GrayNoHalo_16x;
            serializableAppearanceObject9.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject9.Options.UseBackColor = true;
            serializableAppearanceObject9.Options.UseFont = true;
            serializableAppearanceObject10.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject10.Options.UseBackColor = true;
            serializableAppearanceObject10.Options.UseFont = true;
            serializableAppearanceObject11.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject11.Options.UseBackColor = true;
            serializableAppearanceObject11.Options.UseFont = true;
            serializableAppearanceObject12.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject12.Options.UseBackColor = true;
            serializableAppearanceObject12.Options.UseFont = true;
            serializableAppearanceObject13.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject13.Options.UseBackColor = true;
            serializableAppearanceObject13.Options.UseFont = true;
            serializableAppearanceObject14.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject14.Options.UseBackColor = true;
            serializableAppearanceObject14.Options.UseFont = true;
            serializableAppearanceObject15.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject15.Options.UseBackColor = true;
            serializableAppearanceObject15.Options.UseFont = true;
            serializableAppearanceObject16.BackColor = System.Drawing.SystemColors.Window;
            serializableAppearanceObject16.Options.UseBackColor = true;
            serializableAppearanceObject16.Options.UseFont = true;
            this.edtSearchMeetings.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions13, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null),
            new DevExpress.XtraEditors.Controls.EditorButton(unchecked((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5)), "", -1, true, true, false, editorButtonImageOptions14, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null)});
            this.edtSearchMeetings.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.edtSearchMeetings.Properties.PopupControl = this.popupContainerControl1;
            this.edtSearchMeetings.Properties.PopupSizeable = false;
            this.edtSearchMeetings.Properties.ShowPopupCloseButton = false;
            this.edtSearchMeetings.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.edtSearchMeetings.Properties.ValidateOnEnterKey = true;
            this.edtSearchMeetings.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtSearchMeetings.Size = new System.Drawing.Size(222, 20);
            this.edtSearchMeetings.TabIndex = 16;
            this.edtSearchMeetings.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.edtSearchMeetings_QueryPopUp);
            this.edtSearchMeetings.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtSearchMeetings_ButtonClick);
            this.edtSearchMeetings.TextChanged += new System.EventHandler(this.edtSearchMeetings_TextChanged);
            this.edtSearchMeetings.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtSearchMeetings_KeyDown);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.lblMeetingsTableHeader);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(230, 25);
            this.panelControl2.TabIndex = 3;
            // 
            // lblMeetingsTableHeader
            // 
            this.lblMeetingsTableHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblMeetingsTableHeader.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMeetingsTableHeader.Appearance.Options.UseFont = true;
            this.lblMeetingsTableHeader.Appearance.Options.UseForeColor = true;
            this.lblMeetingsTableHeader.Location = new System.Drawing.Point(5, 3);
            this.lblMeetingsTableHeader.Name = "lblMeetingsTableHeader";
            this.lblMeetingsTableHeader.Size = new System.Drawing.Size(61, 20);
            this.lblMeetingsTableHeader.TabIndex = 0;
            this.lblMeetingsTableHeader.Text = "Meetings";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(230, 0);
            this.splitter1.MinExtra = 100;
            this.splitter1.MinSize = 100;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 498);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Controls.Add(this.lblEntriesInfo);
            this.pnlMain.Controls.Add(this.fpAttachmentDetails);
            this.pnlMain.Controls.Add(this.lblTemplateData);
            this.pnlMain.Controls.Add(this.lblTemplateLabel);
            this.pnlMain.Controls.Add(this.lblTemplateEntryNotes);
            this.pnlMain.Controls.Add(this.lblTemplateMeetingLocation);
            this.pnlMain.Controls.Add(this.lblTemplateEntryId);
            this.pnlMain.Controls.Add(this.lblTemplateEntryTitle);
            this.pnlMain.Controls.Add(this.lblTemplateMeetingTitle);
            this.pnlMain.Controls.Add(this.gcEntries);
            this.pnlMain.Controls.Add(this.pnlFind);
            this.pnlMain.Controls.Add(this.pnlEntriesHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(233, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(643, 498);
            this.pnlMain.TabIndex = 3;
            // 
            // lblEntriesInfo
            // 
            this.lblEntriesInfo.Appearance.Options.UseTextOptions = true;
            this.lblEntriesInfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblEntriesInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblEntriesInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblEntriesInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblEntriesInfo.Location = new System.Drawing.Point(36, 311);
            this.lblEntriesInfo.Name = "lblEntriesInfo";
            this.lblEntriesInfo.Size = new System.Drawing.Size(561, 13);
            this.lblEntriesInfo.TabIndex = 28;
            this.lblEntriesInfo.Text = "labelControl1";
            this.lblEntriesInfo.Visible = false;
            // 
            // lblTemplateData
            // 
            this.lblTemplateData.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTemplateData.Location = new System.Drawing.Point(272, 198);
            this.lblTemplateData.Name = "lblTemplateData";
            this.lblTemplateData.Size = new System.Drawing.Size(83, 13);
            this.lblTemplateData.TabIndex = 26;
            this.lblTemplateData.Text = "lblTemplateData";
            this.lblTemplateData.Visible = false;
            // 
            // lblTemplateLabel
            // 
            this.lblTemplateLabel.Appearance.Options.UseTextOptions = true;
            this.lblTemplateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTemplateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTemplateLabel.Location = new System.Drawing.Point(116, 198);
            this.lblTemplateLabel.Name = "lblTemplateLabel";
            this.lblTemplateLabel.Size = new System.Drawing.Size(86, 13);
            this.lblTemplateLabel.TabIndex = 26;
            this.lblTemplateLabel.Text = "lblTemplateLabel";
            this.lblTemplateLabel.Visible = false;
            // 
            // lblTemplateEntryNotes
            // 
            this.lblTemplateEntryNotes.Appearance.Options.UseTextOptions = true;
            this.lblTemplateEntryNotes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTemplateEntryNotes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTemplateEntryNotes.Location = new System.Drawing.Point(116, 292);
            this.lblTemplateEntryNotes.MinimumSize = new System.Drawing.Size(0, 13);
            this.lblTemplateEntryNotes.Name = "lblTemplateEntryNotes";
            this.lblTemplateEntryNotes.Size = new System.Drawing.Size(344, 13);
            this.lblTemplateEntryNotes.TabIndex = 25;
            this.lblTemplateEntryNotes.Text = "lblTemplateEntryNotes";
            this.lblTemplateEntryNotes.Visible = false;
            // 
            // lblTemplateMeetingLocation
            // 
            this.lblTemplateMeetingLocation.Appearance.Options.UseTextOptions = true;
            this.lblTemplateMeetingLocation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTemplateMeetingLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTemplateMeetingLocation.Location = new System.Drawing.Point(116, 237);
            this.lblTemplateMeetingLocation.MinimumSize = new System.Drawing.Size(0, 13);
            this.lblTemplateMeetingLocation.Name = "lblTemplateMeetingLocation";
            this.lblTemplateMeetingLocation.Size = new System.Drawing.Size(344, 13);
            this.lblTemplateMeetingLocation.TabIndex = 25;
            this.lblTemplateMeetingLocation.Text = "lblTemplateMeetingLocation";
            this.lblTemplateMeetingLocation.Visible = false;
            // 
            // lblTemplateEntryId
            // 
            this.lblTemplateEntryId.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblTemplateEntryId.Appearance.Options.UseFont = true;
            this.lblTemplateEntryId.Appearance.Options.UseTextOptions = true;
            this.lblTemplateEntryId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTemplateEntryId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTemplateEntryId.Location = new System.Drawing.Point(116, 256);
            this.lblTemplateEntryId.Name = "lblTemplateEntryId";
            this.lblTemplateEntryId.Size = new System.Drawing.Size(98, 13);
            this.lblTemplateEntryId.TabIndex = 24;
            this.lblTemplateEntryId.Text = "lblTemplateEntryId";
            this.lblTemplateEntryId.Visible = false;
            // 
            // lblTemplateEntryTitle
            // 
            this.lblTemplateEntryTitle.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblTemplateEntryTitle.Appearance.Options.UseFont = true;
            this.lblTemplateEntryTitle.Appearance.Options.UseTextOptions = true;
            this.lblTemplateEntryTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTemplateEntryTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTemplateEntryTitle.Location = new System.Drawing.Point(116, 273);
            this.lblTemplateEntryTitle.MinimumSize = new System.Drawing.Size(0, 13);
            this.lblTemplateEntryTitle.Name = "lblTemplateEntryTitle";
            this.lblTemplateEntryTitle.Size = new System.Drawing.Size(344, 13);
            this.lblTemplateEntryTitle.TabIndex = 24;
            this.lblTemplateEntryTitle.Text = "lblTemplateEntryTitle";
            this.lblTemplateEntryTitle.Visible = false;
            // 
            // lblTemplateMeetingTitle
            // 
            this.lblTemplateMeetingTitle.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblTemplateMeetingTitle.Appearance.Options.UseFont = true;
            this.lblTemplateMeetingTitle.Appearance.Options.UseTextOptions = true;
            this.lblTemplateMeetingTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTemplateMeetingTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTemplateMeetingTitle.Location = new System.Drawing.Point(116, 218);
            this.lblTemplateMeetingTitle.MinimumSize = new System.Drawing.Size(0, 13);
            this.lblTemplateMeetingTitle.Name = "lblTemplateMeetingTitle";
            this.lblTemplateMeetingTitle.Size = new System.Drawing.Size(344, 13);
            this.lblTemplateMeetingTitle.TabIndex = 24;
            this.lblTemplateMeetingTitle.Text = "lblTemplateMeetingTitle";
            this.lblTemplateMeetingTitle.Visible = false;
            // 
            // pnlFind
            // 
            this.pnlFind.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFind.Appearance.Options.UseBackColor = true;
            this.pnlFind.AutoSize = true;
            this.pnlFind.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlFind.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlFind.Controls.Add(this.tableLayoutPanel1);
            this.pnlFind.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFind.Location = new System.Drawing.Point(0, 26);
            this.pnlFind.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFind.Name = "pnlFind";
            this.pnlFind.Size = new System.Drawing.Size(643, 59);
            this.pnlFind.TabIndex = 21;
            this.pnlFind.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.edtFind, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.standaloneBarDockControlFind, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(643, 58);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // edtFind
            // 
            this.edtFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtFind.Location = new System.Drawing.Point(5, 5);
            this.edtFind.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
            this.edtFind.Name = "edtFind";
            this.edtFind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(10)), "", -1, true, false, false, editorButtonImageOptions15)});
            this.edtFind.Properties.NullValuePrompt = "Search";
            this.edtFind.Properties.NullValuePromptShowForEmptyValue = true;
            this.edtFind.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtFind.Size = new System.Drawing.Size(633, 20);
            this.edtFind.TabIndex = 0;
            this.edtFind.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtFind_ButtonClick);
            this.edtFind.TextChanged += new System.EventHandler(this.edtFind_TextChanged);
            // 
            // pnlEntriesHeader
            // 
            this.pnlEntriesHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlEntriesHeader.Controls.Add(this.lblEntriesHeader);
            this.pnlEntriesHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEntriesHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlEntriesHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEntriesHeader.Name = "pnlEntriesHeader";
            this.pnlEntriesHeader.Size = new System.Drawing.Size(643, 26);
            this.pnlEntriesHeader.TabIndex = 22;
            // 
            // lblEntriesHeader
            // 
            this.lblEntriesHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEntriesHeader.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblEntriesHeader.Appearance.Options.UseFont = true;
            this.lblEntriesHeader.Appearance.Options.UseForeColor = true;
            this.lblEntriesHeader.Location = new System.Drawing.Point(5, 3);
            this.lblEntriesHeader.Name = "lblEntriesHeader";
            this.lblEntriesHeader.Size = new System.Drawing.Size(202, 20);
            this.lblEntriesHeader.TabIndex = 0;
            this.lblEntriesHeader.Text = "Activities, Decisions and Notes";
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = -1;
            // 
            // findTimer
            // 
            this.findTimer.Interval = 200;
            this.findTimer.Tick += new System.EventHandler(this.findTimer_Tick);
            // 
            // pmMeeting
            // 
            this.pmMeeting.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDeleteMeeting)});
            this.pmMeeting.Manager = this.barManager1;
            this.pmMeeting.Name = "pmMeeting";
            // 
            // attachmentDetailTimer
            // 
            this.attachmentDetailTimer.Tick += new System.EventHandler(this.attachmentDetailTimer_Tick);
            // 
            // UCArchive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UCArchive";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEntriesMeeting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpAttachmentDetails)).EndInit();
            this.fpAttachmentDetails.ResumeLayout(false);
            this.fpAttachmentDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.flyoutPanelControl1.ResumeLayout(false);
            this.flyoutPanelControl1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMeetingDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMeetings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMeetings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtSearchMeetings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFind)).EndInit();
            this.pnlFind.ResumeLayout(false);
            this.pnlFind.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEntriesHeader)).EndInit();
            this.pnlEntriesHeader.ResumeLayout(false);
            this.pnlEntriesHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmMeeting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
