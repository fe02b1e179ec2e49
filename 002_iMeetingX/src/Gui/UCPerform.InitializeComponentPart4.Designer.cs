using iMeetingX.Gui.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace iMeetingX.Gui
{
  public partial class UCPerform : UCBase
  {
    private void InitializeComponentPart4()
    {
      this.gridViewMeetingLinks.GridControl = this.gcMeetingLinks;
      this.gridViewMeetingLinks.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
      this.gridViewMeetingLinks.Name = "gridViewMeetingLinks";
      this.gridViewMeetingLinks.OptionsBehavior.AutoExpandAllGroups = true;
      this.gridViewMeetingLinks.OptionsCustomization.AllowFilter = false;
      this.gridViewMeetingLinks.OptionsCustomization.AllowSort = false;
      this.gridViewMeetingLinks.OptionsMenu.EnableColumnMenu = false;
      this.gridViewMeetingLinks.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridViewMeetingLinks.OptionsSelection.EnableAppearanceFocusedRow = false;
      this.gridViewMeetingLinks.OptionsView.ShowColumnHeaders = false;
      this.gridViewMeetingLinks.OptionsView.ShowDetailButtons = false;
      this.gridViewMeetingLinks.OptionsView.ShowGroupPanel = false;
      this.gridViewMeetingLinks.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
      this.gridViewMeetingLinks.OptionsView.ShowIndicator = false;
      this.gridViewMeetingLinks.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
      this.gridViewMeetingLinks.RowHeight = 20;
      this.gridViewMeetingLinks.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll;
      this.gridViewMeetingLinks.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewMeetingLinks_CustomDrawCell);
      this.gridViewMeetingLinks.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridViewMeetingLinks_CustomDrawGroupRow);
      this.gridViewMeetingLinks.ShowingEditor += new CancelEventHandler(this.gridViewMeetingLinks_ShowingEditor);
      this.gridViewMeetingLinks.ShownEditor += new EventHandler(this.gridViewMeetingLinks_ShownEditor);
      this.gcMeetingLinkCheck.Caption = "Check";
      this.gcMeetingLinkCheck.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem) this.repositoryItemCheckEdit1;
      this.gcMeetingLinkCheck.FieldName = "Checked";
      this.gcMeetingLinkCheck.Name = "gcMeetingLinkCheck";
      this.gcMeetingLinkCheck.OptionsColumn.AllowMove = false;
      this.gcMeetingLinkCheck.OptionsColumn.AllowShowHide = false;
      this.gcMeetingLinkCheck.OptionsColumn.AllowSize = false;
      this.gcMeetingLinkCheck.OptionsColumn.FixedWidth = true;
      this.gcMeetingLinkCheck.Visible = true;
      this.gcMeetingLinkCheck.VisibleIndex = 0;
      this.gcMeetingLinkCheck.Width = 20;
      this.repositoryItemCheckEdit1.AutoHeight = false;
      this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
      this.repositoryItemCheckEdit1.CheckedChanged += new EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
      this.gcMeetingLinkName.Caption = "Title";
      this.gcMeetingLinkName.FieldName = "Title";
      this.gcMeetingLinkName.Name = "gcMeetingLinkName";
      this.gcMeetingLinkName.OptionsColumn.AllowEdit = false;
      this.gcMeetingLinkName.OptionsColumn.ReadOnly = true;
      this.gcMeetingLinkName.Visible = true;
      this.gcMeetingLinkName.VisibleIndex = 1;
      this.gcMeetingLinkName.Width = 104;
      this.gcMeetingLinkAgenda.Caption = "AgendaItem";
      this.gcMeetingLinkAgenda.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem) this.repositoryItemComboBox1;
      this.gcMeetingLinkAgenda.FieldName = "SelectedAgendaString";
      this.gcMeetingLinkAgenda.Name = "gcMeetingLinkAgenda";
      this.gcMeetingLinkAgenda.Visible = true;
      this.gcMeetingLinkAgenda.VisibleIndex = 2;
      this.repositoryItemComboBox1.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
      this.repositoryItemComboBox1.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
      this.repositoryItemComboBox1.AutoHeight = false;
      this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
      this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.repositoryItemComboBox1.EditValueChanged += new EventHandler(this.repositoryItemGridLookUpEdit1_EditValueChanged);
      this.gcMeetingLinkGroupId.Caption = "gridColumn1";
      this.gcMeetingLinkGroupId.FieldName = "GroupId";
      this.gcMeetingLinkGroupId.Name = "gcMeetingLinkGroupId";
      this.gcMeetingLinkGroupId.OptionsColumn.AllowEdit = false;
      this.gcMeetingLinkGroupId.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
      this.gcMeetingLinkGroupId.OptionsColumn.AllowMove = false;
      this.gcMeetingLinkGroupId.OptionsColumn.ReadOnly = true;
      this.gcMeetingLinkGroupId.OptionsColumn.ShowCaption = false;
      this.pnlInspectorInformation.AllowDrop = true;
      this.pnlInspectorInformation.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.pnlInspectorInformation.Controls.Add((Control) this.separatorControl2);
      this.pnlInspectorInformation.Controls.Add((Control) this.edtEntryDueDate);
      this.pnlInspectorInformation.Controls.Add((Control) this.cbxEntryPriority);
      this.pnlInspectorInformation.Controls.Add((Control) this.edtEntryStartDate);
      this.pnlInspectorInformation.Controls.Add((Control) this.lblEntryLastChange);
      this.pnlInspectorInformation.Controls.Add((Control) this.lblInspectorLastChange);
      this.pnlInspectorInformation.Controls.Add((Control) this.lblEntryCreated);
      this.pnlInspectorInformation.Controls.Add((Control) this.lblInspectorCreated);
      this.pnlInspectorInformation.Controls.Add((Control) this.lblInspectorDueDate);
      this.pnlInspectorInformation.Controls.Add((Control) this.lblInspectorStartDate);
      this.pnlInspectorInformation.Controls.Add((Control) this.cbxEntryResponsible);
      this.pnlInspectorInformation.Controls.Add((Control) this.lblInspectorPriority);
      this.pnlInspectorInformation.Controls.Add((Control) this.lblInspectorResponsible);
      this.pnlInspectorInformation.Controls.Add((Control) this.tableLayoutPanel4);
      this.pnlInspectorInformation.Dock = DockStyle.Top;
      this.pnlInspectorInformation.ExpandedHeight = 0;
      this.pnlInspectorInformation.IsExpanded = true;
      this.pnlInspectorInformation.Location = new Point(0, 158);
      this.pnlInspectorInformation.Name = "pnlInspectorInformation";
      this.pnlInspectorInformation.Size = new Size(250, 313);
      this.pnlInspectorInformation.TabIndex = 0;
      this.pnlInspectorInformation.Text = "Information";
      this.pnlInspectorInformation.UseAnimation = true;
      this.pnlInspectorInformation.ExpandCollapse += new EventHandler<IMCollapseablePanelEventArgs>(this.pnlInspectorInformation_ExpandCollapse);
      this.pnlInspectorInformation.DragDrop += new DragEventHandler(this.pnlInspectorInformation_DragDrop);
      this.pnlInspectorInformation.DragEnter += new DragEventHandler(this.pnlInspectorInformation_DragEnter);
      this.pnlInspectorInformation.DragOver += new DragEventHandler(this.pnlInspectorInformation_DragOver);
      this.pnlInspectorInformation.DragLeave += new EventHandler(this.pnlInspectorInformation_DragLeave);
      this.separatorControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.separatorControl2.Location = new Point(10, 244);
      this.separatorControl2.Name = "separatorControl2";
      this.separatorControl2.Padding = new Padding(0);
      this.separatorControl2.Size = new Size(229, 3);
      this.separatorControl2.TabIndex = 6;
      this.edtEntryDueDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edtEntryDueDate.EditValue = (object) null;
      this.edtEntryDueDate.Location = new Point(9, 217);
      this.edtEntryDueDate.Name = "edtEntryDueDate";
      this.edtEntryDueDate.Properties.ActionButtonIndex = 1;
      this.edtEntryDueDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.edtEntryDueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[2]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.edtEntryDueDate.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
      this.edtEntryDueDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton()
      });
      this.edtEntryDueDate.Properties.DisplayFormat.FormatString = "g";
      this.edtEntryDueDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.edtEntryDueDate.Properties.EditFormat.FormatString = "g";
      this.edtEntryDueDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.edtEntryDueDate.Properties.Mask.EditMask = "g";
      this.edtEntryDueDate.Properties.ValidateOnEnterKey = true;
      this.edtEntryDueDate.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtEntryStartDate_Properties_ButtonPressed);
      this.edtEntryDueDate.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
      this.edtEntryDueDate.Size = new Size(230, 20);
      this.edtEntryDueDate.TabIndex = 4;
      this.edtEntryDueDate.Validated += new EventHandler(this.edtEntryDueDate_Validated);
      this.cbxEntryPriority.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.cbxEntryPriority.Location = new Point(10, 133);
      this.cbxEntryPriority.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) this.barManager1;
      this.cbxEntryPriority.Name = "cbxEntryPriority";
      this.cbxEntryPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.cbxEntryPriority.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[4]
      {
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("No Priority", (object) 0, 13),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Low", (object) 1, 14),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Medium", (object) 2, 15),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("High", (object) 3, 16)
      });
      this.cbxEntryPriority.Properties.SmallImages = (object) this.imageList1;
      this.cbxEntryPriority.Properties.ValidateOnEnterKey = true;
      this.cbxEntryPriority.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
      this.cbxEntryPriority.Size = new Size(230, 20);
      this.cbxEntryPriority.TabIndex = 2;
      this.cbxEntryPriority.EditValueChanged += new EventHandler(this.comboBox_EditValueChanged);
      this.cbxEntryPriority.Validated += new EventHandler(this.cbxEntryPriority_Validated);
      this.edtEntryStartDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edtEntryStartDate.EditValue = (object) null;
      this.edtEntryStartDate.Location = new Point(10, 175);
      this.edtEntryStartDate.Name = "edtEntryStartDate";
      this.edtEntryStartDate.Properties.ActionButtonIndex = 1;
      this.edtEntryStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.edtEntryStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[2]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.edtEntryStartDate.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
      this.edtEntryStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton()
      });
      this.edtEntryStartDate.Properties.DisplayFormat.FormatString = "g";
      this.edtEntryStartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.edtEntryStartDate.Properties.EditFormat.FormatString = "g";
      this.edtEntryStartDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.edtEntryStartDate.Properties.Mask.EditMask = "g";
      this.edtEntryStartDate.Properties.ValidateOnEnterKey = true;
      this.edtEntryStartDate.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtEntryStartDate_Properties_ButtonPressed);
      this.edtEntryStartDate.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
      this.edtEntryStartDate.Size = new Size(230, 20);
      this.edtEntryStartDate.TabIndex = 3;
      this.edtEntryStartDate.Validated += new EventHandler(this.edtEntryStartDate_Validated);
      this.lblEntryLastChange.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.lblEntryLastChange.Appearance.ForeColor = Color.Black;
      this.lblEntryLastChange.Appearance.Options.UseForeColor = true;
      this.lblEntryLastChange.AutoEllipsis = true;
      this.lblEntryLastChange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.lblEntryLastChange.Location = new Point(10, 300);
      this.lblEntryLastChange.Margin = new Padding(0, 3, 3, 0);
      this.lblEntryLastChange.Name = "lblEntryLastChange";
      this.lblEntryLastChange.Size = new Size(229, 13);
      this.lblEntryLastChange.TabIndex = 0;
      this.lblEntryLastChange.Text = "01.01.2000 20:30";
      this.lblEntryLastChange.Click += new EventHandler(this.lblChangedLabel_Click);
      this.lblEntryLastChange.MouseEnter += new EventHandler(this.lblEntryLastChange_MouseEnter);
      this.lblEntryLastChange.MouseLeave += new EventHandler(this.lblEntryLastChange_MouseLeave);
      this.lblInspectorLastChange.Location = new Point(9, 284);
      this.lblInspectorLastChange.Margin = new Padding(0, 3, 3, 0);
      this.lblInspectorLastChange.Name = "lblInspectorLastChange";
      this.lblInspectorLastChange.Size = new Size(63, 13);
      this.lblInspectorLastChange.TabIndex = 0;
      this.lblInspectorLastChange.Text = "Last Change";
      this.lblEntryCreated.Appearance.ForeColor = Color.Black;
      this.lblEntryCreated.Appearance.Options.UseForeColor = true;
      this.lblEntryCreated.Location = new Point(9, 268);
      this.lblEntryCreated.Margin = new Padding(0, 3, 3, 0);
      this.lblEntryCreated.Name = "lblEntryCreated";
      this.lblEntryCreated.Size = new Size(84, 13);
      this.lblEntryCreated.TabIndex = 0;
      this.lblEntryCreated.Text = "01.01.2000 20:30";
      this.lblInspectorCreated.Location = new Point(9, 252);
      this.lblInspectorCreated.Margin = new Padding(0, 3, 3, 0);
      this.lblInspectorCreated.Name = "lblInspectorCreated";
      this.lblInspectorCreated.Size = new Size(40, 13);
      this.lblInspectorCreated.TabIndex = 0;
      this.lblInspectorCreated.Text = "Created";
      this.lblInspectorDueDate.Location = new Point(9, 201);
      this.lblInspectorDueDate.Margin = new Padding(0, 3, 3, 0);
      this.lblInspectorDueDate.Name = "lblInspectorDueDate";
      this.lblInspectorDueDate.Size = new Size(45, 13);
      this.lblInspectorDueDate.TabIndex = 0;
      this.lblInspectorDueDate.Text = "DueDate";
      this.lblInspectorStartDate.Location = new Point(10, 159);
      this.lblInspectorStartDate.Margin = new Padding(0, 3, 3, 0);
      this.lblInspectorStartDate.Name = "lblInspectorStartDate";
      this.lblInspectorStartDate.Size = new Size(52, 13);
      this.lblInspectorStartDate.TabIndex = 0;
      this.lblInspectorStartDate.Text = "Start-Date";
      this.cbxEntryResponsible.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.cbxEntryResponsible.Location = new Point(9, 91);
      this.cbxEntryResponsible.Margin = new Padding(0, 3, 3, 3);
      this.cbxEntryResponsible.Name = "cbxEntryResponsible";
      this.cbxEntryResponsible.Properties.AcceptEditorTextAsNewValue = DevExpress.Utils.DefaultBoolean.False;
      this.cbxEntryResponsible.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.cbxEntryResponsible.Properties.Appearance.Options.UseTextOptions = true;
      this.cbxEntryResponsible.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
      this.cbxEntryResponsible.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.cbxEntryResponsible.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
      {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Name")
      });
      this.cbxEntryResponsible.Properties.DisplayMember = "DisplayName";
      this.cbxEntryResponsible.Properties.NullText = "";
      this.cbxEntryResponsible.Properties.NullValuePromptShowForEmptyValue = true;
      this.cbxEntryResponsible.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
      this.cbxEntryResponsible.Properties.PopupSizeable = false;
      this.cbxEntryResponsible.Properties.ShowFooter = false;
      this.cbxEntryResponsible.Properties.ShowHeader = false;
      this.cbxEntryResponsible.Properties.ShowLines = false;
      this.cbxEntryResponsible.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.cbxEntryResponsible.Properties.ValidateOnEnterKey = true;
      this.cbxEntryResponsible.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
      this.cbxEntryResponsible.Size = new Size(230, 20);
      this.cbxEntryResponsible.TabIndex = 1;
      this.cbxEntryResponsible.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.comboBox_ProcessNewValue);
      this.cbxEntryResponsible.KeyDown += new KeyEventHandler(this.comboBox_KeyDown);
      this.cbxEntryResponsible.Validated += new EventHandler(this.cbxEntryResponsible_Validated);
      this.lblInspectorPriority.Location = new Point(10, 117);
      this.lblInspectorPriority.Margin = new Padding(0, 3, 3, 0);
      this.lblInspectorPriority.Name = "lblInspectorPriority";
      this.lblInspectorPriority.Size = new Size(36, 13);
      this.lblInspectorPriority.TabIndex = 0;
      this.lblInspectorPriority.Text = "Priority";
      this.lblInspectorResponsible.Location = new Point(10, 75);
      this.lblInspectorResponsible.Margin = new Padding(0, 3, 3, 0);
      this.lblInspectorResponsible.Name = "lblInspectorResponsible";
      this.lblInspectorResponsible.Size = new Size(63, 13);
      this.lblInspectorResponsible.TabIndex = 0;
      this.lblInspectorResponsible.Text = "Responsible";
      this.tableLayoutPanel4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.tableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel4.ColumnCount = 2;
      this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tableLayoutPanel4.Controls.Add((Control) this.cbxEntryState, 1, 1);
      this.tableLayoutPanel4.Controls.Add((Control) this.cbxEntryType, 0, 1);
      this.tableLayoutPanel4.Controls.Add((Control) this.lblInspectorType, 0, 0);
      this.tableLayoutPanel4.Controls.Add((Control) this.lblInspectorState, 1, 0);
      this.tableLayoutPanel4.Location = new Point(10, 33);
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      this.tableLayoutPanel4.RowCount = 2;
      this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel4.Size = new Size(229, 36);
      this.tableLayoutPanel4.TabIndex = 0;
      this.cbxEntryState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.cbxEntryState.Location = new Point(117, 16);
      this.cbxEntryState.Margin = new Padding(3, 0, 0, 0);
      this.cbxEntryState.Name = "cbxEntryState";
      this.cbxEntryState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.cbxEntryState.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[5]
      {
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Waiting", (object) 0, 17),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Open", (object) 1, 12),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ongoing", (object) 2, 10),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Done", (object) 3, 9),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Obsolete", (object) 4, 11)
      });
      this.cbxEntryState.Properties.SmallImages = (object) this.imageList1;
      this.cbxEntryState.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
      this.cbxEntryState.Size = new Size(112, 20);
      this.cbxEntryState.TabIndex = 1;
      this.cbxEntryState.EditValueChanged += new EventHandler(this.comboBox_EditValueChanged);
      this.cbxEntryState.Validated += new EventHandler(this.cbxEntryState_Validated);
      this.cbxEntryType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.cbxEntryType.Location = new Point(0, 16);
      this.cbxEntryType.Margin = new Padding(0, 0, 3, 0);
      this.cbxEntryType.Name = "cbxEntryType";
      this.cbxEntryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.cbxEntryType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[4]
      {
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Action Item", (object) 0, 1),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Decision", (object) 1, 0),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Note", (object) 2, 2),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Requirement", (object) 3, 3)
      });
      this.cbxEntryType.Properties.SmallImages = (object) this.imageList1;
      this.cbxEntryType.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
      this.cbxEntryType.Size = new Size(111, 20);
      this.cbxEntryType.TabIndex = 0;
      this.cbxEntryType.EditValueChanged += new EventHandler(this.comboBox_EditValueChanged);
      this.cbxEntryType.Validated += new EventHandler(this.cbxEntryType_Validated);
      this.lblInspectorType.Location = new Point(0, 0);
      this.lblInspectorType.Margin = new Padding(0, 0, 0, 3);
      this.lblInspectorType.Name = "lblInspectorType";
      this.lblInspectorType.Size = new Size(23, 13);
      this.lblInspectorType.TabIndex = 0;
      this.lblInspectorType.Text = "Type";
      this.lblInspectorState.Location = new Point(117, 0);
      this.lblInspectorState.Margin = new Padding(3, 0, 0, 3);
      this.lblInspectorState.Name = "lblInspectorState";
      this.lblInspectorState.Size = new Size(26, 13);
      this.lblInspectorState.TabIndex = 0;
      this.lblInspectorState.Text = "State";
      this.pnlInspectorDescription.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.pnlInspectorDescription.Controls.Add((Control) this.edtEntryDescription);
      this.pnlInspectorDescription.Dock = DockStyle.Top;
      this.pnlInspectorDescription.ExpandedHeight = 0;
      this.pnlInspectorDescription.IsExpanded = true;
      this.pnlInspectorDescription.Location = new Point(0, 66);
      this.pnlInspectorDescription.Name = "pnlInspectorDescription";
      this.pnlInspectorDescription.Size = new Size(250, 92);
      this.pnlInspectorDescription.TabIndex = 0;
      this.pnlInspectorDescription.Text = "Description";
      this.pnlInspectorDescription.UseAnimation = true;
      this.pnlInspectorDescription.ExpandCollapse += new EventHandler<IMCollapseablePanelEventArgs>(this.pnlInspectorDescription_ExpandCollapse);
      this.edtEntryDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edtEntryDescription.EditValue = (object) "adsasdas\r\nasdasda\r\nasdasd\r\nasddasdjg";
      this.edtEntryDescription.Location = new Point(10, 30);
      this.edtEntryDescription.Margin = new Padding(0, 3, 0, 3);
      this.edtEntryDescription.MinimumSize = new Size(0, 59);
      this.edtEntryDescription.Name = "edtEntryDescription";
      this.edtEntryDescription.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
      this.edtEntryDescription.Size = new Size(227, 59);
      this.edtEntryDescription.TabIndex = 0;
      this.edtEntryDescription.TextChanged += new EventHandler(this.memoEdit_TextChanged);
      this.edtEntryDescription.Enter += new EventHandler(this.memoEdit_Enter);
      this.edtEntryDescription.KeyDown += new KeyEventHandler(this.memoEdit_KeyDown);
      this.edtEntryDescription.Leave += new EventHandler(this.memoEdit_Leave);
      this.edtEntryDescription.Resize += new EventHandler(this.memoEdit_Resize);
      this.edtEntryDescription.Validated += new EventHandler(this.edtEntryDescription_Validated);
      this.pnlInspectorTitle.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.pnlInspectorTitle.Controls.Add((Control) this.edtEntryTitle);
      this.pnlInspectorTitle.Dock = DockStyle.Top;
      this.pnlInspectorTitle.ExpandedHeight = 0;
      this.pnlInspectorTitle.IsExpanded = true;
      this.pnlInspectorTitle.Location = new Point(0, 0);
      this.pnlInspectorTitle.Name = "pnlInspectorTitle";
      this.pnlInspectorTitle.Size = new Size(250, 66);
      this.pnlInspectorTitle.TabIndex = 0;
      this.pnlInspectorTitle.Text = "Titel";
      this.pnlInspectorTitle.UseAnimation = true;
      this.pnlInspectorTitle.ExpandCollapse += new EventHandler<IMCollapseablePanelEventArgs>(this.pnlInspectorTitle_ExpandCollapse);
      this.edtEntryTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edtEntryTitle.EditValue = (object) "1\r\n2 asdgj";
      this.edtEntryTitle.Location = new Point(10, 30);
      this.edtEntryTitle.Margin = new Padding(0, 0, 3, 3);
      this.edtEntryTitle.MinimumSize = new Size(0, 33);
      this.edtEntryTitle.Name = "edtEntryTitle";
      this.edtEntryTitle.Properties.Appearance.Options.UseTextOptions = true;
      this.edtEntryTitle.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.edtEntryTitle.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
      this.edtEntryTitle.Size = new Size(227, 33);
      this.edtEntryTitle.TabIndex = 0;
      this.edtEntryTitle.TextChanged += new EventHandler(this.memoEdit_TextChanged);
      this.edtEntryTitle.Enter += new EventHandler(this.memoEdit_Enter);
      this.edtEntryTitle.KeyDown += new KeyEventHandler(this.memoEdit_KeyDown);
      this.edtEntryTitle.Leave += new EventHandler(this.memoEdit_Leave);
      this.edtEntryTitle.Resize += new EventHandler(this.memoEdit_Resize);
      this.edtEntryTitle.Validated += new EventHandler(this.edtEntryTitle_Validated);
      this.lblEntryInspectorState.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.lblEntryInspectorState.Appearance.Options.UseTextOptions = true;
      this.lblEntryInspectorState.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.lblEntryInspectorState.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblEntryInspectorState.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.lblEntryInspectorState.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.lblEntryInspectorState.Location = new Point(12, 12);
      this.lblEntryInspectorState.Name = "lblEntryInspectorState";
      this.lblEntryInspectorState.Size = new Size(227, 7351);
      this.lblEntryInspectorState.TabIndex = 1;
      this.lblEntryInspectorState.Text = "labelControl1";
      this.lblEntryInspectorState.Visible = false;
      this.pmDateMove.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[3]
      {
        new DevExpress.XtraBars.LinkPersistInfo((DevExpress.XtraBars.BarItem) this.bbiAddOneDay),
        new DevExpress.XtraBars.LinkPersistInfo((DevExpress.XtraBars.BarItem) this.bbiAddOneWeek),
        new DevExpress.XtraBars.LinkPersistInfo((DevExpress.XtraBars.BarItem) this.bbiAddOneMonth)
      });
      this.pmDateMove.Manager = this.barManager1;
      this.pmDateMove.Name = "pmDateMove";
      this.pmAgendaItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[1]
      {
        new DevExpress.XtraBars.LinkPersistInfo((DevExpress.XtraBars.BarItem) this.bbiShowAgendaItemProps)
      });
      this.pmAgendaItem.Manager = this.barManager1;
      this.pmAgendaItem.Name = "pmAgendaItem";
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.pnlMain);
      this.Controls.Add((Control) this.splitter1);
      this.Controls.Add((Control) this.splitter2);
      this.Controls.Add((Control) this.pnlLeft);
      this.Controls.Add((Control) this.panelRight);
      this.Controls.Add((Control) this.barDockControlLeft);
      this.Controls.Add((Control) this.barDockControlRight);
      this.Controls.Add((Control) this.barDockControlBottom);
      this.Controls.Add((Control) this.barDockControlTop);
      this.Name = nameof (UCPerform);
      this.Size = new Size(1094, 527);
      ((System.ComponentModel.ISupportInitialize) this.gridViewMeetingDetails).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.repositoryItemPictureEdit2).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.gcMeetings).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.gridViewMeetings).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pnlLeft).EndInit();
      this.pnlLeft.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.pnlMeetings).EndInit();
      this.pnlMeetings.ResumeLayout(false);
      this.pnlMeetings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.popupContainerControl1).EndInit();
      this.popupContainerControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.barManager1).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pmMeetings).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pmFilters).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pmAddEntry).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pmEntries).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pmEntryAttachments).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pmAttachment).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.panelControl1).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.edtSearchMeetings.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.panelControl2).EndInit();
      this.panelControl2.ResumeLayout(false);
      this.panelControl2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.pnlFilter).EndInit();
      this.pnlFilter.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.gcFilters).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.gridViewFilters).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.repositoryItemPictureEdit1).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.panelControl6).EndInit();
      this.panelControl6.ResumeLayout(false);
      this.panelControl6.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.pnlMain).EndInit();
      this.pnlMain.ResumeLayout(false);
      this.pnlMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.fpAttachmentDetails).EndInit();
      this.fpAttachmentDetails.ResumeLayout(false);
      this.fpAttachmentDetails.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.flyoutPanelControl1).EndInit();
      this.flyoutPanelControl1.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.separatorControl1).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.gcEntries).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.gridViewEntries).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.repositoryItemMemoEdit1).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pnlEntriesFooter).EndInit();
      this.pnlEntriesFooter.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.pnlFilterEditor).EndInit();
      this.pnlFilterEditor.ResumeLayout(false);
      this.pnlFilterEditor.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.edtFilterName.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pnlFind).EndInit();
      this.pnlFind.ResumeLayout(false);
      this.pnlFind.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.edtFind.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pnlEntriesHeader).EndInit();
      this.pnlEntriesHeader.ResumeLayout(false);
      this.pnlEntriesHeader.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.pmParticipant).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.panelRight).EndInit();
      this.panelRight.ResumeLayout(false);
      this.pnlInspector.ResumeLayout(false);
      this.pnlInspectorAttachments.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.gcEntryAttachments).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.gridViewEntryAttachments).EndInit();
      this.pnlInspectorMeetingLinks.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.gcMeetingLinks).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.gridViewMeetingLinks).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.repositoryItemCheckEdit1).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.repositoryItemComboBox1).EndInit();
      this.pnlInspectorInformation.ResumeLayout(false);
      this.pnlInspectorInformation.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.separatorControl2).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.edtEntryDueDate.Properties.CalendarTimeProperties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.edtEntryDueDate.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.cbxEntryPriority.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.edtEntryStartDate.Properties.CalendarTimeProperties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.edtEntryStartDate.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.cbxEntryResponsible.Properties).EndInit();
      this.tableLayoutPanel4.ResumeLayout(false);
      this.tableLayoutPanel4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.cbxEntryState.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.cbxEntryType.Properties).EndInit();
      this.pnlInspectorDescription.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.edtEntryDescription.Properties).EndInit();
      this.pnlInspectorTitle.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.edtEntryTitle.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pmDateMove).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.pmAgendaItem).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
