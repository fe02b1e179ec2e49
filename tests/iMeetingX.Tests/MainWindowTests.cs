/*
 * Drives whole main windows through their ribbon items and checks file saving and opening, tabs,
 * view switching, window collection, undo captions, second starts and the recent files list. Modal
 * questions and file dialogs are answered by Answers, a timer that polls for the top modal window
 * and presses buttons in the order given. Its Dispose fails the test if answers are left over or
 * an extra window showed. Tests close their window through close, which answers No to the save
 * questions. Several private members of the program are reached by reflection, so renaming them
 * breaks these tests only at run time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using iMeetingX.DataModel;
using iMeetingX.Gui;
using Xunit;

namespace iMeetingX.Tests
{
    /// <summary>The main window and its file and window commands, driven through the ribbon items.</summary>
    public class MainWindowTests
    {
        static MainWindowTests()
        {
            TestApp.Init();
        }

        private static BarItem item(FormMain form, string name)
        {
            return form.Ribbon.Manager.Items[name];
        }

        private static void click(FormMain form, string name)
        {
            item(form, name).PerformClick();
            Application.DoEvents();
            // Idle is raised once by hand because no message loop runs between clicks. Work the
            // window does on idle has then run before the next assert, and the undo test relies on
            // this for the Undo caption.
            Application.RaiseIdle(EventArgs.Empty);
        }

        private static XtraTabControl tabs(FormMain form)
        {
            // Find searches nested controls too; index 0 throws if tcFiles is missing.
            return (XtraTabControl)form.Controls.Find("tcFiles", true)[0];
        }

        /// <summary>A click on the tab control's close button.</summary>
        private static void closeTab(FormMain form)
        {
            XtraTabControl tc = tabs(form);
            // OnMouseDown is protected, so it is called through reflection. The point is 12 pixels
            // in from the right edge and 10 down, where the header's close button sits.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tc, new object[] { new MouseEventArgs(MouseButtons.Left, 1, tc.Width - 12, 10, 0) });
            Application.DoEvents();
        }

        /// <summary>Closes the window, answering No to the save questions.</summary>
        private static void close(FormMain form)
        {
            // One No per open project covers the most save questions closing can ask. Stop is used
            // rather than Dispose, because unmodified projects ask nothing and leftover answers
            // are no failure here.
            Answers answers = new Answers(form.Projects.Select(p => "No").ToArray());
            form.Close();
            answers.Stop();
        }

        private static IMMeeting addMeeting(FormMain form)
        {
            click(form, "bciPlan");
            click(form, "bbiPlanAddMeeting");
            return ((UCPlan)form.CurrentView).CurrentMeeting;
        }

        /// <summary>
        /// Answers the modal windows that open while it lives, in order: a message box by pressing the button with the given
        /// text, a file dialog by typing the given path into its name box and pressing Save. A window beyond the answers is
        /// closed and makes Dispose fail. Texts holds each answered window's labels.
        /// </summary>
        private sealed class Answers : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, also while a modal dialog's loop runs,
            /// which is how answers reach dialogs opened inside a click.
            /// </summary>
            private readonly Timer _timer = new Timer { Interval = 50 };
            private readonly Queue<string> _answers;
            public readonly List<string> Texts = new List<string>();

            public Answers(params string[] answers)
            {
                _answers = new Queue<string>(answers);
                _timer.Tick += (s, e) =>
                {
                    // The last visible modal form in OpenForms is taken as the topmost one; a tick
                    // with none open does nothing.
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                    if (f == null)
                        return;
                    List<Control> all = controls(f);
                    // Labels are recorded before any answer, so Texts also shows what an
                    // unexpected window said.
                    Texts.Add(string.Join("|", all.OfType<Label>().Select(l => l.Text)));
                    if (_answers.Count == 0)
                    {
                        Texts.Add("unexpected");
                        f.Close();
                        return;
                    }
                    string answer = _answers.Dequeue();
                    // A combo box in DropDown style marks the file dialog's name box; a message
                    // box has none.
                    ComboBox name = all.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name != null && answer != "Cancel")
                    {
                        // Only a rooted path is typed. Any other answer that reaches a file
                        // dialog, such as Yes, is flagged and the dialog is cancelled, so a
                        // mismatched question order fails at Dispose.
                        if (!Path.IsPathRooted(answer))
                        {
                            Texts.Add("unexpected");
                            answer = "Cancel";
                        }
                        else
                        {
                            name.Text = answer;
                            answer = "Save";
                        }
                    }
                    // Buttons are matched with the mnemonic ampersand removed, so "&Yes" matches
                    // Yes; First throws if no button has that text.
                    all.OfType<Button>().First(b => b.Text.Replace("&", "") == answer).PerformClick();
                };
                _timer.Start();
            }

            private static List<Control> controls(Control c)
            {
                // Flattens the control tree depth-first, with each parent before its children.
                return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(controls(x))).ToList();
            }

            public void Stop()
            {
                _timer.Dispose();
            }

            public void Dispose()
            {
                Stop();
                // Checks that every answer was used and that no window beyond them appeared.
                Assert.Empty(_answers);
                Assert.DoesNotContain("unexpected", Texts);
            }
        }

        [Fact]
        public void ClosingATabKeepsTheOtherProjectShown()
        {
            FormMain form = TestApp.NewMainForm();
            try
            {
                click(form, "bbiNewProject");
                IMProject second = form.CurrentProject;
                // Closing with the first tab selected removes the starting project, and the view
                // must switch to the remaining one.
                tabs(form).SelectedTabPageIndex = 0;
                closeTab(form);
                Assert.Equal(new[] { second }, form.Projects);
                Assert.Same(second, form.CurrentView.Project);
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void ProjectOfACollectedWindowIsChangedAndUndoneInThisWindow()
        {
            FormMain form = TestApp.NewMainForm(), other = TestApp.NewMainForm();
            try
            {
                // The rename happens in the other window before collection, so it belongs to the
                // moved project's undo history.
                IMMeeting meeting = addMeeting(other);
                string name = meeting.Name;
                other.CurrentProject.ChangeMeeting(meeting, "Name", "Budget review");
                // Collect Windows pulls the other window's project into this one and disposes that
                // window, leaving two projects here.
                click(form, "bbiCollectWindows");
                Assert.True(other.IsDisposed);
                Assert.Equal(2, form.Projects.Count);
                tabs(form).SelectedTabPageIndex = 1;
                form.CurrentProject.ChangeMeeting(meeting, "Name", "Budget");
                // Undoing through the collected project's own UndoManager takes back the rename
                // made in this window and restores the name set in the other.
                form.Projects[1].UndoManager.Undo();
                Assert.Equal("Budget review", meeting.Name);
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void MainWindowShowsOneTabAndSwitchesToEachView()
        {
            FormMain form = TestApp.NewMainForm();
            try
            {
                Assert.Equal(1, tabs(form).TabPages.Count);
                string[] buttons = { "bciInitiate", "bciPlan", "bciPerform", "bciArchive" };
                // Each button's index in this array is the view index that the window and the
                // project's display settings must report, from 0 for Initiate to 3 for Archive.
                for (int i = 0; i < buttons.Length; i++)
                {
                    click(form, buttons[i]);
                    Assert.Equal(i, form.CurrentViewIndex);
                    Assert.Equal(i, form.CurrentProject.DisplayConfig.CurrentViewIndex);
                }
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void NewSaveAsCloseAndReopenKeepsMeetingAndParticipant()
        {
            FormMain form = TestApp.NewMainForm();
            string path = TestApp.Temp(".imxd");
            click(form, "bbiNewProject");
            // Two tabs means the starting project plus the new one, which is current from here on.
            Assert.Equal(2, tabs(form).TabPages.Count);
            click(form, "bciInitiate");
            click(form, "bbiInitAddParticipant");
            string meeting = addMeeting(form).Name;
            // Answers types path into the dialog's name box and presses Save.
            using (new Answers(path))
                click(form, "bbiSave"); // an unsaved project goes through Save As
            // The saved project takes the chosen path as its file name and is no longer modified.
            Assert.Equal(path, form.CurrentProject.FileName);
            Assert.False(form.CurrentProject.IsModified);
            close(form);

            form = TestApp.NewMainForm();
            try
            {
                // The fresh window opens the file directly, without a dialog.
                form.OpenFile(path);
                IMProject reopened = form.CurrentProject;
                Assert.Equal(path, reopened.FileName);
                Assert.Single(reopened.Participants);
                // The meeting is found as the single active one, and its name must match the one
                // added before saving.
                Assert.Equal(meeting, reopened.Meetings.Values.Single(m => m.State == IMMeetingState.Active).Name);
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void SaveAfterAnOutsideChangeAsksFirst()
        {
            FormMain form = TestApp.NewMainForm();
            try
            {
                string path = TestApp.Temp(".imxd");
                using (new Answers(path))
                    click(form, "bbiSave");
                addMeeting(form);
                // Moving the write time a minute ahead makes the file look changed since the last
                // save.
                DateTime changed = DateTime.Now.AddMinutes(1);
                File.SetLastWriteTime(path, changed);
                // Save now asks first; Cancel leaves the project modified and the file's time as
                // set.
                using (new Answers("Cancel"))
                    click(form, "bbiSave");
                Assert.True(form.CurrentProject.IsModified);
                Assert.Equal(changed, File.GetLastWriteTime(path));
                // Yes goes ahead: the project is saved and the file's time moves off the set
                // value.
                using (new Answers("Yes"))
                    click(form, "bbiSave");
                Assert.False(form.CurrentProject.IsModified);
                Assert.NotEqual(changed, File.GetLastWriteTime(path));
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void ClosingSavesEachProjectAskedAboutAndStopsWhenASaveIsCancelled()
        {
            FormMain form = TestApp.NewMainForm();
            try
            {
                IMProject first = form.CurrentProject;
                // The first project gets a file, so its later save needs no dialog.
                using (new Answers(TestApp.Temp(".imxd")))
                    click(form, "bbiSave");
                addMeeting(form);
                click(form, "bbiNewProject");
                IMProject second = form.CurrentProject;
                addMeeting(form);
                using (new Answers("Yes", "Yes", "Cancel")) // save the first; the second's Save As dialog is cancelled
                    form.Close();
                // The cancelled Save As leaves the second project modified and stops the close, so
                // the window is still alive.
                Assert.False(first.IsModified);
                Assert.True(second.IsModified);
                Assert.False(form.IsDisposed);
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void UndoAndRedoOfAMeetingRenameFromTheRibbon()
        {
            FormMain form = TestApp.NewMainForm();
            try
            {
                IMMeeting meeting = addMeeting(form);
                string name = meeting.Name;
                form.CurrentProject.ChangeMeeting(meeting, "Name", "Budget review"); // as the plan view's name editor does
                // SetActionName labels the latest undo step, and that label is expected in both
                // the Undo and Redo captions.
                form.CurrentProject.UndoManager.SetActionName("Rename");
                // An Idle pass is raised before reading the caption, because the direct calls
                // above include no click.
                Application.RaiseIdle(EventArgs.Empty);
                Assert.Contains("Rename", item(form, "bbiUndo").Caption);
                click(form, "bbiUndo");
                Assert.Equal(name, meeting.Name);
                Assert.Contains("Rename", item(form, "bbiRedo").Caption);
                click(form, "bbiRedo");
                Assert.Equal("Budget review", meeting.Name);
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void SecondStartWithAPathOpensTheFileInTheRunningWindow()
        {
            string path = TestApp.Temp(".imxd"), error;
            // An empty project saved in OLE format gives a real file to open, and error carries
            // any reason into the assertion message.
            Assert.True(new IMProject().SaveToFile(path, IMFileFormat.OLE, true, out error), error);
            // The application object as ProcessRun makes it; a second start reaches it through SecondInstanceRun.
            IMApplicationContext app = (IMApplicationContext)Activator.CreateInstance(typeof(FormMain).Assembly.GetType("iMeetingX.Program"), true);
            FormMain form = TestApp.NewMainForm();
            try
            {
                // The path goes in as a file URI. The running window must open it itself, with no
                // second window appearing.
                typeof(IMApplicationContext).GetMethod("SecondInstanceRun", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(app, new object[] { new[] { new Uri(path).AbsoluteUri } });
                Assert.Same(form, app.RunningForms.Cast<Form>().Single());
                Assert.Equal(path, form.CurrentProject.FileName);
            }
            finally
            {
                close(form);
            }
        }

        [Fact]
        public void RecentFilesHoldAnOpenedFileAfterARestart()
        {
            string path = TestApp.Temp(".imxd"), error;
            Assert.True(new IMProject().SaveToFile(path, IMFileFormat.OLE, true, out error), error);
            FormMain form = TestApp.NewMainForm();
            form.OpenFile(path);
            close(form);
            // What the program's end and next start do with the list: writeMRUList, then initMRUList from the settings.
            invoke("writeMRUList");
            // Clearing the in-memory list and reloading the settings make the list come back only
            // from what was stored.
            IMApplicationContext.RecentFiles.Clear();
            ((System.Configuration.ApplicationSettingsBase)typeof(FormMain).Assembly.GetType("iMeetingX.Properties.Settings").GetProperty("Default").GetValue(null)).Reload();
            invoke("initMRUList");
            Assert.Equal(path, IMApplicationContext.RecentFiles[0]);
        }

        private static void invoke(string method)
        {
            // Calls a non-public instance method of the current application context by name; an
            // unknown name leaves GetMethod returning null and Invoke throwing.
            typeof(IMApplicationContext).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(IMApplicationContext.Current, null);
        }
    }
}
