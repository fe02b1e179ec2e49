/*
 * Drives the Perform view inside a main window. Run opens a window, adds a meeting from the Plan
 * view, switches to Perform, selects that meeting and adds one action item. It then hands the
 * window, the meeting, the project's only entry and the view to the test. Tests act through bar
 * items, editors and grids and check entries, filters, the change log, the export file and the
 * minutes. Commands act on the grid selection, so SelectFirst sets the selection as a click would
 * before any command that depends on it.
 */
using System;
using System.IO;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using iMeetingX.DataModel;
using iMeetingX.Gui;
using Xunit;
using static iMeetingX.Tests.TestApp;

namespace iMeetingX.Tests
{
    /// <summary>The Perform view as the main window joins it: a meeting from the Plan view's Add, then the Perform button.</summary>
    public class PerformViewTests
    {
        static PerformViewTests()
        {
            TestApp.Init();
        }

        /// <summary>
        /// owner is the window for ribbon items and the view for the view's own items.
        /// </summary>
        static void Click(object owner, string item)
        {
            F<BarItem>(owner, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Selects a grid's first row as a click does.</summary>
        static void SelectFirst(GridView grid)
        {
            // Clearing first leaves row 0 as the only selected row; GetRowHandle maps the visible
            // index to the grid's row handle.
            grid.ClearSelection();
            grid.FocusedRowHandle = grid.GetRowHandle(0);
            grid.SelectRow(grid.FocusedRowHandle);
            Application.DoEvents();
        }

        /// <summary>Runs the job on a main window showing the Perform view with a meeting the Plan view added selected, and an action
        /// item added to it; closes the window after.</summary>
        static void Run(Action<FormMain, IMMeeting, IMMeetingEntry, UCPerform> job)
        {
            FormMain form = TestApp.NewMainForm();
            try
            {
                Click(form, "bciPlan");
                Click(form, "bbiPlanAddItem");
                // Plan's Add Item must leave exactly one active meeting, or Single fails.
                IMMeeting meeting = form.CurrentProject.Meetings.Values.Single(m => m.State == IMMeetingState.Active);
                Click(form, "bciPerform");
                UCPerform view = Assert.IsType<UCPerform>(form.CurrentView);
                // The meeting is selected in the Perform grid before the entry is added, and the
                // view's current meeting must be that same meeting.
                SelectFirst(F<GridView>(view, "gridViewMeetings"));
                Assert.Same(meeting, view.CurrentMeeting);
                Click(form, "bbiPerformAddActionItem");
                job(form, meeting, form.CurrentProject.Entries.Values.Single(), view);
            }
            finally
            {
                // CloseForUpdate is called before Close, and no save question is answered here.
                form.CloseForUpdate();
                form.Close();
            }
        }

        [Fact]
        public void AddedEntryShowsInItsMeetingsList()
        {
            Run((form, meeting, entry, view) =>
            {
                // The Add Action Item button is expected to give an entry of type Issue, linked to
                // the selected meeting.
                Assert.Equal(IMMeetingEntryType.Issue, entry.Type);
                Assert.True(entry.HasMeeting(meeting));
                GridView entries = F<GridView>(view, "gridViewEntries");
                Assert.Equal(1, entries.RowCount);
                // The same entry object must be behind the grid's row 0.
                Assert.Same(entry, ((DC.IMMeetingEntryDetail)entries.GetRow(entries.GetRowHandle(0))).Entry);
            });
        }

        static int Rows(UCPerform view)
        {
            return F<GridView>(view, "gridViewEntries").DataRowCount;
        }

        [Fact]
        public void DuplicatePastDemoLimitIsRefused()
        {
            Run((form, meeting, entry, view) =>
            {
                // The limit is only tested without a valid license.
                Assert.False(IMApplicationContext.License.IsValid);
                // Run added one entry, so the loop adds MaxDemoMeetingDetails minus one more, and
                // the meeting sits at the limit.
                for (int i = 1; i < Utils.MaxDemoMeetingDetails; i++)
                    Click(form, "bbiPerformAddActionItem");
                SelectFirst(F<GridView>(view, "gridViewEntries"));
                string warning = null;
                // The handler is set before the click because the warning opens during it; it
                // keeps the first label's text and presses the first button.
                When(f => f.GetType().Name == "MessageForm", f =>
                {
                    warning = f.Controls.OfType<Label>().First().Text;
                    f.Controls.OfType<Button>().First().PerformClick();
                });
                Click(view, "bbiEntryDuplicate");
                Assert.Equal(Utils.LocalizedString("IMLicenseWarningMsg", Utils.ITStandardStringTable), warning);
                // The count still equals the limit, so the duplicate was refused.
                Assert.Equal(Utils.MaxDemoMeetingDetails, meeting.Entries.Count);
            });
        }

        [Fact]
        public void DoneEntryLeavesOpenSmartListAndJoinsCustomFilterOnDone()
        {
            Run((form, meeting, entry, view) =>
            {
                SelectFirst(F<GridView>(view, "gridViewFilters"));
                Assert.Equal("SmartListAllOpenActivities", view.CurrentFilter.FilterName);
                Assert.Equal(1, Rows(view));
                // Setting the state box to Done changes the entry and drops it from the open-only
                // list.
                F<ImageComboBoxEdit>(view, "cbxEntryState").EditValue = (int)IMMeetingEntryState.Done;
                Assert.Equal(IMMeetingEntryState.Done, entry.State);
                Assert.Equal(0, Rows(view));
                // Adding a filter creates the project's one custom filter and makes it current.
                Click(form, "bbiPerformAddFilter");
                IMMeetingEntryFilter custom = Assert.Single(form.CurrentProject.CustomFilters);
                Assert.Same(custom, view.CurrentFilter);
                F<FilterControl>(view, "_filterControl").FilterString = "[StateInt] = 3";
                // Pressing Done in the filter editor stores the string, and the Done entry shows
                // again under StateInt 3.
                F<SimpleButton>(view, "btnFilterEditorDone").PerformClick();
                Assert.Equal("[StateInt] = 3", custom.FilterString);
                Assert.Equal(1, Rows(view));
            });
        }

        [Fact]
        public void EntryAddedWithSmartListShownIsListedAndInspected()
        {
            Run((form, meeting, entry, view) =>
            {
                SelectFirst(F<GridView>(view, "gridViewFilters"));
                IMMeetingEntryFilter smartList = view.CurrentFilter;
                Click(form, "bbiPerformAddActionItem");
                IMMeetingEntry added = form.CurrentProject.Entries.Values.Single(e => e != entry);
                // Adding keeps the smart list selected, the new entry joins it, and the title
                // editor shows the new entry.
                Assert.Same(smartList, view.CurrentFilter);
                Assert.Equal(2, Rows(view));
                Assert.Equal(added.Title, F<MemoEdit>(view, "edtEntryTitle").Text);
            });
        }

        [Fact]
        public void CommandsOnTwoSelectedEntriesChangeBoth()
        {
            Run((form, meeting, entry, view) =>
            {
                Click(form, "bbiPerformAddActionItem");
                GridView entries = F<GridView>(view, "gridViewEntries");
                // Both rows are selected, so the context menu's state and priority commands below
                // change both entries.
                entries.SelectRow(entries.GetRowHandle(0));
                entries.SelectRow(entries.GetRowHandle(1));
                Assert.True(F<BarItem>(view, "bsiEntryState").Enabled && F<BarItem>(view, "bsiEntryPriority").Enabled);   // the context menu's
                Click(view, "bbiEntryStateInProgress");
                Click(view, "bbiEntryPriorityHigh");
                Assert.All(form.CurrentProject.Entries.Values, e => Assert.Equal(IMMeetingEntryState.InProgress, e.State));
                Assert.All(form.CurrentProject.Entries.Values, e => Assert.Equal(IMMeetingEntryPriority.High, e.Priority));
            });
        }

        [Fact]
        public void ChangeLogRecordsTitleChange()
        {
            Run((form, meeting, entry, view) =>
            {
                string old = entry.Title;
                MemoEdit title = F<MemoEdit>(view, "edtEntryTitle");
                title.EditValue = "Budget review";
                // DoValidate commits the title as leaving the editor would; the change log's last
                // record must hold the old and new values.
                title.DoValidate();
                Assert.Equal("Budget review", entry.Title);
                IMMeetingEntryChangeLogEntry change = entry.ChangeLog.Last();
                Assert.Equal(old, change.LocalizedOldValue);
                Assert.Equal("Budget review", change.LocalizedNewValue);
            });
        }

        [Fact]
        public void EntriesExportToCsvWithTitle()
        {
            string path = TestApp.Temp("entries.csv");
            Run((form, meeting, entry, view) =>
            {
                // The file dialog answer is set up before the click that opens it.
                TestApp.AnswerFileDialog(path);
                Click(view, "bbiEntriesExport");
                Assert.Contains(entry.Title, File.ReadAllText(path));
            });
        }

        [Fact]
        public void MinutesPdfHoldsEntryTitle()
        {
            // Sent without preview and without a mail server: the minutes are made and no mail goes out.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(FormMain).Assembly.GetType("iMeetingX.Properties.Settings").GetProperty("Default").GetValue(null);
            // Both settings are kept so finally can restore them, because the settings object
            // outlives this test.
            object smtp = settings["UseSmtpServer"], preview = settings["AlwaysPreviewDocuments"];
            settings["UseSmtpServer"] = settings["AlwaysPreviewDocuments"] = false;
            try
            {
                Run((form, meeting, entry, view) =>
                {
                    Click(form, "bbiSendMeetingMinutes");
                    Assert.NotNull(meeting.LastMeetingMinute);
                    // ISO-8859-1 maps every byte to one character, so the title can be searched
                    // for in the PDF's raw bytes.
                    Assert.Contains(entry.Title, System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(meeting.LastMeetingMinute.FilePath)));
                });
            }
            finally
            {
                settings["UseSmtpServer"] = smtp;
                settings["AlwaysPreviewDocuments"] = preview;
            }
        }
    }
}
