// Stand-in for the Chilkat mail library (MailMan, Email): SmtpConnect/SmtpAuthenticate speak SMTP to the
// server themselves, SendEmail hands the mail to System.Net.Mail.SmtpClient. UnlockComponent is the
// library's licence check and always refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Chilkat
{
    public class PercentDoneEventArgs : EventArgs
    {
        public int PercentDone { get; internal set; }
        public bool Abort { get; set; }
    }

    public class AbortCheckEventArgs : EventArgs
    {
        public bool Abort { get; set; }
    }

    public class Email
    {
        internal readonly List<MailAddress> To = new List<MailAddress>();
        internal readonly List<string> Attachments = new List<string>();
        internal bool IsHtml;

        public string From { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string LastErrorText { get; private set; } = "";

        public void SetHtmlBody(string html) { Body = html; IsHtml = true; }

        /// <summary>Adds each address of a comma- or semicolon-separated list.</summary>
        public bool AddMultipleTo(string commaSeparatedAddresses)
        {
            var added = new List<MailAddress>();
            foreach (var part in (commaSeparatedAddresses ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part.Trim().Length == 0) continue;
                try { added.Add(new MailAddress(part.Trim())); }
                catch (FormatException) { LastErrorText = "AddMultipleTo:\r\n  Invalid email address: " + part.Trim() + "\r\n  Failed.\r\n"; return false; }
            }
            if (added.Count == 0) { LastErrorText = "AddMultipleTo:\r\n  No email address given.\r\n  Failed.\r\n"; return false; }
            To.AddRange(added);
            return true;
        }

        /// <summary>Returns the content type the file is sent with, or null when it cannot be read.</summary>
        public string AddFileAttachment(string path)
        {
            if (!File.Exists(path)) { LastErrorText = "AddFileAttachment:\r\n  File not found: " + path + "\r\n  Failed.\r\n"; return null; }
            Attachments.Add(path);
            return System.Net.Mime.MediaTypeNames.Application.Octet;
        }
    }

    public class MailMan
    {
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
        public event PercentDoneEventHandler OnPercentDone;
        public event AbortCheckEventHandler OnAbortCheck;

        public string SmtpHost { get; set; }
        public int SmtpPort { get; set; } = 25;
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        public bool StartTLS { get; set; }
        public bool AllOrNone { get; set; }
        public string HeloHostname { get; set; }
        public string LastErrorText { get; private set; } = "";
        public int LastSmtpStatus { get; private set; }

        TcpClient _tcp;
        Stream _stream;
        StreamReader _reader;
        string _reply = "", _ehlo = "";

        /// <summary>The mail library's licence check: this stand-in holds no licence and always refuses.</summary>
        public bool UnlockComponent(string unlockCode)
        {
            LastErrorText = "UnlockComponent:\r\n  The mail component is not unlocked: the unlock code was refused (no licence).\r\n  Failed.\r\n";
            return false;
        }

        /// <summary>Connects to SmtpHost:SmtpPort, reads the greeting, says EHLO and, if asked, starts TLS.</summary>
        public bool SmtpConnect()
        {
            CloseSmtpConnection();
            try
            {
                _tcp = new TcpClient { ReceiveTimeout = 30000, SendTimeout = 30000 };
                if (!_tcp.ConnectAsync(SmtpHost, SmtpPort).Wait(30000)) throw new TimeoutException("Timed out connecting to " + SmtpHost + ":" + SmtpPort);
                _stream = _tcp.GetStream();
                if (SmtpPort == 465) StartTls();   // implicit TLS
                _reader = new StreamReader(_stream, Encoding.ASCII);
                if (Reply() != 220) return Fail("SmtpConnect");
                if (Command("EHLO " + Helo) != 250) return Fail("SmtpConnect");
                _ehlo = _reply;
                if (StartTLS && SmtpPort != 465)
                {
                    if (Command("STARTTLS") != 220) return Fail("SmtpConnect");
                    StartTls();
                    _reader = new StreamReader(_stream, Encoding.ASCII);
                    if (Command("EHLO " + Helo) != 250) return Fail("SmtpConnect");
                    _ehlo = _reply;
                }
                return true;
            }
            catch (Exception e) { return Fail("SmtpConnect", e); }
        }

        /// <summary>Logs in on the open connection with the username and password (AUTH PLAIN or LOGIN).</summary>
        public bool SmtpAuthenticate()
        {
            if (_stream == null && !SmtpConnect()) return false;
            if (string.IsNullOrEmpty(SmtpUsername)) return true;
            try
            {
                Func<string, string> b64 = s => Convert.ToBase64String(Encoding.UTF8.GetBytes(s ?? ""));
                int status = _ehlo.IndexOf("PLAIN", StringComparison.OrdinalIgnoreCase) >= 0
                    ? Command("AUTH PLAIN " + b64("\0" + SmtpUsername + "\0" + SmtpPassword))
                    : Command("AUTH LOGIN") == 334 && Command(b64(SmtpUsername)) == 334 ? Command(b64(SmtpPassword)) : LastSmtpStatus;
                return status == 235 || Fail("SmtpAuthenticate");
            }
            catch (Exception e) { return Fail("SmtpAuthenticate", e); }
        }

        public bool CloseSmtpConnection()
        {
            if (_tcp == null) return true;
            bool clean = true;
            try { Command("QUIT"); }
            catch (Exception) { clean = false; }
            _reader?.Dispose(); _stream?.Dispose(); _tcp.Close();
            _tcp = null; _stream = null; _reader = null;
            return clean;
        }

        /// <summary>Sends the mail through System.Net.Mail, checking for an abort while it goes.</summary>
        public bool SendEmail(Email email)
        {
            var progress = new PercentDoneEventArgs();
            OnPercentDone?.Invoke(this, progress);
            if (progress.Abort) return Fail("SendEmail", new OperationCanceledException("Aborted by application."));
            using (var message = new MailMessage { From = new MailAddress(email.From), Subject = email.Subject, Body = email.Body, IsBodyHtml = email.IsHtml })
            using (var client = new SmtpClient(SmtpHost, SmtpPort) { EnableSsl = StartTLS || SmtpPort == 465 })
            {
                email.To.ForEach(message.To.Add);
                email.Attachments.ForEach(path => message.Attachments.Add(new Attachment(path)));
                if (!string.IsNullOrEmpty(SmtpUsername)) client.Credentials = new NetworkCredential(SmtpUsername, SmtpPassword);
                Exception error = null;
                bool cancelled = false;
                var done = new ManualResetEvent(false);
                client.SendCompleted += (s, e) => { error = e.Error; cancelled = e.Cancelled; done.Set(); };
                // Completion must not wait for the caller's (possibly blocked) UI thread.
                var context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(null);
                try { client.SendAsync(message, null); }
                catch (Exception e) { return Fail("SendEmail", e); }
                finally { SynchronizationContext.SetSynchronizationContext(context); }
                while (!done.WaitOne(100))
                {
                    var check = new AbortCheckEventArgs();
                    OnAbortCheck?.Invoke(this, check);
                    if (check.Abort) client.SendAsyncCancel();
                }
                if (cancelled) return Fail("SendEmail", new OperationCanceledException("Aborted by application."));
                if (error != null) return Fail("SendEmail", error);
            }
            progress.PercentDone = 100;
            OnPercentDone?.Invoke(this, progress);
            return true;
        }

        string Helo => string.IsNullOrEmpty(HeloHostname) ? Dns.GetHostName() : HeloHostname;

        void StartTls()
        {
            var ssl = new SslStream(_stream);
            ssl.AuthenticateAsClient(SmtpHost);
            _stream = ssl;
        }

        int Command(string line)
        {
            var bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            _stream.Write(bytes, 0, bytes.Length);
            return Reply();
        }

        // Reads one (possibly multi-line) SMTP reply; returns its status code.
        int Reply()
        {
            var text = new StringBuilder();
            string line;
            do
            {
                line = _reader.ReadLine() ?? throw new IOException("Connection closed by the SMTP server.");
                text.AppendLine(line);
            } while (line.Length > 3 && line[3] == '-');
            _reply = text.ToString().TrimEnd();
            LastSmtpStatus = int.TryParse(line.Length >= 3 ? line.Substring(0, 3) : line, out var code) ? code : 0;
            return LastSmtpStatus;
        }

        bool Fail(string method)
        {
            LastErrorText = method + ":\r\n  SmtpCmdResp: " + _reply.Replace("\r\n", " ") + "\r\n  Failed.\r\n";
            return false;
        }

        bool Fail(string method, Exception e)
        {
            if (e is AggregateException) e = e.InnerException;
            var smtp = e as SmtpException;
            LastSmtpStatus = smtp != null && (int)smtp.StatusCode > 0 ? (int)smtp.StatusCode : 0;
            LastErrorText = method + ":\r\n" + (LastSmtpStatus > 0 ? "  SmtpCmdResp: " + LastSmtpStatus + " " : "  ") + e.Message + "\r\n  Failed.\r\n";
            return false;
        }
    }
}
