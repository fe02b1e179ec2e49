/*
 * Every image property returns a new, empty square Bitmap whose side length comes from the digits
 * at the end of the property's own name, and the HTML mail template is held as a constant. Each
 * getter calls blank with no argument, so CallerMemberName fills in the property name; blank reads
 * the trailing number and allocates the bitmap. Nothing is cached or shared, so each read of a
 * property yields a separate Bitmap object.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace iMeetingX.Properties
{
    /// <summary>
    /// The program's images and the mail template. The images are blank placeholders of the size the
    /// name ends with ("...16", "..._32x", "...300"), 16 pixels when it names none.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Builds a square Bitmap sized from the caller's name. Properties call it without
        /// arguments, so name holds the property name rather than null; passing null explicitly
        /// would make Regex.Match throw ArgumentNullException.
        /// </summary>
        private static Bitmap blank([CallerMemberName] string name = null)
        {
            // The pattern is anchored at the end: a run of digits, optionally followed by one "x",
            // then end of string. Earlier digits are ignored, so "Add_thin_10x_16x" yields 16 and
            // "SearchDictionary16x16" yields the final 16, not the first.
            Match m = Regex.Match(name, @"(\d+)x?$");
            // Names without trailing digits, such as "Document" or "flag_high", fall back to 16.
            // Any trailing digits count, so "PaperKind_A3" gives 3. A digit run beyond
            // int.MaxValue would make int.Parse throw OverflowException, and a name ending in 0
            // would give a zero size.
            int size = m.Success ? int.Parse(m.Groups[1].Value) : 16;
            // The Bitmap constructor rejects a zero side with ArgumentException; for the names
            // below the sizes run from 3 to 300. A new object is returned on every call.
            return new Bitmap(size, size);
        }

        // Filled by IMMeeting.SendInvitations and SendMeetingMinutes.
        public const string MailTemplate =
            "<html><head><meta charset=\"utf-8\"><title>{Subject}</title></head>\r\n" +
            "<body style=\"font-family: Segoe UI, Arial, sans-serif; font-size: 10pt;\">\r\n" +
            "<h2>{Subject}: {MeetingName}</h2>\r\n" +
            "<table>\r\n" +
            "<tr><td><b>{AuthorTitle}</b></td><td>{AuthorData}</td></tr>\r\n" +
            "<tr><td><b>{LocationTitle}</b></td><td>{LocationData}</td></tr>\r\n" +
            "<tr><td><b>{DateTitle}</b></td><td>{DateData}</td></tr>\r\n" +
            "</table>\r\n" +
            "<p>{BodySuffix}</p>\r\n" +
            "</body></html>\r\n";

        /// <summary>
        /// Example: "Add_32x" matches "32x", so this returns a 32 by 32 bitmap. Because the getter
        /// is an expression body, reading the property twice produces two distinct bitmaps.
        /// </summary>
        public static Bitmap Add_32x => blank();
        public static Bitmap Add_thin_10x_16x => blank();
        public static Bitmap Archive16 => blank();
        public static Bitmap ArrowLeft16 => blank();
        public static Bitmap ArrowRight16 => blank();
        public static Bitmap ArrowUp24 => blank();
        public static Bitmap BulletList_square_activity16 => blank();
        public static Bitmap BulletList_square_decision16 => blank();
        public static Bitmap BulletList_square_note16 => blank();
        public static Bitmap BulletList_square_requirement16 => blank();
        public static Bitmap Card_Add => blank();
        public static Bitmap Close_12x => blank();
        public static Bitmap Collapse16 => blank();
        public static Bitmap Copy16 => blank();
        public static Bitmap Copy32 => blank();
        public static Bitmap Cut16 => blank();
        public static Bitmap Cut32 => blank();
        public static Bitmap Delete16 => blank();
        public static Bitmap Document => blank();
        public static Bitmap DocumentAdd => blank();
        public static Bitmap DocumentEdit => blank();
        public static Bitmap DocumentInformation => blank();
        public static Bitmap DocumentSave => blank();
        public static Bitmap EditAlignCenter => blank();
        public static Bitmap EditAlignLeft => blank();
        public static Bitmap EditAlignRight => blank();
        public static Bitmap EditBold => blank();
        public static Bitmap EditFontBigger => blank();
        public static Bitmap EditFontSmaller => blank();
        public static Bitmap EditInsertField => blank();
        public static Bitmap EditItalic => blank();
        public static Bitmap EditUnderline => blank();
        /// <summary>
        /// "Ellipsis_16x" and the other "_16x" names match through the optional x and give 16
        /// pixels; names such as Copy16 reach the same size without the x.
        /// </summary>
        public static Bitmap Ellipsis_16x => blank();
        public static Bitmap Expand16 => blank();
        public static Bitmap FileIcon32 => blank();
        public static Bitmap FilterSearchActivity => blank();
        public static Bitmap FilterSearchAttachmentMemo => blank();
        public static Bitmap FilterSearchDecision => blank();
        public static Bitmap FilterSearchNote => blank();
        public static Bitmap FilterSearchRequirement => blank();
        public static Bitmap FilterSearchSpacer => blank();
        public static Bitmap FolderClosed32 => blank();
        public static Bitmap FolderOpen16 => blank();
        public static Bitmap FolderOpen24 => blank();
        public static Bitmap FolderOpen32 => blank();
        public static Bitmap Forward16 => blank();
        public static Bitmap Forward32 => blank();
        public static Bitmap IMActivityFeedbackHappy => blank();
        public static Bitmap IMActivityFeedbackSad => blank();
        public static Bitmap IMActivityMail => blank();
        public static Bitmap IMEntriesUnassigned => blank();
        public static Bitmap IMMeetingInvited => blank();
        public static Bitmap IMMeetingPlanned => blank();
        public static Bitmap IMMeetingTemplate => blank();
        public static Bitmap IMMeetingTypeDecision => blank();
        /// <summary>
        /// The "300" variants give 300 by 300 bitmaps, while their unsuffixed partners such as
        /// IMMeetingTypeDecision have no digits and fall back to 16.
        /// </summary>
        public static Bitmap IMMeetingTypeDecision300 => blank();
        public static Bitmap IMMeetingTypeIssue => blank();
        public static Bitmap IMMeetingTypeIssue300 => blank();
        public static Bitmap IMMeetingTypeNote => blank();
        public static Bitmap IMMeetingTypeNote300 => blank();
        public static Bitmap IMMeetingTypeRequirement => blank();
        public static Bitmap IMMeetingTypeRequirement300 => blank();
        public static Bitmap IMNonObjective => blank();
        public static Bitmap IMNonObjective300 => blank();
        public static Bitmap IMObjective => blank();
        public static Bitmap IMObjective300 => blank();
        public static Bitmap IMParticipantStateAbsentExcused => blank();
        public static Bitmap IMParticipantStateAbsentUnexcused => blank();
        public static Bitmap IMParticipantStatePresent => blank();
        /// <summary>
        /// The report images end in "32" with no x, so each is a 32 by 32 bitmap.
        /// </summary>
        public static Bitmap IMReportInvitation32 => blank();
        public static Bitmap IMReportMeetingEntries32 => blank();
        public static Bitmap IMReportMeetingMinutes32 => blank();
        public static Bitmap IMSmileyHappy => blank();
        public static Bitmap IMSmileyHappyWhite => blank();
        public static Bitmap IMSmileySad => blank();
        public static Bitmap IMSmileySupport => blank();
        public static Bitmap IMStatusDone => blank();
        public static Bitmap IMStatusDone300 => blank();
        public static Bitmap IMStatusInProgress => blank();
        public static Bitmap IMStatusInProgress300 => blank();
        public static Bitmap IMStatusObsolete => blank();
        public static Bitmap IMStatusObsolete300 => blank();
        public static Bitmap IMStatusToDo => blank();
        public static Bitmap IMStatusToDo300 => blank();
        public static Bitmap IMStatusWaiting => blank();
        public static Bitmap IMStatusWaiting300 => blank();
        /// <summary>
        /// NavigationPane and the page margin names carry no trailing digits, so each comes back at
        /// the default 16 by 16.
        /// </summary>
        public static Bitmap NavigationPane => blank();
        public static Bitmap PageMarginsCustom => blank();
        public static Bitmap PageMarginsModerate => blank();
        public static Bitmap PageMarginsNarrow => blank();
        public static Bitmap PageMarginsNormal => blank();
        public static Bitmap PageMarginsWide => blank();
        public static Bitmap PaperFooterNone => blank();
        public static Bitmap PaperFooterOne => blank();
        public static Bitmap PaperFooterThree => blank();
        public static Bitmap PaperFooterTwo => blank();
        public static Bitmap PaperHeaderNone => blank();
        public static Bitmap PaperHeaderOne => blank();
        public static Bitmap PaperHeaderThree => blank();
        public static Bitmap PaperHeaderTwo => blank();
        /// <summary>
        /// The paper kind names end in the sheet's digit, so A3, A4 and A5 give 3, 4 and 5 pixel
        /// squares; Custom, Executive, Legal, Letter and Tabloid have no digits and get 16.
        /// </summary>
        public static Bitmap PaperKind_A3 => blank();
        public static Bitmap PaperKind_A4 => blank();
        public static Bitmap PaperKind_A5 => blank();
        public static Bitmap PaperKind_Custom => blank();
        public static Bitmap PaperKind_Executive => blank();
        public static Bitmap PaperKind_Legal => blank();
        public static Bitmap PaperKind_Letter => blank();
        public static Bitmap PaperKind_Tabloid => blank();
        public static Bitmap Paste16 => blank();
        public static Bitmap Paste32 => blank();
        public static Bitmap Print16 => blank();
        public static Bitmap Print32 => blank();
        public static Bitmap PrintAllPages32 => blank();
        public static Bitmap PrintCurrentPage32 => blank();
        public static Bitmap PrintCustomPages32 => blank();
        public static Bitmap PrintDuplexLongPageH => blank();
        public static Bitmap PrintDuplexLongPageV => blank();
        public static Bitmap PrintDuplexManual => blank();
        public static Bitmap PrintDuplexShortPageH => blank();
        public static Bitmap PrintDuplexShortPageV => blank();
        public static Bitmap PrintLandscape => blank();
        public static Bitmap PrintPortrait => blank();
        public static Bitmap PrintSeparatedV => blank();
        public static Bitmap PrintSimplexH => blank();
        public static Bitmap PrintSimplexV => blank();
        public static Bitmap PrintSortedH => blank();
        public static Bitmap PrintSortedV => blank();
        public static Bitmap Print_32x => blank();
        public static Bitmap RedoWhite16 => blank();
        public static Bitmap Remove_thin_10x_16x => blank();
        public static Bitmap SLCompletedActivities => blank();
        public static Bitmap Save16 => blank();
        public static Bitmap SaveWhite16 => blank();
        /// <summary>
        /// Only the final digits count here: the match lands on the last "16", giving 16.
        /// "Search_glyph71GrayNoHalo_16x" likewise skips the 71 and yields 16.
        /// </summary>
        public static Bitmap SearchDictionary16x16 => blank();
        public static Bitmap Search_glyph71GrayNoHalo_16x => blank();
        public static Bitmap Send16 => blank();
        public static Bitmap Send32 => blank();
        public static Bitmap ShowMargins16 => blank();
        /// <summary>
        /// The Toolbar names end in "_Win", not digits, so all six are 16 by 16.
        /// </summary>
        public static Bitmap Toolbar_Appearance_Win => blank();
        public static Bitmap Toolbar_Archive_Win => blank();
        public static Bitmap Toolbar_Detail_Area_Win => blank();
        public static Bitmap Toolbar_Initiate_Win => blank();
        public static Bitmap Toolbar_Perform_Win => blank();
        public static Bitmap Toolbar_Plan_Win => blank();
        public static Bitmap UndoWhite16 => blank();
        public static Bitmap User_16x => blank();
        public static Bitmap WarningIcon => blank();
        public static Bitmap Window => blank();
        public static Bitmap WindowRefresh => blank();
        public static Bitmap WindowSave => blank();
        public static Bitmap ZoomToPage16 => blank();
        public static Bitmap ZoomToPageWidth => blank();
        /// <summary>
        /// The flag names end in letters, so all four return 16 by 16 bitmaps.
        /// </summary>
        public static Bitmap flag_high => blank();
        public static Bitmap flag_low => blank();
        public static Bitmap flag_medium => blank();
        public static Bitmap flag_none => blank();
    }
}
