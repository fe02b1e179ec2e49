/*
 * Drives the Initiate view through the same ribbon items, grids and editors a user touches. It
 * then checks the project's participants, groups, meeting types and name, and that Undo and Redo
 * walk each change back and forth. withView opens a fresh main window, switches to the view and
 * hands the test the window, view and current project, and it answers the save question with No on
 * close. Edits go through type, which commits one cell per call, so each typed cell is its own
 * undo step, and the undo counts in the tests rely on that. A modal dialog is answered through
 * answer, which must be registered before the call that opens the dialog.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using iMeetingX.DataModel;
using iMeetingX.Gui;
using iMeetingX.Gui.Forms;
using Xunit;
using static iMeetingX.Tests.TestApp;

namespace iMeetingX.Tests
{
    /// <summary>The Initiate view as FormMain shows it: ribbon Add items, the view's grids and editors, ribbon Undo/Redo.</summary>
    public class InitiateViewTests
    {
        static InitiateViewTests()
        {
            // Init runs once before any test of the class, so the application setup is in place
            // before the first window is made.
            TestApp.Init();
        }

        private static void click(FormMain form, string item)
        {
            F<BarItem>(form, item).PerformClick();
            // DoEvents lets the messages and handlers that the click queued run before the test
            // reads the outcome.
            Application.DoEvents();
        }

        /// <summary>Opens the ribbon's Add menu by its arrow, as a click on the arrow does, and clicks one of its entries.</summary>
        private static void clickInAddMenu(FormMain form, string item)
        {
            ToolStripDropDown menu = F<PopupMenu>(form, "pmInitiateNew").DropDown;
            // The Add menu's opener is the ribbon drop-down item whose DropDown is this popup's
            // menu; Single throws if none or several match.
            ToolStripDropDownItem add = F<Control>(form, "ribbonControl1").Controls.OfType<ToolStrip>()
                .SelectMany(s => s.Items.OfType<ToolStripDropDownItem>()).Single(i => i.DropDown == menu);
            add.ShowDropDown();
            // The entry is matched by its text against the bar item's Caption, so the menu entry
            // and the bar item must share their caption.
            menu.Items.Cast<ToolStripItem>().Single(i => i.Text == F<BarItem>(form, item).Caption).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Each pass is one ribbon click, so times counts undo steps, not user actions:
        /// addParticipant alone makes three.
        /// </summary>
        private static void undo(FormMain form, int times = 1) { for (int i = 0; i < times; i++) click(form, "bbiUndo"); }
        private static void redo(FormMain form, int times = 1) { for (int i = 0; i < times; i++) click(form, "bbiRedo"); }

        /// <summary>Runs the test on a main window showing the Initiate view; closes it without saving.</summary>
        private static void withView(Action<FormMain, UCInitiate, IMProject> test)
        {
            FormMain form = TestApp.NewMainForm();
            try
            {
                // bciInitiate switches the window to the Initiate view; IsType fails the test if
                // another view comes up.
                click(form, "bciInitiate");
                UCInitiate view = Assert.IsType<UCInitiate>(form.CurrentView);
                test(form, view, form.CurrentProject);
            }
            finally
            {
                // The answerer is set up before Close so the modal save question is answered No
                // from inside its own loop. Removing it afterwards covers the case where no
                // question came, so a leftover handler cannot answer a later test's dialog.
                EventHandler save = answer<Form>(f => f.DialogResult = DialogResult.No);   // "save changes?"
                form.Close();
                Application.Idle -= save;
            }
        }

        /// <summary>Answers the next modal dialog of type T once it shows.</summary>
        private static EventHandler answer<T>(Action<T> act) where T : Form
        {
            // idle starts as null so the lambda can refer to itself and unsubscribe.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Application.Idle fires while a modal dialog's message loop waits, so this finds
                // the dialog after ShowDialog has started; the first open modal form of type T is
                // taken.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                // Unsubscribing before act makes the answer fire once, even if act opens another
                // dialog of the same type.
                Application.Idle -= idle;
                act(dialog);
            };
            Application.Idle += idle;
            return idle;
        }

        /// <summary>Types text into a cell of the focused row, as the grid's editor takes it.</summary>
        private static void type(GridView view, string fieldName, string text)
        {
            GridControl grid = view.GridControl;
            // Focusing the column picks the cell, and ShowEditor opens the in-place editor whose
            // control then gets the text, as typing would.
            view.FocusedColumn = view.Columns[fieldName];
            view.ShowEditor();
            grid.EditingControl.Text = text;
            // PostEditor writes the editor's value into the row, which is the point where the
            // change reaches the project.
            view.PostEditor();
            Application.DoEvents();
        }

        private static IMParticipant addParticipant(FormMain form, UCInitiate view, string first, string last)
        {
            // type fills the focused row, so this relies on the Add item focusing the new
            // participant's row.
            click(form, "bbiInitAddParticipant");
            GridView grid = F<GridView>(view, "gvParticipants");
            type(grid, "FirstName", first);
            type(grid, "LastName", last);
            // The participant is found by first name, so first names must differ within a test, or
            // Single fails.
            return form.CurrentProject.Participants.Values.Single(p => p.FirstName == first);
        }

        [Fact]
        public void ParticipantIsAddedAndEditedWithUndoAndRedo()
        {
            withView((form, view, project) =>
            {
                // Counts are taken relative to before, so whatever the fresh project starts with
                // does not matter.
                int before = project.Participants.Count;
                IMParticipant ann = addParticipant(form, view, "Ann", "Lee");
                GridView grid = F<GridView>(view, "gvParticipants");
                type(grid, "Email", "ann@example.org");
                Assert.Equal(before + 1, project.Participants.Count);
                Assert.Equal("Lee", ann.LastName);
                Assert.Equal("ann@example.org", ann.Email);

                // Four steps were made: add, first name, last name and email. One Undo clears the
                // email, and three more take back the last name, the first name and the add.
                undo(form);
                Assert.Null(ann.Email);
                undo(form, 3);
                Assert.Equal(before, project.Participants.Count);
                Assert.Equal(before, grid.DataRowCount);
                // Four redos replay all four steps, and Assert.Same checks that the same
                // participant object comes back.
                redo(form, 4);
                Assert.Same(ann, project.Participants.Values.Single(p => p.Email == "ann@example.org"));
                Assert.Equal("ann@example.org", grid.GetFocusedRowCellValue(grid.Columns["Email"]));
            });
        }

        [Fact]
        public void GroupIsAddedAndHoldsParticipants()
        {
            withView((form, view, project) =>
            {
                IMParticipant ann = addParticipant(form, view, "Ann", "Lee");
                IMParticipant bob = addParticipant(form, view, "Bob", "Ray");
                clickInAddMenu(form, "bbiInitAddGroup");
                type(F<GridView>(view, "gvGroups"), "Title", "Board");
                IMDistributionGroup group = project.DistributionGroups.Values.Single();
                Assert.Equal("Board", group.Name);

                GridView participants = F<GridView>(view, "gvParticipants");
                GridColumn member = participants.Columns["Member"];
                // Each row's Member check is set in turn, with the new group selected, and each
                // check is its own undo step.
                for (int handle = 0; handle < participants.DataRowCount; handle++)
                    participants.SetRowCellValue(handle, member, true);
                Assert.Equal(new[] { ann, bob }, group.Participants.OrderBy(p => p.FirstName));

                // One Undo takes back only the last check, leaving Ann as the sole member; Redo
                // puts Bob back.
                undo(form);
                Assert.Equal(new[] { ann }, group.Participants);
                redo(form);
                Assert.Equal(2, group.Participants.Count);

                // With the group selected, a new participant joins it, in the same undo step.
                click(form, "bbiInitAddParticipant");
                Assert.Equal(3, group.Participants.Count);
                undo(form);
                // The count of 2 assumes the fresh project has no participants besides Ann and
                // Bob. One Undo removes both the new participant and its membership.
                Assert.Equal(2, project.Participants.Count);
                Assert.Equal(2, group.Participants.Count);
            });
        }

        [Fact]
        public void MeetingTypeIsAddedAndRenamed()
        {
            withView((form, view, project) =>
            {
                int before = project.MeetingTypes.Count;
                click(form, "bbiInitAddMeetingType");
                // The new type is named by typing into its row; the first Undo below takes back
                // this rename, and the second takes back the add.
                type(F<GridView>(view, "gvMeetingTypes"), "Name", "Review");
                Assert.Equal(before + 1, project.MeetingTypes.Count);
                IMMeetingType type1 = project.MeetingTypes.Single(t => t.Name == "Review");

                undo(form);
                Assert.NotEqual("Review", type1.Name);
                undo(form);
                Assert.DoesNotContain(type1, project.MeetingTypes);
                redo(form, 2);
                Assert.Contains(type1, project.MeetingTypes);
                Assert.Equal("Review", type1.Name);
            });
        }

        [Fact]
        public void ProjectIsRenamed()
        {
            withView((form, view, project) =>
            {
                string old = project.Name;
                TextEdit name = F<TextEdit>(view, "edtProjectName");
                name.Text = "Board meetings";
                // DoValidate runs the editor's validation, as leaving the box does, which is where
                // the test expects the new name in the project.
                name.DoValidate();
                Assert.Equal("Board meetings", project.Name);
                undo(form);
                Assert.Equal(old, project.Name);
                // Undo puts the old text back into the editor as well as into the project.
                Assert.Equal(old, name.Text);
                redo(form);
                Assert.Equal("Board meetings", name.Text);
            });
        }

        [Fact]
        public void ParticipantIsDeletedOrOnlyTakenOutOfTheSelectedGroup()
        {
            withView((form, view, project) =>
            {
                IMParticipant ann = addParticipant(form, view, "Ann", "Lee");
                click(form, "bbiInitAddGroup");
                GridView participants = F<GridView>(view, "gvParticipants");
                // Row 0 is Ann, the only participant, and checking Member makes her a member of
                // the new group.
                participants.SetRowCellValue(0, participants.Columns["Member"], true);
                IMDistributionGroup group = project.DistributionGroups.Values.Single();

                // The participants grid gets focus so Delete is made with it focused, as after a
                // user's click on a row.
                participants.GridControl.Focus();
                // The alert opens modally inside Delete, so its answer is set up first; this one
                // only takes Ann out of the group.
                answer<IMDeleteOrRemoveFromGroupAlert>(a => F<SimpleButton>(a, "btnRemoveFromGroup").PerformClick());
                view.Delete();
                Assert.Contains(ann, project.Participants.Values);
                Assert.Empty(group.Participants);

                undo(form);
                participants.GridControl.Focus();
                // This time the alert's Delete button removes Ann from the project and from the
                // group, leaving no rows.
                answer<IMDeleteOrRemoveFromGroupAlert>(a => F<SimpleButton>(a, "btnDelete").PerformClick());
                view.Delete();
                Assert.DoesNotContain(ann, project.Participants.Values);
                Assert.Empty(group.Participants);
                Assert.Equal(0, participants.DataRowCount);

                // One Undo brings back both the participant and her membership; Redo deletes her
                // again.
                undo(form);
                Assert.Contains(ann, project.Participants.Values);
                Assert.Contains(ann, group.Participants);
                redo(form);
                Assert.DoesNotContain(ann, project.Participants.Values);
            });
        }

        [Fact]
        public void PlanPeoplePickerOffersTheAddedParticipants()
        {
            withView((form, view, project) =>
            {
                // Zoe is added before Ann, so the expected order below shows the picker lists
                // names sorted, not in adding order.
                IMParticipant zoe = addParticipant(form, view, "Zoe", "Zed");
                IMParticipant ann = addParticipant(form, view, "Ann", "Lee");
                using (PeoplePicker picker = new PeoplePicker())   // as UCPlan opens it to assign participants
                {
                    picker.MultipleSelection = true;
                    picker.Project = project;
                    string[] offered = null;
                    // Once ShowDialog shows the picker, this records the offered names, selects
                    // them all and presses the accept button.
                    answer<PeoplePicker>(p =>
                    {
                        ListBoxControl list = F<ListBoxControl>(p, "_list");
                        offered = list.Items.Cast<string>().ToArray();
                        for (int i = 0; i < list.Items.Count; i++)
                            list.SetSelected(i, true);
                        ((IButtonControl)p.AcceptButton).PerformClick();
                    });
                    Assert.Equal(DialogResult.OK, picker.ShowDialog(form));
                    Assert.Equal(new[] { ann.DisplayName, zoe.DisplayName }, offered);
                    Assert.Equal(new[] { ann, zoe }, picker.SelectedParticipants);
                }
            });
        }
    }
}
