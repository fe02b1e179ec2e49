/*
 * Tests the data model directly, with no window: the defaults of a new project, saving in the OLE
 * format and loading back, importing an older zlib-compressed package, undo and redo, CSV and
 * iCalendar exports, stored entry filters, invitation PDFs and licence checks. The helpers give
 * each meeting one agenda item and link each entry to one meeting. Files are written to paths from
 * TestApp.Temp, and a load or save that returns false fails the test with the error text returned.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using iMeetingX.DataModel;
using iMeetingX.Gui.Helpers;
using Xunit;

namespace iMeetingX.Tests
{
    public class DataModelTests
    {
        static DataModelTests()
        {
            // Runs once before the first test in this class.
            TestApp.Init();
        }

        private static string temp(string name)
        {
            return TestApp.Temp(name);
        }

        /// <summary>
        /// Loads into a fresh project; when LoadFromFile returns false, the test fails with its
        /// error text as the message.
        /// </summary>
        private static IMProject load(string path)
        {
            IMProject project = new IMProject();
            string error;
            Assert.True(project.LoadFromFile(path, out error), error);
            return project;
        }

        /// <summary>
        /// The meeting takes the project's next meeting id, and its one agenda item spans the
        /// meeting's own Start to Finish as they stand after construction.
        /// </summary>
        private static IMMeeting addMeeting(IMProject project, string name, string agenda)
        {
            IMMeeting meeting = new IMMeeting(project) { Uid = project.NextMeetingId, State = IMMeetingState.Active, Name = name };
            meeting.MakeDisplayName();
            project.AddMeeting(meeting);
            project.MeetingAddAgendaItem(meeting, new IMMeetingAgendaItem(meeting) { Title = agenda, Start = meeting.Start, Finish = meeting.Finish });
            return meeting;
        }

        private static IMMeetingEntry addEntry(IMProject project, string title, IMMeeting meeting)
        {
            IMMeetingEntry entry = new IMMeetingEntry(project) { Uid = project.NextEntryId, Title = title };
            project.AddEntry(entry);
            project.EntryAddMeetingLink(entry, new IMEntryMeetingLink(meeting));
            return entry;
        }

        [Fact]
        public void NewProjectHasTypesTemplatesAndReports()
        {
            IMProject project = new IMProject();
            // The counts of a new project's meeting types, templates and print infos; changing
            // these defaults makes this test fail.
            Assert.Equal(5, project.MeetingTypes.Count);
            Assert.Equal(4, project.Meetings.Values.Count(m => m.State == IMMeetingState.Template));
            Assert.Equal(3, project.PrintInfos.Count);
        }

        [Fact]
        public void SavedProjectLoadsBack()
        {
            IMProject project = new IMProject();
            IMParticipant ann = new IMParticipant(project) { Uid = project.NextParticipantId, FirstName = "Ann", LastName = "Lee" };
            project.AddParticipant(ann);
            IMDistributionGroup group = new IMDistributionGroup(project) { Uid = project.NextDistributionGroupId, Name = "Team" };
            project.AddDistributionGroup(group);
            project.AddParticipantsToDistributionGroup(group, new System.Collections.Generic.List<IMParticipant> { ann });
            IMMeeting meeting = addMeeting(project, "Kickoff", "Budget");
            project.MeetingAddParticipant(meeting, new IMMeetingParticipant(meeting) { Participant = ann });
            IMMeetingEntry entry = addEntry(project, "Order parts", meeting);
            // Notes with nested brackets and a '>' check that the text survives saving and loading
            // unchanged.
            entry.Notes = "Only if a[b[0]]> 0";
            string file = temp("notes.txt");
            File.WriteAllText(file, "attached bytes");
            IMAttachmentItem attachment = new IMAttachmentItem(entry) { Uid = project.NextAttachmentId };
            string error;
            Assert.True(attachment.AssignFile(file, true, out error), error);
            project.EntryAddAttachment(entry, attachment);
            // A changed view index checks that display settings round-trip too.
            project.DisplayConfig.CurrentViewIndex = 2;
            string path = temp(".imxd");
            Assert.True(project.SaveToFile(path, IMFileFormat.OLE, true, out error), error);

            // Everything after this line is read from the loaded project, not the one that was
            // built above.
            IMProject loaded = load(path);
            IMMeeting kickoff = loaded.Meetings.Values.Single(m => m.Name == "Kickoff");
            Assert.Equal("Ann", loaded.Participants.Values.Single().FirstName);
            Assert.Equal("Ann", loaded.DistributionGroups.Values.Single().Participants.Single().FirstName);
            Assert.Equal("Ann", kickoff.Participants.Single().Participant.FirstName);
            Assert.Equal("Budget", kickoff.AgendaItems.Single().Title);
            IMMeetingEntry loadedEntry = loaded.Entries.Values.Single();
            Assert.Equal("Only if a[b[0]]> 0", loadedEntry.Notes);
            // Same rather than Equal: the loaded link must point at the loaded meeting object
            // itself.
            Assert.Same(kickoff, loadedEntry.MeetingLinks.Single().Meeting);
            string copy = temp("copy.txt");
            // The attachment's bytes are exported by uid and compared with the text written into
            // the attached file.
            Assert.True(loaded.ExportAttachment(loadedEntry.Attachments.Single().Uid, copy, out error), error);
            Assert.Equal("attached bytes", File.ReadAllText(copy));
            Assert.Equal(2, loaded.DisplayConfig.CurrentViewIndex);
        }

        [Fact]
        public void OlderCompressedPackageImports()
        {
            // Builds an older package by hand: a zlib-compressed project file with SaveVersion 18
            // and one meeting type, plus a meetings folder with one compressed meeting.
            string dir = temp("package");
            Directory.CreateDirectory(Path.Combine(dir, "meetings"));
            File.WriteAllBytes(Path.Combine(dir, "Old.imeetingxf"), Ionic.Zlib.ZlibStream.CompressString(
                "<Project><SaveVersion>18</SaveVersion><Name>Old project</Name><MeetingTypes><MeetingType><UID>3</UID><Name>Weekly</Name></MeetingType></MeetingTypes></Project>"));
            File.WriteAllBytes(Path.Combine(dir, "meetings", "meeting0"), Ionic.Zlib.ZlibStream.CompressString(
                "<Meeting><UID>0</UID><State>1</State><Type>3</Type><Name>Review</Name></Meeting>"));

            IMProject project = load(Path.Combine(dir, "Old.imeetingxf"));
            Assert.Equal("Old project", project.Name);
            // The meeting names its type only by UID 3, so this checks that the type is resolved
            // to 'Weekly' on import.
            Assert.Equal("Weekly", project.Meetings.Values.Single().MeetingType.Name);
        }

        [Fact]
        public void ChangeIsUndoneAndRedone()
        {
            IMProject project = new IMProject();
            string name = project.Name;
            // The change goes through ChangeProjectValue so that the undo manager records it.
            project.ChangeProjectValue("Name", "Renamed");
            project.UndoManager.Undo();
            Assert.Equal(name, project.Name);
            project.UndoManager.Redo();
            Assert.Equal("Renamed", project.Name);
        }

        [Fact]
        public void ClearedAgendaDelayKeepsTheNextDelayAndIsUndoneAndRedone()
        {
            IMProject project = new IMProject();
            IMMeeting meeting = addMeeting(project, "Kickoff", "Opening");
            // Adds two items after the first; each starts at the last item's finish, lasts 30
            // minutes, and gets a delay of 10 and then 15 minutes.
            foreach (int delay in new[] { 10, 15 })
            {
                IMMeetingAgendaItem item = new IMMeetingAgendaItem(meeting) { Title = "Item" };
                item.Start = item.Finish = meeting.AgendaItems.Last().Finish; // as the agenda item dialog adds one
                project.MeetingAddAgendaItem(meeting, item);
                project.ChangeAgendaItem(item, "Finish", item.Start.AddMinutes(30));
                project.ChangeAgendaItem(item, "Delay", TimeSpan.FromMinutes(delay));
            }
            IMMeetingAgendaItem second = meeting.AgendaItems[1], third = meeting.AgendaItems[2];
            DateTime thirdStart = third.Start;
            project.ChangeAgendaItem(second, "Delay", null); // as the agenda's clear-delay command does
            // With its delay cleared, the second item starts right at the first item's finish.
            Assert.Equal(meeting.AgendaItems[0].Finish, second.Start);
            // The third item keeps its own 15-minute delay, now counted from the second item's new
            // finish.
            Assert.Equal(second.Finish.AddMinutes(15), third.Start);
            project.UndoManager.Undo();
            Assert.Equal(TimeSpan.FromMinutes(10), second.Delay);
            // Undo brings back the 10-minute delay and moves the third item back to where it
            // started before.
            Assert.Equal(thirdStart, third.Start);
            project.UndoManager.Redo();
            // After redo, a cleared delay reads back as TimeSpan.Zero, not null.
            Assert.Equal(TimeSpan.Zero, second.Delay);
            Assert.Equal(second.Finish.AddMinutes(15), third.Start);
        }

        [Fact]
        public void EntriesExportToCsv()
        {
            IMProject project = new IMProject();
            IMMeetingEntry entry = addEntry(project, "Buy \"parts\"", addMeeting(project, "Kickoff", "Budget"));
            string path = temp(".csv");
            project.ExportEntriesToCsv(path, project.Entries.Values.ToList());
            string[] lines = File.ReadAllLines(path);
            // One header line and one line for the single entry.
            Assert.Equal(2, lines.Length);
            // The title is quoted and its inner quotes are doubled, as CSV escapes them, so Buy
            // "parts" becomes "Buy ""parts""".
            Assert.Contains("\"Buy \"\"parts\"\"\"", lines[1]);
        }

        [Fact]
        public void ChangeLogExportsToCsv()
        {
            IMProject project = new IMProject();
            IMMeetingEntry entry = addEntry(project, "Draft", addMeeting(project, "Kickoff", "Budget"));
            // A change made through ChangeEntry is what writes the title change into the entry's
            // change log.
            project.ChangeEntry(entry, "Title", "Final");
            string path = temp(".csv");
            entry.SaveChangeLog(path);
            // A change line ends with the old and new titles joined by the current culture's list
            // separator, for example Draft;Final where that separator is ';'.
            Assert.Contains(File.ReadAllLines(path), line => line.EndsWith("Draft" + System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator + "Final"));
            File.WriteAllText(path, "kept");
            entry.SaveChangeLog(path); // the file is there: the log goes beside it
            Assert.Equal("kept", File.ReadAllText(path));
            // The existing file is left as it was, and the log is written beside it as '<name>
            // 2.csv'.
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + " 2.csv")));
        }

        [Fact]
        public void WeekOfASundayEndsThatSundayWhenWeeksStartOnMonday()
        {
            DateTime sunday = new DateTime(2026, 12, 20);
            Assert.Equal(new DateTime(2026, 12, 14), sunday.StartOfWeek(DayOfWeek.Monday));
            // The week of a Sunday starts on the Monday six days before it and ends on that Sunday
            // itself, not on the following one.
            Assert.Equal(sunday, sunday.EndOfWeek(DayOfWeek.Monday));
        }

        [Fact]
        public void MeetingExportsToICalendar()
        {
            IMProject project = new IMProject();
            IMMeeting meeting = addMeeting(project, "Kickoff", "Budget");
            // ICalRepresentation is read here as the path of a file that holds the event.
            string text = File.ReadAllText(meeting.ICalRepresentation);
            Assert.Contains("SUMMARY:Kickoff", text);
            // DTSTART is expected in UTC, in iCalendar's basic form with a trailing Z.
            Assert.Contains("DTSTART:" + meeting.Start.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'"), text);
        }

        [Fact]
        public void EntryFilterIsStoredAsPredicateAndReadBack()
        {
            IMProject project = new IMProject();
            project.AddEntryFilter(new IMMeetingEntryFilter(project, "CustomFilter") { Title = "Done parts", IsCustomFilter = true, FilterString = "StartsWith([TitleString], 'Parts') And [StateInt] = 3" });
            string path = temp(".imxd");
            string error;
            Assert.True(project.SaveToFile(path, IMFileFormat.OLE, true, out error), error);

            IMMeetingEntryFilter filter = load(path).CustomFilters.Single();
            Assert.Equal("Done parts", filter.Title);
            // The filter is stored as a predicate and read back in normalised form: '=' becomes
            // '==', 'And' becomes 'AND', and the whole is wrapped in parentheses.
            Assert.Equal("( StartsWith([TitleString], 'Parts') AND [StateInt] == 3 )", filter.FilterString.Trim());
        }

        [Fact]
        public void InvitationPdfHoldsNameAndAgenda()
        {
            IMProject project = new IMProject();
            IMMeeting meeting = addMeeting(project, "Kickoff", "Budget review");
            project.MakeInvitation(meeting);
            // ISO-8859-1 maps every byte to one character, so the file can be checked for its %PDF
            // header and its text.
            string pdf = File.ReadAllText(meeting.LastInvitation.FilePath, Encoding.GetEncoding("ISO-8859-1"));
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("Kickoff", pdf);
            Assert.Contains("Budget review", pdf);
        }

        [Fact]
        public void LicenceSignedByAnotherKeyIsNotValid()
        {
            string data = "<iMeetingXLicense><LicenseId>7</LicenseId><LicenseType>2</LicenseType><Regname>Ann Lee</Regname></iMeetingXLicense>";
            string signature;
            // A fresh 2048-bit key signs well-formed licence data with SHA-256, so only the
            // signing key differs from what a valid licence needs.
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048))
            {
                signature = Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(data), "SHA256"));
            }
            string path = temp(".imeetingxlicense");
            File.WriteAllText(path, data.Replace("</iMeetingXLicense>", "<Signature>" + signature + "</Signature></iMeetingXLicense>"));

            IMLicense license = new IMLicense();
            license.LoadFromFile(path);
            Assert.False(license.IsValid);
            // A licence that fails validation leaves the program restricted.
            Assert.True(license.IsRestricted);
        }
    }
}
