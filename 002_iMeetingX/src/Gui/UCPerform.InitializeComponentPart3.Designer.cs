#pragma warning disable 1591

namespace iMeetingX.Gui {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public partial class UCPerform : iMeetingX.Gui.UCBase {

        private void InitializeComponentPart3() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPerform));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions3 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.splitter3.Size = new System.Drawing.Size(250, 3);
            this.splitter3.TabIndex = 4;
            this.splitter3.TabStop = false;
            this.splitter3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter3_SplitterMoved);
            // 
            // pnlFilter
            // 
            this.pnlFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlFilter.Controls.Add(this.gcFilters);
            this.pnlFilter.Controls.Add(this.panelControl6);
            this.pnlFilter.Controls.Add(this.standaloneBarDockFilters);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.MinimumSize = new System.Drawing.Size(0, 70);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(250, 253);
            this.pnlFilter.TabIndex = 3;
            // 
            // gcFilters
            // 
            this.gcFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFilters.Location = new System.Drawing.Point(0, 25);
            this.gcFilters.MainView = this.gridViewFilters;
            this.gcFilters.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.gcFilters.Name = "gcFilters";
            this.gcFilters.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gcFilters.ShowOnlyPredefinedDetails = true;
            this.gcFilters.Size = new System.Drawing.Size(250, 200);
            this.gcFilters.TabIndex = 6;
            this.gcFilters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFilters});
            this.gcFilters.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcFilters_ProcessGridKey);
            this.gcFilters.Enter += new System.EventHandler(this.gcFilters_Enter);
            // 
            // gridViewFilters
            // 
            this.gridViewFilters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewFilters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcFilterImage,
            this.gcFilterTitle,
            this.gcFilterCount});
            this.gridViewFilters.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewFilters.GridControl = this.gcFilters;
            this.gridViewFilters.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridViewFilters.Name = "gridViewFilters";
            this.gridViewFilters.OptionsBehavior.Editable = false;
            this.gridViewFilters.OptionsBehavior.ReadOnly = true;
            this.gridViewFilters.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewFilters.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewFilters.OptionsMenu.EnableColumnMenu = false;
            this.gridViewFilters.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewFilters.OptionsSelection.MultiSelect = true;
            this.gridViewFilters.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewFilters.OptionsView.ShowColumnHeaders = false;
            this.gridViewFilters.OptionsView.ShowGroupPanel = false;
            this.gridViewFilters.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewFilters.OptionsView.ShowIndicator = false;
            this.gridViewFilters.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewFilters.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewFilters.RowHeight = 23;
            this.gridViewFilters.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewFilters_CustomDrawCell);
            this.gridViewFilters.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewFilters_PopupMenuShowing);
            this.gridViewFilters.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewFilters_SelectionChanged);
            this.gridViewFilters.DoubleClick += new System.EventHandler(this.gridViewFilters_DoubleClick);
            // 
            // gcFilterImage
            // 
            this.gcFilterImage.Caption = "gridColumn2";
            this.gcFilterImage.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gcFilterImage.FieldName = "Image";
            this.gcFilterImage.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcFilterImage.MaxWidth = 24;
            this.gcFilterImage.MinWidth = 24;
            this.gcFilterImage.Name = "gcFilterImage";
            this.gcFilterImage.Visible = true;
            this.gcFilterImage.VisibleIndex = 0;
            this.gcFilterImage.Width = 24;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.PictureAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.repositoryItemPictureEdit1.ReadOnly = true;
            this.repositoryItemPictureEdit1.ShowMenu = false;
            // 
            // gcFilterTitle
            // 
            this.gcFilterTitle.Caption = "Title";
            this.gcFilterTitle.FieldName = "Title";
            this.gcFilterTitle.Name = "gcFilterTitle";
            this.gcFilterTitle.OptionsColumn.ReadOnly = true;
            this.gcFilterTitle.Visible = true;
            this.gcFilterTitle.VisibleIndex = 1;
            this.gcFilterTitle.Width = 131;
            // 
            // gcFilterCount
            // 
            this.gcFilterCount.AppearanceCell.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gcFilterCount.AppearanceCell.Options.UseForeColor = true;
            this.gcFilterCount.AppearanceCell.Options.UseTextOptions = true;
            this.gcFilterCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcFilterCount.FieldName = "Count";
            this.gcFilterCount.Name = "gcFilterCount";
            this.gcFilterCount.OptionsColumn.AllowEdit = false;
            this.gcFilterCount.OptionsColumn.AllowSize = false;
            this.gcFilterCount.OptionsColumn.FixedWidth = true;
            this.gcFilterCount.OptionsColumn.ReadOnly = true;
            this.gcFilterCount.Visible = true;
            this.gcFilterCount.VisibleIndex = 2;
            this.gcFilterCount.Width = 25;
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.lblFiltersTableHeader);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(0, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(250, 25);
            this.panelControl6.TabIndex = 4;
            // 
            // lblFiltersTableHeader
            // 
            this.lblFiltersTableHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiltersTableHeader.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblFiltersTableHeader.Appearance.Options.UseFont = true;
            this.lblFiltersTableHeader.Appearance.Options.UseForeColor = true;
            this.lblFiltersTableHeader.Location = new System.Drawing.Point(5, 3);
            this.lblFiltersTableHeader.Name = "lblFiltersTableHeader";
            this.lblFiltersTableHeader.Size = new System.Drawing.Size(71, 20);
            this.lblFiltersTableHeader.TabIndex = 0;
            this.lblFiltersTableHeader.Text = "Smart Lists";
            // 
            // imageList1
            // 
            this.imageList1.Images.AddRange(ImageListImages());
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "IMMeetingTypeDecision.png");
            this.imageList1.Images.SetKeyName(1, "IMMeetingTypeIssue.png");
            this.imageList1.Images.SetKeyName(2, "IMMeetingTypeNote.png");
            this.imageList1.Images.SetKeyName(3, "IMMeetingTypeRequirement.png");
            this.imageList1.Images.SetKeyName(4, "IMNonObjective.png");
            this.imageList1.Images.SetKeyName(5, "IMObjective.png");
            this.imageList1.Images.SetKeyName(6, "IMParticipantStateAbsentExcused.png");
            this.imageList1.Images.SetKeyName(7, "IMParticipantStateAbsentUnexcused.png");
            this.imageList1.Images.SetKeyName(8, "IMParticipantStatePresent.png");
            this.imageList1.Images.SetKeyName(9, "IMStatusDone.png");
            this.imageList1.Images.SetKeyName(10, "IMStatusInProgress.png");
            this.imageList1.Images.SetKeyName(11, "IMStatusObsolete.png");
            this.imageList1.Images.SetKeyName(12, "IMStatusToDo.png");
            this.imageList1.Images.SetKeyName(13, "IMMeetingEntryPriorityNone.png");
            this.imageList1.Images.SetKeyName(14, "IMMeetingEntryPriorityLow.png");
            this.imageList1.Images.SetKeyName(15, "IMMeetingEntryPriorityMedium.png");
            this.imageList1.Images.SetKeyName(16, "IMMeetingEntryPriorityHigh.png");
            this.imageList1.Images.SetKeyName(17, "IMStatusWaiting.png");
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(250, 0);
            this.splitter1.MinExtra = 100;
            this.splitter1.MinSize = 100;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 527);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Controls.Add(this.fpAttachmentDetails);
            this.pnlMain.Controls.Add(this.gcEntries);
            this.pnlMain.Controls.Add(this.pnlEntriesFooter);
            this.pnlMain.Controls.Add(this.pnlFilterEditor);
            this.pnlMain.Controls.Add(this.pnlFind);
            this.pnlMain.Controls.Add(this.pnlEntriesHeader);
            this.pnlMain.Controls.Add(this.lblMeetingsStatus);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(253, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(588, 527);
            this.pnlMain.TabIndex = 3;
            // 
            // fpAttachmentDetails
            // 
            this.fpAttachmentDetails.AutoSize = true;
            this.fpAttachmentDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fpAttachmentDetails.Controls.Add(this.flyoutPanelControl1);
            this.fpAttachmentDetails.Location = new System.Drawing.Point(100, 403);
            this.fpAttachmentDetails.Name = "fpAttachmentDetails";
            this.fpAttachmentDetails.Size = new System.Drawing.Size(0, 27);
            this.fpAttachmentDetails.TabIndex = 21;
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.AutoSize = true;
            this.flyoutPanelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flyoutPanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.flyoutPanelControl1.Controls.Add(this.panel3);
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this.fpAttachmentDetails;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(0, 27);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.separatorControl1);
            this.panel3.Controls.Add(this.buttonPanel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(0, 27);
            this.panel3.TabIndex = 1;
            // 
            // separatorControl1
            // 
            this.separatorControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorControl1.Location = new System.Drawing.Point(0, 0);
            this.separatorControl1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Size = new System.Drawing.Size(0, 1);
            this.separatorControl1.TabIndex = 2;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPanel.ButtonInterval = 30;
            buttonImageOptions1.Image = iMeetingX.Properties.Resources.DocumentEdit;
            buttonImageOptions2.Image = iMeetingX.Properties.Resources.DocumentSave;
            buttonImageOptions3.Image = iMeetingX.Properties.Resources.DocumentInformation;
            this.buttonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.ButtonControl("AttachmentOpen", false, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "Open", -1, false),
            new DevExpress.XtraEditors.ButtonsPanelControl.ButtonControl("AttachmentSaveAs", false, buttonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "SaveAs", -1, false),
            new DevExpress.XtraEditors.ButtonsPanelControl.ButtonControl("AttachmentProperties", false, buttonImageOptions3, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "Properties", -1, false)});
            this.buttonPanel.ContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPanel.Location = new System.Drawing.Point(0, 2);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(0, 23);
            this.buttonPanel.TabIndex = 1;
            this.buttonPanel.ButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.buttonPanel_ButtonClick);
            // 
            // gcEntries
            // 
            this.gcEntries.AllowDrop = true;
            this.gcEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEntries.Location = new System.Drawing.Point(0, 216);
            this.gcEntries.MainView = this.gridViewEntries;
            this.gcEntries.Margin = new System.Windows.Forms.Padding(0);
            this.gcEntries.Name = "gcEntries";
            this.gcEntries.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gcEntries.ShowOnlyPredefinedDetails = true;
            this.gcEntries.Size = new System.Drawing.Size(588, 283);
            this.gcEntries.TabIndex = 0;
            this.gcEntries.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEntries});
            this.gcEntries.Visible = false;
            this.gcEntries.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcEntries_ProcessGridKey);
            this.gcEntries.DragDrop += new System.Windows.Forms.DragEventHandler(this.gcEntries_DragDrop);
            this.gcEntries.DragEnter += new System.Windows.Forms.DragEventHandler(this.gcEntries_DragEnter);
            this.gcEntries.DragOver += new System.Windows.Forms.DragEventHandler(this.gcEntries_DragOver);
            this.gcEntries.DragLeave += new System.EventHandler(this.gcEntries_DragLeave);
            this.gcEntries.Paint += new System.Windows.Forms.PaintEventHandler(this.gcEntries_Paint);
            this.gcEntries.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gcEntries_MouseDown);
            this.gcEntries.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gcEntries_MouseMove);
            this.gcEntries.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcEntries_MouseUp);
            // 
            // gridViewEntries
            // 
            this.gridViewEntries.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewEntries.Appearance.Preview.Options.UseFont = true;
            this.gridViewEntries.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewEntries.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gridViewEntries.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewEntries.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcEntryType,
            this.gcEntryTitle,
            this.gcEntryPriority,
            this.gcEntryState,
            this.gcEntryGTDGroupId,
            this.gcEntryPrototypeEnabled,
            this.gcEntryPrototypeDisabled,
            this.gcEntryUid,
            this.gcEntryMeetingLink});
            this.gridViewEntries.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewEntries.GridControl = this.gcEntries;
            this.gridViewEntries.GroupFormat = "[#image]{1} {2}";
            this.gridViewEntries.Name = "gridViewEntries";
            this.gridViewEntries.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewEntries.OptionsBehavior.Editable = false;
            this.gridViewEntries.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewEntries.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewEntries.OptionsCustomization.AllowFilter = false;
            this.gridViewEntries.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewEntries.OptionsMenu.EnableColumnMenu = false;
            this.gridViewEntries.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewEntries.OptionsSelection.MultiSelect = true;
            this.gridViewEntries.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridViewEntries.OptionsView.RowAutoHeight = true;
            this.gridViewEntries.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gridViewEntries.OptionsView.ShowColumnHeaders = false;
            this.gridViewEntries.OptionsView.ShowGroupedColumns = true;
            this.gridViewEntries.OptionsView.ShowGroupPanel = false;
            this.gridViewEntries.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEntries.OptionsView.ShowIndicator = false;
            this.gridViewEntries.OptionsView.ShowPreview = true;
            this.gridViewEntries.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEntries.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEntries.PreviewFieldName = "Description";
            this.gridViewEntries.PreviewIndent = 38;
            this.gridViewEntries.PreviewLineCount = 4;
            this.gridViewEntries.RowSeparatorHeight = 3;
            this.gridViewEntries.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridViewEntries_CustomDrawColumnHeader);
            this.gridViewEntries.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewEntries_CustomDrawCell);
            this.gridViewEntries.CustomDrawRowPreview += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridViewEntries_CustomDrawRowPreview);
            this.gridViewEntries.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridViewEntries_CustomDrawGroupRow);
            this.gridViewEntries.TopRowChanged += new System.EventHandler(this.gridViewEntries_TopRowChanged);
            this.gridViewEntries.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewEntries_PopupMenuShowing);
            this.gridViewEntries.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gridViewEntries_CalcRowHeight);
            this.gridViewEntries.MeasurePreviewHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gridViewEntries_MeasurePreviewHeight);
            this.gridViewEntries.CustomColumnGroup += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewEntries_CustomColumnGroup);
            this.gridViewEntries.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewEntries_SelectionChanged);
            this.gridViewEntries.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewEntries_FocusedRowChanged);
            this.gridViewEntries.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewEntries_CustomColumnDisplayText);
            this.gridViewEntries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewEntries_KeyDown);
            this.gridViewEntries.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewEntries_MouseMove);
            this.gridViewEntries.MouseEnter += new System.EventHandler(this.gridViewEntries_MouseEnter);
            this.gridViewEntries.MouseLeave += new System.EventHandler(this.gridViewEntries_MouseLeave);
            this.gridViewEntries.Click += new System.EventHandler(this.gridViewEntries_Click);
            this.gridViewEntries.DoubleClick += new System.EventHandler(this.gridViewEntries_DoubleClick);
            // 
            // gcEntryType
            // 
            this.gcEntryType.Caption = "Type";
            this.gcEntryType.FieldName = "TypeImage";
            this.gcEntryType.FieldNameSortGroup = "EntryType";
            this.gcEntryType.MaxWidth = 35;
            this.gcEntryType.MinWidth = 35;
            this.gcEntryType.Name = "gcEntryType";
            this.gcEntryType.OptionsColumn.AllowSize = false;
            this.gcEntryType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcEntryType.OptionsColumn.FixedWidth = true;
            this.gcEntryType.OptionsColumn.ShowCaption = false;
            this.gcEntryType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gcEntryType.Visible = true;
            this.gcEntryType.VisibleIndex = 0;
            this.gcEntryType.Width = 35;
            // 
            // gcEntryTitle
            // 
            this.gcEntryTitle.AppearanceCell.Options.UseTextOptions = true;
            this.gcEntryTitle.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gcEntryTitle.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gcEntryTitle.Caption = "Title";
            this.gcEntryTitle.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gcEntryTitle.FieldName = "Title";
            this.gcEntryTitle.Name = "gcEntryTitle";
            this.gcEntryTitle.OptionsColumn.AllowSize = false;
            this.gcEntryTitle.Visible = true;
            this.gcEntryTitle.VisibleIndex = 1;
            this.gcEntryTitle.Width = 279;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gcEntryPriority
            // 
            this.gcEntryPriority.Caption = "Priority";
            this.gcEntryPriority.FieldName = "PriorityImage";
            this.gcEntryPriority.FieldNameSortGroup = "EntryPriority";
            this.gcEntryPriority.MaxWidth = 22;
            this.gcEntryPriority.MinWidth = 22;
            this.gcEntryPriority.Name = "gcEntryPriority";
            this.gcEntryPriority.OptionsColumn.AllowSize = false;
            this.gcEntryPriority.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcEntryPriority.OptionsColumn.FixedWidth = true;
            this.gcEntryPriority.OptionsColumn.ShowCaption = false;
            this.gcEntryPriority.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gcEntryPriority.Visible = true;
            this.gcEntryPriority.VisibleIndex = 2;
            this.gcEntryPriority.Width = 22;
            // 
            // gcEntryState
            // 
            this.gcEntryState.Caption = "State";
            this.gcEntryState.FieldName = "StateImage";
            this.gcEntryState.FieldNameSortGroup = "EntryState";
            this.gcEntryState.MaxWidth = 22;
            this.gcEntryState.MinWidth = 22;
            this.gcEntryState.Name = "gcEntryState";
            this.gcEntryState.OptionsColumn.AllowSize = false;
            this.gcEntryState.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcEntryState.OptionsColumn.FixedWidth = true;
            this.gcEntryState.OptionsColumn.ShowCaption = false;
            this.gcEntryState.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gcEntryState.Visible = true;
            this.gcEntryState.VisibleIndex = 3;
            this.gcEntryState.Width = 22;
            // 
            // gcEntryGTDGroupId
            // 
            this.gcEntryGTDGroupId.FieldName = "GTDGroup";
            this.gcEntryGTDGroupId.Name = "gcEntryGTDGroupId";
            this.gcEntryGTDGroupId.OptionsColumn.AllowEdit = false;
            this.gcEntryGTDGroupId.OptionsColumn.ShowCaption = false;
            // 
            // gcEntryPrototypeEnabled
            // 
            this.gcEntryPrototypeEnabled.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcEntryPrototypeEnabled.AppearanceCell.Options.UseFont = true;
            this.gcEntryPrototypeEnabled.AppearanceCell.Options.UseTextOptions = true;
            this.gcEntryPrototypeEnabled.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gcEntryPrototypeEnabled.Caption = "gridColumn1";
            this.gcEntryPrototypeEnabled.FieldName = "ResponsibleName";
            this.gcEntryPrototypeEnabled.Name = "gcEntryPrototypeEnabled";
            this.gcEntryPrototypeEnabled.OptionsColumn.AllowEdit = false;
            this.gcEntryPrototypeEnabled.OptionsColumn.AllowFocus = false;
            this.gcEntryPrototypeEnabled.OptionsColumn.AllowMove = false;
            this.gcEntryPrototypeEnabled.OptionsColumn.AllowShowHide = false;
            this.gcEntryPrototypeEnabled.OptionsColumn.AllowSize = false;
            this.gcEntryPrototypeEnabled.OptionsColumn.FixedWidth = true;
            this.gcEntryPrototypeEnabled.OptionsColumn.ReadOnly = true;
            // 
            // gcEntryPrototypeDisabled
            // 
            this.gcEntryPrototypeDisabled.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcEntryPrototypeDisabled.AppearanceCell.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gcEntryPrototypeDisabled.AppearanceCell.Options.UseFont = true;
            this.gcEntryPrototypeDisabled.AppearanceCell.Options.UseForeColor = true;
            this.gcEntryPrototypeDisabled.AppearanceCell.Options.UseTextOptions = true;
            this.gcEntryPrototypeDisabled.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gcEntryPrototypeDisabled.Caption = "gridColumn1";
            this.gcEntryPrototypeDisabled.FieldName = "ResponsibleName";
            this.gcEntryPrototypeDisabled.Name = "gcEntryPrototypeDisabled";
            this.gcEntryPrototypeDisabled.OptionsColumn.AllowEdit = false;
            this.gcEntryPrototypeDisabled.OptionsColumn.AllowFocus = false;
            this.gcEntryPrototypeDisabled.OptionsColumn.AllowMove = false;
            this.gcEntryPrototypeDisabled.OptionsColumn.AllowShowHide = false;
            this.gcEntryPrototypeDisabled.OptionsColumn.AllowSize = false;
            this.gcEntryPrototypeDisabled.OptionsColumn.FixedWidth = true;
            this.gcEntryPrototypeDisabled.OptionsColumn.ReadOnly = true;
            // 
            // gcEntryUid
            // 
            this.gcEntryUid.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcEntryUid.AppearanceCell.Options.UseFont = true;
            this.gcEntryUid.AppearanceCell.Options.UseTextOptions = true;
            this.gcEntryUid.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcEntryUid.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gcEntryUid.Caption = "gridColumn1";
            this.gcEntryUid.FieldName = "Uid";
            this.gcEntryUid.Name = "gcEntryUid";
            // 
            // gcEntryMeetingLink
            // 
            this.gcEntryMeetingLink.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcEntryMeetingLink.AppearanceCell.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gcEntryMeetingLink.AppearanceCell.Options.UseFont = true;
            this.gcEntryMeetingLink.AppearanceCell.Options.UseForeColor = true;
            this.gcEntryMeetingLink.AppearanceCell.Options.UseTextOptions = true;
            this.gcEntryMeetingLink.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.gcEntryMeetingLink.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gcEntryMeetingLink.Caption = "gridColumn1";
            this.gcEntryMeetingLink.Name = "gcEntryMeetingLink";
            // 
            // pnlEntriesFooter
            // 
            this.pnlEntriesFooter.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.pnlEntriesFooter.Appearance.Options.UseBackColor = true;
            this.pnlEntriesFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlEntriesFooter.Controls.Add(this.standaloneBarDockControl1);
            this.pnlEntriesFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEntriesFooter.Location = new System.Drawing.Point(0, 499);
            this.pnlEntriesFooter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEntriesFooter.Name = "pnlEntriesFooter";
            this.pnlEntriesFooter.Size = new System.Drawing.Size(588, 28);
            this.pnlEntriesFooter.TabIndex = 6;
            // 
            // pnlFilterEditor
            // 
            this.pnlFilterEditor.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFilterEditor.Appearance.Options.UseBackColor = true;
            this.pnlFilterEditor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlFilterEditor.Controls.Add(this.btnFilterEditorDone);
            this.pnlFilterEditor.Controls.Add(this.edtFilterName);
            this.pnlFilterEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilterEditor.Location = new System.Drawing.Point(0, 86);
            this.pnlFilterEditor.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFilterEditor.Name = "pnlFilterEditor";
            this.pnlFilterEditor.Size = new System.Drawing.Size(588, 130);
            this.pnlFilterEditor.TabIndex = 19;
            this.pnlFilterEditor.Visible = false;
            // 
            // btnFilterEditorDone
            // 
            this.btnFilterEditorDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilterEditorDone.AutoSize = true;
            this.btnFilterEditorDone.Location = new System.Drawing.Point(500, 104);
            this.btnFilterEditorDone.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnFilterEditorDone.Name = "btnFilterEditorDone";
            this.btnFilterEditorDone.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnFilterEditorDone.Size = new System.Drawing.Size(75, 23);
            this.btnFilterEditorDone.TabIndex = 1;
            this.btnFilterEditorDone.Text = "Done";
            this.btnFilterEditorDone.Click += new System.EventHandler(this.btnFilterEditorDone_Click);
            // 
            // edtFilterName
            // 
            this.edtFilterName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtFilterName.Location = new System.Drawing.Point(14, 6);
            this.edtFilterName.MenuManager = this.barManager1;
            this.edtFilterName.Name = "edtFilterName";
            this.edtFilterName.Properties.NullValuePrompt = "Filter Name";
            this.edtFilterName.Properties.NullValuePromptShowForEmptyValue = true;
            this.edtFilterName.Properties.ValidateOnEnterKey = true;
            this.edtFilterName.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtFilterName.Size = new System.Drawing.Size(561, 20);
            this.edtFilterName.TabIndex = 0;
            this.edtFilterName.Validated += new System.EventHandler(this.edtFilterName_Validated);
            // 
            // pnlFind
            // 
            this.pnlFind.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFind.Appearance.Options.UseBackColor = true;
            this.pnlFind.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlFind.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlFind.Controls.Add(this.btnFindDone);
            this.pnlFind.Controls.Add(this.edtFind);
            this.pnlFind.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFind.Location = new System.Drawing.Point(0, 26);
            this.pnlFind.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFind.Name = "pnlFind";
            this.pnlFind.Size = new System.Drawing.Size(588, 60);
            this.pnlFind.TabIndex = 22;
            this.pnlFind.Visible = false;
            // 
            // btnFindDone
            // 
            this.btnFindDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindDone.AutoSize = true;
            this.btnFindDone.Location = new System.Drawing.Point(500, 31);
            this.btnFindDone.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnFindDone.Name = "btnFindDone";
            this.btnFindDone.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnFindDone.Size = new System.Drawing.Size(75, 23);
            this.btnFindDone.TabIndex = 1;
            this.btnFindDone.Text = "Done";
            this.btnFindDone.Click += new System.EventHandler(this.btnFindDone_Click);
            // 
            // edtFind
            // 
            this.edtFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtFind.Location = new System.Drawing.Point(14, 5);
            this.edtFind.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
            this.edtFind.Name = "edtFind";
            this.edtFind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, editorButtonImageOptions1)});
            this.edtFind.Properties.NullValuePrompt = "Search";
            this.edtFind.Properties.NullValuePromptShowForEmptyValue = true;
            this.edtFind.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtFind.Size = new System.Drawing.Size(561, 20);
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
            this.pnlEntriesHeader.Size = new System.Drawing.Size(588, 26);
            this.pnlEntriesHeader.TabIndex = 20;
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
            // lblMeetingsStatus
            // 
            this.lblMeetingsStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeetingsStatus.Appearance.Options.UseTextOptions = true;
            this.lblMeetingsStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMeetingsStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblMeetingsStatus.AutoEllipsis = true;
            this.lblMeetingsStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMeetingsStatus.Location = new System.Drawing.Point(20, 20);
            this.lblMeetingsStatus.Margin = new System.Windows.Forms.Padding(20);
            this.lblMeetingsStatus.Name = "lblMeetingsStatus";
            this.lblMeetingsStatus.Size = new System.Drawing.Size(548, 487);
            this.lblMeetingsStatus.TabIndex = 18;
            this.lblMeetingsStatus.Text = "labelControl11";
            // 
            // editTimer
            // 
            this.editTimer.Interval = 400;
            this.editTimer.Tick += new System.EventHandler(this.editTimer_Tick);
            // 
            // pmParticipant
            // 
            this.pmParticipant.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiParticipantState),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantShow),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiParticipantSendMeetingMinutes)});
            this.pmParticipant.Manager = this.barManager1;
            this.pmParticipant.Name = "pmParticipant";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // findTimer
            // 
            this.findTimer.Interval = 200;
            this.findTimer.Tick += new System.EventHandler(this.findTimer_Tick);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(841, 0);
            this.splitter2.MinExtra = 100;
            this.splitter2.MinSize = 100;
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 527);
            this.splitter2.TabIndex = 8;
            this.splitter2.TabStop = false;
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
            // 
            // panelRight
            // 
            this.panelRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelRight.Controls.Add(this.pnlInspector);
            this.panelRight.Controls.Add(this.lblEntryInspectorState);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(844, 0);
            this.panelRight.MaximumSize = new System.Drawing.Size(450, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(250, 527);
            this.panelRight.TabIndex = 3;
            // 
            // pnlInspector
            // 
            this.pnlInspector.BackColor = System.Drawing.SystemColors.Control;
            this.pnlInspector.Controls.Add(this.pnlInspectorAttachments);
            this.pnlInspector.Controls.Add(this.pnlInspectorMeetingLinks);
            this.pnlInspector.Controls.Add(this.pnlInspectorInformation);
            this.pnlInspector.Controls.Add(this.pnlInspectorDescription);
            this.pnlInspector.Controls.Add(this.pnlInspectorTitle);
            this.pnlInspector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInspector.Location = new System.Drawing.Point(0, 0);
            this.pnlInspector.Name = "pnlInspector";
            this.pnlInspector.Size = new System.Drawing.Size(250, 527);
            this.pnlInspector.TabIndex = 0;
            // 
            // pnlInspectorAttachments
            // 
            this.pnlInspectorAttachments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlInspectorAttachments.Controls.Add(this.standaloneBarDockAttachments);
            this.pnlInspectorAttachments.Controls.Add(this.gcEntryAttachments);
            this.pnlInspectorAttachments.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInspectorAttachments.ExpandedHeight = 0;
            this.pnlInspectorAttachments.IsExpanded = true;
            this.pnlInspectorAttachments.Location = new System.Drawing.Point(0, 585);
            this.pnlInspectorAttachments.Name = "pnlInspectorAttachments";
            this.pnlInspectorAttachments.Size = new System.Drawing.Size(250, 92);
            this.pnlInspectorAttachments.TabIndex = 0;
            this.pnlInspectorAttachments.Text = "Attachments";
            this.pnlInspectorAttachments.UseAnimation = true;
            this.pnlInspectorAttachments.ExpandCollapse += new System.EventHandler<iMeetingX.Gui.Controls.IMCollapseablePanelEventArgs>(this.pnlInspectorAttachments_ExpandCollapse);
            // 
            // gcEntryAttachments
            // 
            this.gcEntryAttachments.AllowDrop = true;
            this.gcEntryAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcEntryAttachments.Location = new System.Drawing.Point(10, 30);
            this.gcEntryAttachments.MainView = this.gridViewEntryAttachments;
            this.gcEntryAttachments.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.gcEntryAttachments.MinimumSize = new System.Drawing.Size(0, 52);
            this.gcEntryAttachments.Name = "gcEntryAttachments";
            this.gcEntryAttachments.ShowOnlyPredefinedDetails = true;
            this.gcEntryAttachments.Size = new System.Drawing.Size(230, 52);
            this.gcEntryAttachments.TabIndex = 0;
            this.gcEntryAttachments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEntryAttachments});
            this.gcEntryAttachments.DragDrop += new System.Windows.Forms.DragEventHandler(this.gcEntryAttachments_DragDrop);
            this.gcEntryAttachments.DragEnter += new System.Windows.Forms.DragEventHandler(this.gcEntryAttachments_DragEnter);
            this.gcEntryAttachments.DragOver += new System.Windows.Forms.DragEventHandler(this.gcEntryAttachments_DragOver);
            this.gcEntryAttachments.DragLeave += new System.EventHandler(this.gcEntryAttachments_DragLeave);
            this.gcEntryAttachments.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gcEntryAttachments_MouseMove);
            this.gcEntryAttachments.Resize += new System.EventHandler(this.gcEntryAttachments_Resize);
            // 
            // gridViewEntryAttachments
            // 
            this.gridViewEntryAttachments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcAttachmentIcon,
            this.gcAttachmentName});
            this.gridViewEntryAttachments.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewEntryAttachments.FooterPanelHeight = 30;
            this.gridViewEntryAttachments.GridControl = this.gcEntryAttachments;
            this.gridViewEntryAttachments.Name = "gridViewEntryAttachments";
            this.gridViewEntryAttachments.OptionsBehavior.Editable = false;
            this.gridViewEntryAttachments.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gridViewEntryAttachments.OptionsCustomization.AllowFilter = false;
            this.gridViewEntryAttachments.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewEntryAttachments.OptionsSelection.MultiSelect = true;
            this.gridViewEntryAttachments.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridViewEntryAttachments.OptionsView.ShowColumnHeaders = false;
            this.gridViewEntryAttachments.OptionsView.ShowFooter = true;
            this.gridViewEntryAttachments.OptionsView.ShowGroupPanel = false;
            this.gridViewEntryAttachments.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEntryAttachments.OptionsView.ShowIndicator = false;
            this.gridViewEntryAttachments.OptionsView.ShowPreview = true;
            this.gridViewEntryAttachments.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEntryAttachments.PreviewFieldName = "Description";
            this.gridViewEntryAttachments.RowHeight = 20;
            this.gridViewEntryAttachments.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcAttachmentName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewEntryAttachments.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewEntryAttachments_PopupMenuShowing);
            this.gridViewEntryAttachments.DoubleClick += new System.EventHandler(this.gridViewEntryAttachments_DoubleClick);
            // 
            // gcAttachmentIcon
            // 
            this.gcAttachmentIcon.Caption = "Icon";
            this.gcAttachmentIcon.FieldName = "FileIcon";
            this.gcAttachmentIcon.Name = "gcAttachmentIcon";
            this.gcAttachmentIcon.OptionsColumn.AllowEdit = false;
            this.gcAttachmentIcon.OptionsColumn.AllowFocus = false;
            this.gcAttachmentIcon.OptionsColumn.AllowSize = false;
            this.gcAttachmentIcon.OptionsColumn.FixedWidth = true;
            this.gcAttachmentIcon.OptionsColumn.ReadOnly = true;
            this.gcAttachmentIcon.Visible = true;
            this.gcAttachmentIcon.VisibleIndex = 0;
            this.gcAttachmentIcon.Width = 20;
            // 
            // gcAttachmentName
            // 
            this.gcAttachmentName.AppearanceCell.Options.UseTextOptions = true;
            this.gcAttachmentName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.gcAttachmentName.Caption = "Name";
            this.gcAttachmentName.FieldName = "Title";
            this.gcAttachmentName.Name = "gcAttachmentName";
            this.gcAttachmentName.Visible = true;
            this.gcAttachmentName.VisibleIndex = 1;
            this.gcAttachmentName.Width = 124;
            // 
            // pnlInspectorMeetingLinks
            // 
            this.pnlInspectorMeetingLinks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlInspectorMeetingLinks.Controls.Add(this.gcMeetingLinks);
            this.pnlInspectorMeetingLinks.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInspectorMeetingLinks.ExpandedHeight = 0;
            this.pnlInspectorMeetingLinks.IsExpanded = true;
            this.pnlInspectorMeetingLinks.Location = new System.Drawing.Point(0, 471);
            this.pnlInspectorMeetingLinks.Name = "pnlInspectorMeetingLinks";
            this.pnlInspectorMeetingLinks.Size = new System.Drawing.Size(250, 114);
            this.pnlInspectorMeetingLinks.TabIndex = 0;
            this.pnlInspectorMeetingLinks.Text = "Meeting-Links";
            this.pnlInspectorMeetingLinks.UseAnimation = true;
            this.pnlInspectorMeetingLinks.ExpandCollapse += new System.EventHandler<iMeetingX.Gui.Controls.IMCollapseablePanelEventArgs>(this.pnlInspectorMeetingLinks_ExpandCollapse);
            // 
            // gcMeetingLinks
            // 
            this.gcMeetingLinks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcMeetingLinks.Location = new System.Drawing.Point(10, 30);
            this.gcMeetingLinks.MainView = this.gridViewMeetingLinks;
            this.gcMeetingLinks.MenuManager = this.barManager1;
            this.gcMeetingLinks.MinimumSize = new System.Drawing.Size(0, 81);
            this.gcMeetingLinks.Name = "gcMeetingLinks";
            this.gcMeetingLinks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox1});
            this.gcMeetingLinks.ShowOnlyPredefinedDetails = true;
            this.gcMeetingLinks.Size = new System.Drawing.Size(230, 81);
            this.gcMeetingLinks.TabIndex = 0;
            this.gcMeetingLinks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMeetingLinks});
            this.gcMeetingLinks.Resize += new System.EventHandler(this.gcMeetingLinks_Resize);
            // 
            // gridViewMeetingLinks
            // 
            this.gridViewMeetingLinks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcMeetingLinkCheck,
            this.gcMeetingLinkName,
            this.gcMeetingLinkAgenda,
            this.gcMeetingLinkGroupId});
            this.gridViewMeetingLinks.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        }
    }
}

#pragma warning restore 1591
