/*
 * Sends one email for an IMSendMailTask through the Chilkat MailMan SMTP client and records the
 * outcome in State, LastError and LastSmtpErrorCode. Callers set host, port, credentials and the
 * SSL and auto-settings flags before calling Send. Send connects, builds a MIME message from the
 * task's sender, subject, body, recipients and attachments, sends it and closes the connection.
 * While it sends, Chilkat callbacks copy the percent done into Progress, raise OnProgress and
 * abort when the task's ShouldCancel is set. StateStringForError turns the recorded SMTP status
 * into a short display text.
 */
using System;
using System.Linq;
using iMeetingX.Tasks;

namespace iMeetingX.Smtp {
    public class IMSmtpMail {
        #region Properties

        public IMSendMailTask Task {
            get { return _task; }
            set { _task = value; }
        }

        public IMMailMessageState State {
            get { return _state; }
        }

        public string LastError {
            get { return _lastError; }
        }

        public int LastSmtpErrorCode {
            get { return _lastSMTPErrorCode; }
        }

        public string Hostname {
            get { return _smtpHost; }
            set { _smtpHost = value; }
        }

        public int Port {
            get { return _smptPort; }
            set { _smptPort = value; }
        }

        public bool UseSSL {
            get { return _useSSL; }
            set { _useSSL = value; }
        }

        public bool AutoSettings {
            get { return _autoSettings; }
            set { _autoSettings = value; }
        }

        public string Username {
            get { return _smtpUsername; }
            set { _smtpUsername = value; }
        }

        public string Password {
            get { return _smtpPassword; }
            set { _smtpPassword = value; }
        }

        #endregion

        #region Variables

        private IMSendMailTask _task;
        private IMMailMessageState _state;

        private int _lastSMTPErrorCode;
        private string _lastError;

        private string _smtpHost;
        private string _smtpUsername;
        private string _smtpPassword;
        private int _smptPort;
        private bool _useSSL;
        private bool _autoSettings;

        /// <summary>
        /// Percent done as reported by Chilkat during SendEmail. It is reset to 0 at the start of
        /// each Send, and OnProgress is raised after each update.
        /// </summary>
        public int Progress;
        public event EventHandler OnProgress;

        #endregion

        #region Ctor

        public IMSmtpMail(IMSendMailTask task) {
            _task = task;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Returns false without changing State when no task is set. Otherwise every failure path
        /// sets State to Error and fills LastError, while a successful send ends with State set to
        /// Finished.
        /// </summary>
        public bool Send() {
            if(_task == null)
                return false;

            Progress = 0;
            _state = IMMailMessageState.Sending;

            var mailman = new Chilkat.MailMan();

            var glok = mailman.UnlockComponent("YOUR-CHILKAT-UNLOCK-CODE");
            if(!(glok)) {
                _state = IMMailMessageState.Error;
                _lastError = mailman.LastErrorText;
                mailman = null;
                return false;
            }

            mailman.SmtpHost = _smtpHost;
            mailman.SmtpPort = _smptPort;
            mailman.SmtpUsername = _smtpUsername;
            mailman.SmtpPassword = _smtpPassword;

            // StartTLS upgrades a plain connection after connecting. The same flag stays in force
            // for the fallback ports tried below.
            mailman.StartTLS = _useSSL;

            // With AllOrNone off, the message is still sent when the server rejects some of the
            // recipients.
            mailman.AllOrNone = false;

            // An empty name makes GetHostEntry resolve the local machine, so HELO announces this
            // computer's host name.
            mailman.HeloHostname = System.Net.Dns.GetHostEntry("").HostName;

            var success = mailman.SmtpConnect();
            if(!success) {
                // AutoSettings retries with port 25 and then port 465 after the configured port
                // fails. The error fields come from the last attempt only. For example, if 587, 25
                // and 465 all fail, LastSmtpErrorCode holds the status from the 465 attempt.
                if(_autoSettings) {
                    mailman.SmtpPort = 25;
                    success = mailman.SmtpConnect();
                    if(!success) {
                        mailman.SmtpPort = 465;
                        success = mailman.SmtpConnect();
                        if(!success) {
                            _lastSMTPErrorCode = mailman.LastSmtpStatus;
                            _lastError = mailman.LastErrorText;
                            _state = IMMailMessageState.Error;
                            mailman = null;
                            return false;
                        }
                    }
                } else {
                    _lastSMTPErrorCode = mailman.LastSmtpStatus;
                    _lastError = mailman.LastErrorText;
                    _state = IMMailMessageState.Error;
                    mailman = null;
                    return false;
                }
            }

            // The handlers are attached only after connecting, so progress reporting and
            // cancellation cover the send and not the connection attempts.
            mailman.OnPercentDone += new Chilkat.MailMan.PercentDoneEventHandler(mailman_OnPercentDone);
            mailman.OnAbortCheck += new Chilkat.MailMan.AbortCheckEventHandler(mailman_OnAbortCheck);

            //	Create a MIME email object...
            var email = new Chilkat.Email();

            email.From = _task.From;

            email.Subject = _task.Subject;

            //	Use the plain-text body if present, otherwise the HTML body.
            if(!string.IsNullOrEmpty(_task.Body))
                email.Body = _task.Body;
            else
                email.SetHtmlBody(_task.HTMLBody);

            // All stops at the first attachment that cannot be added. A null attachment list is
            // treated as having no attachments.
            var added = email.AddMultipleTo(_task.Recipients)
                && (_task.Attachments == null || _task.Attachments.All(attachment => email.AddFileAttachment(attachment) != null));
            if(!added) {
                // Resetting the code to 0 makes StateStringForError return the general message,
                // because this failure has no SMTP status.
                _lastSMTPErrorCode = 0;
                _lastError = email.LastErrorText;
                _state = IMMailMessageState.Error;
                mailman.CloseSmtpConnection();
                mailman = null;
                email = null;
                return false;
            }

            success = mailman.SendEmail(email);
            if(!success) {
                _lastSMTPErrorCode = mailman.LastSmtpStatus;
                _lastError = mailman.LastErrorText;
                _state = IMMailMessageState.Error;
                mailman.CloseSmtpConnection();
                mailman = null;
                email = null;
                return false;
            }

            success = mailman.CloseSmtpConnection();
            if(!success) {
                _lastError = "Connection to SMTP server not closed cleanly.";
                _state = IMMailMessageState.Error;
                mailman = null;
                email = null;
            }

            _state = IMMailMessageState.Finished;
            mailman = null;
            email = null;

            return true;
        }

        #endregion

        #region State-Methods

        /// <summary>
        /// Finds "SmtpCmdResp: " followed by the stored status code in errorString. It returns the
        /// rest of that line from LastError, starting at the same offset. For "SmtpCmdResp: 550
        /// mailbox unavailable\r\n" the result is "550 mailbox unavailable".
        /// </summary>
        public string StateStringForError(string errorString) {
            if(_lastSMTPErrorCode > 0) {
                var index = errorString.IndexOf(string.Format("SmtpCmdResp: {0}", _lastSMTPErrorCode));
                if(index >= 0) {
                    var error = _lastError;
                    var length = 0;
                    // 13 is the length of "SmtpCmdResp: ", so the index moves to the first digit
                    // of the status code.
                    index += 13;

                    for(var i = index; i < error.Length; ++i) {
                        var c = error[i];
                        if((c == '\r') || (c == '\n'))
                            break;
                        ++length;
                    }

                    error = error.Substring(index, length);
                    return error;
                }

                return string.Format("{0} Error: unknown SMTP error", _lastSMTPErrorCode);
            }

            // Reached when no SMTP status was recorded, as happens after recipient or attachment
            // failures.
            return "General error while connecting to SMTP-Server";
        }

        #endregion

        void mailman_OnPercentDone(object sender, Chilkat.PercentDoneEventArgs args) {
            Progress = args.PercentDone;
            // Copying ShouldCancel into Abort stops a send that is in progress. SendEmail then
            // fails, and Send reports the error.
            args.Abort = _task.ShouldCancel;
            if(OnProgress != null)
                OnProgress(this, EventArgs.Empty);
        }

        void mailman_OnAbortCheck(object sender, Chilkat.AbortCheckEventArgs args) {
            // Applies the same cancel check on Chilkat's periodic abort polls, which can arrive
            // between percent updates.
            args.Abort = _task.ShouldCancel;
        }
    }
}
