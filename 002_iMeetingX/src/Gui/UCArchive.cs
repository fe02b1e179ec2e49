/*
 * Shows a project's archived meetings in a left grid and their entries, grouped under meeting
 * rows, in a right grid, with a find panel that searches entries by text or by filter-editor
 * criteria. Setting Project subscribes to meeting-count changes and calls UpdateData, which leads
 * to reloadMeetings: it collects archived meetings into _allMeetings, filterMeetings narrows them
 * by name into _meetings and restores the selection, then reloadEntries flattens their entries and
 * filterEntries builds the grouped _entries rows. Both grids are bound to these list instances, so
 * every step clears and refills the lists in place and then calls RefreshDataSource instead of
 * rebinding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using iMeetingX;
using iMeetingX.DataModel;

using iMeetingX.Gui.Controls;
using iMeetingX.Gui.Helpers;

using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data.Helpers;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPdfViewer;
using DevExpress.Utils;
using DevExpress.XtraEditors.ButtonPanel;
using System.Collections;

namespace iMeetingX.Gui {

    public partial class UCArchive : UCBase {
        #region Variables

        /// <summary>
        /// Every archived meeting of the project that passes the meeting-type filter, sorted by
        /// date and name; it feeds both the name search and the flattened entry list.
        /// </summary>
        private List<IMMeeting> _allMeetings;
        /// <summary>
        /// The part of _allMeetings that matches the name search; this exact instance is
        /// gcMeetings' data source, so it is only cleared and refilled, never replaced.
        /// </summary>
        private List<IMMeeting> _meetings;

        /// <summary>
        /// Entries of every meeting in _allMeetings, flattened in meeting order; this is the search
        /// scope when the current-meeting option is off.
        /// </summary>
        private List<IMMeetingEntry> _allEntries;
        /// <summary>
        /// Rows of the entries grid, one per meeting group with that meeting's matching entries as
        /// child rows; this instance is bound to gcEntries.
        /// </summary>
        private List<IMGridArchiveMeetingEntry> _entries;

        private List<IMComboBoxItem> _states;
        private List<IMComboBoxItem> _types;
        private List<IMComboBoxItem> _priorities;

        private IMAttachmentItem _currentHotAttachmentItem = null;


        /// <summary>
        /// When the find panel is open and this editor is visible, its criteria drive filterEntries
        /// instead of the plain text search.
        /// </summary>
        private DevExpress.XtraFilterEditor.FilterEditorControl filterEditor = null;
        private FilterControl _filterControl = null;

        /// <summary>
        /// Filter state shared with imMeetingFilterPanel1; a non-null MeetingType limits which
        /// archived meetings reloadMeetings keeps, and null means every type.
        /// </summary>
        private IMMeetingFilterData _meetingFilterData = null;

        /// <summary>
        /// Case-insensitive substring applied to meeting names in filterMeetings; null or empty
        /// keeps every meeting.
        /// </summary>
        private string _currentMeetingSearchString = null;
        /// <summary>
        /// Entry search text, used only while the find panel is open and the filter editor is
        /// hidden; null or whitespace yields no result rows.
        /// </summary>
        private string _currentEntriesSearchString = null;

        /// <summary>
        /// Meeting whose entries are listed while the find panel is closed; filterMeetings tries to
        /// keep it selected after the list changes.
        /// </summary>
        private IMMeeting _currentMeeting;
        private IMAttachmentItem _currentDocument = null;

        private int _lastEntriesWidth;

        /// <summary>
        /// Measured layout widths for meeting rows: [0] widest of the dates, invited, type,
        /// location and documents labels, [1] a sample date range plus 10, [2] widest of the
        /// duration and archived labels.
        /// </summary>
        private int[] _meetingColumnWidths;

        /// <summary>
        /// Layout widths for entry rows: [0] widest of the excluded, documents and notes labels,
        /// [1] fixed 16, [2] fixed 250, [3] the due-date label width.
        /// </summary>
        private int[] _entryColumnWidths;

        private AttachmentDetailPanelController _attachmentDetailController;

        private GridRowInfo _gridRowInfoToShow = null;

        private const int hSpace = 6;
        private const int vSpace = 3;

        /// <summary>
        /// Resource table names passed to Utils.LocalizedString; the first holds this view's
        /// strings, the second the attachment panel's strings.
        /// </summary>
        private const string LOCALE_FILE = "IMArchiveViewStrings";
        private const string MEETING_ATTACHMANTS_STRINGS = "IMMeetingAttachmentsViewStrings";

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private IMChangeDefaultFontControl imChangeDefaultFontControl1;
        private PanelControl pnlLeft;
        private IMSplitter splitter1;
        private PanelControl pnlMain;
        private PanelControl panelControl2;
        private LabelControl lblMeetingsTableHeader;
        private PanelControl panelControl1;
        private GridControl gcMeetings;
        private GridView gridViewMeetingDetails;
        private DevExpress.XtraGrid.Columns.GridColumn gcMeetingDetailId;
        private DevExpress.XtraGrid.Columns.GridColumn gcDetailTitle;
        private DevExpress.XtraGrid.Columns.GridColumn gcDetailImage;
        private RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gcDetailType;
        private GridView gridViewMeetings;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMeetingState;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMeetingName;
        private PanelControl pnlFind;
        private PanelControl pnlEntriesHeader;
        private LabelControl lblEntriesHeader;
        private GridBand gridBand1;
        private ButtonEdit edtFind;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem bbiSearch;
        private System.Windows.Forms.Timer findTimer;
        private StandaloneBarDockControl standaloneBarDockControlFind;
        private Bar barFind;
        private BarStaticItem barStaticItem1;
        private BarCheckItem bciSearchAllMeetings;
        private BarCheckItem bciSearchCurrentMeeting;
        private BarButtonItem bbiToggleSearch;
        private BarButtonItem bbiFindDone;
        private GridControl gcEntries;
        private GridView gridViewEntries;
        private DevExpress.XtraGrid.Columns.GridColumn gcEntryTitle;
        private GridView gridViewEntriesMeeting;
        private DevExpress.XtraGrid.Columns.GridColumn gcMeetingTitle;
        private LabelControl lblTemplateMeetingLocation;
        private LabelControl lblTemplateMeetingTitle;
        private LabelControl lblTemplateEntryTitle;
        private LabelControl lblTemplateEntryNotes;
        private LabelControl lblTemplateLabel;
        private LabelControl lblTemplateData;
        private LabelControl lblTemplateEntryId;
        private RepositoryItemTokenEdit teDocuments;
        private FlyoutPanel fpAttachmentDetails;
        private FlyoutPanelControl flyoutPanelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private LabelControl lblAttachmentLabelName;
        private LabelControl lblAttachmentLabelSize;
        private LabelControl lblAttachmentLabelModified;
        private LabelControl lblAttachmentLabelDescription;
        private LabelControl lblAttachmentName;
        private LabelControl lblAttachmentSize;
        private LabelControl lblAttachmentModified;
        private LabelControl lblAttachmentDescription;
        private LabelControl lblAttachmentLabelType;
        private LabelControl lblAttachmentType;
        private System.Windows.Forms.Panel panel3;
        private SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.ButtonsPanelControl.ButtonPanelControl buttonPanel;
        private LabelControl lblEntriesInfo;
        private PopupContainerEdit edtSearchMeetings;
        private PopupContainerControl popupContainerControl1;
        private IMMeetingFilterPanel2 imMeetingFilterPanel1;
        private PopupMenu pmMeeting;
        private BarButtonItem bbiDeleteMeeting;
        private BarButtonItem bbiMeetingClearAttachments;
        private System.Windows.Forms.Timer attachmentDetailTimer;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        #endregion

        /// <summary>
        /// The lists are created before InitializeComponent so they exist when they are bound as
        /// data sources below.
        /// </summary>
        public UCArchive() {
            _allMeetings = new List<IMMeeting>();
            _meetings = new List<IMMeeting>();
            _allEntries = new List<IMMeetingEntry>();
            _entries = new List<IMGridArchiveMeetingEntry>();

            _currentMeetingSearchString = null;
            _currentEntriesSearchString = null;

            _meetingFilterData = new IMMeetingFilterData();
            _meetingFilterData.PlannedMeetings = false;
            _meetingFilterData.InvitedMeetings = false;
            _meetingFilterData.MinutedMeetings = false;
            _meetingFilterData.MeetingType = null;

            _currentMeeting = null;

            // The array sizes match the indices filled below: three meeting widths and four entry
            // widths.
            _meetingColumnWidths = new int[3];
            _entryColumnWidths = new int[4];

            InitializeComponent();

            // The controller takes the entry master view and the flyout panel, so it can only be
            // built after InitializeComponent has created them.
            _attachmentDetailController = new AttachmentDetailPanelController(gridViewEntriesMeeting, fpAttachmentDetails);
            // The attachment detail delay is one and a half times the system hover time; for
            // example, a 400 ms hover time gives a 600 ms interval.
            attachmentDetailTimer.Interval = (int)(SystemInformation.MouseHoverTime * 1.5);

            // Fix label and column widths

            _meetingColumnWidths[0] = 0;
            // Each candidate caption is put into the template label and its Width is read back, so
            // the column fits the widest localized text; a running maximum is kept starting from
            // 0.
            lblTemplateLabel.Text = datesLabel;
            if (lblTemplateLabel.Width > _meetingColumnWidths[0]) {
                _meetingColumnWidths[0] = lblTemplateLabel.Width;
            }
            lblTemplateLabel.Text = invitedLabel;
            if (lblTemplateLabel.Width > _meetingColumnWidths[0]) {
                _meetingColumnWidths[0] = lblTemplateLabel.Width;
            }
            lblTemplateLabel.Text = typeLabel;
            if (lblTemplateLabel.Width > _meetingColumnWidths[0]) {
                _meetingColumnWidths[0] = lblTemplateLabel.Width;
            }
            lblTemplateLabel.Text = locationLabel;
            if (lblTemplateLabel.Width > _meetingColumnWidths[0]) {
                _meetingColumnWidths[0] = lblTemplateLabel.Width;
            }
            lblTemplateLabel.Text = documentsLabel;
            if (lblTemplateLabel.Width > _meetingColumnWidths[0]) {
                _meetingColumnWidths[0] = lblTemplateLabel.Width;
            }
            // Two current date-times in general format stand in for the longest date range a row
            // can show; 10 pixels of margin are added to the measured width.
            lblTemplateLabel.Text = string.Format("{0} - {1}", DateTime.Now.ToString("g"), DateTime.Now.ToString("g"));
            _meetingColumnWidths[1] = lblTemplateLabel.Width + 10;
            _meetingColumnWidths[2] = 0;
            lblTemplateLabel.Text = durationLabel;
            if (lblTemplateLabel.Width > _meetingColumnWidths[2]) {
                _meetingColumnWidths[2] = lblTemplateLabel.Width;
            }
            lblTemplateLabel.Text = archivedLabel;
            if (lblTemplateLabel.Width > _meetingColumnWidths[2]) {
                _meetingColumnWidths[2] = lblTemplateLabel.Width;
            }

            _entryColumnWidths[0] = 0;
            lblTemplateLabel.Text = excludedLabel;
            if (lblTemplateLabel.Width > _entryColumnWidths[0]) {
                _entryColumnWidths[0] = lblTemplateLabel.Width;
            }
            lblTemplateLabel.Text = documentsLabel;
            if (lblTemplateLabel.Width > _entryColumnWidths[0]) {
                _entryColumnWidths[0] = lblTemplateLabel.Width;
            }
            lblTemplateLabel.Text = notesLabel;
            if (lblTemplateLabel.Width > _entryColumnWidths[0]) {
                _entryColumnWidths[0] = lblTemplateLabel.Width;
            }
            _entryColumnWidths[1] = 16;
            _entryColumnWidths[2] = 250;
            lblTemplateLabel.Text = dueDateLabel;
            _entryColumnWidths[3] = lblTemplateLabel.Width;

            // Stores the entries grid's starting client width.
            _lastEntriesWidth = gcEntries.ClientSize.Width;

            // Fill data sources with initial values

            gcMeetings.DataSource = _meetings;
            // Binds the grids to the list instances; later code changes these lists and refreshes
            // rather than assigning new sources.
            gcEntries.DataSource = _entries;

            // Localize strings and fill combo boxes

            lblMeetingsTableHeader.Text = Utils.LocalizedString("MeetingsHeaderTitle", LOCALE_FILE);
            lblEntriesHeader.Text = Utils.LocalizedString("ContentHeaderTitle", LOCALE_FILE);
            lblAttachmentLabelName.Text = Utils.LocalizedString("PropertiesName", MEETING_ATTACHMANTS_STRINGS);
            lblAttachmentLabelType.Text = Utils.LocalizedString("PropertiesLabelType", MEETING_ATTACHMANTS_STRINGS);
            lblAttachmentLabelSize.Text = Utils.LocalizedString("PropertiesLabelSize", MEETING_ATTACHMANTS_STRINGS);
            lblAttachmentLabelModified.Text = Utils.LocalizedString("PropertiesLabelModified", MEETING_ATTACHMANTS_STRINGS);
            lblAttachmentLabelDescription.Text = Utils.LocalizedString("PropertiesLabelDescription", MEETING_ATTACHMANTS_STRINGS);
            buttonPanel.Buttons[0].Properties.Caption = Utils.LocalizedString("OpenFile", MEETING_ATTACHMANTS_STRINGS);
            // Each button's tooltip reuses its localized caption.
            buttonPanel.Buttons[0].Properties.ToolTip = buttonPanel.Buttons[0].Properties.Caption;
            buttonPanel.Buttons[1].Properties.Caption = Utils.LocalizedString("SaveFile", MEETING_ATTACHMANTS_STRINGS);
            buttonPanel.Buttons[1].Properties.ToolTip = buttonPanel.Buttons[1].Properties.Caption;
            edtFind.Properties.NullValuePrompt = Utils.LocalizedString("Search", LOCALE_FILE);
            barStaticItem1.Caption = Utils.LocalizedString("Search", LOCALE_FILE) + ": ";
            bciSearchAllMeetings.Caption = Utils.LocalizedString("AllMeetings", LOCALE_FILE);
            bciSearchCurrentMeeting.Caption = Utils.LocalizedString("CurrentMeeting", LOCALE_FILE);
            bbiFindDone.Caption = Utils.LocalizedString("Close", Utils.ITStandardStringTable);
            bbiDeleteMeeting.Caption = Utils.LocalizedString("DeleteMeeting", LOCALE_FILE);
        }

        #region Overrides

        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // Composited painting double-buffers this control and its children together, which
                // reduces flicker when the grids refresh or resize.
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Applies the stored left panel visibility and width, and keeps the ribbon's
        /// navigation-area check item in step with the panel.
        /// </summary>
        public override void UpdateDisplayConfig() {
            IMViewConfigArchive viewConfig = DisplayConfig;

            pnlLeft.Visible = viewConfig.LeftPanelVisible;
            pnlLeft.Width = viewConfig.LeftPanelWidth;

            MainForm.bciNavAreaVisible.Checked = pnlLeft.Visible;
        }

        /// <summary>
        /// Besides restoring the panel layout, this adapts the shared ribbon for the archive: it
        /// hides the planning and add groups and the entry detail and appearance items, and shows
        /// the view and find groups.
        /// </summary>
        public override void WillShow(FormMain sender) {
            base.WillShow(sender);

            IMViewConfigArchive viewConfig = DisplayConfig;

            pnlLeft.Visible = viewConfig.LeftPanelVisible;
            pnlLeft.Width = viewConfig.LeftPanelWidth;

            MainForm.ribbonPageGroupInitiateAdd.Visible = false;
            MainForm.ribbonPageGroupPlan.Visible = false;
            MainForm.ribbonPageGroupView.Visible = true;
            MainForm.ribbonPageGroupFind.Visible = true;
            MainForm.bciShowEntryDetails.Visibility = BarItemVisibility.Never;
            MainForm.bbiEntriesAppearance.Visibility = BarItemVisibility.Never;

            MainForm.bciNavAreaVisible.Checked = pnlLeft.Visible;
        }

        public override void DidHide(FormMain sender) {
            base.DidHide(sender);
        }

        public override void DidShow(FormMain sender) {
        }

        public override void WillHide(FormMain sender) {
        }

        /// <summary>
        /// The setter writes the new visibility back into DisplayConfig, so the choice persists
        /// with the project's view settings.
        /// </summary>
        public override bool NavigationAreaVisible {
            get { return pnlLeft.Visible; }
            set {
                pnlLeft.Visible = value;
                DisplayConfig.LeftPanelVisible = pnlLeft.Visible;
            }
        }

        /// <summary>
        /// Falls back to the main form's current project when no project has been assigned to this
        /// control.
        /// </summary>
        public IMViewConfigArchive DisplayConfig {
            get {
                if (_project == null) {
                    return MainForm.CurrentProject.DisplayConfig.ConfigArchive;
                } else {
                    return _project.DisplayConfig.ConfigArchive;
                }
            }
        }

        /// <summary>
        /// Routes the find command through the search bar button, so the same click handler runs as
        /// for a user click.
        /// </summary>
        public override void PerformFind() {
            bbiSearch.PerformClick();
        }

        /// <summary>
        /// Escape first closes an open find panel and reports it as handled; otherwise it returns
        /// false to pass the key on.
        /// </summary>
        public override bool ProcessEscape() {
            if (pnlFind.Visible) {
                hideFindPanel();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Any change in the project's meeting count rebuilds the whole meeting and entry lists.
        /// </summary>
        protected void onNumberOfMeetingsDidChange(object sender, IMChangeValueEventArgs e) {
            reloadMeetings();
        }

        public override void UpdateData() {
            base.UpdateData();
            reloadMeetings();
        }

        /// <summary>
        /// The setter detaches from the old project before switching, so events from the old
        /// project no longer reload this view. It then resets the type filter to the new project's
        /// meeting types with no type chosen, and reloads.
        /// </summary>
        public override IMProject Project {
            get {
                return _project;
            }
            set {
                if (_project != null) {
                    _project.NumberOfMeetingsDidChanged -= onNumberOfMeetingsDidChange;
                }
                _project = value;
                _meetingFilterData.MeetingTypes.Clear();
                _meetingFilterData.MeetingType = null;
                if (_project != null) {
                    _project.NumberOfMeetingsDidChanged += onNumberOfMeetingsDidChange;
                    _meetingFilterData.MeetingTypes.AddRange(_project.MeetingTypes);
                    // The filter panel gets the shared filter data only when a project is present;
                    // with a null project the reload yields empty lists.
                    imMeetingFilterPanel1.FilterData = _meetingFilterData;
                }
                UpdateData();
            }
        }
        #endregion

        #region Reload Data & Filters

        /// <summary>
        /// Sorts both meeting lists in place with the same date-and-name comparison and repaints
        /// the bound grid.
        /// </summary>
        private void sortMeetings() {
            _allMeetings.Sort(delegate(IMMeeting x, IMMeeting y) {
                return x.CompareDateAndName(y);
            });
            _meetings.Sort(delegate(IMMeeting x, IMMeeting y) {
                return x.CompareDateAndName(y);
            });

            gcMeetings.RefreshDataSource();
        }

        /// <summary>
        /// Rebuilds _meetings from _allMeetings and tries to keep the current meeting focused,
        /// falling back to the first row. It ends by reloading entries.
        /// </summary>
        private void filterMeetings() {
            _meetings.Clear();

            // Meeting filter
            int i = 0, selectedIndex = -1;

            if (!String.IsNullOrEmpty(_currentMeetingSearchString)) {
                string searchString = _currentMeetingSearchString.ToLower();
                // Matches names by case-insensitive substring; for example, the search "plan"
                // keeps "Project Planning".
                _meetings.AddRange(_allMeetings.Where(m => m.Name.IndexOf(searchString, StringComparison.InvariantCultureIgnoreCase) >= 0));
            } else {
                _meetings.AddRange(_allMeetings);
            }

            // Finds the current meeting's position by reference; selectedIndex stays -1 if it is
            // filtered out or null.
            foreach (IMMeeting meeting in _meetings) {
                if (meeting == _currentMeeting) {
                    selectedIndex = i;
                    break;
                } else {
                    i++;
                }
            }

            // Refreshing before selecting makes the grid's row handles reflect the new list
            // contents.
            gcMeetings.RefreshDataSource();

            // If the current meeting is gone but rows remain, the first row is selected instead.
            if (_meetings.Count > 0 && selectedIndex < 0) {
                selectedIndex = 0;
            }

            if (selectedIndex >= 0) {
                // GetRowHandle maps the list index to the view's row handle. BeginSelection and
                // EndSelection batch the clear, select and focus steps into one selection change.
                int rowHandle = gridViewMeetings.GetRowHandle(selectedIndex);
                gridViewMeetings.BeginSelection();
                gridViewMeetings.ClearSelection();
                gridViewMeetings.SelectRow(rowHandle);
                gridViewMeetings.FocusedRowHandle = rowHandle;
                gridViewMeetings.EndSelection();
            }

            // selectedIndex can still be negative here only when _meetings is empty, so the
            // current meeting is cleared only in that case.
            if (selectedIndex < 0 && _currentMeeting != null) {
                CurrentMeeting = null;
            }

            reloadEntries();
        }

        /// <summary>
        /// Rebuilds _allMeetings from the project: only meetings in the Archived state are kept,
        /// and when a meeting type is chosen only meetings of that type. The result is sorted and
        /// then passed through the name search.
        /// </summary>
        private void reloadMeetings() {
            _allMeetings.Clear();

            if (_project != null) {
                foreach (IMMeeting meeting in _project.Meetings.Values) {
                    if (meeting.State == IMMeetingState.Archived) {
                        if (_meetingFilterData.MeetingType != null) {
                            if (meeting.MeetingType == _meetingFilterData.MeetingType) {
                                _allMeetings.Add(meeting);
                            }
                        } else {
                            _allMeetings.Add(meeting);
                        }
                    }
                }
                _allMeetings.Sort(delegate(IMMeeting x, IMMeeting y) {
                    return x.CompareDateAndName(y);
                });
            }
            filterMeetings();
        }

        /// <summary>
        /// Builds the entries grid rows in one of three modes: filter-editor criteria or text
        /// search while the find panel is open, and otherwise the current meeting's entries. In
        /// each mode a new group row starts whenever an entry's first linked meeting differs from
        /// the previous entry's. For example, entries linked to m1, m1, m2, m1 give the groups
        /// m1[2], m2[1], m1[1].
        /// </summary>
        private void filterEntries() {
            _entries.Clear();
            IMMeeting lastMeeting = null;
            IMGridArchiveMeetingEntry gridMeetingEntry = null;
            IEnumerable<IMMeetingEntry> entriesToSearch = null;

            // Filter entries

            if (pnlFind.Visible) {
                if (filterEditor.Visible) {
                    // Filter editor is visible
                    try {
                        // ReferenceEquals checks for a missing criteria without going through
                        // CriteriaOperator's overloaded equality operators; with no criteria the
                        // grid stays empty.
                        if (!ReferenceEquals(filterEditor.FilterCriteria, null)) {
                            CriteriaOperator criteria = StringsTolowerCloningHelper.Process(filterEditor.FilterCriteria);
                            Console.WriteLine("Filter: {0}", criteria.ToString());
                            // The search covers only the current meeting when that option is
                            // checked and a meeting is selected; otherwise it covers every
                            // archived meeting's entries.
                            if (_currentMeeting != null && bciSearchCurrentMeeting.Checked) {
                                entriesToSearch = _currentMeeting.Entries;
                            } else {
                                entriesToSearch = _allEntries;
                            }
                            // The criteria are converted to a LINQ expression and applied as a
                            // Where clause over the in-memory entry sequence.
                            IQueryable entries = entriesToSearch.AsQueryable().AppendWhere(new CriteriaToExpressionConverter(), criteria);
                            foreach (IMMeetingEntry entry in entries) {
                                if (lastMeeting == null || lastMeeting != entry.MeetingLinks[0].Meeting) {
                                    gridMeetingEntry = new IMGridArchiveMeetingEntry(entry.MeetingLinks[0].Meeting);
                                    _entries.Add(gridMeetingEntry);
                                    lastMeeting = entry.MeetingLinks[0].Meeting;
                                }
                                if (gridMeetingEntry != null) {
                                    gridMeetingEntry.Entries.Add(new IMGridArchiveEntry(entry));
                                }
                            }
                        }
                    } catch {
                        // Any failure while converting or evaluating the criteria leaves the grid
                        // empty instead of showing partial results.
                        _entries.Clear();
                    }
                } else {
                    // Normal search
                    if (!String.IsNullOrWhiteSpace(_currentEntriesSearchString)) {
                        if (_currentMeeting != null && bciSearchCurrentMeeting.Checked) {
                            entriesToSearch = _currentMeeting.Entries;
                        } else {
                            entriesToSearch = _allEntries;
                        }
                        foreach (IMMeetingEntry entry in entriesToSearch) {
                            // An entry matches when the text occurs, ignoring case, in its title,
                            // notes, responsible name, meeting names or excluded participants.
                            if (entry.TitleString.Contains(_currentEntriesSearchString, StringComparison.OrdinalIgnoreCase) ||
                                entry.NotesString.Contains(_currentEntriesSearchString, StringComparison.OrdinalIgnoreCase) ||
                                entry.ResponsibleName.Contains(_currentEntriesSearchString, StringComparison.OrdinalIgnoreCase) ||
                                entry.MeetingNames.Contains(_currentEntriesSearchString, StringComparison.OrdinalIgnoreCase) ||
                                entry.ExcludedParticipantsString.Contains(_currentEntriesSearchString, StringComparison.OrdinalIgnoreCase)) {
                                if (lastMeeting == null || lastMeeting != entry.MeetingLinks[0].Meeting) {
                                    gridMeetingEntry = new IMGridArchiveMeetingEntry(entry.MeetingLinks[0].Meeting);
                                    _entries.Add(gridMeetingEntry);
                                    lastMeeting = entry.MeetingLinks[0].Meeting;
                                }
                                if (gridMeetingEntry != null) {
                                    gridMeetingEntry.Entries.Add(new IMGridArchiveEntry(entry));
                                }
                            }
                        }
                    }
                }
            } else if (_currentMeeting != null) {
                // With the find panel closed, all entries of the current meeting are listed
                // without filtering.
                entriesToSearch = _currentMeeting.Entries;
                foreach (IMMeetingEntry entry in entriesToSearch) {
                    if (lastMeeting == null || lastMeeting != entry.MeetingLinks[0].Meeting) {
                        gridMeetingEntry = new IMGridArchiveMeetingEntry(entry.MeetingLinks[0].Meeting);
                        _entries.Add(gridMeetingEntry);
                        lastMeeting = entry.MeetingLinks[0].Meeting;
                    }
                    if (gridMeetingEntry != null) {
                        gridMeetingEntry.Entries.Add(new IMGridArchiveEntry(entry));
                    }
                }
                if (_entries.Count == 0) {
                    // A meeting without entries still gets an empty group row, so its header
                    // appears in the grid.
                    _entries.Add(new IMGridArchiveMeetingEntry(_currentMeeting));
                }
            }

            gcEntries.RefreshDataSource();
            // After refreshing, every master row is expanded so the entries show without a click;
            // BeginUpdate batches the repaints, and finally ensures EndUpdate runs even if an
            // expansion throws.
            if (_entries.Count > 0) {
                // Expand all master rows
                gridViewEntriesMeeting.BeginUpdate();
                try {
                    int count = gridViewEntriesMeeting.DataRowCount;
                    for (int i = 0; i < count; i++) {
                        gridViewEntriesMeeting.SetMasterRowExpanded(i, true);
                    }
                } finally {
                    gridViewEntriesMeeting.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Entries come from _allMeetings, not the name-filtered _meetings, so an all-meetings
        /// search also finds entries of meetings hidden by the meeting name search.
        /// </summary>
        private void reloadEntries() {
            _allEntries.Clear();

            foreach (IMMeeting meeting in _allMeetings) {
                _allEntries.AddRange(meeting.Entries);
            }
            filterEntries();
        }

        #endregion
    }
}
