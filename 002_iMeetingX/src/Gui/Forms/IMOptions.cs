/*
 * Shows a modal options dialog that loads application settings into the controls, lets the user
 * edit them, and writes them back through Properties.Settings.Default only when OK is pressed. The
 * constructor and initEmailProps fill the controls while _init is set, which keeps the
 * CheckedChanged handlers from reacting to those programmatic changes. Editing any SMTP field sets
 * _needSMPTCheck, and a connection test run on backgroundWorker1 clears it on success. While a
 * test runs, OK and Cancel are disabled and the form refuses to close. btnOk_Click then warns
 * about an untested SMTP setup and records the result in EmailSetupValid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace iMeetingX.Gui.Forms
{
    public partial class IMOptions : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Resource group passed to Utils.LocalizedString for nearly every string on this form; the
        /// participant name placeholders come from a different group.
        /// </summary>
        private const string LOCALE_FILE = "IMPreferencesWindowStrings";

        /// <summary>
        /// True while controls are filled from code, so the radio and auto-settings handlers return
        /// at once instead of treating the change as a user edit.
        /// </summary>
        private bool _init;
        /// <summary>
        /// Set by any user edit of the SMTP settings and cleared only by a successful connection
        /// test; btnOk_Click reads it to decide whether to warn.
        /// </summary>
        private bool _needSMPTCheck;
        /// <summary>
        /// The test in flight, kept so RunWorkerCompleted can read its status and error text; it is
        /// null again once the test finishes.
        /// </summary>
        private Smtp.IMSmtpConnectionTest _connectionTest;
        /// <summary>
        /// Error log of the last failed test; empty means clicking the status label or icon does
        /// nothing.
        /// </summary>
        private string _lastError;

        /// <summary>
        /// Language choices in the same order as the cbxLanguage items, so a combo index is also an
        /// index into this list.
        /// </summary>
        private List<IMLanguageEntry> _languages;

        /// <summary>
        /// Runs the dialog modally and disposes it when it closes; with showEmail the Email tab is
        /// selected before the dialog appears.
        /// </summary>
        public static void ShowOptions(IWin32Window owner, bool showEmail = false)
        {
            using (IMOptions options = new IMOptions())
            {
                if (showEmail)
                {
                    options.ShowEmailOptions();
                }
                options.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Builds the controls, localizes them and loads the current settings; every setting is
        /// written back only in btnOk_Click.
        /// </summary>
        public IMOptions()
        {
            InitializeComponent();

            // The status icon sits over the progress spinner's spot because the two are shown
            // alternately, the spinner during a test and the icon after it.
            pictureBox1.Left = progressPanel1.Left + 4;

            // Suppresses the CheckedChanged handlers until loading is done; reset at the end of
            // the constructor.
            _init = true;

            // Localize the window components...
            this.Text = Utils.LocalizedString("WindowTitle", LOCALE_FILE);

            tpGeneral.Text = Utils.LocalizedString("General", LOCALE_FILE);
            tpEmail.Text = Utils.LocalizedString("Email", LOCALE_FILE);

            lblGeneralOptions.Text = Utils.LocalizedString("GeneralOptions", LOCALE_FILE);
            lblLanguageOptions.Text = Utils.LocalizedString("LanguageOptions", LOCALE_FILE);
            lblParticipantsSort.Text = Utils.LocalizedString("SortParticipants", LOCALE_FILE);
            lblUpdates.Text = Utils.LocalizedString("Updates", LOCALE_FILE);
            lblEmailOptions.Text = Utils.LocalizedString("EmailOptions", LOCALE_FILE);

            cbAlwaysShowPreview.Text = Utils.LocalizedString("AlwaysPreviewDocuments", LOCALE_FILE);
            cbCreateSeparateEmails.Text = Utils.LocalizedString("GenerateSeparateMails", LOCALE_FILE);
            cbExcludeAuthor.Text = Utils.LocalizedString("ExcludeAuthorWhenSendingMails", LOCALE_FILE);

            cbAutomaticallyCheckNews.Text = Utils.LocalizedString("PeriodicalCheckForNews", LOCALE_FILE);
            cbAutomaticallyCheckUpdates.Text = Utils.LocalizedString("PeriodicalCheckForUpdates", LOCALE_FILE);

            rbUseOutlook.Text = Utils.LocalizedString("UseOutlook", LOCALE_FILE);
            rbUseSMTPServer.Text = Utils.LocalizedString("UseSMTPServer", LOCALE_FILE);

            lblSmtpFrom.Text = Utils.LocalizedString("FromName", LOCALE_FILE);
            lblSmtpEmail.Text = Utils.LocalizedString("FromEmailAddress", LOCALE_FILE);
            lblSmtpUsername.Text = Utils.LocalizedString("UserName", LOCALE_FILE);
            lblSmtpPassword.Text = Utils.LocalizedString("Password", LOCALE_FILE);
            lblSmtpHostname.Text = Utils.LocalizedString("HostName", LOCALE_FILE);
            lblSmtpPort.Text = Utils.LocalizedString("Port", LOCALE_FILE);
            cbAutoSettings.Text = Utils.LocalizedString("AutoSettings", LOCALE_FILE);
            cbSmtpUseSSL.Text = Utils.LocalizedString("UseTLSSSL", LOCALE_FILE);

            btnOk.Text = Utils.LocalizedString("OK", LOCALE_FILE);
            btnCancel.Text = Utils.LocalizedString("Cancel", LOCALE_FILE);
            btnSmtpTest.Text = Utils.LocalizedString("Test", LOCALE_FILE); ;
            labelControl1.Text = Utils.LocalizedString("IMLanguageChangeInfo", LOCALE_FILE);

            String strFirstname = Utils.LocalizedString("FirstnamePlaceholder", "IMParticipantsViewStrings");
            String strLastname = Utils.LocalizedString("LastnamePlaceholder", "IMParticipantsViewStrings");

            // Item 0 is "last first" and item 1 is "first last"; this index is what
            // ParticipantsSortMode stores, so the order must not change.
            cbxParticipantsSort.Properties.Items[0] = String.Format("{0} {1}", strLastname, strFirstname);
            cbxParticipantsSort.Properties.Items[1] = String.Format("{0} {1}", strFirstname, strLastname);

            cbxParticipantsSort.SelectedIndex = Properties.Settings.Default.ParticipantsSortMode;

            _languages = new List<IMLanguageEntry>();
            _languages.Add(new IMLanguageEntry("en", Utils.LocalizedString("English", LOCALE_FILE)));
            _languages.Add(new IMLanguageEntry("de", Utils.LocalizedString("German", LOCALE_FILE)));
            _languages.Add(new IMLanguageEntry("es", Utils.LocalizedString("Spanish", LOCALE_FILE)));
            _languages.Add(new IMLanguageEntry("fr", Utils.LocalizedString("French", LOCALE_FILE)));
            _languages.Add(new IMLanguageEntry("it", Utils.LocalizedString("Italian", LOCALE_FILE)));
            _languages.Add(new IMLanguageEntry("ja", Utils.LocalizedString("Japanese", LOCALE_FILE)));
            _languages.Add(new IMLanguageEntry("ru", Utils.LocalizedString("Russian", LOCALE_FILE)));
            _languages.Add(new IMLanguageEntry("zh-Hans", Utils.LocalizedString("ChineseSimplified", LOCALE_FILE)));
            _languages.Add(new IMLanguageEntry("zh-Hant", Utils.LocalizedString("ChineseTraditional", LOCALE_FILE)));
            _languages.Add(new IMLanguageEntry("pt", Utils.LocalizedString("Portuguese", LOCALE_FILE)));
            // Sorting by localized display name puts the list in the user's alphabetical order;
            // "default" is inserted afterwards so it always stays first.
            _languages.Sort((x, y) => { return x.Name.CompareTo(y.Name); });
            _languages.Insert(0, new IMLanguageEntry("default", Utils.LocalizedString("Default", LOCALE_FILE)));

            // The combo gets the same list objects, so its indices line up with _languages for
            // indexForLanguageIndentifier and btnOk_Click.
            cbxLanguage.Properties.Items.AddRange(_languages);
            cbxLanguage.SelectedIndex = indexForLanguageIndentifier(Properties.Settings.Default.DisplayLanguage);

            lblSmtpStatus.Text = "";
            progressPanel1.Visible = false;
            pictureBox1.Visible = false;

            cbAlwaysShowPreview.Checked = Properties.Settings.Default.AlwaysPreviewDocuments;
            cbCreateSeparateEmails.Checked = Properties.Settings.Default.GenerateSeparateMails;
            cbExcludeAuthor.Checked = Properties.Settings.Default.ExcludeAuthorWhenSendingMails;

            cbAutomaticallyCheckNews.Checked = Properties.Settings.Default.AutomaticallyCheckForNews;
            cbAutomaticallyCheckUpdates.Checked = Properties.Settings.Default.AutomaticallyCheckForUpdates;

            // Without Outlook the Outlook radio cannot be picked, and the next line forces SMTP
            // mode whatever UseSmtpServer holds.
            rbUseOutlook.Enabled = Utils.HaveOutlook;

            initEmailProps(Properties.Settings.Default.UseSmtpServer || !Utils.HaveOutlook);

            
            _init = false;
        }

        /// <summary>
        /// Index 1 is tpEmail, the second page added to tcOptions.
        /// </summary>
        public void ShowEmailOptions()
        {
            tcOptions.SelectedTabPageIndex = 1;
        }

        /// <summary>
        /// Returns the position of the matching identifier in _languages; an unknown or empty
        /// identifier, such as a language no longer listed, falls back to 0, the "default" entry.
        /// </summary>
        private int indexForLanguageIndentifier(String identifier)
        {
            int result = 0;
            foreach(IMLanguageEntry entry in _languages) {
                if (entry.Identifier == identifier)
                {
                    return result;
                }
                ++result;
            }
            return 0;
        }

        /// <summary>
        /// Sets the Email tab to either SMTP mode (fields loaded from settings and enabled) or
        /// Outlook mode (fields cleared and disabled).
        /// </summary>
        private void initEmailProps(bool useSMTP)
        {
            // _init is saved and restored rather than cleared, so a call from the constructor
            // leaves it true and a call from a radio handler leaves it false again afterwards.
            bool save = _init;
            _init = true;
            if (useSMTP)
            {
                rbUseOutlook.Checked = false;
                // Setting these raises the radios' CheckedChanged, which returns at once because
                // _init is true here, so the handlers do not call back in.
                rbUseSMTPServer.Checked = true;

                edtSmtpFrom.Text = Properties.Settings.Default.SMTPFrom;
                edtSmtpEmail.Text = Properties.Settings.Default.SMTPFromEmail;
                edtSmtpUsername.Text = Properties.Settings.Default.SMTPUserName;
                // The stored password is never shown; this placeholder marks "unchanged", and
                // btnOk_Click and btnSmtpTest_Click compare against it to use the saved password
                // instead.
                edtSmtpPassword.Text = "***Password***";
                edtSmtpHostname.Text = Properties.Settings.Default.SMTPHostName;

                edtSmtpFrom.Enabled = true;
                edtSmtpEmail.Enabled = true;
                edtSmtpUsername.Enabled = true;
                edtSmtpPassword.Enabled = true;
                edtSmtpHostname.Enabled = true;
                cbAutoSettings.Enabled = true;

                cbAutoSettings.Checked = Properties.Settings.Default.SMTPAutoSettings;

                if (cbAutoSettings.Checked)
                {
                    lblSmtpPort.Enabled = false;
                    edtSmtpPort.Enabled = false;
                    cbSmtpUseSSL.Enabled = false;

                    // With auto settings the port is blank and SSL unchecked; the test then uses
                    // fixed values instead.
                    edtSmtpPort.EditValue = null;
                    cbSmtpUseSSL.Checked = false;
                }
                else
                {
                    lblSmtpPort.Enabled = true;
                    edtSmtpPort.Enabled = true;
                    cbSmtpUseSSL.Enabled = true;

                    // Manual mode shows the saved port as text; btnOk_Click parses it back.
                    edtSmtpPort.EditValue = Properties.Settings.Default.SMTPPort.ToString();
                    cbSmtpUseSSL.Checked = Properties.Settings.Default.SMTPUseSSL;
                }

                btnSmtpTest.Enabled = true;
            }
            else
            {
                rbUseOutlook.Checked = true;
                rbUseSMTPServer.Checked = false;

                // Only the displayed values are cleared; btnOk_Click writes SMTP fields only when
                // SMTP is in use, so the saved SMTP settings survive a switch to Outlook.
                edtSmtpFrom.Text = "";
                edtSmtpEmail.Text = "";
                edtSmtpUsername.Text = "";
                edtSmtpPassword.Text = "";
                edtSmtpHostname.Text = "";
                edtSmtpPort.Text = "";
                cbSmtpUseSSL.Checked = false;

                edtSmtpFrom.Enabled = false;
                edtSmtpEmail.Enabled = false;
                edtSmtpUsername.Enabled = false;
                edtSmtpPassword.Enabled = false;
                edtSmtpHostname.Enabled = false;
                edtSmtpPort.Enabled = false;
                cbSmtpUseSSL.Enabled = false;
                cbAutoSettings.Enabled = false;
                btnSmtpTest.Enabled = false;
            }

            _init = save;
        }

        /// <summary>
        /// Writes every control back to the settings, saves them and closes the dialog by setting
        /// DialogResult.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // In SMTP mode with edits that no successful test has confirmed, the user is asked to
            // confirm; No returns to the Email tab with the dialog still open and nothing saved.
            if (!rbUseOutlook.Checked && _needSMPTCheck)
            {
                String msg = Utils.LocalizedString("IMEmailSetupWarningTitle", LOCALE_FILE) + Environment.NewLine + Environment.NewLine + Utils.LocalizedString("IMEmailSetupWarningMsg", LOCALE_FILE);
                DevExpress.XtraEditors.XtraMessageBox.SmartTextWrap = true;
                if (DevExpress.XtraEditors.XtraMessageBox.Show(this, msg, "iMeetingX", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    tcOptions.SelectedTabPageIndex = 1;
                    return;
                }
            }

            Properties.Settings.Default.AlwaysPreviewDocuments = cbAlwaysShowPreview.Checked;
            Properties.Settings.Default.GenerateSeparateMails = cbCreateSeparateEmails.Checked;
            Properties.Settings.Default.ExcludeAuthorWhenSendingMails = cbExcludeAuthor.Checked;

            Properties.Settings.Default.AutomaticallyCheckForNews = cbAutomaticallyCheckNews.Checked;
            Properties.Settings.Default.AutomaticallyCheckForUpdates = cbAutomaticallyCheckUpdates.Checked;

            Properties.Settings.Default.ParticipantsSortMode = cbxParticipantsSort.SelectedIndex;

            IMLanguageEntry entry = _languages[cbxLanguage.SelectedIndex];
            Properties.Settings.Default.DisplayLanguage = entry.Identifier;

            // Without Outlook, SMTP is recorded as in use even though no radio was chosen,
            // matching the constructor.
            Properties.Settings.Default.UseSmtpServer = rbUseSMTPServer.Checked || !Utils.HaveOutlook;
            if (Properties.Settings.Default.UseSmtpServer)
            {
                Properties.Settings.Default.SMTPFrom = edtSmtpFrom.Text;
                Properties.Settings.Default.SMTPFromEmail = edtSmtpEmail.Text;
                Properties.Settings.Default.SMTPUserName = edtSmtpUsername.Text;
                // The password is replaced only when the user typed a new one; it is stored
                // through Utils.Base64Encode and read back with Base64Decode in btnSmtpTest_Click.
                if (edtSmtpPassword.Text != "***Password***")
                {
                    Properties.Settings.Default.SMTPPassword = Utils.Base64Encode(edtSmtpPassword.Text);
                }
                Properties.Settings.Default.SMTPHostName = edtSmtpHostname.Text;
                Properties.Settings.Default.SMTPAutoSettings = cbAutoSettings.Checked;
                // Port and SSL are saved only in manual mode, so the last manual values remain for
                // when auto settings is turned off.
                if (!Properties.Settings.Default.SMTPAutoSettings)
                {
                    // Unparsable port text is saved as 25, for example "abc" gives 25.
                    Properties.Settings.Default.SMTPPort = Utils.StringToInt32(edtSmtpPort.Text, 25);
                    Properties.Settings.Default.SMTPUseSSL = cbSmtpUseSSL.Checked;
                }

                // Answering Yes to the warning still saves, but marks the setup as not verified.
                Properties.Settings.Default.EmailSetupValid = !_needSMPTCheck;
            }

            Properties.Settings.Default.Save();

            base.DialogResult = DialogResult.OK;
        }      

        /// <summary>
        /// Closes without saving; no setting was changed while the dialog was open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Starts an asynchronous connection test with the values currently in the fields, shows
        /// the spinner, and blocks OK and Cancel until it completes.
        /// </summary>
        private void btnSmtpTest_Click(object sender, EventArgs e)
        {
            // Turns the resource's "%@:%@" placeholders into String.Format slots, so host "mail"
            // and port "25" show as "mail:25" in the status text.
            String statusString = Utils.LocalizedString("ConnectAttempt", LOCALE_FILE).Replace("%@:%@", "{0}:{1}");
            _lastError = "";
            lblSmtpStatus.ToolTip = "";
            pictureBox1.Visible = false;

            progressPanel1.Visible = true;
            lblSmtpStatus.Text = String.Format(statusString, edtSmtpHostname.Text, edtSmtpPort.Text);
            // Repaints now so the status text and spinner are visible before the test starts.
            Update();

            _connectionTest = new Smtp.IMSmtpConnectionTest();
            _connectionTest.Username = edtSmtpUsername.Text;

            // The placeholder means the password was not retyped, so the saved password is decoded
            // and used.
            if (edtSmtpPassword.Text != "***Password***")
            {
                _connectionTest.Password = edtSmtpPassword.Text;
            }
            else
            {
                _connectionTest.Password = Utils.Base64Decode(Properties.Settings.Default.SMTPPassword);
            }

            _connectionTest.Hostname = edtSmtpHostname.Text;
            // In auto mode the test uses port 587 with SSL regardless of the port field; in manual
            // mode unparsable port text gives 0, not the 25 that btnOk_Click saves.
            if (cbAutoSettings.Checked)
            {
                _connectionTest.AutoSettings = true;
                _connectionTest.UseSSL = true;
                _connectionTest.Port = 587;
            }
            else
            {
                _connectionTest.AutoSettings = false;
                _connectionTest.UseSSL = cbSmtpUseSSL.Checked;
                _connectionTest.Port = Utils.StringToInt32(edtSmtpPort.Text, 0);
            }

            btnOk.Enabled = false;
            btnCancel.Enabled = false;

            // The test object goes in as the worker argument, so DoWork reads no controls from its
            // own thread.
            backgroundWorker1.RunWorkerAsync(_connectionTest);
        }

        /// <summary>
        /// Keeps the two radios exclusive and switches the Email tab's mode. Setting the other
        /// radio raises its handler once; it mirrors the value back, which is unchanged, so it
        /// raises no further event.
        /// </summary>
        private void rbUseOutlook_CheckedChanged(object sender, EventArgs e)
        {
            if (_init) return;
            rbUseSMTPServer.Checked = !rbUseOutlook.Checked;
            // Switching to SMTP reloads the saved SMTP values, dropping unsaved edits made in the
            // fields.
            initEmailProps(rbUseSMTPServer.Checked);
        }

        private void rbUseSMTPServer_CheckedChanged(object sender, EventArgs e)
        {
            if (_init) return;
            rbUseOutlook.Checked = !rbUseSMTPServer.Checked;
            initEmailProps(rbUseSMTPServer.Checked);
        }

        /// <summary>
        /// Auto mode disables and blanks port and SSL; manual mode restores the saved port and SSL.
        /// Either way the previous test result is cleared and a new test becomes necessary.
        /// </summary>
        private void cbAutoSettings_CheckedChanged(object sender, EventArgs e)
        {
            if (_init) return;

            if (cbAutoSettings.Checked)
            {
                lblSmtpPort.Enabled = false;
                edtSmtpPort.Enabled = false;
                cbSmtpUseSSL.Enabled = false;
                
                edtSmtpPort.EditValue = null;
                cbSmtpUseSSL.Checked = false;
            }
            else
            {
                lblSmtpPort.Enabled = true;
                edtSmtpPort.Enabled = true;
                cbSmtpUseSSL.Enabled = true;

                edtSmtpPort.EditValue = Properties.Settings.Default.SMTPPort.ToString();
                cbSmtpUseSSL.Checked = Properties.Settings.Default.SMTPUseSSL;
            }

            lblSmtpStatus.Text = "";
            pictureBox1.Visible = false;

            _needSMPTCheck = true;
        }

        /// <summary>
        /// Shared by the SMTP text fields on leaving focus and by the SSL checkbox on change. It
        /// does not check _init, so programmatic changes to cbSmtpUseSSL.Checked also land here.
        /// </summary>
        private void edtSmtp_Validated(object sender, EventArgs e)
        {
            lblSmtpStatus.Text = "";
            pictureBox1.Visible = false;

            _needSMPTCheck = true;
        }

        /// <summary>
        /// Runs on the worker thread; the boolean result of TestConnection becomes e.Result for
        /// RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Smtp.IMSmtpConnectionTest test = e.Argument as Smtp.IMSmtpConnectionTest;
            e.Result = test.TestConnection();
        }

        /// <summary>
        /// Runs after the test ends: the icon shows failure or success, and success alone clears
        /// _needSMPTCheck.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanel1.Visible = false;

            if (!(bool)e.Result)
            {
                pictureBox1.Image = Properties.Resources.WarningIcon;
                pictureBox1.Visible = true;

                // StatusString and LastError are read before _connectionTest is set to null below.
                lblSmtpStatus.Text = _connectionTest.StatusString;
                _lastError = _connectionTest.LastError;
                lblSmtpStatus.ToolTip = "Click to show error log";
            }
            else
            {
                pictureBox1.Image = Properties.Resources.SLCompletedActivities;
                pictureBox1.Visible = true;

                lblSmtpStatus.Text = Utils.LocalizedString("ConnectionSuccessfull", LOCALE_FILE);
                _lastError = "";
                lblSmtpStatus.ToolTip = "";
                _needSMPTCheck = false;
            }

            _connectionTest = null;

            // Restores the buttons that btnSmtpTest_Click disabled.
            btnOk.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Blocks every close, including the title bar and Escape, while a test runs; once
        /// RunWorkerCompleted has run, closing works again.
        /// </summary>
        private void IMOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = backgroundWorker1.IsBusy;            
        }

        /// <summary>
        /// The icon and the status label both open the error log, and only after a failed test has
        /// left _lastError set.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(_lastError))
            {
                IMSmtpErrorLogViewer.ShowError(_lastError);
            }
        }

        private void lblSmtpStatus_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(_lastError))
            {
                IMSmtpErrorLogViewer.ShowError(_lastError);
            }
        }

        private void tcOptions_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {

        }

        /// <summary>
        /// Localizes the context menu of each SMTP text field before it opens.
        /// </summary>
        private void textEdit_Properties_BeforeShowMenu(object sender, DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
            Utils.LocalizeDevExpressEditMenu(e.Menu);
        }
    }
}
