/*
 * Tests drive the Plan view from a live main window, clicking ribbon and view bar items and typing
 * into editors as a user would, then assert on the project's meetings, participants, objectives
 * and attachments. Each test goes through Run, which opens a new main window, switches it to the
 * Plan view, runs the test body and always closes the window. Modal dialogs and message boxes are
 * answered by handlers (WhenDialog, WhenMessage, WhenFile) that must be registered before the
 * click that opens them. The helpers return the model objects the UI creates, so assertions can
 * compare them by reference.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using iMeetingX.DataModel;
using iMeetingX.Gui;
using iMeetingX.Gui.Views;
using Xunit;
using static iMeetingX.Tests.TestApp;

namespace iMeetingX.Tests
{
    /// <summary>The Plan view's jobs, run from a main window as its ribbon and the view's own buttons and editors run them.</summary>
    public class PlanViewTests
    {
        /// <summary>
        /// The static constructor runs before the first test instance is made, so TestApp.Init has
        /// run before any window is opened.
        /// </summary>
        static PlanViewTests() => TestApp.Init();


        /// <summary>Shows a main window, switches to the Plan view with its button and runs the job; closes the window after.</summary>
        private static void Run(Action<FormMain, UCPlan> job)
        {
            // Each run gets its own main window; the finally block closes it even when the job's
            // assertion throws, so a failed test leaves no window open for the next one.
            FormMain form = TestApp.NewMainForm();
            try
            {
                // Switching views is done by clicking the check item; DoEvents lets the messages
                // queued by the switch run before CurrentView is read, and IsType fails the test
                // unless that view is a UCPlan.
                F<BarCheckItem>(form, "bciPlan").PerformClick();
                Application.DoEvents();
                job(form, Assert.IsType<UCPlan>(form.CurrentView));
            }
            finally
            {
                // CloseForUpdate is called before the ordinary Close, in that order.
                form.CloseForUpdate();
                form.Close();
            }
        }


        /// <summary>
        /// Registers an answer for the next form of type T: the callback fills the dialog, then its
        /// AcceptButton is clicked so it closes as if confirmed; a dialog with no AcceptButton
        /// would fail here with a null reference.
        /// </summary>
        private static void WhenDialog<T>(Action<T> answer) where T : Form =>
            When(f => f is T, f => { answer((T)f); ((IButtonControl)f.AcceptButton).PerformClick(); });

        /// <summary>Clicks the button of the next message box that returns <paramref name="result"/>; hands back its text.</summary>
        private static Func<string> WhenMessage(DialogResult result)
        {
            // The closure stores the label text when the box appears; the returned function reads
            // it later, so it gives null if it is called before any message box was shown.
            string text = null;
            When(f => f.GetType().Name == "MessageForm", f =>
            {
                // The first Label among the box's direct controls is taken as the message text.
                text = f.Controls.OfType<Label>().First().Text;
                // First throws if the box has no button returning the wanted result, failing the
                // test instead of leaving the box open.
                f.Controls.OfType<Button>().First(b => b.DialogResult == result).PerformClick();
            });
            return () => text;
        }

        /// <summary>Answers the next file dialog: types the path in its file name box and presses Open/Save.</summary>
        private static void WhenFile(string path)
        {
            // The dialog is recognised by a type name containing "CommonDialog"; the file name box
            // is the plain ComboBox (subclasses excluded by the exact type check) whose Top lies
            // nearest the "File name" label, e.g. a label at Top 300 picks a box at 298 over one
            // at 40.
            When(f => f.GetType().FullName.Contains("CommonDialog"), f =>
            {
                Control[] all = All(f).ToArray();
                Control label = all.First(c => c is Label && c.Text.StartsWith("File name"));
                all.Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = path;
                // Whichever of Open or Save the dialog carries is pressed, so the same helper
                // serves both open and save dialogs.
                all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each child before its own descendants, so
        /// nested dialog controls are reachable.
        /// </summary>
        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }

        private static void Type(TextEdit edit, string text)
        {
            edit.MaskBox.Text = text; // as typed: marks the editor modified
            // DoValidate then runs the editor's validation as leaving the field would.
            edit.DoValidate();
        }

        /// <summary>
        /// Adds a meeting through the ribbon, names it in the view's name editor and relies on the
        /// new meeting having become the view's CurrentMeeting.
        /// </summary>
        private static IMMeeting AddMeeting(FormMain form, UCPlan plan, string name)
        {
            Click(form, "bbiPlanAddMeeting");
            Type(F<TextEdit>(plan, "edtMeetingName"), name);
            return plan.CurrentMeeting;
        }

        /// <summary>Selects the grid row showing <paramref name="row"/>'s item.</summary>
        private static void Select(UCPlan plan, string view, Func<object, bool> row)
        {
            GridView grid = F<GridView>(plan, view);
            // Single fails the test when no row or more than one row matches, so the predicate
            // must pick exactly one row of the named grid.
            int handle = Enumerable.Range(0, grid.DataRowCount).Single(h => row(grid.GetRow(h)));
            // Earlier selection is cleared first so only the wanted row is selected, and it is
            // then focused as well.
            grid.ClearSelection();
            grid.SelectRow(handle);
            grid.FocusedRowHandle = handle;
        }

        /// <summary>Clicks a bar item of the main window's ribbon (the Plan Add items carry Tags "0", "10"-"13") or of the view.</summary>
        private static void Click(object owner, string item)
        {
            // DoEvents after the click lets the messages the click queued run before the caller's
            // assertions.
            F<BarButtonItem>(owner, item).PerformClick();
            Application.DoEvents();
        }

        private static IMParticipant AddPerson(IMProject project, string first, string email)
        {
            // People are added to the project directly, without the UI; each gets the project's
            // next participant id and the same last name.
            IMParticipant p = new IMParticipant(project) { Uid = project.NextParticipantId, FirstName = first, LastName = "Test", Email = email };
            project.AddParticipant(p);
            return p;
        }

        /// <summary>
        /// A meeting added in Plan must still be the current one after a trip to the Perform view
        /// and back, with invitation printing enabled.
        /// </summary>
        [Fact]
        public void AddedMeetingIsShownAgainAfterPerformAndBack()
        {
            Run((form, plan) =>
            {
                IMMeeting meeting = AddMeeting(form, plan, "Review");
                F<BarCheckItem>(form, "bciPerform").PerformClick();
                Application.DoEvents();
                F<BarCheckItem>(form, "bciPlan").PerformClick();
                Application.DoEvents();
                Assert.Same(meeting, Assert.IsType<UCPlan>(form.CurrentView).CurrentMeeting);
                Assert.True(F<BarButtonItem>(form, "bbiPrintInvitations").Enabled);
            });
        }

        /// <summary>
        /// Opening and hiding the template menu first reproduces a right-click before the meeting
        /// is added, then the print preview is requested.
        /// </summary>
        [Fact]
        public void MeetingAddedAfterTemplateMenuPreviewsWhileTheProgramIdles()
        {
            Run((form, plan) =>
            {
                PopupMenu menu = F<PopupMenu>(plan, "pmTemplateOptions");
                menu.ShowPopup(plan.PointToScreen(System.Drawing.Point.Empty)); // as right-clicked
                menu.HidePopup();
                AddMeeting(form, plan, "Review");
                form.ShowPrintPreview();
                var preview = F<DevExpress.XtraPrinting.Control.PrintControl>(F<UCPrint>(form, "ucPrint1"), "printControl1");
                // The program's own message loop, idle passes included; the preview is made on a timer.
                using (Form loop = new Form { ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(-500, -500) })
                using (new System.Threading.Timer(_ => loop.BeginInvoke((Action)loop.Close), null, 5000, -1))
                {
                    // A hidden off-screen form shown modally runs a real message loop so
                    // Application.Idle fires; the idle handler closes it once the preview has
                    // pages, and the timer closes it after 5000 ms (period -1, one shot) through
                    // BeginInvoke, since the timer callback runs off the UI thread.
                    EventHandler idle = (s, e) => { if (preview.PrintingSystem?.Pages.Count > 0) loop.Close(); };
                    Application.Idle += idle;
                    loop.ShowDialog();
                    // The idle handler is removed once ShowDialog returns; if the timer ended the
                    // loop before any page existed, the assertion below fails.
                    Application.Idle -= idle;
                }
                Assert.True(preview.PrintingSystem?.Pages.Count > 0);
            });
        }

        [Fact]
        public void AddMeetingAndSetNameStartAndLocation()
        {
            Run((form, plan) =>
            {
                IMMeeting meeting = AddMeeting(form, plan, "Kickoff");
                DateTime start = new DateTime(2030, 5, 6, 9, 30, 0);
                DateEdit startEdit = F<DateEdit>(plan, "edtMeetingStart");
                // The date is set on the DateTimePicker inside the DateEdit, and DoValidate passes
                // it on as leaving the editor would.
                startEdit.Controls.OfType<DateTimePicker>().Single().Value = start;
                startEdit.DoValidate();
                Type(F<MemoEdit>(plan, "edtMeetingLocation"), "Room 4");
                // Single also checks that adding one meeting left exactly one active meeting in
                // the project.
                Assert.Same(meeting, form.CurrentProject.Meetings.Values.Single(m => m.State == IMMeetingState.Active));
                Assert.Equal("Kickoff", meeting.Name);
                Assert.Equal(start, meeting.Start);
                Assert.Equal("Room 4", meeting.Location);
            });
        }

        [Fact]
        public void TemplateFromMeetingAndMeetingFromTemplate()
        {
            Run((form, plan) =>
            {
                IMMeeting meeting = AddMeeting(form, plan, "Review");
                // Location is changed and an invitation made through the project before saving as
                // a template, so the template can be checked for what it keeps and what it drops.
                form.CurrentProject.ChangeMeeting(meeting, "Location", "Hall");
                form.CurrentProject.MakeInvitation(meeting);
                Click(plan, "bbiMeetingSaveAsTemplate");
                IMMeeting template = form.CurrentProject.Meetings.Values.Single(m => m.State == IMMeetingState.Template && m.Location == "Hall");
                Assert.NotEqual(meeting.Uid, template.Uid);
                Assert.Empty(template.Attachments); // the template drops its own copy of the invitation, not the meeting's
                Assert.Contains(meeting.LastInvitation, meeting.Attachments);
                Assert.True(form.CurrentProject.Attachments.ContainsKey(meeting.LastInvitation.Uid));
                // The template row is chosen by reference before creating a meeting from it; the
                // new meeting must carry the template's location and a name beginning with the
                // source meeting's name.
                Select(plan, "gridViewTemplates", row => row == template);
                Click(plan, "bbiTemplateCreateMeeting");
                IMMeeting made = form.CurrentProject.Meetings.Values.Single(m => m.State == IMMeetingState.Active && m != meeting);
                Assert.Equal("Hall", made.Location);
                Assert.StartsWith("Review", made.Name);
            });
        }

        [Fact]
        public void AssignTwoParticipantsAndMarkOneAbsent()
        {
            Run((form, plan) =>
            {
                IMParticipant ann = AddPerson(form.CurrentProject, "Ann", null), bob = AddPerson(form.CurrentProject, "Bob", null);
                IMMeeting meeting = AddMeeting(form, plan, "Team");
                // The picker's answer is registered before the click that opens it; it selects the
                // first two list rows.
                WhenDialog<Gui.Forms.PeoplePicker>(picker =>
                {
                    ListBox list = All(picker).OfType<ListBox>().Single();
                    list.SetSelected(0, true);
                    list.SetSelected(1, true);
                });
                Click(form, "bbiPlanAddMeetingParticipant");
                // Assigned participants are ordered by first name, so the assertion holds whatever
                // order the meeting stores them in.
                Assert.Equal(new[] { ann, bob }, meeting.Participants.Select(mp => mp.Participant).OrderBy(p => p.FirstName));
                Select(plan, "gridViewParticipants", row => ((Gui.Helpers.IMGridMeetingParticipantDataObject)row).MeetingParticipant.Participant == bob);
                // Marking Bob absent must store AbsentExcused for him and leave Ann's state
                // Present.
                Click(plan, "bbiParticipantStateAbsent");
                Assert.Equal(IMMeetingParticipantState.AbsentExcused, meeting.Participants.Single(mp => mp.Participant == bob).State);
                Assert.Equal(IMMeetingParticipantState.Present, meeting.Participants.Single(mp => mp.Participant == ann).State);
            });
        }

        [Fact]
        public void AddTwoObjectivesAndMoveTheSecondUp()
        {
            Run((form, plan) =>
            {
                IMMeeting meeting = AddMeeting(form, plan, "Goals");
                // A fresh dialog answer is registered before each click, one per objective, since
                // each answer handles a single dialog.
                foreach (string title in new[] { "First", "Second" })
                {
                    WhenDialog<Gui.Forms.IMEditObjectiveItem>(d => All(d).OfType<MemoEdit>().Single().MaskBox.Text = title);
                    Click(form, "bbiPlanAddMeetingObjective");
                }
                Assert.Equal(new[] { "First", "Second" }, meeting.Objectives.Select(o => o.Title));
                Assert.All(meeting.Objectives, o => Assert.Equal(IMObjectiveType.Objective, o.Type));
                Select(plan, "gridViewObjectives", row => ((Gui.Helpers.IMGridMeetingObjectiveDataObject)row).Objective.Title == "Second");
                Click(plan, "bbiObjectivesMoveUp");
                // Moving the selected second objective up swaps the two, as the title order shows.
                Assert.Equal(new[] { "Second", "First" }, meeting.Objectives.Select(o => o.Title));
            });
        }

        [Fact]
        public void AddAgendaItemWithResponsible()
        {
            Run((form, plan) =>
            {
                AddPerson(form.CurrentProject, "Ann", null);
                IMParticipant bob = AddPerson(form.CurrentProject, "Bob", null);
                IMMeeting meeting = AddMeeting(form, plan, "Agenda");
                WhenDialog<Gui.Forms.IMEditAgendaItem>(d =>
                {
                    All(d).OfType<MemoEdit>().First().MaskBox.Text = "Budget";
                    // The assertion below requires index 2 of the responsible list to hold Bob,
                    // the second person added.
                    All(d).OfType<ComboBoxEdit>().Single().SelectedIndex = 2;
                });
                Click(form, "bbiPlanAddMeetingAgendaItem");
                IMMeetingAgendaItem item = meeting.AgendaItems.Single();
                Assert.Equal("Budget", item.Title);
                Assert.Same(bob, item.Responsible);
            });
        }

        [Fact]
        public void AttachmentFromFileSavedElsewhere()
        {
            Run((form, plan) =>
            {
                IMMeeting meeting = AddMeeting(form, plan, "Files");
                string file = TestApp.Temp("notes.bin"), copy = TestApp.Temp("copy.bin");
                byte[] bytes = { 1, 2, 3, 250, 0, 7 };
                // The file is written first, and its path is handed to the open dialog before the
                // add button shows it.
                File.WriteAllBytes(file, bytes);
                WhenFile(file);
                Click(form, "bbiPlanAddMeetingAttachment");
                Assert.Equal(Path.GetFileName(file), meeting.Attachments.Single().FileName);
                // Any row is accepted because the meeting has one attachment; Single would fail if
                // there were more.
                Select(plan, "gridViewAttachments", row => true);
                WhenFile(copy);
                Click(plan, "bbiAttachmentSaveAs");
                Assert.Equal(bytes, File.ReadAllBytes(copy));
                // Saving to the existing copy must succeed as well; the error text is given as the
                // assertion message.
                Assert.True(meeting.Attachments.Single().SaveFile(copy, out string error), error); // a second save over the same file
            });
        }

        [Fact]
        public void MakeAndSendInvitation()
        {
            Properties.Settings settings = Properties.Settings.Default;
            // The three settings are saved here and restored in finally, so the changes made for
            // this test do not reach other tests.
            bool smtp = settings.UseSmtpServer, valid = settings.EmailSetupValid, preview = settings.AlwaysPreviewDocuments;
            settings.UseSmtpServer = true;
            settings.EmailSetupValid = true;
            settings.AlwaysPreviewDocuments = false;
            try
            {
                Run((form, plan) =>
                {
                    IMParticipant ann = AddPerson(form.CurrentProject, "Ann", "ann@example.com");
                    IMMeeting meeting = AddMeeting(form, plan, "Launch Party");
                    form.CurrentProject.MeetingAddParticipant(meeting, new IMMeetingParticipant(meeting) { Participant = ann });
                    form.bbiSendInvitations.PerformClick();
                    Application.DoEvents();
                    IMAttachmentItem invitation = meeting.LastInvitation;
                    Assert.NotNull(invitation);
                    Assert.Contains(invitation, meeting.Attachments);
                    // The attachment is read as ASCII to check the PDF header and that the meeting
                    // name appears in the file.
                    string pdf = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(invitation.FilePath));
                    Assert.StartsWith("%PDF", pdf);
                    Assert.Contains("Launch Party", pdf);
                    // The last mail task is taken to be the one made by this click, and it must
                    // carry the invitation file and the meeting name in its subject.
                    Tasks.IMSendMailTask task = IMApplicationContext.Tasks.OfType<Tasks.IMSendMailTask>().Last();
                    Assert.Contains(invitation.FilePath, task.Attachments);
                    Assert.Contains("Launch Party", task.Subject);
                });
            }
            finally
            {
                settings.UseSmtpServer = smtp;
                settings.EmailSetupValid = valid;
                settings.AlwaysPreviewDocuments = preview;
            }
        }

        [Fact]
        public void ArchiveMeeting()
        {
            Run((form, plan) =>
            {
                IMMeeting meeting = AddMeeting(form, plan, "Done");
                // Registers a Yes answer for the confirmation box the archive button shows.
                WhenMessage(DialogResult.Yes);
                Click(plan, "bbiMeetingArchive");
                Assert.Equal(IMMeetingState.Archived, meeting.State);
            });
        }

        [Fact]
        public void MeetingPastDemoLimitIsRefused()
        {
            Run((form, plan) =>
            {
                // The test needs an unlicensed program, so the first MaxDemoMeetings clicks each
                // add a meeting.
                Assert.False(IMApplicationContext.License.IsValid);
                for (int i = 0; i < Utils.MaxDemoMeetings; i++)
                    Click(form, "bbiPlanAddMeeting");
                // The next click must show the licence warning and leave the meeting count at the
                // limit.
                Func<string> warning = WhenMessage(DialogResult.OK);
                Click(form, "bbiPlanAddMeeting");
                Assert.Equal(Utils.LocalizedString("IMLicenseWarningMsg", Utils.ITStandardStringTable), warning());
                Assert.Equal((ulong)Utils.MaxDemoMeetings, form.CurrentProject.MeeetingsCount);
            });
        }
    }
}
