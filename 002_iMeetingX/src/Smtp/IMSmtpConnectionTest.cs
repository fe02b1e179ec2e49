/*
 * Tests an SMTP account by connecting and authenticating through a Chilkat MailMan built from the
 * settable host, port, TLS flag and credentials, then closing the connection. TestConnection
 * drives the run: it resets the error code, raises DidDoneNextStep before connecting and again
 * before authenticating so a listener can read StatusString, and on failure stores the server
 * status code and error text in shared fields. StateStringForError then turns that code and text
 * into the one-line StatusString. With AutoSettings on, a failed connect is retried on port 25 and
 * then 465 before giving up.
 */
using Chilkat;
using iMeetingX.Smtp;
using System;

namespace iMeetingX.Smtp
{
    public class IMSmtpConnectionTest
    {
        private int _lastSMTPErrorCode;
        private string _statusString;
        private string _lastError;

        private string _smtpHost;
        private string _smtpUsername;
        private string _smtpPassword;
        private int _smptPort;
        private bool _useSSL;
        private bool _autoSettings;

        /// <summary>
        /// Raised synchronously on the calling thread, with StatusString already set to the step
        /// about to start.
        /// </summary>
        public event System.EventHandler DidDoneNextStep;

        public IMSmtpConnectionTest()
        {

        }

        /// <summary>
        /// Needs _lastSMTPErrorCode set first; when it is zero a generic message results. Otherwise
        /// it looks for "SmtpCmdResp: &lt;code&gt;" in the text and keeps that line from the code
        /// onward.
        /// </summary>
        public string StateStringForError(string errorString)
        {
            if (_lastSMTPErrorCode > 0)
            {
                var ind = errorString.IndexOf(String.Format("SmtpCmdResp: {0}", _lastSMTPErrorCode));
                if (ind >= 0)
                {
                    var err = _lastError;
                    var ierr = 0;
                    // Adds the 13 characters of "SmtpCmdResp: " so the kept text starts at the
                    // status code; e.g. a line "SmtpCmdResp: 535 Authentication failed" yields
                    // "535 Authentication failed".
                    ind = ind + 13;
                    for (var i = ind; i < err.Length; i++)
                    {
                        if (err[i] == '\n' || err[i] == '\r')
                        {
                            break;
                        }
                        ierr++;
                    }
                    err = err.Substring(ind, ierr);
                    _statusString = err;
                }
                else
                {
                    _statusString = String.Format("{0} Error: unknown SMTP error", _lastSMTPErrorCode);
                }
            }
            else
            {
                _statusString = "General error while connecting to SMTP-Server";
            }
            return _statusString;
        }

        public string StatusString
        {
            get { return _statusString;  }
        }

        public string LastError
        {
            get { return _lastError; }
        }

        public int LastSmtpErrorCode
        {
            get { return _lastSMTPErrorCode; }
        }




        public string Hostname { get { return _smtpHost; } set { _smtpHost = value; } }
        public int Port { get { return _smptPort; } set { _smptPort = value; } }
        public bool UseSSL { get { return _useSSL; } set { _useSSL = value; } }
        public bool AutoSettings { get { return _autoSettings; } set { _autoSettings = value; } }
        public string Username { get { return _smtpUsername; } set { _smtpUsername = value; } }
        public string Password { get { return _smtpPassword; } set { _smtpPassword = value; } }


        /// <summary>
        /// Returns true once authentication succeeds; every failing step returns false with
        /// LastError and StatusString filled.
        /// </summary>
        public bool TestConnection()
        {
            _lastSMTPErrorCode = 0;
            

            _statusString = "ConnectAttempt";
            if (DidDoneNextStep != null)
            {
                DidDoneNextStep(this, EventArgs.Empty);
            }

            Chilkat.MailMan mailman = new MailMan();
            if (mailman.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE") == false)
            {
                _lastError = mailman.LastErrorText;
                _statusString = "Connection faild!";
                mailman = null;
                return false;
            }
            mailman.SmtpHost = _smtpHost;
            mailman.SmtpPort = _smptPort;
            mailman.SmtpUsername = _smtpUsername;
            mailman.SmtpPassword = _smtpPassword;
            mailman.StartTLS = _useSSL;
            mailman.AllOrNone = false;
            if (mailman.SmtpConnect() == false)
            {
                // The retries reuse the host, credentials and StartTLS setting; only the port
                // changes, and only the last attempt's status is kept.
                if (_autoSettings)
                {
                    mailman.SmtpPort = 25;
                    if (mailman.SmtpConnect() == false)
                    {
                        mailman.SmtpPort = 465;
                        if (mailman.SmtpConnect() == false)
                        {
                            _lastSMTPErrorCode = mailman.LastSmtpStatus;
                            _lastError = mailman.LastErrorText;
                            _statusString = StateStringForError(_lastError);
                            mailman = null;
                            return false;
                        }
                    }
                }
                else
                {
                    _lastSMTPErrorCode = mailman.LastSmtpStatus;
                    _lastError = mailman.LastErrorText;
                    _statusString = StateStringForError(_lastError);
                    mailman = null;
                    return false;
                }
            }
            _statusString = "AuthenticationAttempt";
            if (DidDoneNextStep != null)
            {
                DidDoneNextStep(this, EventArgs.Empty);
            }

            if (mailman.SmtpAuthenticate() == false)
            {
                _lastSMTPErrorCode = mailman.LastSmtpStatus;
                _lastError = mailman.LastErrorText;
                _statusString = StateStringForError(_lastError);
                // Closes the connection opened by the successful connect before returning.
                mailman.CloseSmtpConnection();
                mailman = null;
                return false;
            }

            // A failed close still returns true, since authentication already succeeded; only the
            // messages record it.
            if (mailman.CloseSmtpConnection() == false)
            {
                _lastError = "Connection to SMTP server not closed cleanly.";
                _statusString = _lastError;
                mailman = null;
            }
            mailman = null;
            return true;
        }

    }

}
