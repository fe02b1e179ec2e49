/*
 * Runs the Archive view and the backstage Documents and Print pages in a new main window per test
 * by setting and clicking their controls, then checks the project data and any PDF files printed.
 * Run wraps every job so that the window is closed even when an assertion throws, and RunArchive
 * and RunPrint first build a meeting for their jobs. Until pumps the Windows Forms message loop,
 * so work done on timers or posted messages can finish before an assertion reads its result. A
 * print counts as written when a file appears in the PDF folder under the user profile that was
 * not there before Print was pressed.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using iMeetingX.DataModel;
using iMeetingX.Gui;
using iMeetingX.Gui.Controls;
using iMeetingX.Gui.Helpers;
using iMeetingX.Gui.Views;
using Xunit;
using static iMeetingX.Tests.TestApp;

namespace iMeetingX.Tests
{
    /// <summary>The Archive view's and the backstage Print and Documents pages' jobs, run from a main window.</summary>
    public class ArchivePrintTests
    {
        /// <summary>
        /// A static constructor runs once, before the first test of this class uses the type, so
        /// TestApp.Init precedes every window.
        /// </summary>
        static ArchivePrintTests() => TestApp.Init();


        /// <summary>
        /// The finally block closes the window even when the job throws, so a failed assertion
        /// leaves no open window behind for the next test; CloseForUpdate is called before Close.
        /// </summary>
        private static void Run(Action<FormMain> job)
        {
            FormMain form = TestApp.NewMainForm();
            try { job(form); }
            finally { form.CloseForUpdate(); form.Close(); }
        }

        /// <summary>Pumps events until <paramref name="done"/> holds or <paramref name="seconds"/> pass.</summary>
        private static bool Until(Func<bool> done, int seconds = 5)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Polls every 20 ms and calls DoEvents between polls so that timer ticks and queued
            // messages on this thread can run. With the default of 5 seconds that is at most about
            // 250 polls. done is checked once more after the loop, so a state reached during the
            // last sleep still counts as success.
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            return done();
        }


        /// <summary>
        /// Walks the control tree depth-first and yields each child before its own descendants; c
        /// itself is not in the result.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Checks the first matching item in the first group of the drop-down button's gallery,
        /// which is how these tests pick an option. First throws when no item matches, and that
        /// fails the test.
        /// </summary>
        private static void Pick(object view, string button, Func<GalleryItem, bool> item) =>
            ((GalleryDropDown)F<DropDownButton>(view, button).DropDownControl).Gallery.Groups[0].Items.First(item).Checked = true;

        // ---- Archive ----

        private static IMMeetingEntry AddEntry(IMProject p, IMMeeting m, string title, string notes, IMMeetingEntryState state)
        {
            // The entry takes the project's next free entry id, is added to the project and only
            // then is linked to the meeting.
            IMMeetingEntry e = new IMMeetingEntry(p) { Uid = p.NextEntryId, Title = title, Notes = notes, State = state };
            p.AddEntry(e);
            p.EntryAddMeetingLink(e, new IMEntryMeetingLink(m));
            return e;
        }

        /// <summary>Archives a meeting with two entries as the Plan view's archive does, opens the Archive view and selects it.</summary>
        private static void RunArchive(Action<FormMain, UCArchive, IMMeeting> job) => Run(form =>
        {
            IMProject p = form.CurrentProject;
            IMMeeting m = new IMMeeting(p) { Uid = p.NextMeetingId, State = IMMeetingState.Active, Name = "Kickoff", Start = DateTime.Today.AddHours(9), Finish = DateTime.Today.AddHours(10) };
            m.MakeDisplayName();
            p.AddMeeting(m);
            AddEntry(p, m, "Order parts", "buy bolts and nuts", IMMeetingEntryState.Done);
            AddEntry(p, m, "Hire staff", "interview two people", IMMeetingEntryState.ToDo);
            // The meeting is archived before the Archive view is opened, so the view already lists
            // it when it loads.
            p.ArchiveMeeting(m);
            F<BarCheckItem>(form, "bciArchive").PerformClick();
            // DoEvents lets the view switch finish before CurrentView is read.
            Application.DoEvents();
            UCArchive archive = Assert.IsType<UCArchive>(form.CurrentView);
            GridView grid = F<GridView>(archive, "gridViewMeetings");
            // The archived meeting must be the grid's first row. Focusing and selecting that row
            // is what makes it the archive's CurrentMeeting, which every job relies on.
            Assert.Equal(m, grid.GetRow(0));
            grid.FocusedRowHandle = 0;
            grid.SelectRow(0);
            Assert.Equal(m, archive.CurrentMeeting);
            job(form, archive, m);
        });

        /// <summary>
        /// Flattens the archive's entry groups into entry titles in their shown order, so a
        /// comparison with an expected array also checks the order.
        /// </summary>
        private static string[] Shown(UCArchive archive) =>
            F<List<IMGridArchiveMeetingEntry>>(archive, "_entries").SelectMany(m => m.Entries.Select(e => e.Title)).ToArray();

        [Fact]
        public void ArchivedMeetingShowsWithItsEntries() =>
            RunArchive((form, archive, m) => Assert.Equal(new[] { "Order parts", "Hire staff" }, Shown(archive)));

        [Fact]
        public void SimpleFindOnNotesKeepsOnlyMatchingEntry() => RunArchive((form, archive, m) =>
        {
            F<BarButtonItem>(archive, "bbiSearch").PerformClick();
            F<ButtonEdit>(archive, "edtFind").Text = "bolts";
            // The list narrows after the find text changes, so Until waits for one entry to
            // remain; only 'Order parts' has 'bolts' in its notes.
            Assert.True(Until(() => Shown(archive).Length == 1));
            Assert.Equal(new[] { "Order parts" }, Shown(archive));
        });

        [Fact]
        public void AdvancedCriteriaOnStateKeepsOnlyMatchingEntries() => RunArchive((form, archive, m) =>
        {
            F<BarButtonItem>(archive, "bbiSearch").PerformClick();
            F<BarButtonItem>(archive, "bbiToggleSearch").PerformClick();
            Control editor = F<Control>(archive, "filterEditor");
            All(editor).OfType<TextBox>().First().Text = "[StateInt] = " + (int)IMMeetingEntryState.ToDo;
            Assert.Equal(new[] { "Hire staff" }, Shown(archive));
        });

        [Fact]
        public void DeletingArchivedMeetingRemovesIt() => RunArchive((form, archive, m) =>
        {
            // Deleting the meeting must remove it from the project, clear the archive's current
            // meeting and empty its meeting list.
            F<BarButtonItem>(archive, "bbiDeleteMeeting").PerformClick();
            Assert.DoesNotContain(m, form.CurrentProject.Meetings.Values);
            Assert.Null(archive.CurrentMeeting);
            Assert.Empty(F<List<IMMeeting>>(archive, "_meetings"));
        });

        // ---- Documents and Print ----

        /// <summary>Sets the invitation to landscape with a one-column header (or footer) reading <paramref name="text"/> in the Documents page.</summary>
        private static IMPrintInfo EditInvitation(FormMain form, string text, string part = "Header")
        {
            // Works on the Documents page with the invitation report open and returns its print
            // info object, which the callers then check after the edits.
            form.EditReport("IMReportInvitation");
            UCDocuments docs = F<UCDocuments>(form, "ucDocuments1");
            IMPrintInfo info = docs.CurrentPrintInfo;
            Pick(docs, "ddbPaperOrientation", i => Equals(i.Tag, IMPaperOrientation.Landscape));
            // The gallery item's Tag may hold the enum value or its int, so both are matched.
            Pick(docs, "ddb" + part, i => Equals(i.Tag, (int)IMPageHeaderFooterTypes.OneColumn) || Equals(i.Tag, IMPageHeaderFooterTypes.OneColumn));
            F<BarButtonItem>(docs, "bbiEdit" + part).PerformClick();
            RichTextBox box = F<RichTextBox>(F<IMHeaderFooterEdit>(docs, "imHeaderFooterEdit1"), "edtText");
            // Setting Modified and inserting through SelectedText mimic typing. The print info is
            // updated later, so Until waits for the left header or footer text to contain what was
            // typed.
            box.Modified = true;
            box.SelectedText = text; // as typed
            Assert.True(Until(() => ((part == "Header" ? info.HeaderLeftText : info.FooterLeftText) ?? "").Contains(text)));
            // Done closes the header and footer editor, leaving the page as a user would.
            F<SimpleButton>(F<IMHeaderFooterEdit>(docs, "imHeaderFooterEdit1"), "btnDone").PerformClick();
            return info;
        }

        [Fact]
        public void HeaderTextIsKeptWhenAnotherColumnIsPickedAtOnce() => Run(form =>
        {
            form.EditReport("IMReportInvitation");
            UCDocuments docs = F<UCDocuments>(form, "ucDocuments1");
            Pick(docs, "ddbHeader", i => Equals(i.Tag, (int)IMPageHeaderFooterTypes.ThreeColumn) || Equals(i.Tag, IMPageHeaderFooterTypes.ThreeColumn));
            F<BarButtonItem>(docs, "bbiEditHeader").PerformClick();
            IMHeaderFooterEdit editor = F<IMHeaderFooterEdit>(docs, "imHeaderFooterEdit1");
            RichTextBox box = F<RichTextBox>(editor, "edtText");
            box.Modified = true;
            box.SelectedText = "Left part"; // as typed
            F<BarCheckItem>(editor, "bbiMiddle").PerformClick(); // before the edit timer stores the text
            Assert.Contains("Left part", docs.CurrentPrintInfo.HeaderLeftText);
        });

        [Fact]
        public void DocumentsSettingReachesReportAndSurvivesSaveAndReload()
        {
            string path = TestApp.Temp(".imxd"), error;
            Run(form =>
            {
                IMPrintInfo info = EditInvitation(form, "Hello & header");
                Assert.True(info.Report.Landscape);
                // SaveToFile sets error, which becomes the assertion message when saving fails.
                Assert.True(form.CurrentProject.SaveToFile(path, IMFileFormat.OLE, true, out error), error);
            });
            Run(form =>
            {
                form.OpenFile(path);
                IMPrintInfo info = form.CurrentProject.PrintInfoForReport("IMReportInvitation");
                Assert.Equal(IMPaperOrientation.Landscape, info.PaperOrientation);
                Assert.Equal(IMPageHeaderFooterTypes.OneColumn, info.HeaderType);
                Assert.Contains("Hello & header", info.HeaderLeftText);
            });
        }

        [Fact]
        public void ReportSettingsSavedToFileLoadIntoAnotherDocument() => Run(form =>
        {
            string path = TestApp.Temp(".xml");
            IMPrintInfo invitation = EditInvitation(form, "Saved header");
            UCDocuments docs = F<UCDocuments>(form, "ucDocuments1");
            // The same path is given before both the save and the load, and the save is checked to
            // have written it, so the load reads the file that was just saved.
            AnswerFileDialog(path);
            F<BarButtonItem>(docs, "bbiSettingsSave").PerformClick();
            Assert.True(File.Exists(path));
            Pick(docs, "ddbReports", i => (string)i.Tag == "IMReportMeetingEntries");
            IMPrintInfo entries = docs.CurrentPrintInfo;
            // The entries report starts in portrait, so finding it in landscape afterwards proves
            // that the load changed it.
            Assert.Equal(IMPaperOrientation.Portrait, entries.PaperOrientation);
            AnswerFileDialog(path);
            F<BarButtonItem>(docs, "bbiSettingsLoad").PerformClick();
            Assert.Equal(IMPaperOrientation.Landscape, entries.PaperOrientation);
            Assert.True(entries.Report.PageWidth > entries.Report.PageHeight);
            Assert.Equal(IMPageHeaderFooterTypes.OneColumn, entries.HeaderType);
            // The load also copies the invitation's header type and left text, and the report's
            // page turns wider than it is tall.
            Assert.Equal(invitation.HeaderLeftText, entries.HeaderLeftText);
        });

        private static IMMeeting AddMeeting(FormMain form)
        {
            F<BarCheckItem>(form, "bciPlan").PerformClick();
            F<BarButtonItem>(form, "bbiPlanAddMeeting").PerformClick();
            // DoEvents lets the Plan view take in the new meeting before its CurrentMeeting is
            // read.
            Application.DoEvents();
            IMMeeting m = ((UCPlan)form.CurrentView).CurrentMeeting;
            Assert.NotNull(m);
            return m;
        }

        /// <summary>Opens File - Print with the PDF printer chosen.</summary>
        private static UCPrint OpenPrint(FormMain form)
        {
            form.ShowPrintPreview();
            UCPrint print = F<UCPrint>(form, "ucPrint1");
            // Until waits up to 5 seconds for the preview's first page.
            Assert.True(Until(() => F<DevExpress.XtraPrinting.Control.PrintControl>(print, "printControl1").PrintingSystem?.Pages.Count > 0)); // shown on a timer
            Pick(print, "ddbPrinter", i => i.Caption == "PDF");
            // The PDF item is picked by its caption, and the print settings must then name that
            // printer.
            Assert.Equal("PDF", F<PrinterSettings>(print, "_printerSettings").PrinterName);
            return print;
        }

        /// <summary>Adds a meeting in the Plan view and opens File - Print for it with the PDF printer chosen.</summary>
        private static void RunPrint(Action<FormMain, UCPrint, IMMeeting> job) => Run(form =>
        {
            IMMeeting m = AddMeeting(form);
            job(form, OpenPrint(form), m);
        });

        private static string[] Pdfs()
        {
            // Lists the files in the PDF folder of the user profile, or none when that folder is
            // missing; the print tests compare these lists from before and after Print.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            return Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
        }

        [Fact]
        public void PrintingInvitationToPdfPrinterWritesFile() => RunPrint((form, print, m) => Print(print));

        [Fact]
        public void PrinterNoLongerInstalledGivesWayToTheDefault() => Run(form =>
        {
            // The test passes when OpenPrint still gets preview pages and can pick the PDF printer
            // although the saved printer name is not installed.
            AddMeeting(form);
            form.CurrentProject.PrintInfoForReport("IMReportInvitation").PrinterName = "Gone"; // as a project saved on another machine holds it
            OpenPrint(form);
        });

        [Fact]
        public void ReversedCustomRangeIsRefused() => RunPrint((form, print, m) =>
        {
            string text = null;
            // The callback reads the message box text from the form's non-public msgbox_text
            // field, falls back to the form's Text when that field is missing, and then closes the
            // form.
            When(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                text = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) ?? f.Text;
                f.Close();
            });
            string[] before = Pdfs();
            // A typed range switches the printer settings to SomePages. The range 2-1 runs
            // backwards, so Print must show the refusal message.
            F<TextEdit>(print, "edtPageRange").Text = "2-1";
            Assert.Equal(PrintRange.SomePages, F<PrinterSettings>(print, "_printerSettings").PrintRange);
            F<SimpleButton>(print, "btnPrint").PerformClick();
            Assert.Equal("This is not a valid print range", text);
            // No new PDF may appear within 3 seconds of the refused print.
            Assert.False(Until(() => Pdfs().Except(before).Any(), 3));
        });

        /// <summary>Presses Print and waits for the PDF printer's file.</summary>
        private static void Print(UCPrint print)
        {
            string[] before = Pdfs();
            F<SimpleButton>(print, "btnPrint").PerformClick();
            // Waits up to 20 seconds for a file that the earlier listing did not hold.
            Assert.True(Until(() => Pdfs().Except(before).Any(), 20));
        }

        [Fact]
        public void TemplateSelectedAtStartPrints() => Run(form =>
        {
            // No meeting is added here, so the printed invitation is that of the template the Plan
            // view selects at start.
            IMMeeting template = Assert.IsType<UCPlan>(form.CurrentView).CurrentTemplate;
            Assert.NotNull(template);
            Print(OpenPrint(form));
            Assert.Null(template.LastInvitation); // a template makes no invitation that meetings made from it would copy
        });

        [Fact]
        public void PageFieldsFillPrintedFooter() => Run(form =>
        {
            IMMeeting m = AddMeeting(form);
            // Twenty-five agenda items make the invitation run to two pages, which the page fields
            // in the footer then count.
            for (int i = 0; i < 25; i++)
                form.CurrentProject.MeetingAddAgendaItem(m, new IMMeetingAgendaItem(m) { Title = "Item " + i, Start = m.Start, Finish = m.Finish });
            // [ITPrintPageNumber] and [ITPrintPageCount] are typed as plain text into a one-column
            // footer and must become numbers in the printed file.
            IMPrintInfo info = EditInvitation(form, "page [ITPrintPageNumber] of [ITPrintPageCount]", "Footer");
            F<FontEdit>(F<UCDocuments>(form, "ucDocuments1"), "edtFontFamily").SelectedItem = "DejaVu Serif"; // as picked
            Assert.Contains("DejaVu Serif", info.FooterLeftText);
            F<BackstageViewControl>(form, "backstageViewControl1").SelectedTab = F<BackstageViewTabItem>(form, "bvtiPrint"); // as clicked
            Print(OpenPrint(form));
            // ISO-8859-1 maps every byte to one character, so the PDF's bytes can be searched as a
            // string.
            string pdf = File.ReadAllText(m.LastInvitation.FilePath, System.Text.Encoding.GetEncoding("ISO-8859-1")); // made as printed
            // The expected texts are wrapped in parentheses, as PDF writes literal strings, one
            // for each of the two pages.
            Assert.Contains("(page 1 of 2)", pdf);
            Assert.Contains("(page 2 of 2)", pdf);
        });
    }
}
