/*
 * Holds the archive screen's localized captions and its default view settings as static fields,
 * which the rest of the class shares. Every caption is looked up by key in the same
 * "IMArchiveViewStrings" resource table through Utils.LocalizedString.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

using iMeetingX.DataModel;
using iMeetingX.Gui.Helpers;
using DevExpress.XtraPdfViewer;
using DevExpress.Pdf;

namespace iMeetingX.Gui {
    public partial class UCArchive : UCBase {
        /// <summary>
        /// Static initializers run once, the first time the type is used, so these captions keep
        /// the language that was current then for the rest of the process.
        /// </summary>
        private static string datesLabel = Utils.LocalizedString("Date", "IMArchiveViewStrings");
        private static string durationLabel = Utils.LocalizedString("Duration", "IMArchiveViewStrings");
        private static string invitedLabel = Utils.LocalizedString("Invited", "IMArchiveViewStrings");
        private static string archivedLabel = Utils.LocalizedString("Archived", "IMArchiveViewStrings");
        private static string typeLabel = Utils.LocalizedString("Type", "IMArchiveViewStrings");
        private static string locationLabel = Utils.LocalizedString("Location", "IMArchiveViewStrings");
        private static string documentsLabel = Utils.LocalizedString("Documents", "IMArchiveViewStrings");
        private static string entriesLabel = Utils.LocalizedString("Entries", "IMArchiveViewStrings");
        private static string dueDateLabel = Utils.LocalizedString("DueDate", "IMArchiveViewStrings");
        private static string excludedLabel = Utils.LocalizedString("Excluded", "IMArchiveViewStrings");
        private static string notesLabel = Utils.LocalizedString("Notes", "IMArchiveViewStrings");
        /// <summary>
        /// These captions come from the same resource table, so a missing key there affects them in
        /// the same way as the labels above.
        /// </summary>
        private static string emptyResponseableText = Utils.LocalizedString("NoResponsibleAssigned", "IMArchiveViewStrings");
        private static string emptyExcludedText = Utils.LocalizedString("NoParticipantsExcluded", "IMArchiveViewStrings");
        private static string emptyNotesText = Utils.LocalizedString("NoNotes", "IMArchiveViewStrings");
        private static string emptyDueDateText = Utils.LocalizedString("NoDueDate", "IMArchiveViewStrings");
        /// <summary>
        /// A single instance is shared by every UCArchive, so any change made to it is seen by all
        /// archive screens.
        /// </summary>
        private static IMViewConfigArchive archiveDefaultConfig = new IMViewConfigArchive();
    }
}
