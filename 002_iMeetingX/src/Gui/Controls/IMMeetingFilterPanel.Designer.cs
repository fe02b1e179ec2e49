namespace iMeetingX.Gui.Controls
    {
    partial class IMMeetingFilterPanel
        {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

      #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
      private void InitializeComponent()
      {
            this.cbAllTypes = new DevExpress.XtraEditors.CheckEdit();
            this.cbPerform = new DevExpress.XtraEditors.CheckEdit();
            this.cbPlan = new DevExpress.XtraEditors.CheckEdit();
            this.lblAndType = new DevExpress.XtraEditors.LabelControl();
            this.lblShowMeetingsFrom = new DevExpress.XtraEditors.LabelControl();
            this.cbMinuted = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPerform.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMinuted.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbAllTypes
            // 
            this.cbAllTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAllTypes.Location = new System.Drawing.Point(17, 97);
            this.cbAllTypes.Margin = new System.Windows.Forms.Padding(0);
            this.cbAllTypes.Name = "cbAllTypes";
            this.cbAllTypes.Properties.AllowFocused = false;
            this.cbAllTypes.Properties.Appearance.Options.UseTextOptions = true;
            this.cbAllTypes.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.cbAllTypes.Properties.Caption = "All Types";
            this.cbAllTypes.Size = new System.Drawing.Size(174, 19);
            this.cbAllTypes.TabIndex = 4;
            this.cbAllTypes.CheckedChanged += new System.EventHandler(this.cbAllTypes_CheckedChanged);
            // 
            // cbPerform
            // 
            this.cbPerform.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPerform.Location = new System.Drawing.Point(17, 42);
            this.cbPerform.Margin = new System.Windows.Forms.Padding(0);
            this.cbPerform.Name = "cbPerform";
            this.cbPerform.Properties.AllowFocused = false;
            this.cbPerform.Properties.Appearance.Options.UseTextOptions = true;
            this.cbPerform.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.cbPerform.Properties.Caption = "Invited";
            this.cbPerform.Size = new System.Drawing.Size(174, 19);
            this.cbPerform.TabIndex = 5;
            this.cbPerform.CheckedChanged += new System.EventHandler(this.cbPerform_CheckedChanged);
            // 
            // cbPlan
            // 
            this.cbPlan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPlan.Location = new System.Drawing.Point(17, 23);
            this.cbPlan.Margin = new System.Windows.Forms.Padding(0);
            this.cbPlan.Name = "cbPlan";
            this.cbPlan.Properties.AllowFocused = false;
            this.cbPlan.Properties.Appearance.Options.UseTextOptions = true;
            this.cbPlan.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.cbPlan.Properties.Caption = "Planned";
            this.cbPlan.Size = new System.Drawing.Size(174, 19);
            this.cbPlan.TabIndex = 6;
            this.cbPlan.CheckedChanged += new System.EventHandler(this.cbPlan_CheckedChanged);
            // 
            // lblAndType
            // 
            this.lblAndType.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblAndType.Appearance.Options.UseForeColor = true;
            this.lblAndType.Location = new System.Drawing.Point(9, 81);
            this.lblAndType.Name = "lblAndType";
            this.lblAndType.Size = new System.Drawing.Size(47, 13);
            this.lblAndType.TabIndex = 2;
            this.lblAndType.Text = "And Type";
            // 
            // lblShowMeetingsFrom
            // 
            this.lblShowMeetingsFrom.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblShowMeetingsFrom.Appearance.Options.UseForeColor = true;
            this.lblShowMeetingsFrom.Location = new System.Drawing.Point(9, 7);
            this.lblShowMeetingsFrom.Name = "lblShowMeetingsFrom";
            this.lblShowMeetingsFrom.Size = new System.Drawing.Size(141, 13);
            this.lblShowMeetingsFrom.TabIndex = 3;
            this.lblShowMeetingsFrom.Text = "Show Meetings with Status";
            // 
            // cbMinuted
            // 
            this.cbMinuted.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMinuted.Location = new System.Drawing.Point(17, 61);
            this.cbMinuted.Margin = new System.Windows.Forms.Padding(0);
            this.cbMinuted.Name = "cbMinuted";
            this.cbMinuted.Properties.AllowFocused = false;
            this.cbMinuted.Properties.Appearance.Options.UseTextOptions = true;
            this.cbMinuted.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.cbMinuted.Properties.Caption = "Minuted";
            this.cbMinuted.Size = new System.Drawing.Size(174, 19);
            this.cbMinuted.TabIndex = 5;
            this.cbMinuted.CheckedChanged += new System.EventHandler(this.cbMinuted_CheckedChanged);
            // 
            // IMMeetingFilterPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.cbAllTypes);
            this.Controls.Add(this.cbMinuted);
            this.Controls.Add(this.cbPerform);
            this.Controls.Add(this.cbPlan);
            this.Controls.Add(this.lblAndType);
            this.Controls.Add(this.lblShowMeetingsFrom);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IMMeetingFilterPanel";
            this.Size = new System.Drawing.Size(200, 122);
            this.Load += new System.EventHandler(this.IMMeetingFilterPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbAllTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPerform.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMinuted.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
           }
      #endregion

      private DevExpress.XtraEditors.CheckEdit cbAllTypes;

      private DevExpress.XtraEditors.CheckEdit cbPerform;
      private DevExpress.XtraEditors.CheckEdit cbPlan;
      private DevExpress.XtraEditors.LabelControl lblAndType;
      private DevExpress.XtraEditors.LabelControl lblShowMeetingsFrom;
        private DevExpress.XtraEditors.CheckEdit cbMinuted;
    }
}
