/*
 * Holds the state the Perform view's partial class shares. The project's meetings and entries are
 * each kept twice: a full list and the shown list, which is what the grid binds to. The smart
 * lists are kept as one list of rows, each carrying its filter and entry count. It also keeps the
 * inspected entry, the selected meeting or smart list, what the next print or send should use, and
 * three flags that stop the view's event handlers from reacting to its own updates. Small row
 * types wrap model objects for the grids. IMMeetingEntryDetail exposes an entry's values as
 * columns and reads them from the wrapped entry on each access.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using iMeetingX.DataModel;

namespace iMeetingX.Gui
{
    // The fields the designer (UCPerform.cs and UCPerform*.Designer.cs) and the view's parts use, and the
    // small types only this view needs.
    public partial class UCPerform
    {
        /// <summary>
        /// Name of the string table that Translator reads. UCPerformBarItemExtensions passes the
        /// same name as a literal, so the two must be changed together.
        /// </summary>
        private const string LOCALE_FILE = "IMPerformViewStrings";

        /// <summary>
        /// _allMeetings holds the active meetings that pass the meeting filter, sorted. _meetings
        /// is the part of it whose name contains the search text, and it is the meetings grid's
        /// data source. UpdateMeetings refills the first list and InitMeetings the second.
        /// </summary>
        private List<IMMeeting> _allMeetings = new List<IMMeeting>(), _meetings = new List<IMMeeting>();
        /// <summary>
        /// Rows of the smart lists grid, rebuilt in place by LoadFilter: the standard lists come
        /// first, then the project's custom ones.
        /// </summary>
        private List<IMMeetingFilterItemEntry> _filters = new List<IMMeetingFilterItemEntry>();
        /// <summary>
        /// _allEntries holds every entry of the current meeting or smart list, in sort order.
        /// _entries is what the find text leaves of it and is bound to the entries grid. Both hold
        /// wrappers, so a grid row maps back to its entry through IMMeetingEntryDetail.Entry.
        /// </summary>
        private List<DC.IMMeetingEntryDetail> _allEntries = new List<DC.IMMeetingEntryDetail>(), _entries = new List<DC.IMMeetingEntryDetail>();
        /// <summary>
        /// Rows of the inspector's meeting links grid for _currentEntry, rebuilt by
        /// ReloadMeetingLinks.
        /// </summary>
        private List<MeetingLinkRow> _meetingLinks = new List<MeetingLinkRow>();
        /// <summary>
        /// Recipients that SendMeetingMinutes picks for the send modes. GetPrintData hands the
        /// print view a new list built from this one, so clearing it for a later send leaves the
        /// earlier list unchanged.
        /// </summary>
        private List<IMParticipant> _currentParticipantsForSend = new List<IMParticipant>();
        /// <summary>
        /// Meeting type and the planned, invited and minuted switches that the meeting filter panel
        /// edits and MeetingPassesFilter reads. Its type list is refilled when the project changes.
        /// </summary>
        private Controls.IMMeetingFilterData _meetingFilterData = new Controls.IMMeetingFilterData();
        /// <summary>
        /// _currentMeeting is the meeting that is the source of the entries list; it is null when a
        /// smart list, or nothing, is the source. _printMeeting is the meeting chosen for the next
        /// print or send, and GetPrintData clears it after use.
        /// </summary>
        private IMMeeting _currentMeeting, _printMeeting;
        /// <summary>
        /// The entry the inspector shows, looked up by uid in UpdateEntryInspector; null hides the
        /// inspector.
        /// </summary>
        private IMMeetingEntry _currentEntry;
        /// <summary>
        /// The smart list open in the filter editor. While it is set and the editor is visible,
        /// FilterPredicate counts and lists entries with the editor's criteria instead of the
        /// stored ones.
        /// </summary>
        private IMMeetingEntryFilter _editedFilter;
        /// <summary>
        /// The attachment the flyout was last shown for, so moving the mouse within the same row
        /// does not show the flyout again.
        /// </summary>
        private IMAttachmentItem _flyoutAttachment;
        private FilterControl _filterControl;
        /// <summary>
        /// The memo editor holding typed text that is not yet validated; editTimer_Tick validates
        /// it and then clears this field.
        /// </summary>
        private MemoEdit _currentMemoEdit;
        /// <summary>
        /// Chooses what GetPrintData hands the print view; it is reset to PrintReport after each
        /// use.
        /// </summary>
        private IMPrintMode _printMode;
        /// <summary>
        /// The trimmed meeting search text. Empty matches every named meeting, since IndexOf of an
        /// empty string returns 0.
        /// </summary>
        private string _currentMeetingSearchString = "";
        /// <summary>
        /// _inInitProps is set while code fills the editors, so their change and validate handlers
        /// do not write the values back. _ignoreReload is set while this view changes entries
        /// itself, so the project's change events do not reload in the middle of a change.
        /// _selecting is set while code selects grid rows, so the selection handlers do not call
        /// SelectSource again.
        /// </summary>
        private bool _inInitProps, _ignoreReload, _selecting;
        /// <summary>
        /// Container of designer components, released by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Row handle of the row highlighted as a drop target, and row handle of the entry row
        /// under the mouse; InvalidRowHandle means none.
        /// </summary>
        private int _dropRowHandle = GridControl.InvalidRowHandle, _hotEntryRow = GridControl.InvalidRowHandle;

        /// <summary>
        /// The designer's bars, menus, bar items, grids, editors and panels; the handlers part
        /// refers to them by these names.
        /// </summary>
        private Bar barMeetingsCommands, bar6, BarEntryCommands, AttachmentCommands;
        private BarButtonItem bbiMeetingArchive, bbiMeetingDelete, bbiMeetingOptions, bbiMeetingSendMeetingMinutes, bbiMeetingPrintMeetingMinutes, bbiFilterAdd, bbiFilterDelete, bbiFilterOptions, bbiFilterEdit, bbiFilterToggleDisplaySettings, bbiEntryAdd, bbiEntryAddActivity, bbiEntryAddDecision, bbiEntryAddNote, bbiEntryAddRequirement, bbiEntryDelete, bbiEntriesRefresh, bbiEntryOptions, bbiEntryDuplicate, bbiEntrySendEntries, bbiEntryPrintEntries, bbiEntriesExport, bbiEntryShowLog, bbiEntryClearChangeLog, bbiEntryTypeActionItem, bbiEntryTypeDecision, bbiEntryTypeNote, bbiEntryTypeRequirement, bbiEntryStateWaiting, bbiEntryStateOpen, bbiEntryStateInProgress, bbiEntryStateDone, bbiEntryStateObsolete, bbiEntryPriorityNone, bbiEntryPriorityLow, bbiEntryPriorityNormal, bbiEntryPriorityHigh, bbiEntryFollowUpToday, bbiEntryFollowUpTomorrow, bbiEntryFollowUpThisWeek, bbiEntryFollowUpNextWeek, bbiEntryFollowUpNoDate, bbiEntriesAppearence, bbiAttachmentAdd, bbiAttachmentRemove, bbiAttachmentOptions, bbiEntryAttachmentAdd, bbiEntryAttachmentOpen, bbiEntryAttachmentSaveAs, bbiEntryAttachmentProps, bbiEntryAttachmentRemove, bbiAttachmentSaveAs, bbiAttachmentOpen, bbiParticipantShow, bbiEntryAddAttachment, bbiAttachmentProps, bbiAttachmentProperties, bbiParticipantStatePresent, bbiParticipantStateAbsent, bbiParticipantStateAbsentUnexcused, bbiParticipantSendMeetingMinutes, bbiAddOneDay, bbiAddOneWeek, bbiAddOneMonth, bbiShowAgendaItemProps;
        private BarDockControl barDockControlTop, barDockControlBottom, barDockControlLeft, barDockControlRight;
        private BarManager barManager1;
        private BarSubItem bsiEntryType, bsiEntryState, bsiEntryPriority, bsiEntryFollowUp, bsiParticipantState;
        private ButtonEdit edtFind;
        private DateEdit edtEntryDueDate, edtEntryStartDate;
        private DevExpress.XtraEditors.ButtonsPanelControl.ButtonPanelControl buttonPanel;
        private FlyoutPanel fpAttachmentDetails;
        private FlyoutPanelControl flyoutPanelControl1;
        private FolderBrowserDialog folderBrowserDialog1;
        private GridColumn gcMeetingDetailId, gcDetailTitle, gcDetailImage, gcDetailType, gridColumnMeetingState, gridColumnMeetingName, gcEntriesCount, gcFilterImage, gcFilterTitle, gcFilterCount, gcEntryType, gcEntryTitle, gcEntryPriority, gcEntryState, gcEntryGTDGroupId, gcEntryPrototypeEnabled, gcEntryPrototypeDisabled, gcEntryUid, gcEntryMeetingLink, gcAttachmentIcon, gcAttachmentName, gcMeetingLinkCheck, gcMeetingLinkName, gcMeetingLinkAgenda, gcMeetingLinkGroupId;
        private GridControl gcMeetings, gcFilters, gcEntries, gcEntryAttachments, gcMeetingLinks;
        private GridView gridViewMeetingDetails, gridViewMeetings, gridViewFilters, gridViewEntryAttachments, gridViewMeetingLinks;
        private ImageComboBoxEdit cbxEntryPriority, cbxEntryState, cbxEntryType;
        private ImageList imageList1;
        private LabelControl lblMeetingsTableHeader, lblFiltersTableHeader, lblEntriesHeader, lblMeetingsStatus, lblEntryLastChange, lblInspectorLastChange, lblEntryCreated, lblInspectorCreated, lblInspectorDueDate, lblInspectorStartDate, lblInspectorPriority, lblInspectorResponsible, lblInspectorType, lblInspectorState, lblEntryInspectorState;
        private LookUpEdit cbxEntryResponsible;
        private MemoEdit edtEntryDescription, edtEntryTitle;
        private OpenFileDialog openFileDialog1;
        private Panel panel3, pnlInspector;
        private PanelControl pnlLeft, pnlMeetings, panelControl1, panelControl2, pnlFilter, panelControl6, pnlMain, pnlEntriesFooter, pnlFilterEditor, pnlFind, pnlEntriesHeader, panelRight;
        private PopupContainerControl popupContainerControl1;
        private PopupContainerEdit edtSearchMeetings;
        private PopupMenu pmMeetings, pmFilters, pmAddEntry, pmEntries, pmEntryAttachments, pmAttachment, pmParticipant, pmDateMove, pmAgendaItem;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private RepositoryItemPictureEdit repositoryItemPictureEdit2, repositoryItemPictureEdit1;
        private SaveFileDialog saveFileDialog1;
        private SeparatorControl separatorControl1, separatorControl2;
        private SimpleButton btnFilterEditorDone, btnFindDone;
        private StandaloneBarDockControl standaloneBarDockMeetings, standaloneBarDockFilters, standaloneBarDockControl1, standaloneBarDockAttachments;
        private System.Windows.Forms.Timer editTimer, findTimer;
        private TableLayoutPanel tableLayoutPanel4;
        private TextEdit edtFilterName;
        private iMeetingX.Gui.Controls.IMChangeDefaultFontControl imChangeDefaultFontControl1;
        private iMeetingX.Gui.Controls.IMCollapseablePanel pnlInspectorAttachments, pnlInspectorMeetingLinks, pnlInspectorInformation, pnlInspectorDescription, pnlInspectorTitle;
        /// <summary>
        /// The entries view is the project's own view type; SelectRow and the drag helpers accept
        /// it as a GridView, so it derives from GridView.
        /// </summary>
        private iMeetingX.Gui.Controls.IMMeetingEntryGrid gridViewEntries;
        private iMeetingX.Gui.Controls.IMMeetingFilterPanel imMeetingFilterPanel1;
        private iMeetingX.Gui.Controls.IMSplitter splitter3, splitter1, splitter2;

        /// <summary>
        /// Releases the designer's components only when disposing managed resources, then lets the
        /// base control release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Translates a key of the Perform view's string table.</summary>
        static class Translator
        {
            /// <summary>
            /// Looks the key up in the LOCALE_FILE table through Utils.LocalizedString.
            /// </summary>
            public static string Translate(string key) { return Utils.LocalizedString(key, LOCALE_FILE); }
        }

        // Rows of the constructor's filter type table; Spacer is an empty line.
        enum FilterSearchType { Attachment, Requirement, Activity, Decision, Note, Spacer }

        /// <summary>
        /// What ApplyFilter does with a smart list: create one and open the editor on it, open the
        /// editor on the focused one, or delete the focused one after a confirmation.
        /// </summary>
        enum IMFilterFunction { New, Edit, Delete }

        /// <summary>
        /// Passed to UpdateEntriesCount. Only Delete makes a difference there: it clears the
        /// inspected entry when the uid matches.
        /// </summary>
        enum MeetingEntryAction { Add, Delete, UndoDelete }

        /// <summary>A row of the smart lists grid: a standard or custom filter and the number of entries it finds.</summary>
        class IMMeetingFilterItemEntry
        {
            /// <summary>
            /// The wrapped filter. Title reads through to it, so the row never holds a stale copy
            /// of the name.
            /// </summary>
            public IMMeetingEntryFilter Filter;
            public Image Image { get; set; }
            public string Title { get { return Filter.Title; } }
            /// <summary>
            /// Entries the filter finds, filled by LoadFilterCounts; the grid leaves a zero blank.
            /// </summary>
            public int Count { get; set; }
        }

        /// <summary>A row of a meeting's detail level: a participant (0), an agenda item (1) or an attachment (2).</summary>
        class MeetingDetailRow
        {
            /// <summary>
            /// The participant, agenda item or attachment itself. The popup and double-click
            /// handlers test its type to choose what to do.
            /// </summary>
            public object Item;
            /// <summary>
            /// Kind 0, 1 or 2. The details view groups on it, and its group row drawing clamps the
            /// value into that range to pick a caption.
            /// </summary>
            public int DetailTypeAsInt { get; set; }
            /// <summary>
            /// Position within its own kind. Each kind counts from 1, so participants, agenda items
            /// and attachments are numbered separately.
            /// </summary>
            public int Number;
            public string Title { get; set; }
            public string Description { get; set; }
            public Image Image { get; set; }
        }

        /// <summary>A row of the inspector's meeting links: a meeting, whether the entry is linked to it and to which agenda item.</summary>
        class MeetingLinkRow
        {
            public IMMeeting Meeting;
            public bool Checked { get; set; }
            public string Title { get { return Meeting.DisplayName; } }
            /// <summary>
            /// Display name of the linked agenda item, or empty when there is none. The agenda
            /// handler looks the item up again by this name.
            /// </summary>
            public string SelectedAgendaString { get; set; }
            /// <summary>
            /// Linked rows get group 0 and the others group 1. The grid sorts the groups ascending,
            /// so linked meetings come first under the LinkedMeetings caption and the rest come
            /// under OtherMeetings.
            /// </summary>
            public int GroupId { get { return Checked ? 0 : 1; } }
        }
    }
}

namespace iMeetingX.DC
{
    /// <summary>A row of the Perform view's entries grid: a meeting entry with the values its columns show.</summary>
    public class IMMeetingEntryDetail
    {
        /// <summary>
        /// Every property reads the wrapped entry on each access, so a changed entry shows its new
        /// values on repaint without a new row.
        /// </summary>
        public IMMeetingEntryDetail(IMMeetingEntry entry) { Entry = entry; }
        public IMMeetingEntry Entry { get; private set; }
        /// <summary>
        /// The uid in int form, which the view passes between methods as entryId;
        /// UpdateEntryInspector casts it back to ulong for the lookup.
        /// </summary>
        public int EntryId { get { return (int)Entry.Uid; } }
        public ulong Uid { get { return Entry.Uid; } }
        public int AgendaItemId { get { return Entry.AgendaItemId; } }
        /// <summary>
        /// False for archived entries.
        /// </summary>
        public bool IsTypeTransformable { get { return !Entry.Archived; } }
        public string State { get { return Entry.State.ToString(); } }
        public string Title { get { return Entry.TitleString; } }
        public string Description { get { return Entry.Notes; } }
        public string ResponsibleName { get { return Entry.ResponsibleName; } }
        public string MeetingNames { get { return Entry.MeetingNames; } }
        public int GTDGroup { get { return Entry.GTDGroup; } }
        /// <summary>
        /// The int forms of type, priority and state, the same values the inspector's combo boxes
        /// hold.
        /// </summary>
        public int EntryType { get { return Entry.TypeInt; } }
        public int EntryPriority { get { return Entry.PriorityInt; } }
        public int EntryState { get { return Entry.StateInt; } }
        public Image TypeImage { get { return Entry.TypeImage; } }
        public Image PriorityImage { get { return Entry.PriorityImage; } }
        public Image StateImage { get { return Entry.StateImage; } }
    }
}
