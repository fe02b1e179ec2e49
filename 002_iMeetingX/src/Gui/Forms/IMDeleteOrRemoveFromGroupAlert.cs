/*
 * Modal dialog that asks whether to delete an item or only remove it from its group, returning the
 * choice through DialogResult. Delete gives Yes, remove-from-group gives No, and Cancel gives
 * Cancel. The caller sets the question through `MessageText` before showing the dialog.
 */
namespace iMeetingX.Gui.Forms
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class IMDeleteOrRemoveFromGroupAlert : XtraForm
    {
        private IContainer components;
        private PictureBox pictureBox1;
        private LabelControl labelControl1;
        private TableLayoutPanel tableLayoutPanel1;
        private SimpleButton btnRemoveFromGroup;
        private SimpleButton btnDelete;
        private SimpleButton btnCancel;

        /// <summary>
        /// Localized captions replace the design-time ones, including the Cancel caption.
        /// </summary>
        public IMDeleteOrRemoveFromGroupAlert()
        {
            this.InitializeComponent();
            this.btnRemoveFromGroup.Text = Utils.LocalizedString("RemoveFromGroup", "IMParticipantsViewStrings");
            this.btnDelete.Text = Utils.LocalizedString("Delete", "IMParticipantsViewStrings");
            this.btnCancel.Text = Utils.LocalizedString("Cancel", "IMParticipantsViewStrings");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The designer also sets DialogResult on each button. Setting it on the form closes a
        /// modal dialog with this value.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Yes;
        }

        private void btnRemoveFromGroup_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.No;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter triggers Delete through AcceptButton, and Escape triggers Cancel through
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(IMDeleteOrRemoveFromGroupAlert));
            this.pictureBox1 = new PictureBox();
            this.labelControl1 = new LabelControl();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnRemoveFromGroup = new SimpleButton();
            this.btnDelete = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.pictureBox1.Image = (Image) manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(13, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x30, 0x30);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.labelControl1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new Point(0x4b, 0x10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0x13c, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "labelControl1";
            this.tableLayoutPanel1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btnRemoveFromGroup, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDelete, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel1.Location = new Point(0x33, 0x4f);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(302, 0x19);
            this.tableLayoutPanel1.TabIndex = 5;
            this.btnRemoveFromGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btnRemoveFromGroup.AutoSize = true;
            this.btnRemoveFromGroup.DialogResult = DialogResult.No;
            this.btnRemoveFromGroup.Location = new Point(3, 3);
            this.btnRemoveFromGroup.Margin = new Padding(3, 3, 6, 0);
            this.btnRemoveFromGroup.MinimumSize = new Size(0x4b, 0);
            this.btnRemoveFromGroup.Name = "btnRemoveFromGroup";
            this.btnRemoveFromGroup.Padding = new Padding(6, 0, 6, 0);
            this.btnRemoveFromGroup.Size = new Size(0x7a, 0x16);
            this.btnRemoveFromGroup.TabIndex = 0;
            this.btnRemoveFromGroup.Text = "Remove from Group";
            this.btnRemoveFromGroup.Click += new EventHandler(this.btnRemoveFromGroup_Click);
            this.btnDelete.AutoSize = true;
            this.btnDelete.DialogResult = DialogResult.Yes;
            this.btnDelete.Location = new Point(0x89, 3);
            this.btnDelete.Margin = new Padding(6, 3, 6, 0);
            this.btnDelete.MinimumSize = new Size(0x4b, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x4b, 0x16);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0xe0, 3);
            this.btnCancel.Margin = new Padding(6, 3, 3, 0);
            this.btnCancel.MinimumSize = new Size(0x4b, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x16);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnDelete;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(400, 0x71);
            base.Controls.Add(this.tableLayoutPanel1);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "IMDeleteOrRemoveFromGroupAlert";
            base.Padding = new Padding(6);
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "iMeetingX";
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Reads and writes the label text directly. The label sizes itself vertically to fit
        /// longer messages.
        /// </summary>
        public string MessageText
        {
            get => 
                this.labelControl1.Text;
            set => 
                this.labelControl1.Text = value;
        }
    }
}
