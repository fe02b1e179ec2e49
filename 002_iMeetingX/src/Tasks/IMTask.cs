/*
 * Runs long jobs in the background and reports them through three events, WillStart,
 * ProgressChanged and DidFinish, each carrying the task's State. IMTask wraps a BackgroundWorker:
 * RunTask starts it with the task as argument, doLongOperation does the work, and the worker's
 * progress and completion callbacks update Progress, StatusString, State and LastError before
 * raising the events. IMSendMailTask overrides the work step to send one mail through IMSmtpMail
 * and forwards its progress. IMFeedbackTask bypasses the worker and posts a multipart form with
 * attachments on its own Task, guarded by a CancellationTokenSource, raising completion from that
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.ComponentModel;
using iMeetingX.Gui.Controls;
using System.Drawing;
using iMeetingX.Smtp;
using System.Collections.Specialized;
using System.Net;
using System.IO;
using System.Management;
using System.Threading;

namespace iMeetingX.Tasks
{
    /// <summary>
    /// Snapshot passed to task events; the report methods fill State from the task and set Cancel
    /// to false.
    /// </summary>
    public class IMTaskEventArgs : EventArgs
    {
        public IMTaskState State;
        public bool Cancel;


        public IMTaskEventArgs()
        {
        }

    }

    public class IMTask : IDisposable
    {
        /// <summary>
        /// The setting is concatenated directly with the relative path, so the base address must
        /// end with a separator.
        /// </summary>
        public static string IM_FEEDBACK_URL => Properties.Settings.Default.BackofficeBaseAddress + "services/feedback.ashx";

        public event IMTaskEventHandler WillStart;
        public event IMTaskEventHandler DidFinish;
        public event IMTaskEventHandler ProgressChanged;



        public string Title { get; set; }
        /// <summary>
        /// Starts at the enum's default value; RunTask and its overrides refuse to start while it
        /// is InProgress.
        /// </summary>
        public IMTaskState State;
        public string StatusString { get; set; }
        public string LastError { get; set; }
        public int Progress { get; set; }
        public IMTaskPanel Panel;
        public bool ShouldCancel { get; set; }

        protected BackgroundWorker _backgroundWorker;

        /// <summary>
        /// Both constructors wire the same worker; progress and cancellation support must be on, or
        /// ReportProgress and CancelAsync would throw.
        /// </summary>
        public IMTask()
        {
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.DoWork += doLongOperation;
            _backgroundWorker.RunWorkerCompleted += workerDidFinish;
            _backgroundWorker.ProgressChanged += progressChanged;
        }

        public IMTask(string title)
        {
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.DoWork += doLongOperation;
            _backgroundWorker.RunWorkerCompleted += workerDidFinish;
            _backgroundWorker.ProgressChanged += progressChanged;
            Title = title;
        }


        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);     
        }

        ~IMTask()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only the managed worker is released, and only on explicit Dispose; the finalizer path
        /// does nothing. After disposal _backgroundWorker is null, so RunTask or CancelTask on this
        /// instance would fail.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                System.Console.WriteLine("Disposing");
                _backgroundWorker.Dispose();
                _backgroundWorker = null;
            }
        }

        public virtual System.Drawing.Image Image { get { return (iMeetingX.Properties.Resources.IMActivityMail); } }


        public virtual bool hasProgress { get { return true; } }

        /// <summary>
        /// Default work counts to one billion and reports only when the rounded percentage changes,
        /// about once per percent; e.g. cnt 10,000,000 gives 1.0, reported as 1. Cancellation is
        /// polled on every iteration.
        /// </summary>
        protected virtual void doLongOperation(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            var lastReport = 0;
            var newreport = 0;
            (e.Argument as IMTask).StatusString = "Sending...";

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            for (ulong cnt = 0; cnt < 1000000000; cnt++)
            {
                newreport = (int) Math.Round((double)cnt / 1000000000.0 * 100.0);
                if (newreport != lastReport)
                {
                    lastReport = newreport;
                    worker.ReportProgress(newreport);
                }
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Raised by the worker on the synchronization context captured at RunWorkerAsync,
        /// typically the UI thread. The error branch keeps the previous StatusString and only sets
        /// LastError.
        /// </summary>
        protected virtual void workerDidFinish(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                State = IMTaskState.Error;
                LastError = e.Error.Message;
            }
            else if (e.Cancelled)
            {
                State = IMTaskState.Canceled;
                StatusString = "Canceled";
                LastError = null;
            } else
            {
                State = IMTaskState.Done;
                StatusString = "Done";
                LastError = null;
            }
            reportDidFinish();
        }

        /// <summary>
        /// Runs on the same captured context as completion; the status text is the localized
        /// "Sending" followed by the percentage, e.g. ": 42%...".
        /// </summary>
        void progressChanged(object sender, ProgressChangedEventArgs e)
        {
            Progress = e.ProgressPercentage;
            StatusString = Utils.LocalizedString("Sending", Utils.ITStandardStringTable) + String.Format(": {0}%...", Progress);
            reportProgress();
        }


        /// <summary>
        /// WillStart fires before State changes, so handlers still see the previous state. The task
        /// passes itself as the worker argument, which doLongOperation reads to set StatusString.
        /// </summary>
        public virtual void RunTask()
        {
            if (State == IMTaskState.InProgress)
            {
                return;
            }
            reportWillStart();
            State = IMTaskState.InProgress;
            ShouldCancel = false;
            Progress = 0;
            LastError = null;
            _backgroundWorker.RunWorkerAsync(this);
        }

        /// <summary>
        /// While running, it only requests cancellation and the outcome arrives later through
        /// workerDidFinish. Otherwise, even if never started, it marks the task Canceled and raises
        /// DidFinish at once.
        /// </summary>
        public virtual void CancelTask()
        {
            if (State == IMTaskState.InProgress)
            {
                ShouldCancel = true;
                if (_backgroundWorker.IsBusy)
                {
                    _backgroundWorker.CancelAsync();
                }
            } else
            {
                ShouldCancel = false;
                State = IMTaskState.Canceled;
                StatusString = "Canceled";
                LastError = null;
                reportDidFinish();
            }
        }


        /// <summary>
        /// Each report method builds a fresh args object, and the task never reads back what a
        /// handler writes into it.
        /// </summary>
        protected void reportWillStart()
        {
            IMTaskEventArgs args = new IMTaskEventArgs();
            args.State = this.State;
            args.Cancel = false;
            if (WillStart != null)
            {
                WillStart(this, args);
            }
        }

        protected void reportDidFinish()
        {
            IMTaskEventArgs args = new IMTaskEventArgs();
            args.State = this.State;
            args.Cancel = false;
            if (DidFinish != null)
            {
                DidFinish(this, args);
            }
        }

        protected void reportProgress()
        {
            IMTaskEventArgs args = new IMTaskEventArgs();
            args.State = this.State;
            args.Cancel = false;
            if (ProgressChanged != null)
            {
                ProgressChanged(this, args);
            }
        }


    }


    public class IMSendMailTask : IMTask
    {
        private IMSmtpMail _mailMessage;

        public string From;
        public string Recipients;
        public string Subject;
        public string Body;
        public string HTMLBody;
        public string[] Attachments;



        /// <summary>
        /// Both constructors store the body in HTMLBody, leaving Body null; the array overload
        /// joins recipients with commas, e.g. {"a", "b"} becomes "a,b".
        /// </summary>
        public IMSendMailTask(string title, string from, string to, string subject, string body, string[] attachments) : base(title) {
            Title = title;
            From = from;
            Recipients = to;
            Subject = subject;
            HTMLBody = body;
            Attachments = attachments;

            // The mail object receives this task and is reused by every run.
            _mailMessage = new IMSmtpMail(this);
        }

        public IMSendMailTask(string title, string from, string[] to, string subject, string body, string[] attachments) : base(title)
        {
            Title = title;
            From = from;
            Recipients = String.Join(",", to);
            Subject = subject;
            HTMLBody = body;
            Attachments = attachments;

            _mailMessage = new IMSmtpMail(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                _mailMessage = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Copies SMTP settings into the mail object before each run. The handler is removed then
        /// added so repeated runs do not subscribe twice. Auto settings force TLS on port 587. Any
        /// exception is recorded in State and LastError, which RunTask checks.
        /// </summary>
        private void initSmtpClient()
        {
            try
            {
                _mailMessage.Task = this;
                _mailMessage.OnProgress -= onProgress;
                _mailMessage.OnProgress += onProgress;
                _mailMessage.Username = Properties.Settings.Default.SMTPUserName;
                _mailMessage.Password = Utils.Base64Decode(Properties.Settings.Default.SMTPPassword);
                _mailMessage.Hostname = Properties.Settings.Default.SMTPHostName;
                if (Properties.Settings.Default.SMTPAutoSettings)
                {
                    _mailMessage.AutoSettings = true;
                    _mailMessage.UseSSL = true;
                    _mailMessage.Port = 587;
                } else
                {
                    _mailMessage.AutoSettings = false;
                    _mailMessage.UseSSL = Properties.Settings.Default.SMTPUseSSL;
                    _mailMessage.Port = Properties.Settings.Default.SMTPPort;
                }
            } catch (Exception e)
            {
                State = IMTaskState.Error;
                LastError = e.Message;
                return;
            }
        }
        /// <summary>
        /// LastError is cleared first so a non-null value afterwards can only come from
        /// initSmtpClient; in that case DidFinish is raised with State Error and the worker is
        /// never started.
        /// </summary>
        public override void RunTask()
        {
            if (State == IMTaskState.InProgress)
            {
                return;
            }
            LastError = null;
            initSmtpClient();
            if (LastError != null)
            {
                reportDidFinish();
                return;
            }
            base.RunTask();
        }


        /// <summary>
        /// Relays the mail's percentage through the worker, so the base progressChanged handler
        /// updates StatusString and raises ProgressChanged on the worker's captured context.
        /// </summary>
        void onProgress(object sender, EventArgs e)
        {
            _backgroundWorker.ReportProgress((sender as IMSmtpMail).Progress);
        }



        /// <summary>
        /// Send runs synchronously on the worker thread; cancellation is only checked before it
        /// starts, so a request during sending is noticed only in workerDidFinish through
        /// ShouldCancel.
        /// </summary>
        protected override void doLongOperation(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            (e.Argument as IMTask).StatusString = Utils.LocalizedString("Sending", Utils.ITStandardStringTable);
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // The bool returned becomes e.Result, which workerDidFinish casts back.
            e.Result = _mailMessage.Send();       
        }


        protected override void workerDidFinish(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error and Cancelled are tested before e.Result because reading Result after an error
            // or cancellation throws. A successful send while ShouldCancel is set is still
            // reported as Canceled.
            if (e.Error == null && !e.Cancelled && (bool)e.Result == true)
            {
                if (ShouldCancel)
                {
                    State = IMTaskState.Canceled;
                    StatusString = "Canceled";
                    LastError = null;
                } else
                {
                    State = IMTaskState.Done;
                    StatusString = "Done";
                    LastError = null;
                }
            } else if (e.Error != null)
            {
                State = IMTaskState.Error;
                LastError = e.Error.Message;
            }
            else if (e.Cancelled)
            {
                State = IMTaskState.Canceled;
                StatusString = "Canceled";
                LastError = null;
            }
            else
            {
                // Send returned false: error details come from the mail object, turned into a
                // status line by its StateStringForError.
                State = IMTaskState.Error;
                LastError = _mailMessage.LastError;
                StatusString = _mailMessage.StateStringForError(LastError);
            }
            reportDidFinish();
        }

        public override Image Image { get { return (iMeetingX.Properties.Resources.IMActivityMail); } }




    }

    /// <summary>
    /// Runs its upload on its own Task rather than the inherited worker; _tokenLock serializes
    /// CancelTask and uploadCompleted around _tokenSource2, which the completion handler disposes
    /// and clears.
    /// </summary>
    public class IMFeedbackTask : IMTask
    {
        private AsyncOperation _asyncOperation;
        CancellationTokenSource _tokenSource2;
        private readonly object _tokenLock = new object();
        IMFeedbackType _feedbackType;

        public string Message;
        public string EmailAddress;
        public string[] Files;

        /// <summary>
        /// Uses the base parameterless constructor and routes the private upload events to this
        /// task's own handlers.
        /// </summary>
        public IMFeedbackTask(IMFeedbackType feedbackType, string message, string email, string[] files)
        {
            _feedbackType = feedbackType;
            Message = message;
            EmailAddress = email;
            Files = files;
            Title = Utils.LocalizedString("Feedback", Utils.ITStandardStringTable);
            onUploadCompleted += this.uploadCompleted;
            onUploadProgressChanged += this.uploadProgressChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                if (_tokenSource2 != null)
                {
                    _tokenSource2.Dispose();
                    _tokenSource2 = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Any feedback type other than Sad shows the happy image.
        /// </summary>
        public override Image Image { get {
                switch (_feedbackType)
                {
                    case IMFeedbackType.Happy:
                        return (iMeetingX.Properties.Resources.IMActivityFeedbackHappy);
                    case IMFeedbackType.Sad:
                        return (iMeetingX.Properties.Resources.IMActivityFeedbackSad);
                    default:
                        return (iMeetingX.Properties.Resources.IMActivityFeedbackHappy);
                } } }

        /// <summary>
        /// While running, it cancels the token under the lock so it cannot race with
        /// uploadCompleted disposing it; otherwise it marks the task Canceled, deletes temporary
        /// attachments and raises DidFinish.
        /// </summary>
        public override void CancelTask()
        {
            if (State == IMTaskState.InProgress)
            {
                ShouldCancel = true;
                lock (_tokenLock)
                {
                    if (_tokenSource2 != null)
                    {
                        _tokenSource2.Cancel();
                    }
                }
            }
            else
            {
                ShouldCancel = false;
                State = IMTaskState.Canceled;
                StatusString = "Canceled";
                LastError = null;
                cleanupFiles();
                reportDidFinish();
            }
        }

        /// <summary>
        /// Builds the form fields, then starts the upload; the WMI lookup and field building run on
        /// the calling thread before WillStart fires.
        /// </summary>
        public override void RunTask()
        {
            if (State == IMTaskState.InProgress)
            {
                return;
            }

            NameValueCollection postValues = new NameValueCollection();
            postValues.Add("TGLanguageCode", Utils.LocalizedString("IMLanguageCode", "InfoPlist"));
            postValues.Add("TGAppIdentifier", "example.imeetingx");
            postValues.Add("TGOSName", "WIN");
            string mac = "";
            // Takes the MAC address of the first adapter returned by the query whose description
            // contains neither "Virtual" nor "Pseudo"; if none matches, an empty value is sent.
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher("SELECT Name, Description, MACAddress FROM Win32_NetworkAdapter WHERE AdapterTypeID=0 AND NetConnectionStatus=2"))
            using (ManagementObjectCollection Results = Searcher.Get())
            {
                foreach (ManagementObject Result in Results)
                {
                    string descr = Result.Properties["Description"].Value as string;
                    if (descr.Contains("Virtual") || descr.Contains("Pseudo"))
                    {
                        continue;
                    }
                    mac = Result.Properties["MACAddress"].Value as string;
                    break;
                }
            }
            postValues.Add("TGMacAddress", mac);
            // The enum value is sent shifted by one, so a value of 0 goes out as "1".
            postValues.Add("TGFeedbackType", ((int)_feedbackType + 1).ToString());
            // License fields are added only for a valid license, and the message only when
            // non-empty.
            if (IMApplicationContext.License.IsValid)
            {
                postValues.Add("TGLicenseRegName", IMApplicationContext.License.RegisteredName);
                postValues.Add("TGLicenseId", IMApplicationContext.License.LicenseId.ToString());
            }
            if (!String.IsNullOrEmpty(Message))
            {
                postValues.Add("TGFeedbackMessage", Message);
            }
            reportWillStart();
            State = IMTaskState.InProgress;
            ShouldCancel = false;
            Progress = 0;
            LastError = null;
            // Only exceptions thrown while starting the upload land here; failures inside the
            // upload arrive through uploadCompleted.
            try
            {
                UploadFileAsync(postValues, Files);
            } catch (Exception e)
            {
                State = IMTaskState.Error;
                LastError = e.Message;
            }
        }


        /// <summary>
        /// Raised from the upload Task's thread by direct invoke, so these handlers, and the public
        /// events they raise, run off the UI thread.
        /// </summary>
        private event AsyncCompletedEventHandler onUploadCompleted;
        private event ProgressChangedEventHandler onUploadProgressChanged;

        private void uploadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Progress = e.ProgressPercentage;
            StatusString = Utils.LocalizedString("Sending", Utils.ITStandardStringTable) + String.Format(": {0}%...", Progress);
            reportProgress();
        }

        /// <summary>
        /// Temporary attachments are deleted after success or cancellation but kept after an error.
        /// </summary>
        private void uploadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            lock (_tokenLock)
            {
                if (_tokenSource2 != null)
                {
                    _tokenSource2.Dispose();
                    _tokenSource2 = null;
                }
            }
            if (e.Error != null)
            {
                State = IMTaskState.Error;
                LastError = e.Error.Message;
            }
            else if (e.Cancelled)
            {
                State = IMTaskState.Canceled;
                StatusString = "Canceled";
                LastError = null;
                cleanupFiles();
            }
            else
            {
                State = IMTaskState.Done;
                StatusString = "Done";
                LastError = null;
                cleanupFiles();
            }
            reportDidFinish();
        }

        /// <summary>
        /// Deletes only attachments whose path starts with the system temp folder; other paths are
        /// left alone, and deletion errors are ignored.
        /// </summary>
        private void cleanupFiles()
        {
            if (Files != null && Files.Length > 0)
            {
                var path = System.IO.Path.GetTempPath();
                foreach (string file in Files)
                {
                    if (file.IndexOf(path) == 0)
                    {
                        try
                        {
                            System.IO.File.Delete(file);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Builds the whole multipart body in memory first so ContentLength is known and progress
        /// can be measured against it. Every field and file gets its own part, and the body ends
        /// with the closing boundary.
        /// </summary>
        public void UploadFileAsync(NameValueCollection values, string[] files)
        {
            _asyncOperation = AsyncOperationManager.CreateOperation(null);
            _tokenSource2 = new CancellationTokenSource();
            CancellationToken ct = _tokenSource2.Token;
            var task = Task.Factory.StartNew(() =>
            {
                try
                {
                    ct.ThrowIfCancellationRequested();

                    WebRequest request = WebRequest.Create(IM_FEEDBACK_URL);
                    request.Method = "POST";
                    // The boundary comes from the current tick count in hex; the header carries it
                    // bare, while body lines prefix "--" and the final one also appends "--", as
                    // multipart/form-data requires.
                    var boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x", System.Globalization.NumberFormatInfo.InvariantInfo);
                    request.ContentType = "multipart/form-data; boundary=" + boundary;
                    boundary = "--" + boundary;

                    MemoryStream re = new MemoryStream();
                    foreach (string key in values.Keys)
                    {
                        byte[] val = Encoding.ASCII.GetBytes(boundary + Environment.NewLine);
                        re.Write(val, 0, val.Length);
                        val = Encoding.ASCII.GetBytes(string.Format("Content-Disposition: form-data; name=\"{0}\"{1}{1}", key, Environment.NewLine));
                        re.Write(val, 0, val.Length);
                        // Part headers are ASCII, but field values and file names are UTF-8.
                        val = Encoding.UTF8.GetBytes(values[key] + Environment.NewLine);
                        re.Write(val, 0, val.Length);
                    }

                    byte[] buffer;
                    if (files != null && files.Length > 0)
                    {
                        foreach (string path in files)
                        {
                            buffer = Encoding.ASCII.GetBytes(boundary + Environment.NewLine);
                            re.Write(buffer, 0, buffer.Length);
                            buffer = Encoding.UTF8.GetBytes(string.Format("Content-Disposition: form-data; name=\"TGFeedbackAttachments\"; filename=\"{0}\"{1}", Path.GetFileName(path), Environment.NewLine));
                            re.Write(buffer, 0, buffer.Length);
                            buffer = Encoding.ASCII.GetBytes(string.Format("Content-Type: {0}{1}{1}", "application/octet-stream", Environment.NewLine));
                            re.Write(buffer, 0, buffer.Length);
                            // Each file is copied completely into the memory buffer, so body size
                            // grows with the attachments.
                            FileStream stream2 = File.OpenRead(path);
                            stream2.CopyTo(re);
                            stream2.Close();
                            buffer = Encoding.ASCII.GetBytes(Environment.NewLine);
                            re.Write(buffer, 0, buffer.Length);
                        }
                    }
                    buffer = Encoding.ASCII.GetBytes(boundary + "--" + Environment.NewLine);
                    re.Write(buffer, 0, buffer.Length);
                    // Rewinds the buffer so the copy loop below reads from the start.
                    re.Position = 0;
                    request.ContentLength = re.Length;

                    using (Stream rs = request.GetRequestStream())
                    {
                        var totalLength = re.Length;
                        buffer = new byte[65536];
                        long copiedBytes = 0;
                        int cur;
                        // Sends in 64 KiB chunks and reports an integer percent after each; e.g.
                        // 65,536 of 200,000 bytes gives 6,553,600 / 200,000 = 32. Cancellation is
                        // checked after every chunk and throws OperationCanceledException into the
                        // handler below.
                        while ((cur = re.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            rs.Write(buffer, 0, cur);
                            copiedBytes += cur;
                            ProgressChangedEventArgs progArgs = new ProgressChangedEventArgs(Convert.ToInt32(100 * copiedBytes / totalLength), null);
                            onUploadProgressChanged?.Invoke(this, progArgs);

                            if (ct.IsCancellationRequested)
                            {
                                ct.ThrowIfCancellationRequested();
                            }
                        }
                    }

                    // The response body is read fully but not inspected; any response without an
                    // exception counts as success.
                    using (WebResponse re1 = request.GetResponse())
                    {
                        using (Stream re2 = re1.GetResponseStream())
                        {
                            using (MemoryStream re3 = new MemoryStream())
                            {
                                re2.CopyTo(re3);
                                AsyncCompletedEventArgs completedArgsr = new AsyncCompletedEventArgs(null, false, null);
                                onUploadCompleted?.Invoke(this, completedArgsr);
                            }
                        }
                    }

                } catch (OperationCanceledException)
                {
                    // Cancellation reaches the completion handler as Cancelled, which deletes
                    // temporary attachments.
                    AsyncCompletedEventArgs cancelledArgs = new AsyncCompletedEventArgs(null, true, null);
                    onUploadCompleted?.Invoke(this, cancelledArgs);
                } catch (Exception e)
                {
                    // Any other failure, including network and file errors, is passed on as the
                    // completion error.
                    AsyncCompletedEventArgs completedArgs = new AsyncCompletedEventArgs(e, false, null);
                    onUploadCompleted?.Invoke(this, completedArgs);
                }
            }, _tokenSource2.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }


    }



    /// <summary>
    /// Signature shared by WillStart, DidFinish and ProgressChanged.
    /// </summary>
    public delegate void IMTaskEventHandler(object sender, IMTaskEventArgs args);

}
