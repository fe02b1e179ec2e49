using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace iMeetingX.Gui.Controls
{
    partial class IMTaskPanel
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
        /// Methode zur Unterstützung des Designers - Der Inhalt der Methode darf
        /// nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.btnTaskCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pbTaskType = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTaskState = new DevExpress.XtraEditors.LabelControl();
            this.warningIcon = new System.Windows.Forms.PictureBox();
            this.pbTaskProgress2 = new DevExpress.XtraEditors.ProgressBarControl();
            this.pbTaskProgress1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lblTaskTitle = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskType)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskProgress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskProgress1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // separatorControl1
            // 
            this.separatorControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.separatorControl1.LineAlignment = DevExpress.XtraEditors.Alignment.Far;
            this.separatorControl1.Location = new System.Drawing.Point(10, 58);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Size = new System.Drawing.Size(444, 3);
            this.separatorControl1.TabIndex = 19;
            // 
            // btnTaskCancel
            // 
            this.btnTaskCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTaskCancel.AutoSize = true;
            this.btnTaskCancel.Location = new System.Drawing.Point(309, 13);
            this.btnTaskCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnTaskCancel.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnTaskCancel.Name = "btnTaskCancel";
            this.btnTaskCancel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnTaskCancel.Size = new System.Drawing.Size(75, 23);
            this.btnTaskCancel.TabIndex = 15;
            this.btnTaskCancel.Text = "Cancel";
            // 
            // pbTaskType
            // 
            this.pbTaskType.Location = new System.Drawing.Point(10, 9);
            this.pbTaskType.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pbTaskType.Name = "pbTaskType";
            this.pbTaskType.Size = new System.Drawing.Size(40, 40);
            this.pbTaskType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTaskType.TabIndex = 13;
            this.pbTaskType.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btnTaskCancel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(70, 6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(384, 50);
            this.tableLayoutPanel2.TabIndex = 21;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.pbTaskProgress2);
            this.panel1.Controls.Add(this.pbTaskProgress1);
            this.panel1.Controls.Add(this.lblTaskTitle);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(306, 50);
            this.panel1.TabIndex = 16;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblTaskState, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.warningIcon, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 31);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(288, 13);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // lblTaskState
            // 
            this.lblTaskState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaskState.AutoEllipsis = true;
            this.lblTaskState.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTaskState.Location = new System.Drawing.Point(19, 0);
            this.lblTaskState.Margin = new System.Windows.Forms.Padding(0);
            this.lblTaskState.Name = "lblTaskState";
            this.lblTaskState.Size = new System.Drawing.Size(269, 13);
            this.lblTaskState.TabIndex = 17;
            this.lblTaskState.Text = "labelControl2";
            // 
            // warningIcon
            // 
            this.warningIcon.Image = global::iMeetingX.Properties.Resources.WarningIcon;
            this.warningIcon.Location = new System.Drawing.Point(0, 0);
            this.warningIcon.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.warningIcon.Name = "warningIcon";
            this.warningIcon.Size = new System.Drawing.Size(13, 13);
            this.warningIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.warningIcon.TabIndex = 18;
            this.warningIcon.TabStop = false;
            this.warningIcon.Visible = false;
            // 
            // pbTaskProgress2
            // 
            this.pbTaskProgress2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbTaskProgress2.Location = new System.Drawing.Point(1, 18);
            this.pbTaskProgress2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pbTaskProgress2.Name = "pbTaskProgress2";
            this.pbTaskProgress2.Size = new System.Drawing.Size(288, 10);
            this.pbTaskProgress2.TabIndex = 23;
            this.pbTaskProgress2.Visible = false;
            // 
            // pbTaskProgress1
            // 
            this.pbTaskProgress1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbTaskProgress1.EditValue = 0;
            this.pbTaskProgress1.Location = new System.Drawing.Point(1, 18);
            this.pbTaskProgress1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pbTaskProgress1.Name = "pbTaskProgress1";
            this.pbTaskProgress1.Properties.Stopped = true;
            this.pbTaskProgress1.Size = new System.Drawing.Size(288, 10);
            this.pbTaskProgress1.TabIndex = 22;
            // 
            // lblTaskTitle
            // 
            this.lblTaskTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaskTitle.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblTaskTitle.Appearance.Options.UseFont = true;
            this.lblTaskTitle.AutoEllipsis = true;
            this.lblTaskTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTaskTitle.Location = new System.Drawing.Point(1, 0);
            this.lblTaskTitle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lblTaskTitle.Name = "lblTaskTitle";
            this.lblTaskTitle.Size = new System.Drawing.Size(288, 13);
            this.lblTaskTitle.TabIndex = 21;
            this.lblTaskTitle.Text = "labelControl1";
            // 
            // IMTaskPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.pbTaskType);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IMTaskPanel";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.Size = new System.Drawing.Size(464, 61);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskType)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskProgress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskProgress1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        public DevExpress.XtraEditors.SimpleButton btnTaskCancel;
        public System.Windows.Forms.PictureBox pbTaskType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public DevExpress.XtraEditors.LabelControl lblTaskState;
        public System.Windows.Forms.PictureBox warningIcon;
        public DevExpress.XtraEditors.ProgressBarControl pbTaskProgress2;
        public DevExpress.XtraEditors.MarqueeProgressBarControl pbTaskProgress1;
        public DevExpress.XtraEditors.LabelControl lblTaskTitle;
    }
}
