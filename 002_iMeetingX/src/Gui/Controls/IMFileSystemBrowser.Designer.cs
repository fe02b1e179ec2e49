namespace iMeetingX.Gui.Controls
{
	partial class IMFileSystemBrowser
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			this.gcFiles = new DevExpress.XtraGrid.GridControl();
			this.gridViewFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcChanged = new DevExpress.XtraGrid.Columns.GridColumn();
			this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
			this.btnCurrentDir = new DevExpress.XtraEditors.SimpleButton();
			this.btnDirUp = new DevExpress.XtraEditors.SimpleButton();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.lblDriveStatus = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.gcFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
			this.SuspendLayout();
			// 
			// gcFiles
			// 
			this.gcFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gcFiles.Location = new System.Drawing.Point(0, 47);
			this.gcFiles.MainView = this.gridViewFiles;
			this.gcFiles.Name = "gcFiles";
			this.gcFiles.ShowOnlyPredefinedDetails = true;
			this.gcFiles.Size = new System.Drawing.Size(538, 403);
			this.gcFiles.TabIndex = 6;
			this.gcFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFiles});
			// 
			// gridViewFiles
			// 
			this.gridViewFiles.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.gridViewFiles.Appearance.Empty.Options.UseBackColor = true;
			this.gridViewFiles.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
			this.gridViewFiles.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridViewFiles.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.gridViewFiles.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.gridViewFiles.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
			this.gridViewFiles.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gridViewFiles.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.gridViewFiles.Appearance.Row.Options.UseBackColor = true;
			this.gridViewFiles.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
			this.gridViewFiles.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewFiles.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridViewFiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcName,
            this.gcChanged});
			this.gridViewFiles.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.gridViewFiles.GridControl = this.gcFiles;
			this.gridViewFiles.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
			this.gridViewFiles.Name = "gridViewFiles";
			this.gridViewFiles.OptionsBehavior.Editable = false;
			this.gridViewFiles.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewFiles.OptionsCustomization.AllowColumnResizing = false;
			this.gridViewFiles.OptionsCustomization.AllowFilter = false;
			this.gridViewFiles.OptionsCustomization.AllowGroup = false;
			this.gridViewFiles.OptionsMenu.EnableColumnMenu = false;
			this.gridViewFiles.OptionsMenu.EnableFooterMenu = false;
			this.gridViewFiles.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewFiles.OptionsNavigation.AutoMoveRowFocus = false;
			this.gridViewFiles.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewFiles.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridViewFiles.OptionsView.ShowGroupPanel = false;
			this.gridViewFiles.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewFiles.OptionsView.ShowIndicator = false;
			this.gridViewFiles.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewFiles.RowHeight = 44;
			this.gridViewFiles.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridViewThisPc_CustomDrawColumnHeader);
			this.gridViewFiles.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewThisPc_CustomDrawCell);
			this.gridViewFiles.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewFiles_RowCellStyle);
			this.gridViewFiles.StartSorting += new System.EventHandler(this.gridViewFiles_StartSorting);
			this.gridViewFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewFiles_MouseDown);
			this.gridViewFiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewFiles_MouseUp);
			this.gridViewFiles.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewFiles_MouseMove);
			this.gridViewFiles.MouseLeave += new System.EventHandler(this.gridViewFiles_MouseLeave);
			this.gridViewFiles.Click += new System.EventHandler(this.gridViewFiles_Click);
			// 
			// gcName
			// 
			this.gcName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcName.AppearanceCell.Options.UseFont = true;
			this.gcName.AppearanceCell.Options.UseTextOptions = true;
			this.gcName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.gcName.Caption = "Name";
			this.gcName.FieldName = "Title";
			this.gcName.Name = "gcName";
			this.gcName.Visible = true;
			this.gcName.VisibleIndex = 0;
			this.gcName.Width = 233;
			// 
			// gcChanged
			// 
			this.gcChanged.Caption = "Changed";
			this.gcChanged.DisplayFormat.FormatString = "g";
			this.gcChanged.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gcChanged.FieldName = "Changed";
			this.gcChanged.Name = "gcChanged";
			this.gcChanged.OptionsColumn.AllowEdit = false;
			this.gcChanged.OptionsColumn.AllowSize = false;
			this.gcChanged.OptionsColumn.FixedWidth = true;
			this.gcChanged.Visible = true;
			this.gcChanged.VisibleIndex = 1;
			this.gcChanged.Width = 120;
			// 
			// separatorControl1
			// 
			this.separatorControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.separatorControl1.Location = new System.Drawing.Point(0, 24);
			this.separatorControl1.Margin = new System.Windows.Forms.Padding(0);
			this.separatorControl1.Name = "separatorControl1";
			this.separatorControl1.Padding = new System.Windows.Forms.Padding(0, 9, 0, 9);
			this.separatorControl1.Size = new System.Drawing.Size(538, 19);
			this.separatorControl1.TabIndex = 9;
			// 
			// btnCurrentDir
			// 
			this.btnCurrentDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCurrentDir.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.btnCurrentDir.Appearance.FontSizeDelta = 4;
			this.btnCurrentDir.Appearance.Options.UseBackColor = true;
			this.btnCurrentDir.Appearance.Options.UseFont = true;
			this.btnCurrentDir.Appearance.Options.UseTextOptions = true;
			this.btnCurrentDir.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.btnCurrentDir.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.btnCurrentDir.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnCurrentDir.ImageOptions.Image = global::iMeetingX.Properties.Resources.FolderOpen24;
			this.btnCurrentDir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.btnCurrentDir.ImageOptions.ImageToTextIndent = 5;
			this.btnCurrentDir.Location = new System.Drawing.Point(30, 0);
			this.btnCurrentDir.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnCurrentDir.Name = "btnCurrentDir";
			this.btnCurrentDir.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnCurrentDir.Size = new System.Drawing.Size(508, 24);
			this.btnCurrentDir.TabIndex = 7;
			this.btnCurrentDir.Text = "Foldername";
			this.btnCurrentDir.Click += new System.EventHandler(this.btnCurrentDir_Click);
			// 
			// btnDirUp
			// 
			this.btnDirUp.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.btnDirUp.Appearance.Options.UseBackColor = true;
			this.btnDirUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnDirUp.ImageOptions.Image = global::iMeetingX.Properties.Resources.ArrowUp24;
			this.btnDirUp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnDirUp.Location = new System.Drawing.Point(0, 0);
			this.btnDirUp.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.btnDirUp.Name = "btnDirUp";
			this.btnDirUp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnDirUp.Size = new System.Drawing.Size(24, 24);
			this.btnDirUp.TabIndex = 8;
			this.btnDirUp.Text = "simpleButton1";
			this.btnDirUp.ToolTip = "This navigates one stage up";
			this.btnDirUp.Click += new System.EventHandler(this.btnDirUp_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "imeetingxf";
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// lblDriveStatus
			// 
			this.lblDriveStatus.Location = new System.Drawing.Point(0, 49);
			this.lblDriveStatus.Name = "lblDriveStatus";
			this.lblDriveStatus.Size = new System.Drawing.Size(70, 13);
			this.lblDriveStatus.TabIndex = 10;
			this.lblDriveStatus.Text = "labelControl1";
			this.lblDriveStatus.Visible = false;
			// 
			// IMFileSystemBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.Controls.Add(this.lblDriveStatus);
			this.Controls.Add(this.separatorControl1);
			this.Controls.Add(this.btnCurrentDir);
			this.Controls.Add(this.btnDirUp);
			this.Controls.Add(this.gcFiles);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "IMFileSystemBrowser";
			this.Size = new System.Drawing.Size(538, 453);
			((System.ComponentModel.ISupportInitialize)(this.gcFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraGrid.GridControl gcFiles;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewFiles;
		private DevExpress.XtraGrid.Columns.GridColumn gcName;
		private DevExpress.XtraGrid.Columns.GridColumn gcChanged;
		private DevExpress.XtraEditors.SeparatorControl separatorControl1;
		private DevExpress.XtraEditors.SimpleButton btnCurrentDir;
		private DevExpress.XtraEditors.SimpleButton btnDirUp;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private DevExpress.XtraEditors.LabelControl lblDriveStatus;
	}
}
