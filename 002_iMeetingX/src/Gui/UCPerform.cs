/*
 * Runs the screen where users pick a saved filter, then a meeting, then review and edit that
 * meeting's entries. On the left, a filters grid sits above a meetings grid; each meeting row can
 * expand into a detail view grouped by detail type. The centre holds the entries grid with a find
 * box, and the right holds an inspector and an attachment grid. The focused entry row is the state
 * everything else shares: selection changes feed the menus, the inspector, the attachment list and
 * the main form. Localize (run by the constructor) captions the view and clears it; the data load
 * follows when FormMain hands the view its project, and OnUnload saves the bar layout that Localize
 * restores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using iMeetingX.DataModel;
using iMeetingX.DC;
using iMeetingX.Properties;

namespace iMeetingX.Gui
{
    public partial class UCPerform : UCBase
    {
        #region Private Members
        private IMMeetingEntryFilter _currentFilter;
        private int gcEntriesSortColumnIndex = -1;

        /// <summary>
        /// Assigned in the constructor from the Expand16 and Collapse16 resources.
        /// </summary>
        private Image iconHasNext;
        private Image iconHasPrevious;

        /// <summary>
        /// These cache the detail view's first three columns after InitializeComponent, so Localize
        /// can caption them without looking them up again.
        /// </summary>
        private GridColumn _gcMeetingDetailId;
        private GridColumn _gcDetailsTitle;
        private GridColumn _gcDetailImage;
        /// <summary>
        /// Cleared whenever the host form closes.
        /// </summary>
        private bool _updateMeetings;
        private DateTime _dueDateOld = DateTime.MinValue;
        private DateTime _variantDate = DateTime.MinValue;

        /// <summary>
        /// Guard flag set while barManager1_SelectedLinksChanged writes cbxEntryState. A nested
        /// call during that write skips the update instead of writing again.
        /// </summary>
        private bool _editCBHElocked;
        private GridHitInfo hitInfo;

        /// <summary>
        /// Two-column table (ImageId, Description) with one row per FilterSearchType, filled in the
        /// constructor.
        /// </summary>
        private DataTable dtFilterTypes;

        private int _editMeetingId;

        private bool isBlurFocusSettings;
        #endregion

        #region Designer
        /// <summary>
        /// Designer setup. The meetings grid gets one detail level named "Details", with
        /// gridViewMeetingDetails as its template. That view is grouped by DetailTypeAsInt and
        /// sorted by type, then by id. gcMeetingDetailId and gcEntriesCount are unbound integer
        /// columns, filled by the CustomUnboundColumnData handlers. The remaining configuration
        /// continues in InitializeComponentPart2 to Part4, which are called at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            gridViewMeetingDetails = new GridView();
            gcMeetingDetailId = new GridColumn();
            gcDetailTitle = new GridColumn();
            gcDetailImage = new GridColumn();
            repositoryItemPictureEdit2 = new RepositoryItemPictureEdit();
            gcDetailType = new GridColumn();
            gcMeetings = new GridControl();
            gridViewMeetings = new GridView();
            gridColumnMeetingState = new GridColumn();
            gridColumnMeetingName = new GridColumn();
            gcEntriesCount = new GridColumn();
            imChangeDefaultFontControl1 = new iMeetingX.Gui.Controls.IMChangeDefaultFontControl();
            pnlLeft = new PanelControl();
            pnlMeetings = new PanelControl();
            popupContainerControl1 = new PopupContainerControl();
            imMeetingFilterPanel1 = new iMeetingX.Gui.Controls.IMMeetingFilterPanel();
            standaloneBarDockMeetings = new StandaloneBarDockControl();
            barManager1 = new BarManager(components);
            barMeetingsCommands = new Bar();
            bbiMeetingArchive = new BarButtonItem();
            bbiMeetingDelete = new BarButtonItem();
            bbiMeetingOptions = new BarButtonItem();
            pmMeetings = new PopupMenu(components);
            bbiMeetingSendMeetingMinutes = new BarButtonItem();
            bbiMeetingPrintMeetingMinutes = new BarButtonItem();
            bar6 = new Bar();
            bbiFilterAdd = new BarButtonItem();
            bbiFilterDelete = new BarButtonItem();
            bbiFilterOptions = new BarButtonItem();
            pmFilters = new PopupMenu(components);
            bbiFilterEdit = new BarButtonItem();
            bbiFilterToggleDisplaySettings = new BarButtonItem();
            standaloneBarDockFilters = new StandaloneBarDockControl();
            BarEntryCommands = new Bar();
            bbiEntryAdd = new BarButtonItem();
            pmAddEntry = new PopupMenu(components);
            bbiEntryAddActivity = new BarButtonItem();
            bbiEntryAddDecision = new BarButtonItem();
            bbiEntryAddNote = new BarButtonItem();
            bbiEntryAddRequirement = new BarButtonItem();
            bbiEntryDelete = new BarButtonItem();
            bbiEntriesRefresh = new BarButtonItem();
            bbiEntryOptions = new BarButtonItem();
            pmEntries = new PopupMenu(components);
            bbiEntryDuplicate = new BarButtonItem();
            bbiEntrySendEntries = new BarButtonItem();
            bbiEntryPrintEntries = new BarButtonItem();
            bbiEntriesExport = new BarButtonItem();
            bbiEntryShowLog = new BarButtonItem();
            bbiEntryClearChangeLog = new BarButtonItem();
            bsiEntryType = new BarSubItem();
            bbiEntryTypeActionItem = new BarButtonItem();
            bbiEntryTypeDecision = new BarButtonItem();
            bbiEntryTypeNote = new BarButtonItem();
            bbiEntryTypeRequirement = new BarButtonItem();
            bsiEntryState = new BarSubItem();
            bbiEntryStateWaiting = new BarButtonItem();
            bbiEntryStateOpen = new BarButtonItem();
            bbiEntryStateInProgress = new BarButtonItem();
            bbiEntryStateDone = new BarButtonItem();
            bbiEntryStateObsolete = new BarButtonItem();
            bsiEntryPriority = new BarSubItem();
            bbiEntryPriorityNone = new BarButtonItem();
            bbiEntryPriorityLow = new BarButtonItem();
            bbiEntryPriorityNormal = new BarButtonItem();
            bbiEntryPriorityHigh = new BarButtonItem();
            bsiEntryFollowUp = new BarSubItem();
            bbiEntryFollowUpToday = new BarButtonItem();
            bbiEntryFollowUpTomorrow = new BarButtonItem();
            bbiEntryFollowUpThisWeek = new BarButtonItem();
            bbiEntryFollowUpNextWeek = new BarButtonItem();
            bbiEntryFollowUpNoDate = new BarButtonItem();
            bbiEntriesAppearence = new BarButtonItem();
            standaloneBarDockControl1 = new StandaloneBarDockControl();
            AttachmentCommands = new Bar();
            bbiAttachmentAdd = new BarButtonItem();
            bbiAttachmentRemove = new BarButtonItem();
            bbiAttachmentOptions = new BarButtonItem();
            pmEntryAttachments = new PopupMenu(components);
            bbiEntryAttachmentAdd = new BarButtonItem();
            bbiEntryAttachmentOpen = new BarButtonItem();
            bbiEntryAttachmentSaveAs = new BarButtonItem();
            bbiEntryAttachmentProps = new BarButtonItem();
            bbiEntryAttachmentRemove = new BarButtonItem();
            standaloneBarDockAttachments = new StandaloneBarDockControl();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            bbiAttachmentSaveAs = new BarButtonItem();
            bbiAttachmentOpen = new BarButtonItem();
            bbiParticipantShow = new BarButtonItem();
            bbiEntryAddAttachment = new BarButtonItem();
            bbiAttachmentProps = new BarButtonItem();
            pmAttachment = new PopupMenu(components);
            bbiAttachmentProperties = new BarButtonItem();
            bsiParticipantState = new BarSubItem();
            bbiParticipantStatePresent = new BarButtonItem();
            bbiParticipantStateAbsent = new BarButtonItem();
            bbiParticipantStateAbsentUnexcused = new BarButtonItem();
            bbiParticipantSendMeetingMinutes = new BarButtonItem();
            bbiAddOneDay = new BarButtonItem();
            bbiAddOneWeek = new BarButtonItem();
            bbiAddOneMonth = new BarButtonItem();
            bbiShowAgendaItemProps = new BarButtonItem();
            panelControl1 = new PanelControl();
            edtSearchMeetings = new PopupContainerEdit();
            panelControl2 = new PanelControl();
            lblMeetingsTableHeader = new LabelControl();
            splitter3 = new iMeetingX.Gui.Controls.IMSplitter();
            pnlFilter = new PanelControl();
            gcFilters = new GridControl();
            gridViewFilters = new GridView();
            gcFilterImage = new GridColumn();
            repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            gcFilterTitle = new GridColumn();
            gcFilterCount = new GridColumn();
            panelControl6 = new PanelControl();
            lblFiltersTableHeader = new LabelControl();
            imageList1 = new ImageList(components);
            splitter1 = new iMeetingX.Gui.Controls.IMSplitter();
            pnlMain = new PanelControl();
            fpAttachmentDetails = new FlyoutPanel();
            flyoutPanelControl1 = new FlyoutPanelControl();
            panel3 = new Panel();
            separatorControl1 = new SeparatorControl();
            buttonPanel = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonPanelControl();
            gcEntries = new GridControl();
            gridViewEntries = new iMeetingX.Gui.Controls.IMMeetingEntryGrid();
            gcEntryType = new GridColumn();
            gcEntryTitle = new GridColumn();
            repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            gcEntryPriority = new GridColumn();
            gcEntryState = new GridColumn();
            gcEntryGTDGroupId = new GridColumn();
            gcEntryPrototypeEnabled = new GridColumn();
            gcEntryPrototypeDisabled = new GridColumn();
            gcEntryUid = new GridColumn();
            gcEntryMeetingLink = new GridColumn();
            pnlEntriesFooter = new PanelControl();
            pnlFilterEditor = new PanelControl();
            btnFilterEditorDone = new SimpleButton();
            edtFilterName = new TextEdit();
            pnlFind = new PanelControl();
            btnFindDone = new SimpleButton();
            edtFind = new ButtonEdit();
            pnlEntriesHeader = new PanelControl();
            lblEntriesHeader = new LabelControl();
            lblMeetingsStatus = new LabelControl();
            editTimer = new System.Windows.Forms.Timer(components);
            saveFileDialog1 = new SaveFileDialog();
            pmParticipant = new PopupMenu(components);
            openFileDialog1 = new OpenFileDialog();
            findTimer = new System.Windows.Forms.Timer(components);
            folderBrowserDialog1 = new FolderBrowserDialog();
            splitter2 = new iMeetingX.Gui.Controls.IMSplitter();
            panelRight = new PanelControl();
            pnlInspector = new Panel();
            pnlInspectorAttachments = new iMeetingX.Gui.Controls.IMCollapseablePanel();
            gcEntryAttachments = new GridControl();
            gridViewEntryAttachments = new GridView();
            gcAttachmentIcon = new GridColumn();
            gcAttachmentName = new GridColumn();
            pnlInspectorMeetingLinks = new iMeetingX.Gui.Controls.IMCollapseablePanel();
            gcMeetingLinks = new GridControl();
            gridViewMeetingLinks = new GridView();
            gcMeetingLinkCheck = new GridColumn();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            gcMeetingLinkName = new GridColumn();
            gcMeetingLinkAgenda = new GridColumn();
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            gcMeetingLinkGroupId = new GridColumn();
            pnlInspectorInformation = new iMeetingX.Gui.Controls.IMCollapseablePanel();
            separatorControl2 = new SeparatorControl();
            edtEntryDueDate = new DateEdit();
            cbxEntryPriority = new ImageComboBoxEdit();
            edtEntryStartDate = new DateEdit();
            lblEntryLastChange = new LabelControl();
            lblInspectorLastChange = new LabelControl();
            lblEntryCreated = new LabelControl();
            lblInspectorCreated = new LabelControl();
            lblInspectorDueDate = new LabelControl();
            lblInspectorStartDate = new LabelControl();
            cbxEntryResponsible = new LookUpEdit();
            lblInspectorPriority = new LabelControl();
            lblInspectorResponsible = new LabelControl();
            tableLayoutPanel4 = new TableLayoutPanel();
            cbxEntryState = new ImageComboBoxEdit();
            cbxEntryType = new ImageComboBoxEdit();
            lblInspectorType = new LabelControl();
            lblInspectorState = new LabelControl();
            pnlInspectorDescription = new iMeetingX.Gui.Controls.IMCollapseablePanel();
            edtEntryDescription = new MemoEdit();
            pnlInspectorTitle = new iMeetingX.Gui.Controls.IMCollapseablePanel();
            edtEntryTitle = new MemoEdit();
            lblEntryInspectorState = new LabelControl();
            pmDateMove = new PopupMenu(components);
            pmAgendaItem = new PopupMenu(components);
            ((ISupportInitialize)(gridViewMeetingDetails)).BeginInit();
            ((ISupportInitialize)(repositoryItemPictureEdit2)).BeginInit();
            ((ISupportInitialize)(gcMeetings)).BeginInit();
            ((ISupportInitialize)(gridViewMeetings)).BeginInit();
            ((ISupportInitialize)(pnlLeft)).BeginInit();
            pnlLeft.SuspendLayout();
            ((ISupportInitialize)(pnlMeetings)).BeginInit();
            pnlMeetings.SuspendLayout();
            ((ISupportInitialize)(popupContainerControl1)).BeginInit();
            popupContainerControl1.SuspendLayout();
            ((ISupportInitialize)(barManager1)).BeginInit();
            ((ISupportInitialize)(pmMeetings)).BeginInit();
            ((ISupportInitialize)(pmFilters)).BeginInit();
            ((ISupportInitialize)(pmAddEntry)).BeginInit();
            ((ISupportInitialize)(pmEntries)).BeginInit();
            ((ISupportInitialize)(pmEntryAttachments)).BeginInit();
            ((ISupportInitialize)(pmAttachment)).BeginInit();
            ((ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)(edtSearchMeetings.Properties)).BeginInit();
            ((ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((ISupportInitialize)(pnlFilter)).BeginInit();
            pnlFilter.SuspendLayout();
            ((ISupportInitialize)(gcFilters)).BeginInit();
            ((ISupportInitialize)(gridViewFilters)).BeginInit();
            ((ISupportInitialize)(repositoryItemPictureEdit1)).BeginInit();
            ((ISupportInitialize)(panelControl6)).BeginInit();
            panelControl6.SuspendLayout();
            ((ISupportInitialize)(pnlMain)).BeginInit();
            pnlMain.SuspendLayout();
            ((ISupportInitialize)(fpAttachmentDetails)).BeginInit();
            fpAttachmentDetails.SuspendLayout();
            ((ISupportInitialize)(flyoutPanelControl1)).BeginInit();
            flyoutPanelControl1.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)(separatorControl1)).BeginInit();
            ((ISupportInitialize)(gcEntries)).BeginInit();
            ((ISupportInitialize)(gridViewEntries)).BeginInit();
            ((ISupportInitialize)(repositoryItemMemoEdit1)).BeginInit();
            ((ISupportInitialize)(pnlEntriesFooter)).BeginInit();
            pnlEntriesFooter.SuspendLayout();
            ((ISupportInitialize)(pnlFilterEditor)).BeginInit();
            pnlFilterEditor.SuspendLayout();
            ((ISupportInitialize)(edtFilterName.Properties)).BeginInit();
            ((ISupportInitialize)(pnlFind)).BeginInit();
            pnlFind.SuspendLayout();
            ((ISupportInitialize)(edtFind.Properties)).BeginInit();
            ((ISupportInitialize)(pnlEntriesHeader)).BeginInit();
            pnlEntriesHeader.SuspendLayout();
            ((ISupportInitialize)(pmParticipant)).BeginInit();
            ((ISupportInitialize)(panelRight)).BeginInit();
            panelRight.SuspendLayout();
            pnlInspector.SuspendLayout();
            pnlInspectorAttachments.SuspendLayout();
            ((ISupportInitialize)(gcEntryAttachments)).BeginInit();
            ((ISupportInitialize)(gridViewEntryAttachments)).BeginInit();
            pnlInspectorMeetingLinks.SuspendLayout();
            ((ISupportInitialize)(gcMeetingLinks)).BeginInit();
            ((ISupportInitialize)(gridViewMeetingLinks)).BeginInit();
            ((ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            ((ISupportInitialize)(repositoryItemComboBox1)).BeginInit();
            pnlInspectorInformation.SuspendLayout();
            ((ISupportInitialize)(separatorControl2)).BeginInit();
            ((ISupportInitialize)(edtEntryDueDate.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(edtEntryDueDate.Properties)).BeginInit();
            ((ISupportInitialize)(cbxEntryPriority.Properties)).BeginInit();
            ((ISupportInitialize)(edtEntryStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(edtEntryStartDate.Properties)).BeginInit();
            ((ISupportInitialize)(cbxEntryResponsible.Properties)).BeginInit();
            tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)(cbxEntryState.Properties)).BeginInit();
            ((ISupportInitialize)(cbxEntryType.Properties)).BeginInit();
            pnlInspectorDescription.SuspendLayout();
            ((ISupportInitialize)(edtEntryDescription.Properties)).BeginInit();
            pnlInspectorTitle.SuspendLayout();
            ((ISupportInitialize)(edtEntryTitle.Properties)).BeginInit();
            ((ISupportInitialize)(pmDateMove)).BeginInit();
            ((ISupportInitialize)(pmAgendaItem)).BeginInit();
            SuspendLayout();
            // 
            // gridViewMeetingDetails
            // 
            gridViewMeetingDetails.Columns.AddRange(new GridColumn[] {
                gcMeetingDetailId,
                gcDetailTitle,
                gcDetailImage,
                gcDetailType});
            gridViewMeetingDetails.FocusRectStyle = DrawFocusRectStyle.None;
            gridViewMeetingDetails.GridControl = gcMeetings;
            gridViewMeetingDetails.GroupCount = 1;
            gridViewMeetingDetails.HorzScrollVisibility = ScrollVisibility.Never;
            gridViewMeetingDetails.Name = "gridViewMeetingDetails";
            gridViewMeetingDetails.OptionsBehavior.Editable = false;
            gridViewMeetingDetails.OptionsCustomization.AllowFilter = false;
            gridViewMeetingDetails.OptionsCustomization.AllowGroup = false;
            gridViewMeetingDetails.OptionsCustomization.AllowSort = false;
            gridViewMeetingDetails.OptionsMenu.EnableColumnMenu = false;
            gridViewMeetingDetails.OptionsMenu.EnableFooterMenu = false;
            gridViewMeetingDetails.OptionsMenu.EnableGroupPanelMenu = false;
            gridViewMeetingDetails.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridViewMeetingDetails.OptionsSelection.MultiSelect = true;
            gridViewMeetingDetails.OptionsView.AutoCalcPreviewLineCount = true;
            gridViewMeetingDetails.OptionsView.RowAutoHeight = true;
            gridViewMeetingDetails.OptionsView.ShowColumnHeaders = false;
            gridViewMeetingDetails.OptionsView.ShowGroupPanel = false;
            gridViewMeetingDetails.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            gridViewMeetingDetails.OptionsView.ShowPreview = true;
            gridViewMeetingDetails.OptionsView.ShowPreviewRowLines = DefaultBoolean.False;
            gridViewMeetingDetails.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            gridViewMeetingDetails.PreviewFieldName = "Description";
            gridViewMeetingDetails.PreviewIndent = 26;
            gridViewMeetingDetails.PreviewLineCount = 2;
            gridViewMeetingDetails.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(gcDetailType, ColumnSortOrder.Ascending),
                new GridColumnSortInfo(gcMeetingDetailId, ColumnSortOrder.Ascending)});
            gridViewMeetingDetails.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(gridViewMeetingDetails_CustomDrawGroupRow);
            gridViewMeetingDetails.PopupMenuShowing += new PopupMenuShowingEventHandler(gridViewMeetingDetails_PopupMenuShowing);
            gridViewMeetingDetails.GroupRowCollapsing += new RowAllowEventHandler(gridViewMeetingDetails_GroupRowCollapsing);
            gridViewMeetingDetails.EndGrouping += new EventHandler(gridViewMeetingDetails_EndGrouping);
            gridViewMeetingDetails.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridViewMeetingDetails_CustomUnboundColumnData);
            gridViewMeetingDetails.MouseWheel += new MouseEventHandler(gridViewMeetingDetails_MouseWheel);
            gridViewMeetingDetails.DoubleClick += new EventHandler(gridViewMeetingDetails_DoubleClick);
            // 
            // gcMeetingDetailId
            // 
            gcMeetingDetailId.AppearanceCell.Options.UseTextOptions = true;
            gcMeetingDetailId.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gcMeetingDetailId.Caption = "gridColumn1";
            gcMeetingDetailId.FieldName = "gcMeetingDetailId";
            gcMeetingDetailId.Name = "gcMeetingDetailId";
            gcMeetingDetailId.OptionsColumn.AllowSize = false;
            gcMeetingDetailId.OptionsColumn.FixedWidth = true;
            gcMeetingDetailId.UnboundType = UnboundColumnType.Integer;
            gcMeetingDetailId.Visible = true;
            gcMeetingDetailId.VisibleIndex = 0;
            gcMeetingDetailId.Width = 25;
            // 
            // gcDetailTitle
            // 
            gcDetailTitle.AppearanceCell.Options.UseTextOptions = true;
            gcDetailTitle.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
            gcDetailTitle.Caption = "gridColumn1";
            gcDetailTitle.FieldName = "Title";
            gcDetailTitle.Name = "gcDetailTitle";
            gcDetailTitle.Visible = true;
            gcDetailTitle.VisibleIndex = 1;
            // 
            // gcDetailImage
            // 
            gcDetailImage.Caption = "Image";
            gcDetailImage.ColumnEdit = repositoryItemPictureEdit2;
            gcDetailImage.FieldName = "Image";
            gcDetailImage.MaxWidth = 22;
            gcDetailImage.MinWidth = 22;
            gcDetailImage.Name = "gcDetailImage";
            gcDetailImage.OptionsColumn.FixedWidth = true;
            gcDetailImage.Visible = true;
            gcDetailImage.VisibleIndex = 2;
            gcDetailImage.Width = 22;
            // 
            // repositoryItemPictureEdit2
            // 
            repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            repositoryItemPictureEdit2.NullText = " ";
            repositoryItemPictureEdit2.PictureAlignment = ContentAlignment.TopLeft;
            repositoryItemPictureEdit2.ReadOnly = true;
            repositoryItemPictureEdit2.ShowMenu = false;
            repositoryItemPictureEdit2.SizeMode = PictureSizeMode.Squeeze;
            // 
            // gcDetailType
            // 
            gcDetailType.FieldName = "DetailTypeAsInt";
            gcDetailType.GroupInterval = ColumnGroupInterval.Value;
            gcDetailType.Name = "gcDetailType";
            gcDetailType.OptionsColumn.AllowSize = false;
            gcDetailType.OptionsColumn.FixedWidth = true;
            gcDetailType.Width = 20;
            // 
            // gcMeetings
            // 
            gcMeetings.AllowDrop = true;
            gcMeetings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridLevelNode1.LevelTemplate = gridViewMeetingDetails;
            gridLevelNode1.RelationName = "Details";
            gcMeetings.LevelTree.Nodes.AddRange(new GridLevelNode[] {
                gridLevelNode1});
            gcMeetings.Location = new Point(0, 53);
            gcMeetings.MainView = gridViewMeetings;
            gcMeetings.Margin = new Padding(0, 6, 0, 0);
            gcMeetings.Name = "gcMeetings";
            gcMeetings.RepositoryItems.AddRange(new RepositoryItem[] {
                repositoryItemPictureEdit2});
            gcMeetings.ShowOnlyPredefinedDetails = true;
            gcMeetings.Size = new Size(250, 190);
            gcMeetings.TabIndex = 5;
            gcMeetings.ViewCollection.AddRange(new BaseView[] {
                gridViewMeetings,
                gridViewMeetingDetails});
            gcMeetings.ProcessGridKey += new KeyEventHandler(gcMeetings_ProcessGridKey);
            gcMeetings.FocusedViewChanged += new ViewFocusEventHandler(gcMeetings_FocusedViewChanged);
            gcMeetings.DragDrop += new DragEventHandler(gcMeetings_DragDrop);
            gcMeetings.DragEnter += new DragEventHandler(gcMeetings_DragEnter);
            gcMeetings.DragOver += new DragEventHandler(gcMeetings_DragOver);
            gcMeetings.DragLeave += new EventHandler(gcMeetings_DragLeave);
            gcMeetings.Paint += new PaintEventHandler(gcMeetings_Paint);
            gcMeetings.Enter += new EventHandler(gcMeetings_Enter);
            gcMeetings.MouseDown += new MouseEventHandler(gcMeetings_MouseDown);
            gcMeetings.MouseMove += new MouseEventHandler(gcMeetings_MouseMove);
            gcMeetings.MouseUp += new MouseEventHandler(gcMeetings_MouseUp);
            // 
            // gridViewMeetings
            // 
            gridViewMeetings.BorderStyle = BorderStyles.NoBorder;
            gridViewMeetings.Columns.AddRange(new GridColumn[] {
                gridColumnMeetingState,
                gridColumnMeetingName,
                gcEntriesCount});
            gridViewMeetings.FocusRectStyle = DrawFocusRectStyle.None;
            gridViewMeetings.GridControl = gcMeetings;
            gridViewMeetings.HorzScrollVisibility = ScrollVisibility.Never;
            gridViewMeetings.LevelIndent = 6;
            gridViewMeetings.Name = "gridViewMeetings";
            gridViewMeetings.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            gridViewMeetings.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            gridViewMeetings.OptionsBehavior.Editable = false;
            gridViewMeetings.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDownFocused;
            gridViewMeetings.OptionsBehavior.ReadOnly = true;
            gridViewMeetings.OptionsCustomization.AllowColumnMoving = false;
            gridViewMeetings.OptionsCustomization.AllowColumnResizing = false;
            gridViewMeetings.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            gridViewMeetings.OptionsDetail.DetailMode = DetailMode.Default;
            gridViewMeetings.OptionsDetail.ShowDetailTabs = false;
            gridViewMeetings.OptionsMenu.EnableColumnMenu = false;
            gridViewMeetings.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridViewMeetings.OptionsSelection.MultiSelect = true;
            gridViewMeetings.OptionsSelection.UseIndicatorForSelection = false;
            gridViewMeetings.OptionsView.ShowColumnHeaders = false;
            gridViewMeetings.OptionsView.ShowDetailButtons = false;
            gridViewMeetings.OptionsView.ShowGroupPanel = false;
            gridViewMeetings.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            gridViewMeetings.OptionsView.ShowIndicator = false;
            gridViewMeetings.OptionsView.ShowPreviewRowLines = DefaultBoolean.False;
            gridViewMeetings.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            gridViewMeetings.PreviewFieldName = "Start";
            gridViewMeetings.PreviewIndent = 0;
            gridViewMeetings.RowHeight = 40;
            gridViewMeetings.CustomDrawCell += new RowCellCustomDrawEventHandler(gridViewMeetings_CustomDrawCell);
            gridViewMeetings.RowStyle += new RowStyleEventHandler(gridViewMeetings_RowStyle);
            gridViewMeetings.MasterRowEmpty += new MasterRowEmptyEventHandler(gridViewMeetings_MasterRowEmpty);
            gridViewMeetings.MasterRowGetChildList += new MasterRowGetChildListEventHandler(gridViewMeetings_MasterRowGetChildList);
            gridViewMeetings.MasterRowGetRelationName += new MasterRowGetRelationNameEventHandler(gridViewMeetings_MasterRowGetRelationName);
            gridViewMeetings.MasterRowGetRelationCount += new MasterRowGetRelationCountEventHandler(gridViewMeetings_MasterRowGetRelationCount);
            gridViewMeetings.PopupMenuShowing += new PopupMenuShowingEventHandler(gridViewMeetings_PopupMenuShowing);
            gridViewMeetings.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gridViewMeetings_SelectionChanged);
            gridViewMeetings.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridViewMeetings_CustomUnboundColumnData);
            gridViewMeetings.MouseWheel += new MouseEventHandler(gridViewMeetings_MouseWheel);
            gridViewMeetings.Click += new EventHandler(gridViewMeetings_Click);
            gridViewMeetings.DoubleClick += new EventHandler(gridViewMeetings_DoubleClick);
            // 
            // gridColumnMeetingState
            // 
            gridColumnMeetingState.Caption = "State";
            gridColumnMeetingState.FieldName = "StateImage";
            gridColumnMeetingState.MaxWidth = 34;
            gridColumnMeetingState.MinWidth = 34;
            gridColumnMeetingState.Name = "gridColumnMeetingState";
            gridColumnMeetingState.Visible = true;
            gridColumnMeetingState.VisibleIndex = 0;
            gridColumnMeetingState.Width = 34;
            // 
            // gridColumnMeetingName
            // 
            gridColumnMeetingName.AppearanceCell.Options.UseTextOptions = true;
            gridColumnMeetingName.AppearanceCell.TextOptions.Trimming = Trimming.EllipsisCharacter;
            gridColumnMeetingName.Caption = "Title";
            gridColumnMeetingName.FieldName = "Name";
            gridColumnMeetingName.Name = "gridColumnMeetingName";
            gridColumnMeetingName.Visible = true;
            gridColumnMeetingName.VisibleIndex = 1;
            gridColumnMeetingName.Width = 121;
            // 
            // gcEntriesCount
            // 
            gcEntriesCount.AppearanceCell.ForeColor = SystemColors.GrayText;
            gcEntriesCount.AppearanceCell.Options.UseForeColor = true;
            gcEntriesCount.AppearanceCell.Options.UseTextOptions = true;
            gcEntriesCount.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gcEntriesCount.AppearanceCell.TextOptions.VAlignment = VertAlignment.Top;
            gcEntriesCount.Caption = "Count";
            gcEntriesCount.FieldName = "gcEntriesCount";
            gcEntriesCount.Name = "gcEntriesCount";
            gcEntriesCount.OptionsColumn.AllowEdit = false;
            gcEntriesCount.OptionsColumn.AllowSize = false;
            gcEntriesCount.OptionsColumn.FixedWidth = true;
            gcEntriesCount.OptionsColumn.ReadOnly = true;
            gcEntriesCount.UnboundType = UnboundColumnType.Integer;
            gcEntriesCount.Visible = true;
            gcEntriesCount.VisibleIndex = 2;
            gcEntriesCount.Width = 25;
            // 
            // imChangeDefaultFontControl1
            // 
            imChangeDefaultFontControl1.DefaultFontProperty = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            imChangeDefaultFontControl1.Location = new Point(0, 0);
            imChangeDefaultFontControl1.Name = "imChangeDefaultFontControl1";
            imChangeDefaultFontControl1.Size = new Size(0, 0);
            imChangeDefaultFontControl1.TabIndex = 0;
            // 
            // pnlLeft
            // 
            pnlLeft.BorderStyle = BorderStyles.NoBorder;
            pnlLeft.Controls.Add(pnlMeetings);
            pnlLeft.Controls.Add(splitter3);
            pnlLeft.Controls.Add(pnlFilter);
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Location = new Point(0, 0);
            pnlLeft.MaximumSize = new Size(350, 0);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new Size(250, 527);
            pnlLeft.TabIndex = 0;
            pnlLeft.Layout += new LayoutEventHandler(pnlLeft_Layout);
            // 
            // pnlMeetings
            // 
            pnlMeetings.BorderStyle = BorderStyles.NoBorder;
            pnlMeetings.Controls.Add(popupContainerControl1);
            pnlMeetings.Controls.Add(standaloneBarDockMeetings);
            pnlMeetings.Controls.Add(gcMeetings);
            pnlMeetings.Controls.Add(panelControl1);
            pnlMeetings.Controls.Add(panelControl2);
            pnlMeetings.Dock = DockStyle.Fill;
            pnlMeetings.Location = new Point(0, 256);
            pnlMeetings.MinimumSize = new Size(0, 95);
            pnlMeetings.Name = "pnlMeetings";
            pnlMeetings.Size = new Size(250, 271);
            pnlMeetings.TabIndex = 5;
            // 
            // popupContainerControl1
            // 
            popupContainerControl1.AlwaysScrollActiveControlIntoView = false;
            popupContainerControl1.AutoSize = true;
            popupContainerControl1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            popupContainerControl1.Controls.Add(imMeetingFilterPanel1);
            popupContainerControl1.Location = new Point(4, 53);
            popupContainerControl1.Margin = new Padding(0);
            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new Size(181, 108);
            popupContainerControl1.TabIndex = 13;
            // 
            // imMeetingFilterPanel1
            // 
            imMeetingFilterPanel1.BackColor = SystemColors.Control;
            imMeetingFilterPanel1.FilterData = null;
            imMeetingFilterPanel1.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            imMeetingFilterPanel1.Location = new Point(0, 0);
            imMeetingFilterPanel1.Margin = new Padding(0);
            imMeetingFilterPanel1.Name = "imMeetingFilterPanel1";
            imMeetingFilterPanel1.Size = new Size(181, 108);
            imMeetingFilterPanel1.TabIndex = 0;
            imMeetingFilterPanel1.FilterDataChanged += new EventHandler(imMeetingFilterPanel1_FilterDataChanged);
            // 
            // standaloneBarDockMeetings
            // 
            standaloneBarDockMeetings.Appearance.BackColor = Color.White;
            standaloneBarDockMeetings.Appearance.Options.UseBackColor = true;
            standaloneBarDockMeetings.CausesValidation = false;
            standaloneBarDockMeetings.Dock = DockStyle.Bottom;
            standaloneBarDockMeetings.Location = new Point(0, 243);
            standaloneBarDockMeetings.Manager = barManager1;
            standaloneBarDockMeetings.Margin = new Padding(0);
            standaloneBarDockMeetings.Name = "standaloneBarDockMeetings";
            standaloneBarDockMeetings.Size = new Size(250, 28);
            standaloneBarDockMeetings.Text = "standaloneBarDockControl1";
            // 
            // barManager1
            // 
            barManager1.AllowCustomization = false;
            barManager1.AllowQuickCustomization = false;
            barManager1.Bars.AddRange(new Bar[] {
                barMeetingsCommands,
                bar6,
                BarEntryCommands,
                AttachmentCommands});
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.DockControls.Add(standaloneBarDockMeetings);
            barManager1.DockControls.Add(standaloneBarDockFilters);
            barManager1.DockControls.Add(standaloneBarDockControl1);
            barManager1.DockControls.Add(standaloneBarDockAttachments);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] {
                bbiMeetingDelete,
                bbiMeetingOptions,
                bbiFilterAdd,
                bbiFilterDelete,
                bbiFilterOptions,
                bbiMeetingArchive,
                bbiAttachmentSaveAs,
                bbiAttachmentOpen,
                bbiMeetingSendMeetingMinutes,
                bbiMeetingPrintMeetingMinutes,
                bbiParticipantShow,
                bbiEntryAdd,
                bbiEntryDelete,
                bbiEntryOptions,
                bbiEntryAddAttachment,
                bsiEntryType,
                bsiEntryState,
                bsiEntryPriority,
                bbiEntryTypeActionItem,
                bbiEntryTypeDecision,
                bbiEntryTypeNote,
                bbiEntryStateOpen,
                bbiEntryStateInProgress,
                bbiEntryStateDone,
                bbiEntryPriorityNone,
                bbiEntryPriorityLow,
                bbiEntryPriorityNormal,
                bbiEntryPriorityHigh,
                bbiEntryAddActivity,
                bbiEntryAddDecision,
                bbiEntryAddNote,
                bbiAttachmentProps,
                bbiEntryDuplicate,
                bsiParticipantState,
                bbiParticipantStatePresent,
                bbiParticipantStateAbsent,
                bbiParticipantStateAbsentUnexcused,
                bbiEntryPrintEntries,
                bbiEntryTypeRequirement,
                bbiEntryStateObsolete,
                bsiEntryFollowUp,
                bbiEntryFollowUpToday,
                bbiEntryFollowUpTomorrow,
                bbiEntryFollowUpThisWeek,
                bbiEntryFollowUpNextWeek,
                bbiEntryFollowUpNoDate,
                bbiEntryAddRequirement,
                bbiEntryShowLog,
                bbiEntryClearChangeLog,
                bbiEntriesExport,
                bbiFilterToggleDisplaySettings,
                bbiEntriesRefresh,
                bbiAttachmentProperties,
                bbiEntryStateWaiting,
                bbiParticipantSendMeetingMinutes,
                bbiFilterEdit,
                bbiEntrySendEntries,
                bbiEntriesAppearence,
                bbiAttachmentAdd,
                bbiAttachmentRemove,
                bbiAttachmentOptions,
                bbiAddOneDay,
                bbiAddOneWeek,
                bbiAddOneMonth,
                bbiShowAgendaItemProps,
                bbiEntryAttachmentProps,
                bbiEntryAttachmentAdd,
                bbiEntryAttachmentOpen,
                bbiEntryAttachmentRemove,
                bbiEntryAttachmentSaveAs});
            barManager1.MaxItemId = 104;
            // 
            // barMeetingsCommands
            // 
            barMeetingsCommands.BarItemHorzIndent = 1;
            barMeetingsCommands.BarItemVertIndent = 1;
            barMeetingsCommands.BarName = "MeetingsCommands";
            barMeetingsCommands.CanDockStyle = BarCanDockStyle.Standalone;
            barMeetingsCommands.DockCol = 0;
            barMeetingsCommands.DockRow = 0;
            barMeetingsCommands.DockStyle = BarDockStyle.Standalone;
            barMeetingsCommands.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, bbiMeetingArchive, BarItemPaintStyle.Standard),
                new LinkPersistInfo(bbiMeetingDelete),
                new LinkPersistInfo(bbiMeetingOptions)});
            barMeetingsCommands.OptionsBar.AllowQuickCustomization = false;
            barMeetingsCommands.OptionsBar.DisableClose = true;
            barMeetingsCommands.OptionsBar.DisableCustomization = true;
            barMeetingsCommands.OptionsBar.DrawBorder = false;
            barMeetingsCommands.OptionsBar.DrawDragBorder = false;
            barMeetingsCommands.StandaloneBarDockControl = standaloneBarDockMeetings;
            barMeetingsCommands.Text = "MeetingsCommands";
            // 
            // bbiMeetingArchive
            // 
            bbiMeetingArchive.Caption = "Close Meeting";
            bbiMeetingArchive.Id = 20;
            bbiMeetingArchive.ImageOptions.Image = Properties.Resources.Archive16;
            bbiMeetingArchive.Name = "bbiMeetingArchive";
            bbiMeetingArchive.ItemClick += new ItemClickEventHandler(bbiMeetingArchive_ItemClick);
            // 
            // bbiMeetingDelete
            // 
            bbiMeetingDelete.Caption = "MeetingDelete";
            bbiMeetingDelete.Id = 11;
            bbiMeetingDelete.ImageOptions.Image = Properties.Resources.Remove_thin_10x_16x;
            bbiMeetingDelete.Name = "bbiMeetingDelete";
            bbiMeetingDelete.ItemClick += new ItemClickEventHandler(bbiMeetingDelete_ItemClick);
            // 
            // bbiMeetingOptions
            // 
            bbiMeetingOptions.ActAsDropDown = true;
            bbiMeetingOptions.AllowDrawArrow = false;
            bbiMeetingOptions.AllowDrawArrowInMenu = false;
            bbiMeetingOptions.ButtonStyle = BarButtonStyle.DropDown;
            bbiMeetingOptions.Caption = "MeetingOptions";
            bbiMeetingOptions.DropDownControl = pmMeetings;
            bbiMeetingOptions.Id = 12;
            bbiMeetingOptions.ImageOptions.Image = Properties.Resources.Ellipsis_16x;
            bbiMeetingOptions.Name = "bbiMeetingOptions";
            // 
            // pmMeetings
            // 
            pmMeetings.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(bbiMeetingSendMeetingMinutes),
                new LinkPersistInfo(bbiMeetingPrintMeetingMinutes),
                new LinkPersistInfo(bbiMeetingArchive, true),
                new LinkPersistInfo(bbiMeetingDelete)});
            pmMeetings.Manager = barManager1;
            pmMeetings.Name = "pmMeetings";
            // 
            // bbiMeetingSendMeetingMinutes
            // 
            bbiMeetingSendMeetingMinutes.Caption = "MeetingSendMeetingMinutes";
            bbiMeetingSendMeetingMinutes.Id = 32;
            bbiMeetingSendMeetingMinutes.ImageOptions.Image = Properties.Resources.Send16;
            bbiMeetingSendMeetingMinutes.Name = "bbiMeetingSendMeetingMinutes";
            bbiMeetingSendMeetingMinutes.ItemClick += new ItemClickEventHandler(bbiMeetingSendMeetingMinutes_ItemClick);
            // 
            // bbiMeetingPrintMeetingMinutes
            // 
            bbiMeetingPrintMeetingMinutes.Caption = "MeetingPrintMeetingMinutes";
            bbiMeetingPrintMeetingMinutes.Id = 33;
            bbiMeetingPrintMeetingMinutes.ImageOptions.Image = Properties.Resources.Print16;
            bbiMeetingPrintMeetingMinutes.Name = "bbiMeetingPrintMeetingMinutes";
            bbiMeetingPrintMeetingMinutes.ItemClick += new ItemClickEventHandler(bbiMeetingPrintMeetingMinutes_ItemClick);
            // 
            // bar6
            // 
            bar6.BarItemHorzIndent = 1;
            bar6.BarItemVertIndent = 1;
            bar6.BarName = "FilterCommands";
            bar6.CanDockStyle = BarCanDockStyle.Standalone;
            bar6.DockCol = 0;
            bar6.DockRow = 0;
            bar6.DockStyle = BarDockStyle.Standalone;
            bar6.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(bbiFilterAdd),
                new LinkPersistInfo(bbiFilterDelete),
                new LinkPersistInfo(bbiFilterOptions)});
            bar6.OptionsBar.AllowQuickCustomization = false;
            bar6.OptionsBar.DisableClose = true;
            bar6.OptionsBar.DisableCustomization = true;
            bar6.OptionsBar.DrawBorder = false;
            bar6.OptionsBar.DrawDragBorder = false;
            bar6.StandaloneBarDockControl = standaloneBarDockFilters;
            bar6.Text = "FilterCommands";
            // 
            // bbiFilterAdd
            // 
            bbiFilterAdd.Caption = "FilterAdd";
            bbiFilterAdd.Id = 13;
            bbiFilterAdd.ImageOptions.Image = Properties.Resources.Add_thin_10x_16x;
            bbiFilterAdd.Name = "bbiFilterAdd";
            bbiFilterAdd.ItemClick += new ItemClickEventHandler(bbiFilterAdd_ItemClick);
            // 
            // bbiFilterDelete
            // 
            bbiFilterDelete.Caption = "FilterDelete";
            bbiFilterDelete.Id = 14;
            bbiFilterDelete.ImageOptions.Image = Properties.Resources.Remove_thin_10x_16x;
            bbiFilterDelete.Name = "bbiFilterDelete";
            bbiFilterDelete.ItemClick += new ItemClickEventHandler(bbiFilterDelete_ItemClick);
            // 
            // bbiFilterOptions
            // 
            bbiFilterOptions.ActAsDropDown = true;
            bbiFilterOptions.AllowDrawArrow = false;
            bbiFilterOptions.AllowDrawArrowInMenu = false;
            bbiFilterOptions.ButtonStyle = BarButtonStyle.DropDown;
            bbiFilterOptions.Caption = "FilterOptions";
            bbiFilterOptions.DropDownControl = pmFilters;
            bbiFilterOptions.Id = 15;
            bbiFilterOptions.ImageOptions.Image = Properties.Resources.Ellipsis_16x;
            bbiFilterOptions.Name = "bbiFilterOptions";
            // 
            // pmFilters
            // 
            pmFilters.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(bbiFilterAdd),
                new LinkPersistInfo(bbiFilterEdit),
                new LinkPersistInfo(bbiFilterDelete),
                new LinkPersistInfo(bbiFilterToggleDisplaySettings, true)});
            pmFilters.Manager = barManager1;
            pmFilters.Name = "pmFilters";
            pmFilters.BeforePopup += new CancelEventHandler(pmFilters_BeforePopup);
            // 
            // bbiFilterEdit
            // 
            bbiFilterEdit.Caption = "FilterEdit";
            bbiFilterEdit.Id = 89;
            bbiFilterEdit.Name = "bbiFilterEdit";
            bbiFilterEdit.ItemClick += new ItemClickEventHandler(bbiFilterEdit_ItemClick);
            // 
            // bbiFilterToggleDisplaySettings
            // 
            bbiFilterToggleDisplaySettings.Caption = "Filter Save/Remove Display Settings";
            bbiFilterToggleDisplaySettings.Id = 84;
            bbiFilterToggleDisplaySettings.Name = "bbiFilterToggleDisplaySettings";
            bbiFilterToggleDisplaySettings.ItemClick += new ItemClickEventHandler(bbiFilterToggleDisplaySettings_ItemClick);
            // 
            // standaloneBarDockFilters
            // 
            standaloneBarDockFilters.Appearance.BackColor = Color.White;
            standaloneBarDockFilters.Appearance.Options.UseBackColor = true;
            standaloneBarDockFilters.CausesValidation = false;
            standaloneBarDockFilters.Dock = DockStyle.Bottom;
            standaloneBarDockFilters.Location = new Point(0, 225);
            standaloneBarDockFilters.Manager = barManager1;
            standaloneBarDockFilters.Name = "standaloneBarDockFilters";
            standaloneBarDockFilters.Size = new Size(250, 28);
            standaloneBarDockFilters.Text = "standaloneBarDockControl2";
            // 
            // BarEntryCommands
            // 
            BarEntryCommands.BarItemHorzIndent = 1;
            BarEntryCommands.BarItemVertIndent = 1;
            BarEntryCommands.BarName = "EntryCommands";
            BarEntryCommands.CanDockStyle = BarCanDockStyle.Standalone;
            BarEntryCommands.DockCol = 0;
            BarEntryCommands.DockRow = 0;
            BarEntryCommands.DockStyle = BarDockStyle.Standalone;
            BarEntryCommands.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(bbiEntryAdd),
                new LinkPersistInfo(bbiEntryDelete),
                new LinkPersistInfo(bbiEntriesRefresh),
                new LinkPersistInfo(bbiEntryOptions)});
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
        #endregion

        #region Control Events
        public UCPerform()
        {
            // InitControls formats the grid views and restores user defaults, so it must come
            // after InitializeComponent has created those views.
            InitializeComponent();
            InitControls();

            // Indexes follow the Columns.AddRange order in InitializeComponent: 0 is
            // gcMeetingDetailId, 1 is gcDetailTitle, 2 is gcDetailImage. Reordering that array
            // changes what these fields point to.
            _gcMeetingDetailId = gridViewMeetingDetails.Columns[0];
            _gcDetailsTitle = gridViewMeetingDetails.Columns[1];
            _gcDetailImage = gridViewMeetingDetails.Columns[2];

            // Starts at -1.
            _editMeetingId = -1;

            iconHasNext = Properties.Resources.Expand16;
            iconHasPrevious = Properties.Resources.Collapse16;

            dtFilterTypes = new DataTable();
            ImageList imageList1 = new ImageList();

            // Six fixed search images go in first, so images added by the loop below start at
            // index 6. For example, the Attachment row, which is the first table row, lands at
            // index 6.
            imageList1.Images.Add(Resources.FilterSearchAttachmentMemo);
            imageList1.Images.Add(Resources.FilterSearchRequirement);
            imageList1.Images.Add(Resources.FilterSearchActivity);
            imageList1.Images.Add(Resources.FilterSearchDecision);
            imageList1.Images.Add(Resources.FilterSearchNote);
            imageList1.Images.Add(Resources.FilterSearchSpacer);

            // ImageId holds the FilterSearchType value as an int; Description is its English
            // label.
            dtFilterTypes.Columns.Add(new DataColumn("ImageId", typeof(int)));
            dtFilterTypes.Columns.Add(new DataColumn("Description", typeof(string)));

            DataRow dr = null;

            // Rows are added in a fixed order (Attachment, Requirement, Activity, Decision, Note,
            // Spacer), and the loop below walks them in that same order.
            dr = dtFilterTypes.NewRow();
            dr["ImageId"] = (int)FilterSearchType.Attachment;
            dr["Description"] = "Attachment";
            dtFilterTypes.Rows.Add(dr);

            dr = dtFilterTypes.NewRow();
            dr["ImageId"] = (int)FilterSearchType.Requirement;
            dr["Description"] = "Requirement";
            dtFilterTypes.Rows.Add(dr);

            dr = dtFilterTypes.NewRow();
            dr["ImageId"] = (int)FilterSearchType.Activity;
            dr["Description"] = "Activity";
            dtFilterTypes.Rows.Add(dr);

            dr = dtFilterTypes.NewRow();
            dr["ImageId"] = (int)FilterSearchType.Decision;
            dr["Description"] = "Decision";
            dtFilterTypes.Rows.Add(dr);

            dr = dtFilterTypes.NewRow();
            dr["ImageId"] = (int)FilterSearchType.Note;
            dr["Description"] = "Note";
            dtFilterTypes.Rows.Add(dr);

            // Spacer gets an empty description so it shows as a blank entry.
            dr = dtFilterTypes.NewRow();
            dr["ImageId"] = (int)FilterSearchType.Spacer;
            dr["Description"] = "";
            dtFilterTypes.Rows.Add(dr);

            foreach (DataRow imRow in dtFilterTypes.Rows)
            {
                Image img = null;

                int id = (int)(imRow["ImageId"]);

                // Each type maps to its 16x16 icon. Spacer and any unrecognised id share the
                // default branch and get the spacer image.
                switch (id)
                {
                    case (int)FilterSearchType.Attachment:
                        img = Resources.SearchDictionary16x16;
                        break;

                    case (int)FilterSearchType.Requirement:
                        img = Resources.BulletList_square_requirement16;
                        break;

                    case (int)FilterSearchType.Activity:
                        img = Resources.BulletList_square_activity16;
                        break;

                    case (int)FilterSearchType.Decision:
                        img = Resources.BulletList_square_decision16;
                        break;

                    case (int)FilterSearchType.Note:
                        img = Resources.BulletList_square_note16;
                        break;

                    case (int)FilterSearchType.Spacer:
                    default:
                        img = Resources.FilterSearchSpacer;
                        break;
                }

                imageList1.Images.Add(img);
            }

            imageList1.ImageSize = new Size(16, 16);

            InitView();
            Localize();
        }

        /// <summary>
        /// Does more than translate captions. It restores the entry bar position and width saved by
        /// OnUnload, and clears the inspector and entries with -1. It then loads meetings and
        /// filters, which stay empty until the view has a project.
        /// </summary>
        public void Localize()
        {
            Text = Translator.Translate("TabPerformMain");

            standaloneBarDockAttachments.Hint = Translator.Translate("Hint_EntryAttachmentToolBar");
            // AutoHint lets each toolbar dock show its translated hint on hover.
            standaloneBarDockAttachments.AutoHint = true;

            standaloneBarDockControl1.Hint = Translator.Translate("Hint_EntryToolBar");
            standaloneBarDockControl1.AutoHint = true;

            standaloneBarDockFilters.Hint = Translator.Translate("Hint_FilterToolBar");
            standaloneBarDockFilters.AutoHint = true;

            standaloneBarDockMeetings.Hint = Translator.Translate("Hint_MeetingToolBar");
            standaloneBarDockMeetings.AutoHint = true;
            
            // Reads back the values OnUnload wrote, so the entry bar reopens where the user left
            // it.
            BarEntryCommands.FloatLocation = new Point(Settings.Default.BarHorzLocation, Settings.Default.BarVertLocation);
            standaloneBarDockControl1.Width = Settings.Default.BarWidth;

            // Batches all caption changes so the bar manager lays out once, at EndUpdate.
            barManager1.BeginUpdate();

            bbiEntryAdd.Localize();
            bbiEntryDelete.Localize();
            bbiEntryAddAttachment.Localize();
            bbiEntriesRefresh.Localize();
            bbiEntryOptions.Localize();
            bbiEntryAddActivity.Localize();
            bbiEntryAddDecision.Localize();
            bbiEntryAddNote.Localize();
            bbiEntryDuplicate.Localize();
            bbiEntrySendEntries.Localize();

            bbiEntryPrintEntries.Localize();
            bbiEntriesExport.Localize();
            bbiEntryShowLog.Localize();
            bbiEntryClearChangeLog.Localize();
            bbiEntriesAppearence.Localize();

            bbiEntryTypeActionItem.Localize();
            bbiEntryTypeDecision.Localize();
            bbiEntryTypeNote.Localize();
            bbiEntryTypeRequirement.Localize();
            bsiEntryType.Localize();

            bbiEntryStateOpen.Localize();
            bbiEntryStateInProgress.Localize();
            bbiEntryStateDone.Localize();
            bbiEntryStateObsolete.Localize();
            bbiEntryStateWaiting.Localize();
            bsiEntryState.Localize();

            bbiEntryPriorityNone.Localize();
            bbiEntryPriorityLow.Localize();
            bbiEntryPriorityNormal.Localize();
            bbiEntryPriorityHigh.Localize();
            bsiEntryPriority.Localize();

            bbiEntryFollowUpToday.Localize();
            bbiEntryFollowUpTomorrow.Localize();
            bbiEntryFollowUpThisWeek.Localize();
            bbiEntryFollowUpNextWeek.Localize();
            bbiEntryFollowUpNoDate.Localize();
            bsiEntryFollowUp.Localize();

            bbiEntryAttachmentAdd.Localize();
            bbiEntryAttachmentRemove.Localize();
            bbiEntryAttachmentOpen.Localize();
            bbiEntryAttachmentSaveAs.Localize();
            bbiEntryAttachmentProps.Localize();

            bbiMeetingArchive.Localize();
            bbiMeetingDelete.Localize();
            bbiMeetingOptions.Localize();
            bbiMeetingSendMeetingMinutes.Localize();
            bbiMeetingPrintMeetingMinutes.Localize();

            bbiFilterAdd.Localize();
            bbiFilterDelete.Localize();
            bbiFilterOptions.Localize();
            bbiFilterEdit.Localize();
            bbiFilterToggleDisplaySettings.Localize();

            bbiParticipantShow.Localize();
            bsiParticipantState.Localize();
            bbiParticipantStatePresent.Localize();
            bbiParticipantStateAbsent.Localize();
            bbiParticipantStateAbsentUnexcused.Localize();
            bbiParticipantSendMeetingMinutes.Localize();

            bbiAttachmentAdd.Localize();
            bbiAttachmentRemove.Localize();
            bbiAttachmentOpen.Localize();
            bbiAttachmentProperties.Localize();
            bbiAttachmentSaveAs.Localize();
            bbiAttachmentOptions.Localize();
            bbiAddOneDay.Localize();
            bbiAddOneWeek.Localize();
            bbiAddOneMonth.Localize();

            bbiShowAgendaItemProps.Localize();

            gcEntryTitle.Caption = Translator.Translate("TitleText");

            gcEntryPriority.Caption = Translator.Translate("PriorityText");
            // Icon-only columns are fixed at 18 pixels; the group column gets 30.
            gcEntryPriority.OptionsColumn.FixedWidth = true;
            gcEntryPriority.Width = 18;

            gcEntryState.Caption = Translator.Translate("State");
            gcEntryState.OptionsColumn.FixedWidth = true;
            gcEntryState.Width = 18;

            gcEntryType.Caption = Translator.Translate("TypeText");
            gcEntryType.OptionsColumn.FixedWidth = true;
            gcEntryType.Width = 18;

            gcEntryGTDGroupId.Caption = Translator.Translate("GroupText");
            gcEntryGTDGroupId.OptionsColumn.FixedWidth = true;
            gcEntryGTDGroupId.Width = 30;

            {
                repositoryItemPictureEdit2.AllowFocused = false;
                repositoryItemPictureEdit2.NullText = " ";
                repositoryItemPictureEdit2.ShowMenu = false;
            }
            
            barManager1.EndUpdate();

            // Uses the cached detail columns captured in the constructor.
            _gcMeetingDetailId.Caption = Translator.Translate("ChangeText");
            _gcDetailsTitle.Caption = Translator.Translate("Details");
            _gcDetailImage.Caption = Translator.Translate("ImageText");

            lblInspectorType.Text = Translator.Translate("TypeText");
            lblInspectorState.Text = Translator.Translate("State");

            lblInspectorPriority.Text = Translator.Translate("PriorityText");
            lblInspectorResponsible.Text = Translator.Translate("Responsible");
            lblInspectorCreated.Text = Translator.Translate("CreatedText");
            lblInspectorStartDate.Text = Translator.Translate("StartText");
            lblInspectorDueDate.Text = Translator.Translate("DueDateText");
            lblInspectorLastChange.Text = Translator.Translate("LastChange");

            lblEntriesHeader.Text = Translator.Translate("Entries");

            lblMeetingsTableHeader.Text = Translator.Translate("Meeting");

            // Set Text

            lblMeetingsStatus.Text = Translator.Translate("LoadingMeetings");

            lblFiltersTableHeader.Text = Translator.Translate("Filters");

            // The meetings panel starts hidden while the status label reads LoadingMeetings.
            pnlMeetings.Visible = false;

            // -1 clears the inspector and entry list before any meeting is chosen. Refresh paints
            // that empty state before the slower meeting and filter loads.
            UpdateEntryInspector(-1);
            InitEntries(-1);

            Refresh();

            UpdateMeetings(-1);
            InitMeetings(-1);

            // Filters load last, after meetings are initialised.
            LoadFilter();
        }

        /// <summary>
        /// Reacts to the project's entries being added, deleted or restored by undo. The entry the
        /// event names drives the count update.
        /// </summary>
        void HostForm_EntryAddDelete(object sender, IMChangeValueEventArgs e)
        {
            DevExpress.Utils.WaitDialogForm dlg = new DevExpress.Utils.WaitDialogForm();

            // An event without an entry throws, the exception is caught, and both the count update
            // and the grid reload are skipped. The finally block still closes the wait dialog.
            try
            {
                dlg.Caption = Translator.Translate("Wait");
                dlg.Text = Translator.Translate("PleaseWait");

                IMMeetingEntry entry = (IMMeetingEntry)e.Item;
                int entryId = (int)entry.Uid;
                switch (_project.IsUndo ? "Undo" : _project.Entries.ContainsKey(entry.Uid) ? "Add" : "Delete")
                {
                    case "Add":
                        UpdateEntriesCount(entryId, MeetingEntryAction.Add);
                        break;
                    case "Delete":
                        UpdateEntriesCount(entryId, MeetingEntryAction.Delete);
                        break;
                    case "Undo":
                        UpdateEntriesCount(entryId, MeetingEntryAction.UndoDelete);
                        break;
                }

                gcMeetings.BeginUpdate();
                UpdateGCEntries(true);
                gcMeetings.EndUpdate();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (dlg != null)
                {
                    dlg.Close();
                }
            }
            // Runs after the dialog closes. It re-reads the focused entry because the reload may
            // have changed which row is focused.
            DC.IMMeetingEntryDetail currentEntry = (DC.IMMeetingEntryDetail)gridViewEntries.GetRow(gridViewEntries.FocusedRowHandle);

            if (currentEntry != null)
            {
                UpdateEntryInspector(currentEntry.EntryId);
            }
            else
            {
                UpdateEntryInspector(-1);
            }
            // The meeting detail and attachment list are refreshed whether or not an entry is
            // focused.
            RefreshCurrentMeetingDetail();
            UpdateEntryAttachmentView();
        }

        /// <summary>
        /// Reloads the filters when the project's filters change, so filter edits made anywhere show
        /// up in the list.
        /// </summary>
        void HostForm_FormClosed(object sender, IMChangeValueEventArgs e)
        {
            LoadFilter();
            _updateMeetings = false;
        }

        /// <summary>
        /// Applies a one-time hour offset to the due date. With AddIntervallCounter set to 24,
        /// picking 09:00 sets the due date to 09:00 the next day. The counter is then reset to 0 so
        /// later picks copy no offset. The cast requires a non-null EditValue.
        /// </summary>
        void dtePicker_EditValueChanged(object sender, EventArgs e)
        {
            if (Settings.Default.AddIntervallCounter > 0)
            {
                DevExpress.XtraEditors.DateEdit dateEdit = (DevExpress.XtraEditors.DateEdit)sender;
                edtEntryDueDate.EditValue = ((DateTime)dateEdit.EditValue).AddHours(Settings.Default.AddIntervallCounter);
                Settings.Default.AddIntervallCounter = 0;
            }
        }

        /// <summary>
        /// Negative handles (no focus or a group row) give the grid the IMAttachmentItem type as its
        /// source. That shows its columns with no rows.
        /// </summary>
        void UpdateEntryAttachmentView()
        {
            if (gridViewEntries.FocusedRowHandle >= 0)
            {
                // The Uid cell holds the entry's project uid.
                ICollection<IMAttachmentItem> col = RetrieveAttachmentsForEntry((ulong)gridViewEntries.GetFocusedRowCellValue(gcEntryUid));

                gcEntryAttachments.DataSource = col;
            }
            else
            {
                gcEntryAttachments.DataSource = typeof(IMAttachmentItem);
            }
            gcEntryAttachments.Refresh();
        }

        /// <summary>
        /// Debounce: each keystroke restarts the timer, so FilterEntries runs once after typing
        /// pauses for the timer interval.
        /// </summary>
        void edtFind_TextChanged(object sender, EventArgs e)
        {
            findTimer.Stop();
            findTimer.Start();
        }

        void findTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the timer fires only once per pause.
            findTimer.Stop();
            FilterEntries();
        }

        void btnFindDone_Click(object sender, EventArgs e)
        {
            // Clearing the text also triggers TextChanged, so FilterEntries runs now and once
            // more when the timer fires.
            edtFind.Text = string.Empty;
            FilterEntries();
            pnlFind.Visible = false;
        }

        void barManager1_SelectedLinksChanged(object sender, EventArgs e)
        {
            // Acts only with exactly one selected entry.
            if (gridViewEntries.SelectedRowsCount == 1)
            {
                DC.IMMeetingEntryDetail currentEntry = (DC.IMMeetingEntryDetail)gridViewEntries.GetRow(gridViewEntries.FocusedRowHandle);

                if (!_editCBHElocked && currentEntry.IsTypeTransformable)
                {
                    IMMeetingEntryState activityState;
                    // Entries whose State string does not parse as an IMMeetingEntryState leave the
                    // combo box unchanged.
                    if (Enum.TryParse(currentEntry.State, out activityState))
                    {
                        _editCBHElocked = true;
                        // The combo box's items hold the state as an int.
                        cbxEntryState.EditValue = (int)activityState;

                        cbxEntryState.Update();
                        _editCBHElocked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the menus, inspector and attachment list for the new selection, then tells the
        /// main form which entry is focused; with no focused entry the inspector is cleared.
        /// </summary>
        void gridViewEntries_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            DC.IMMeetingEntryDetail currentEntry = (DC.IMMeetingEntryDetail)gridViewEntries.GetRow(gridViewEntries.FocusedRowHandle);

            if (gridViewEntries.SelectedRowsCount == 1)
            {
                // A single entry tied to an agenda item cannot take new entries, and its edit
                // rights come from CanEditMeetingAgendaItem. A plain entry follows CanEditMeeting
                // for both.
                if (currentEntry.AgendaItemId >= 0)
                {
                    EntriesAddMenuEnable(false);
                    EntriesEditMenuEnable(CanEditMeetingAgendaItem);
                }
                else
                {
                    EntriesAddMenuEnable(CanEditMeeting);
                    EntriesEditMenuEnable(gridViewEntries.SelectedRowsCount == 1 && CanEditMeeting);
                }
            }
            else if (gridViewEntries.SelectedRowsCount > 1)
            {
                EntriesAddMenuEnable(CanEditMeeting);
                EntriesEditMenuEnable(false);
            }

            AttachmentAddMenuEnable();

            UpdateEntryInspector(currentEntry == null ? -1 : currentEntry.EntryId);
            UpdateEntryAttachmentView();
            if (MainForm != null)
            {
                MainForm.CurrentEntryName = currentEntry == null ? null : currentEntry.Title;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// On every layout pass, keeps the smart lists panel short enough that the meetings panel
        /// below it keeps its minimum height.
        /// </summary>
        private void pnlLeft_Layout(object sender, LayoutEventArgs e)
        {
            int max = pnlLeft.Height - pnlMeetings.MinimumSize.Height - splitter3.Height;
            if (max >= pnlFilter.MinimumSize.Height && pnlFilter.Height > max)
            {
                pnlFilter.Height = max;
            }
        }

        private void InitControls()
        {
            gridViewMeetings.LevelIndent = 6;
            // Without auto width, entry columns keep their own widths, and the grid scrolls
            // horizontally instead of squeezing them.
            gridViewEntries.OptionsView.ColumnAutoWidth = false;
            // Runs last, so saved user layouts override the formatting above.
            RestoreUserDefaults();
        }

        #region Menu Events
        private void gridViewEntries_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridView view = gridViewEntries as GridView;

            if (view == null || e.MenuType != GridMenuType.Row)
            {
                return;
            }

            // Only row menus open pmEntries, at the click point.
            pmEntries.ShowPopup(gcEntries.PointToScreen(e.Point));
        }

        #region Filter
        private void pmFilters_BeforePopup(object sender, CancelEventArgs e)
        {
            // Add requires the button row to be visible.
            bool editable = IsButtonRowVisible;

            bbiFilterAdd.Enabled = editable;
            // Edit and delete also need a focused custom filter row.
            bbiFilterEdit.Enabled = bbiFilterDelete.Enabled = FocusedCustomFilter != null && editable;
            // The check mark shows whether display settings are saved for this filter grid.
            bbiFilterToggleDisplaySettings.Down = GridUserDefault != null;
        }

        private void bbiFilterAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyFilter(IMFilterFunction.New);
        }

        private void bbiFilterDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Deletes the focused custom filter; the list reloads when the project reports it.
            ApplyFilter(IMFilterFunction.Delete);
        }

        private void bbiFilterEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyFilter(IMFilterFunction.Edit);
        }

        private void bbiFilterToggleDisplaySettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            SwitchDisplaySettings(this);
        }
        #endregion
        #endregion

        /// <summary>
        /// Dispatches the attachment flyout's buttons on their Tag string: Open, SaveAs or
        /// Properties act on the attachment the flyout shows. A null event, a non-string tag or
        /// any other key does nothing.
        /// </summary>
        private void buttonPanel_ButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            if (e != null)
            {
                string key = e.Button.Properties.Tag as string;

                switch (key)
                {
                    case "Open":
                        OpenAttachment(_flyoutAttachment);
                        break;

                    case "SaveAs":
                        SaveAttachmentAs(_flyoutAttachment);
                        break;

                    case "Properties":
                        CallAttachmentProperties(_flyoutAttachment);
                        break;

                    default:
                        break;
                }
            }
        }

        private void gridViewFilters_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Handles below zero are group or special rows and keep the default style.
            if (e.RowHandle >= 0)
            {
                GridView view = sender as GridView;

                string fieldValue = view.GetRowCellDisplayText(e.RowHandle, view.Columns["Title"]);

                // Titles starting with "+" turn dark green and those starting with "-" turn
                // firebrick. The focused row is bold, but only when its title is non-empty.
                if (fieldValue.Length > 0)
                {
                    if (fieldValue.StartsWith("+"))
                    {
                        e.Appearance.ForeColor = Color.DarkGreen;
                    }
                    else if (fieldValue.StartsWith("-"))
                    {
                        e.Appearance.ForeColor = Color.Firebrick;
                    }

                    if (e.RowHandle == view.FocusedRowHandle)
                    {
                        e.Appearance.FontStyleDelta = FontStyle.Bold;
                    }
                }
            }
        }

        private void gridViewMeetings_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridView view = gridViewMeetings as GridView;

            if (view == null || e.MenuType != GridMenuType.Row)
            {
                return;
            }

            // Right-clicking a meeting row opens the meeting menu at the cursor.
            pmMeetings.ShowPopup(gcMeetings.PointToScreen(e.Point));
        }

        #region Attachment Menu Events
        /// <summary>
        /// Refresh and the double-click handler run first, so the grid reflects the current
        /// attachment before its state is checked. The handler is called with null arguments.
        /// </summary>
        private void pmAttachment_BeforePopup(object sender, CancelEventArgs e)
        {
            Refresh();

            gridViewEntryAttachments_DoubleClick(null, null);

            // Both the inspector panel's Tag and a focused attachment row are required.
            bool attachmentSelected = (pnlInspectorAttachments.Tag != null && gridViewEntryAttachments.FocusedRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle);

            if (attachmentSelected)
            {
                IMAttachmentItem att = gridViewEntryAttachments.GetFocusedRow() as IMAttachmentItem;

                // An attachment with an empty file name counts as not selected. A row that is not
                // an attachment leaves the selection as true.
                if (att != null && string.IsNullOrEmpty(att.FileName))
                {
                    attachmentSelected = false;
                }
            }

            bbiAttachmentProperties.Enabled = attachmentSelected;
            bbiAttachmentSaveAs.Enabled = attachmentSelected;
            bbiAttachmentOpen.Enabled = attachmentSelected;

            AttachmentAddMenuEnable();
        }

        private void bbiAttachmentProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridViewEntryAttachments.FocusedRowHandle != GridControl.InvalidRowHandle)
            {
                IMAttachmentItem att = (IMAttachmentItem)gridViewEntryAttachments.GetRow(gridViewEntryAttachments.FocusedRowHandle);
                CallAttachmentProperties(att);
            }
        }

        private void bbiAttachmentOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridViewEntryAttachments.FocusedRowHandle != GridControl.InvalidRowHandle)
            {
                IMAttachmentItem att = (IMAttachmentItem)gridViewEntryAttachments.GetRow(gridViewEntryAttachments.FocusedRowHandle);

                if (att != null)
                {
                    OpenAttachment(att);
                }
            }
        }

        private void TestAttachmentProperties(IMMeetingEntry contentDlg, IMMeetingEntry newEntry, string result)
        {
            // Only when both entries are the same does it reopen the entry and reload its
            // attachments.
            if (contentDlg == newEntry)
            {
                gridViewEntries_DoubleClick(this, new EventArgs());
                UpdateEntryAttachmentView();
            }
        }
        #endregion
        #endregion

        public bool OnUnload()
        {
            // The view always agrees to unload; WillHide calls this before the view is left.
            bool retVal = true;

            if (retVal)
            {
                // These values are read back in Localize to restore the entry bar.
                Settings.Default.BarHorzLocation = BarEntryCommands.FloatLocation.X;
                Settings.Default.BarVertLocation = BarEntryCommands.FloatLocation.Y;
                Settings.Default.BarWidth = standaloneBarDockControl1.Width;

                SaveUserDefaults();
            }

            return retVal;
        }
    }
}
