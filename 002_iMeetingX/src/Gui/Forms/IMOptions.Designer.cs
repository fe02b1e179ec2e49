namespace iMeetingX.Gui.Forms
{
    partial class IMOptions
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

        private void InitializeComponent()
        {
            this.tcOptions = new DevExpress.XtraTab.XtraTabControl();
            this.tpGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbxParticipantsSort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblUpdates = new DevExpress.XtraEditors.LabelControl();
            this.lblParticipantsSort = new DevExpress.XtraEditors.LabelControl();
            this.lblLanguageOptions = new DevExpress.XtraEditors.LabelControl();
            this.lblGeneralOptions = new DevExpress.XtraEditors.LabelControl();
            this.cbAutomaticallyCheckUpdates = new DevExpress.XtraEditors.CheckEdit();
            this.cbAutomaticallyCheckNews = new DevExpress.XtraEditors.CheckEdit();
            this.cbExcludeAuthor = new DevExpress.XtraEditors.CheckEdit();
            this.cbCreateSeparateEmails = new DevExpress.XtraEditors.CheckEdit();
            this.cbAlwaysShowPreview = new DevExpress.XtraEditors.CheckEdit();
            this.tpEmail = new DevExpress.XtraTab.XtraTabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblSmtpStatus = new DevExpress.XtraEditors.LabelControl();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnSmtpTest = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSmtpFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblSmtpEmail = new DevExpress.XtraEditors.LabelControl();
            this.lblSmtpUsername = new DevExpress.XtraEditors.LabelControl();
            this.lblSmtpPassword = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.lblSmtpHostname = new DevExpress.XtraEditors.LabelControl();
            this.edtSmtpFrom = new DevExpress.XtraEditors.TextEdit();
            this.edtSmtpEmail = new DevExpress.XtraEditors.TextEdit();
            this.edtSmtpUsername = new DevExpress.XtraEditors.TextEdit();
            this.edtSmtpPassword = new DevExpress.XtraEditors.TextEdit();
            this.edtSmtpHostname = new DevExpress.XtraEditors.TextEdit();
            this.lblSmtpPort = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbSmtpUseSSL = new DevExpress.XtraEditors.CheckEdit();
            this.edtSmtpPort = new DevExpress.XtraEditors.TextEdit();
            this.cbAutoSettings = new DevExpress.XtraEditors.CheckEdit();
            this.rbUseSMTPServer = new DevExpress.XtraEditors.CheckEdit();
            this.rbUseOutlook = new DevExpress.XtraEditors.CheckEdit();
            this.lblEmailOptions = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.tcOptions)).BeginInit();
            this.tcOptions.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxParticipantsSort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutomaticallyCheckUpdates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutomaticallyCheckNews.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExcludeAuthor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCreateSeparateEmails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAlwaysShowPreview.Properties)).BeginInit();
            this.tpEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpHostname.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSmtpUseSSL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoSettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseSMTPServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseOutlook.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcOptions
            // 
            this.tcOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcOptions.Location = new System.Drawing.Point(6, 6);
            this.tcOptions.LookAndFeel.SkinName = "iMeetingX2016_White";
            this.tcOptions.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tcOptions.Margin = new System.Windows.Forms.Padding(6);
            this.tcOptions.Name = "tcOptions";
            this.tcOptions.SelectedTabPage = this.tpGeneral;
            this.tcOptions.Size = new System.Drawing.Size(444, 376);
            this.tcOptions.TabIndex = 0;
            this.tcOptions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpGeneral,
            this.tpEmail});
            this.tcOptions.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tcOptions_SelectedPageChanging);
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.labelControl1);
            this.tpGeneral.Controls.Add(this.cbxParticipantsSort);
            this.tpGeneral.Controls.Add(this.cbxLanguage);
            this.tpGeneral.Controls.Add(this.lblUpdates);
            this.tpGeneral.Controls.Add(this.lblParticipantsSort);
            this.tpGeneral.Controls.Add(this.lblLanguageOptions);
            this.tpGeneral.Controls.Add(this.lblGeneralOptions);
            this.tpGeneral.Controls.Add(this.cbAutomaticallyCheckUpdates);
            this.tpGeneral.Controls.Add(this.cbAutomaticallyCheckNews);
            this.tpGeneral.Controls.Add(this.cbExcludeAuthor);
            this.tpGeneral.Controls.Add(this.cbCreateSeparateEmails);
            this.tpGeneral.Controls.Add(this.cbAlwaysShowPreview);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Size = new System.Drawing.Size(442, 351);
            this.tpGeneral.Text = "General";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(31, 229);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(396, 13);
            this.labelControl1.TabIndex = 27;
            this.labelControl1.Text = "IMLanguageChangeInfo";
            // 
            // cbxParticipantsSort
            // 
            this.cbxParticipantsSort.Location = new System.Drawing.Point(31, 145);
            this.cbxParticipantsSort.Name = "cbxParticipantsSort";
            this.cbxParticipantsSort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxParticipantsSort.Properties.Items.AddRange(new object[] {
            "Lastname Firstname",
            "Firstname Lastname"});
            this.cbxParticipantsSort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxParticipantsSort.Size = new System.Drawing.Size(236, 20);
            this.cbxParticipantsSort.TabIndex = 26;
            // 
            // cbxLanguage
            // 
            this.cbxLanguage.Location = new System.Drawing.Point(30, 204);
            this.cbxLanguage.Name = "cbxLanguage";
            this.cbxLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxLanguage.Size = new System.Drawing.Size(236, 20);
            this.cbxLanguage.TabIndex = 26;
            // 
            // lblUpdates
            // 
            this.lblUpdates.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdates.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblUpdates.Appearance.Options.UseFont = true;
            this.lblUpdates.Appearance.Options.UseForeColor = true;
            this.lblUpdates.Location = new System.Drawing.Point(10, 260);
            this.lblUpdates.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.lblUpdates.Name = "lblUpdates";
            this.lblUpdates.Size = new System.Drawing.Size(55, 20);
            this.lblUpdates.TabIndex = 25;
            this.lblUpdates.Text = "Updates";
            // 
            // lblParticipantsSort
            // 
            this.lblParticipantsSort.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParticipantsSort.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblParticipantsSort.Appearance.Options.UseFont = true;
            this.lblParticipantsSort.Appearance.Options.UseForeColor = true;
            this.lblParticipantsSort.Location = new System.Drawing.Point(9, 118);
            this.lblParticipantsSort.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.lblParticipantsSort.Name = "lblParticipantsSort";
            this.lblParticipantsSort.Size = new System.Drawing.Size(108, 20);
            this.lblParticipantsSort.TabIndex = 25;
            this.lblParticipantsSort.Text = "Participants Sort";
            // 
            // lblLanguageOptions
            // 
            this.lblLanguageOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanguageOptions.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblLanguageOptions.Appearance.Options.UseFont = true;
            this.lblLanguageOptions.Appearance.Options.UseForeColor = true;
            this.lblLanguageOptions.Location = new System.Drawing.Point(9, 177);
            this.lblLanguageOptions.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.lblLanguageOptions.Name = "lblLanguageOptions";
            this.lblLanguageOptions.Size = new System.Drawing.Size(121, 20);
            this.lblLanguageOptions.TabIndex = 25;
            this.lblLanguageOptions.Text = "Language Options";
            // 
            // lblGeneralOptions
            // 
            this.lblGeneralOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeneralOptions.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblGeneralOptions.Appearance.Options.UseFont = true;
            this.lblGeneralOptions.Appearance.Options.UseForeColor = true;
            this.lblGeneralOptions.Location = new System.Drawing.Point(9, 10);
            this.lblGeneralOptions.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.lblGeneralOptions.Name = "lblGeneralOptions";
            this.lblGeneralOptions.Size = new System.Drawing.Size(107, 20);
            this.lblGeneralOptions.TabIndex = 25;
            this.lblGeneralOptions.Text = "General Options";
            // 
            // cbAutomaticallyCheckUpdates
            // 
            this.cbAutomaticallyCheckUpdates.Location = new System.Drawing.Point(30, 311);
            this.cbAutomaticallyCheckUpdates.Name = "cbAutomaticallyCheckUpdates";
            this.cbAutomaticallyCheckUpdates.Properties.AutoWidth = true;
            this.cbAutomaticallyCheckUpdates.Properties.Caption = "Periodical check for updates";
            this.cbAutomaticallyCheckUpdates.Size = new System.Drawing.Size(167, 19);
            this.cbAutomaticallyCheckUpdates.TabIndex = 4;
            // 
            // cbAutomaticallyCheckNews
            // 
            this.cbAutomaticallyCheckNews.Location = new System.Drawing.Point(30, 286);
            this.cbAutomaticallyCheckNews.Name = "cbAutomaticallyCheckNews";
            this.cbAutomaticallyCheckNews.Properties.AutoWidth = true;
            this.cbAutomaticallyCheckNews.Properties.Caption = "Periodical check for news";
            this.cbAutomaticallyCheckNews.Size = new System.Drawing.Size(152, 19);
            this.cbAutomaticallyCheckNews.TabIndex = 3;
            // 
            // cbExcludeAuthor
            // 
            this.cbExcludeAuthor.Location = new System.Drawing.Point(30, 86);
            this.cbExcludeAuthor.Name = "cbExcludeAuthor";
            this.cbExcludeAuthor.Properties.AutoWidth = true;
            this.cbExcludeAuthor.Properties.Caption = "Exclude author when sending mails";
            this.cbExcludeAuthor.Size = new System.Drawing.Size(205, 19);
            this.cbExcludeAuthor.TabIndex = 2;
            // 
            // cbCreateSeparateEmails
            // 
            this.cbCreateSeparateEmails.Location = new System.Drawing.Point(30, 61);
            this.cbCreateSeparateEmails.Name = "cbCreateSeparateEmails";
            this.cbCreateSeparateEmails.Properties.AutoWidth = true;
            this.cbCreateSeparateEmails.Properties.Caption = "Create separate mails for each recipient";
            this.cbCreateSeparateEmails.Size = new System.Drawing.Size(224, 19);
            this.cbCreateSeparateEmails.TabIndex = 1;
            // 
            // cbAlwaysShowPreview
            // 
            this.cbAlwaysShowPreview.Location = new System.Drawing.Point(30, 36);
            this.cbAlwaysShowPreview.Name = "cbAlwaysShowPreview";
            this.cbAlwaysShowPreview.Properties.AutoWidth = true;
            this.cbAlwaysShowPreview.Properties.Caption = "Show preview before sending documents";
            this.cbAlwaysShowPreview.Size = new System.Drawing.Size(236, 19);
            this.cbAlwaysShowPreview.TabIndex = 0;
            // 
            // tpEmail
            // 
            this.tpEmail.Controls.Add(this.pictureBox1);
            this.tpEmail.Controls.Add(this.lblSmtpStatus);
            this.tpEmail.Controls.Add(this.progressPanel1);
            this.tpEmail.Controls.Add(this.btnSmtpTest);
            this.tpEmail.Controls.Add(this.tableLayoutPanel1);
            this.tpEmail.Controls.Add(this.rbUseSMTPServer);
            this.tpEmail.Controls.Add(this.rbUseOutlook);
            this.tpEmail.Controls.Add(this.lblEmailOptions);
            this.tpEmail.Name = "tpEmail";
            this.tpEmail.Size = new System.Drawing.Size(442, 351);
            this.tpEmail.Text = "Email";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::iMeetingX.Properties.Resources.WarningIcon;
            this.pictureBox1.Location = new System.Drawing.Point(243, 266);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // lblSmtpStatus
            // 
            this.lblSmtpStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSmtpStatus.AutoEllipsis = true;
            this.lblSmtpStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSmtpStatus.Location = new System.Drawing.Point(155, 267);
            this.lblSmtpStatus.Name = "lblSmtpStatus";
            this.lblSmtpStatus.Size = new System.Drawing.Size(277, 13);
            this.lblSmtpStatus.TabIndex = 31;
            this.lblSmtpStatus.Text = "Connecting...";
            this.lblSmtpStatus.Click += new System.EventHandler(this.lblSmtpStatus_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.FontSizeDelta = 1;
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.BarAnimationElementThickness = 2;
            this.progressPanel1.Caption = "Connecting...";
            this.progressPanel1.Description = "";
            this.progressPanel1.Location = new System.Drawing.Point(126, 262);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(26, 23);
            this.progressPanel1.TabIndex = 30;
            // 
            // btnSmtpTest
            // 
            this.btnSmtpTest.Location = new System.Drawing.Point(48, 262);
            this.btnSmtpTest.Name = "btnSmtpTest";
            this.btnSmtpTest.Size = new System.Drawing.Size(75, 23);
            this.btnSmtpTest.TabIndex = 2;
            this.btnSmtpTest.Text = "Test";
            this.btnSmtpTest.Click += new System.EventHandler(this.btnSmtpTest_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblSmtpFrom, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSmtpEmail, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSmtpUsername, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSmtpPassword, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.separatorControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSmtpHostname, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.edtSmtpFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtSmtpEmail, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtSmtpUsername, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.edtSmtpPassword, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.edtSmtpHostname, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblSmtpPort, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.cbAutoSettings, 0, 6);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(47, 80);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(385, 176);
            this.tableLayoutPanel1.TabIndex = 28;
            // 
            // lblSmtpFrom
            // 
            this.lblSmtpFrom.Location = new System.Drawing.Point(3, 3);
            this.lblSmtpFrom.Name = "lblSmtpFrom";
            this.lblSmtpFrom.Size = new System.Drawing.Size(58, 13);
            this.lblSmtpFrom.TabIndex = 0;
            this.lblSmtpFrom.Text = "From Name";
            // 
            // lblSmtpEmail
            // 
            this.lblSmtpEmail.Location = new System.Drawing.Point(3, 27);
            this.lblSmtpEmail.Name = "lblSmtpEmail";
            this.lblSmtpEmail.Size = new System.Drawing.Size(71, 13);
            this.lblSmtpEmail.TabIndex = 0;
            this.lblSmtpEmail.Text = "Email Address";
            // 
            // lblSmtpUsername
            // 
            this.lblSmtpUsername.Location = new System.Drawing.Point(3, 58);
            this.lblSmtpUsername.Name = "lblSmtpUsername";
            this.lblSmtpUsername.Size = new System.Drawing.Size(55, 13);
            this.lblSmtpUsername.TabIndex = 0;
            this.lblSmtpUsername.Text = "User Name";
            // 
            // lblSmtpPassword
            // 
            this.lblSmtpPassword.Location = new System.Drawing.Point(3, 82);
            this.lblSmtpPassword.Name = "lblSmtpPassword";
            this.lblSmtpPassword.Size = new System.Drawing.Size(49, 13);
            this.lblSmtpPassword.TabIndex = 0;
            this.lblSmtpPassword.Text = "Password";
            // 
            // separatorControl1
            // 
            this.separatorControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.separatorControl1, 2);
            this.separatorControl1.Location = new System.Drawing.Point(3, 48);
            this.separatorControl1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Size = new System.Drawing.Size(379, 7);
            this.separatorControl1.TabIndex = 1;
            // 
            // lblSmtpHostname
            // 
            this.lblSmtpHostname.Location = new System.Drawing.Point(3, 106);
            this.lblSmtpHostname.Name = "lblSmtpHostname";
            this.lblSmtpHostname.Size = new System.Drawing.Size(56, 13);
            this.lblSmtpHostname.TabIndex = 0;
            this.lblSmtpHostname.Text = "Host Name";
            // 
            // edtSmtpFrom
            // 
            this.edtSmtpFrom.EditValue = "";
            this.edtSmtpFrom.Location = new System.Drawing.Point(80, 1);
            this.edtSmtpFrom.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.edtSmtpFrom.Name = "edtSmtpFrom";
            this.edtSmtpFrom.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtSmtpFrom.Size = new System.Drawing.Size(181, 20);
            this.edtSmtpFrom.TabIndex = 0;
            this.edtSmtpFrom.Validated += new System.EventHandler(this.edtSmtp_Validated);
            // 
            // edtSmtpEmail
            // 
            this.edtSmtpEmail.Location = new System.Drawing.Point(80, 25);
            this.edtSmtpEmail.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.edtSmtpEmail.Name = "edtSmtpEmail";
            this.edtSmtpEmail.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtSmtpEmail.Size = new System.Drawing.Size(181, 20);
            this.edtSmtpEmail.TabIndex = 1;
            this.edtSmtpEmail.Validated += new System.EventHandler(this.edtSmtp_Validated);
            // 
            // edtSmtpUsername
            // 
            this.edtSmtpUsername.Location = new System.Drawing.Point(80, 56);
            this.edtSmtpUsername.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.edtSmtpUsername.Name = "edtSmtpUsername";
            this.edtSmtpUsername.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtSmtpUsername.Size = new System.Drawing.Size(181, 20);
            this.edtSmtpUsername.TabIndex = 2;
            this.edtSmtpUsername.Validated += new System.EventHandler(this.edtSmtp_Validated);
            // 
            // edtSmtpPassword
            // 
            this.edtSmtpPassword.Location = new System.Drawing.Point(80, 80);
            this.edtSmtpPassword.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.edtSmtpPassword.Name = "edtSmtpPassword";
            this.edtSmtpPassword.Properties.PasswordChar = '*';
            this.edtSmtpPassword.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtSmtpPassword.Size = new System.Drawing.Size(181, 20);
            this.edtSmtpPassword.TabIndex = 3;
            this.edtSmtpPassword.Validated += new System.EventHandler(this.edtSmtp_Validated);
            // 
            // edtSmtpHostname
            // 
            this.edtSmtpHostname.Location = new System.Drawing.Point(80, 104);
            this.edtSmtpHostname.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.edtSmtpHostname.Name = "edtSmtpHostname";
            this.edtSmtpHostname.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtSmtpHostname.Size = new System.Drawing.Size(181, 20);
            this.edtSmtpHostname.TabIndex = 4;
            this.edtSmtpHostname.Validated += new System.EventHandler(this.edtSmtp_Validated);
            // 
            // lblSmtpPort
            // 
            this.lblSmtpPort.Location = new System.Drawing.Point(21, 154);
            this.lblSmtpPort.Margin = new System.Windows.Forms.Padding(21, 3, 3, 3);
            this.lblSmtpPort.Name = "lblSmtpPort";
            this.lblSmtpPort.Size = new System.Drawing.Size(21, 13);
            this.lblSmtpPort.TabIndex = 0;
            this.lblSmtpPort.Text = "Port";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbSmtpUseSSL);
            this.panel1.Controls.Add(this.edtSmtpPort);
            this.panel1.Location = new System.Drawing.Point(77, 151);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 23);
            this.panel1.TabIndex = 5;
            // 
            // cbSmtpUseSSL
            // 
            this.cbSmtpUseSSL.Location = new System.Drawing.Point(62, 1);
            this.cbSmtpUseSSL.Name = "cbSmtpUseSSL";
            this.cbSmtpUseSSL.Properties.AutoWidth = true;
            this.cbSmtpUseSSL.Properties.Caption = "Use TLS/SSL";
            this.cbSmtpUseSSL.Size = new System.Drawing.Size(81, 19);
            this.cbSmtpUseSSL.TabIndex = 1;
            this.cbSmtpUseSSL.CheckedChanged += new System.EventHandler(this.edtSmtp_Validated);
            // 
            // edtSmtpPort
            // 
            this.edtSmtpPort.Location = new System.Drawing.Point(3, 0);
            this.edtSmtpPort.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.edtSmtpPort.Name = "edtSmtpPort";
            this.edtSmtpPort.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.textEdit_Properties_BeforeShowMenu);
            this.edtSmtpPort.Size = new System.Drawing.Size(53, 20);
            this.edtSmtpPort.TabIndex = 0;
            this.edtSmtpPort.Validated += new System.EventHandler(this.edtSmtp_Validated);
            // 
            // cbAutoSettings
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cbAutoSettings, 2);
            this.cbAutoSettings.Location = new System.Drawing.Point(3, 130);
            this.cbAutoSettings.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.cbAutoSettings.Name = "cbAutoSettings";
            this.cbAutoSettings.Properties.AutoWidth = true;
            this.cbAutoSettings.Properties.Caption = "Automatically manage connection settings";
            this.cbAutoSettings.Size = new System.Drawing.Size(240, 19);
            this.cbAutoSettings.TabIndex = 5;
            this.cbAutoSettings.CheckedChanged += new System.EventHandler(this.cbAutoSettings_CheckedChanged);
            // 
            // rbUseSMTPServer
            // 
            this.rbUseSMTPServer.Location = new System.Drawing.Point(30, 57);
            this.rbUseSMTPServer.Name = "rbUseSMTPServer";
            this.rbUseSMTPServer.Properties.AutoWidth = true;
            this.rbUseSMTPServer.Properties.Caption = "Use SMTP-Server";
            this.rbUseSMTPServer.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUseSMTPServer.Size = new System.Drawing.Size(106, 19);
            this.rbUseSMTPServer.TabIndex = 1;
            this.rbUseSMTPServer.CheckedChanged += new System.EventHandler(this.rbUseSMTPServer_CheckedChanged);
            // 
            // rbUseOutlook
            // 
            this.rbUseOutlook.Location = new System.Drawing.Point(30, 36);
            this.rbUseOutlook.Name = "rbUseOutlook";
            this.rbUseOutlook.Properties.AutoWidth = true;
            this.rbUseOutlook.Properties.Caption = "Use Outlook (if installed)";
            this.rbUseOutlook.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUseOutlook.Size = new System.Drawing.Size(150, 19);
            this.rbUseOutlook.TabIndex = 0;
            this.rbUseOutlook.CheckedChanged += new System.EventHandler(this.rbUseOutlook_CheckedChanged);
            // 
            // lblEmailOptions
            // 
            this.lblEmailOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailOptions.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblEmailOptions.Appearance.Options.UseFont = true;
            this.lblEmailOptions.Appearance.Options.UseForeColor = true;
            this.lblEmailOptions.Location = new System.Drawing.Point(10, 10);
            this.lblEmailOptions.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.lblEmailOptions.Name = "lblEmailOptions";
            this.lblEmailOptions.Size = new System.Drawing.Size(93, 20);
            this.lblEmailOptions.TabIndex = 26;
            this.lblEmailOptions.Text = "Email Options";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnOk);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(6, 382);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(444, 31);
            this.panelControl1.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(287, 8);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(368, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // IMOptions
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(456, 419);
            this.Controls.Add(this.tcOptions);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IMOptions";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IMOptions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IMOptions_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tcOptions)).EndInit();
            this.tcOptions.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxParticipantsSort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutomaticallyCheckUpdates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutomaticallyCheckNews.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExcludeAuthor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCreateSeparateEmails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAlwaysShowPreview.Properties)).EndInit();
            this.tpEmail.ResumeLayout(false);
            this.tpEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpHostname.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbSmtpUseSSL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSmtpPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseSMTPServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseOutlook.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTab.XtraTabControl tcOptions;
        private DevExpress.XtraTab.XtraTabPage tpGeneral;
        private DevExpress.XtraTab.XtraTabPage tpEmail;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblGeneralOptions;
        private DevExpress.XtraEditors.CheckEdit cbAlwaysShowPreview;
        private DevExpress.XtraEditors.CheckEdit cbExcludeAuthor;
        private DevExpress.XtraEditors.CheckEdit cbCreateSeparateEmails;
        private DevExpress.XtraEditors.LabelControl lblUpdates;
        private DevExpress.XtraEditors.CheckEdit cbAutomaticallyCheckUpdates;
        private DevExpress.XtraEditors.CheckEdit cbAutomaticallyCheckNews;
        private DevExpress.XtraEditors.CheckEdit rbUseSMTPServer;
        private DevExpress.XtraEditors.CheckEdit rbUseOutlook;
        private DevExpress.XtraEditors.LabelControl lblEmailOptions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblSmtpFrom;
        private DevExpress.XtraEditors.LabelControl lblSmtpEmail;
        private DevExpress.XtraEditors.LabelControl lblSmtpUsername;
        private DevExpress.XtraEditors.LabelControl lblSmtpPassword;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.LabelControl lblSmtpHostname;
        private DevExpress.XtraEditors.TextEdit edtSmtpFrom;
        private DevExpress.XtraEditors.TextEdit edtSmtpEmail;
        private DevExpress.XtraEditors.TextEdit edtSmtpUsername;
        private DevExpress.XtraEditors.TextEdit edtSmtpPassword;
        private DevExpress.XtraEditors.TextEdit edtSmtpHostname;
        private DevExpress.XtraEditors.LabelControl lblSmtpPort;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.CheckEdit cbSmtpUseSSL;
        private DevExpress.XtraEditors.TextEdit edtSmtpPort;
        private DevExpress.XtraEditors.SimpleButton btnSmtpTest;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl lblSmtpStatus;
        private DevExpress.XtraEditors.CheckEdit cbAutoSettings;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.ComboBoxEdit cbxLanguage;
        private DevExpress.XtraEditors.LabelControl lblLanguageOptions;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbxParticipantsSort;
        private DevExpress.XtraEditors.LabelControl lblParticipantsSort;
    }
}
