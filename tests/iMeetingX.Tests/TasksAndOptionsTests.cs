/*
 * Tests cover the mail, feedback and trial tasks, the background activities viewer, the options
 * dialog, the news feed, licence loading and the buy link. One local back-office server, started
 * in the static constructor and shared by all tests, receives the program's requests once the
 * BackofficeBaseAddress setting points at it. Each test instance installs a LoopContext as the
 * synchronization context, so asynchronous completions are queued there and run only inside
 * until(), which polls a condition, drains the queue and pumps window messages up to a 30-second
 * limit. start() puts that context back before launching work, and settings are read and changed
 * by name through reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using iMeetingX.Gui.Forms;
using iMeetingX.Gui.Helpers;
using iMeetingX.Smtp;
using iMeetingX.Tasks;
using Xunit;

namespace iMeetingX.Tests
{
    /// <summary>Mail and feedback tasks, the activities viewer, options, news, licence and trial.</summary>
    public class TasksAndOptionsTests : IDisposable
    {
        /// <summary>
        /// The server and its folder are shared by all tests; feedback files are read from a
        /// "feedback" folder inside it and the news feed file is written there.
        /// </summary>
        private static readonly Backoffice.Server office = new Backoffice.Server();
        private static readonly string officeDir = TestApp.Temp("office");
        /// <summary>The program's settings (Properties.Settings.Default, internal to it), by name.</summary>
        private static readonly ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(IMApplicationContext).Assembly
            .GetType("iMeetingX.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// Order matters here: the folders exist before the server starts on that folder, and the
        /// setting is read from the server's Prefix only after Start.
        /// </summary>
        static TasksAndOptionsTests()
        {
            TestApp.Init();
            Directory.CreateDirectory(officeDir);
            // The program's start (IMApplicationContext.FirstInstanceRun) makes its data folder.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "iMeetingX"));
            office.Start(0, officeDir);
            settings["BackofficeBaseAddress"] = office.Prefix + "/";
        }

        /// <summary>Completions (BackgroundWorker, WebClient) post back to the test's thread, as they do to the
        /// program's UI thread, and run while until() waits.</summary>
        private sealed class LoopContext : SynchronizationContext
        {
            /// <summary>
            /// A concurrent queue is used because Post may be called from worker threads while the
            /// test thread drains the queue.
            /// </summary>
            private readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
            public override void Post(SendOrPostCallback d, object state) { posted.Enqueue(() => d(state)); }
            /// <summary>
            /// Draining continues until the queue is empty, so callbacks posted while others run
            /// are also run in the same call.
            /// </summary>
            public void RunPosted() { Action a; while (posted.TryDequeue(out a)) a(); }
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so this captures the context
        /// that was current before the LoopContext replaced it.
        /// </summary>
        private readonly SynchronizationContext saved = SynchronizationContext.Current;
        /// <summary>
        /// Static so that start and until, which are static, use the context of the test instance
        /// now running.
        /// </summary>
        private static LoopContext loop;

        public TasksAndOptionsTests()
        {
            SynchronizationContext.SetSynchronizationContext(loop = new LoopContext());
        }

        public void Dispose()
        {
            // Restores the context captured at construction so later code does not post into a
            // queue no one drains.
            SynchronizationContext.SetSynchronizationContext(saved);
        }

        /// <summary>Starts async work with this test's context current (showing a form may have replaced it).</summary>
        private static void start(Action action)
        {
            SynchronizationContext.SetSynchronizationContext(loop);
            action();
        }

        private static void until(Func<bool> done, string what)
        {
            // The time limit is checked at the start of each pass, then posted callbacks run,
            // messages are pumped and the thread sleeps 20 ms before the condition is checked
            // again.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 30000, "timed out waiting for " + what);
                loop.RunPosted();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Shows a dialog as its ShowForm/ShowOptions makes it, but modeless (so no other test's leftover
        /// dialog answerer can take it), lets <paramref name="act"/> fill it and press its buttons, then closes it.</summary>
        private static void withDialog<T>(T dialog, Action<T> act) where T : Form
        {
            // The using block disposes the dialog even when the callback's assertion throws.
            using (dialog)
            {
                dialog.Show();
                Application.DoEvents();
                act(dialog);
            }
        }

        private static T find<T>(Control parent, string name) where T : Control
        {
            // Find searches all descendants; Single fails if the name is missing or used twice.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>A mail task made as the program makes it with SMTP settings on, run until it fails.</summary>
        private static IMSendMailTask sendFailingMail()
        {
            settings["UseSmtpServer"] = true;
            settings["SMTPHostName"] = "127.0.0.1";
            settings["SMTPFromEmail"] = "me@example.org";
            // With separate mails off, one task carries both recipients, joined with a comma as
            // the first test checks.
            settings["GenerateSeparateMails"] = false;
            // Earlier tasks are cancelled first so Last() below finds the task this call makes.
            IMApplicationContext.CancelTasks(); // none left over
            start(() => IMApplicationContext.SendMail("Invitation", new[] { "a@example.org", "b@example.org" }, "Meeting", "<p>Agenda</p>", null));
            IMSendMailTask task = IMApplicationContext.Tasks.OfType<IMSendMailTask>().Last();
            until(() => task.State == IMTaskState.Error, "mail task error");
            return task;
        }

        [Fact]
        public void MailTaskEndsInErrorWithRefusedUnlock()
        {
            try
            {
                IMSendMailTask task = sendFailingMail();
                Assert.Equal("a@example.org,b@example.org", task.Recipients);
                Assert.Contains("UnlockComponent", task.LastError);
                Assert.Contains("refused", task.LastError);
                // The count of one relies on sendFailingMail having cancelled earlier tasks; the
                // finally block cancels this task too.
                Assert.Equal(1, IMApplicationContext.Current.TasksWithErrors);
            }
            finally
            {
                IMApplicationContext.CancelTasks();
            }
        }

        [Fact]
        public void SmtpConnectionTestEndsWithRefusedUnlock()
        {
            IMSmtpConnectionTest test = new IMSmtpConnectionTest { Hostname = "127.0.0.1", Port = 25 };
            Assert.False(test.TestConnection());
            Assert.Contains("UnlockComponent", test.LastError);
            Assert.Equal("Connection faild!", test.StatusString);
        }

        [Fact]
        public void FeedbackFormPostsToBackOfficeAndTaskEndsDone()
        {
            IMTask task = null;
            // The handler keeps the first feedback task it sees (the ?? leaves it unchanged later)
            // and is removed once the dialog is done.
            EventHandler added = (s, e) => task = task ?? IMApplicationContext.Tasks.OfType<IMFeedbackTask>().LastOrDefault();
            IMApplicationContext.Current.OnNumberOfTasksDidChange += added;
            withDialog(new IMFeedbackForm(IMFeedbackType.Sad), f =>
            {
                f.Controls.OfType<MemoEdit>().Single().Text = "Planning works well";
                ((IButtonControl)f.AcceptButton).PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
            });
            IMApplicationContext.Current.OnNumberOfTasksDidChange -= added;
            Assert.NotNull(task);
            until(() => task.State == IMTaskState.Done || task.State == IMTaskState.Error, "feedback task");
            // The state and last error are given as the message, so a failure shows why the task
            // did not end Done.
            Assert.True(task.State == IMTaskState.Done, task.State + ": " + task.LastError);
            // Waiting for the task to leave the list as well ensures its file has been stored
            // before the feedback folder is read.
            until(() => !IMApplicationContext.Tasks.ToArray().Contains(task), "feedback task removed");
            string stored = File.ReadAllText(Directory.GetFiles(Path.Combine(officeDir, "feedback"), "*.txt").Single());
            Assert.Contains("TGFeedbackMessage=Planning works well", stored);
            Assert.Contains("TGFeedbackType=2", stored);
        }

        [Fact]
        public void SecondStartKeepsTheDefaultSettings()
        {
            // The first start saves the settings (FirstInstanceRun); the second reads them back from user.config.
            settings.Save();
            // Reload reads back what Save wrote, as a second start would.
            settings.Reload();
            Assert.Equal("default", settings["DisplayLanguage"]);
        }

        [Fact]
        public void OptionsOkStoresSmtpHostAndCancelDoesNot()
        {
            // The same field is edited twice: Cancel must keep the old host, and OK must store the
            // new one and turn SMTP on.
            settings["SMTPHostName"] = "old.example.org";
            withDialog(new IMOptions(), f =>
            {
                f.ShowEmailOptions();
                find<TextEdit>(f, "edtSmtpHostname").EditValue = "cancelled.example.org";
                find<SimpleButton>(f, "btnCancel").PerformClick();
            });
            Assert.Equal("old.example.org", settings["SMTPHostName"]);

            withDialog(new IMOptions(), f =>
            {
                f.ShowEmailOptions();
                find<TextEdit>(f, "edtSmtpHostname").EditValue = "new.example.org";
                find<SimpleButton>(f, "btnOk").PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
            });
            Assert.Equal("new.example.org", settings["SMTPHostName"]);
            Assert.True((bool)settings["UseSmtpServer"]);
        }

        [Fact]
        public void FailedMailTaskShowsInViewerWithErrorAndRestarts()
        {
            try
            {
                IMSendMailTask task = sendFailingMail();
                IMApplicationContext.ShowTasks();
                IMBackgroundActivitiesViewer viewer = Application.OpenForms.OfType<IMBackgroundActivitiesViewer>().Single();
                // The task's row is built asynchronously, so the test waits for its Panel before
                // reading the label, tooltip and warning icon.
                until(() => task.Panel != null, "task row");
                Assert.Equal(task.StatusString, task.Panel.lblTaskState.Text);
                Assert.Equal(Utils.LocalizedString("ClickToShowLog", "IMActivityListPopoverStrings"), task.Panel.lblTaskState.ToolTip);
                Assert.True(task.Panel.warningIcon.Visible);

                int finished = 0;
                task.DidFinish += (s, e) => finished++;
                Assert.Equal(Utils.LocalizedString("Restart", "IMActivityListPopoverStrings"), task.Panel.btnTaskCancel.Text);
                // On a failed task the cancel button reads Restart; clicking it is started under
                // the test's context, and DidFinish counts the rerun, which must fail again with
                // the same error.
                start(task.Panel.btnTaskCancel.PerformClick);
                until(() => finished == 1, "restarted task");
                Assert.Equal(IMTaskState.Error, task.State);
                Assert.Contains("UnlockComponent", task.LastError);
                viewer.Close();
            }
            finally
            {
                IMApplicationContext.CancelTasks();
            }
        }

        [Fact]
        public void NewsFromFeedShowNewestFirst()
        {
            // Items are written out of date order so the assertions check that the manager sorts
            // them newest first.
            File.WriteAllText(Path.Combine(officeDir, "news.xml"), "<rss><channel>"
                + "<item><title>Middle</title><link>http://127.0.0.1/m</link><pubDate>Fri, 08 Sep 2017 13:40:00 +0000</pubDate></item>"
                + "<item><title>Oldest</title><link>http://127.0.0.1/o</link><pubDate>Mon, 02 Jan 2017 09:00:00 +0000</pubDate></item>"
                + "<item><title>Newest</title><link>http://127.0.0.1/n</link><pubDate>Tue, 05 Mar 2019 08:15:00 +0000</pubDate></item>"
                + "</channel></rss>");
            IMNewsManager news = IMNewsManager.Default;
            string error = null;
            bool done = false;
            EventHandler ok = (s, e) => done = true, failed = (s, e) => { error = news.LastError; done = true; };
            news.DownloadCompleted += ok;
            news.OnError += failed;
            // Download completions are posted to the test's context, so until() must run them
            // before done can turn true.
            start(news.DownloadNewsfeed);
            until(() => done, "news feed");
            news.DownloadCompleted -= ok;
            news.OnError -= failed;
            Assert.Null(error);
            string[] expected = { "Newest", "Middle", "Oldest" };
            Assert.Equal(expected, news.Items.Select(i => i.Title));

            IMNewsWindow.ShowNews();
            IMNewsWindow window = Application.OpenForms.OfType<IMNewsWindow>().Single();
            // The news window must show the items as link labels in the same newest-first order.
            Assert.Equal(expected, window.Controls[0].Controls.OfType<LinkLabel>().Select(l => l.Text));
            window.Close();
        }

        [Fact]
        public void AlteredLicenceLeavesProgramUnlicensed()
        {
            string path = TestApp.Temp("altered.imeetingxlicense");
            // The file's fields and its signature do not agree, and loading it must leave the
            // program unlicensed.
            File.WriteAllText(path, "<iMeetingXLicense><LicenseId>42</LicenseId><LicenseType>2</LicenseType><ConcurrentUsers>5</ConcurrentUsers>"
                + "<Regname>Altered Name</Regname><Signature>" + Convert.ToBase64String(new byte[256]) + "</Signature></iMeetingXLicense>");
            FormMain form = TestApp.NewMainForm();
            try
            {
                IMApplicationContext.LoadLicenseFile(path);
                IMLicense license = IMApplicationContext.License;
                Assert.False(license.IsValid);
                Assert.True(license.IsRestricted);
                Assert.Null(license.RegisteredName);
                // The Info page (filled on OnLicenseDidChange) keeps the unregistered state.
                Assert.Equal(Utils.LocalizedString("LicenseTitleUnregistered", "IMLicenseInfoPanelStrings"), find<SimpleButton>(form, "btnUnregistered").Text);
            }
            finally
            {
                // The licence file is deleted in finally so later tests start unlicensed.
                IMApplicationContext.DeleteLicenseFile();
                form.Close();
            }
        }

        [Fact]
        public void BuyLicenseHandsItsAddressToTheDesktopOpener()
        {
            // An xdg-open on the PATH that records what it is given.
            string bin = TestApp.Temp("bin"), record = Path.Combine(bin, "opened"), path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(bin);
            // The script writes to a temporary name and then renames it, so the record file
            // appears only once its contents are complete.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" > " + record + ".new && mv " + record + ".new " + record + "\n");
            // chmod marks the script executable so it can be started as a command found on PATH.
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            // The script's folder is put first on PATH and the old value is restored in finally.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            FormMain form = TestApp.NewMainForm();
            try
            {
                form.Ribbon.Manager.Items["bbiBuyLicense"].PerformClick();
                until(() => File.Exists(record), "xdg-open");
                Assert.Equal("https://www.vendor.example/pricing.aspx\n", File.ReadAllText(record));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                form.Close();
            }
        }

        [Fact]
        public void TrialRequestEndsRefused()
        {
            IMTrialLicenseManager manager = new IMTrialLicenseManager();
            bool completed = false, failed = false;
            manager.DownloadCompleted += (s, e) => completed = true;
            manager.OnError += (s, e) => failed = true;
            // The request is started under the test's context; the server is expected to refuse it
            // with 403, and the licence must stay invalid.
            start(manager.RequestTrialLicense);
            until(() => completed || failed, "trial request");
            Assert.True(failed);
            Assert.Contains("403", manager.LastError);
            Assert.False(IMApplicationContext.License.IsValid);
        }
    }
}
