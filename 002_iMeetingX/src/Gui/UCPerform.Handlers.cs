/*
 * The Perform view's own logic: what FormMain reads and calls, the loading of smart lists, meetings
 * and entries from the project, and the handlers the designer wires. Every change goes through an
 * IMProject operation with an undo name; the project's change events reload the grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using iMeetingX.DataModel;
using iMeetingX.DC;
using iMeetingX.Gui.Controls;
using iMeetingX.Gui.Helpers;
using iMeetingX.Gui.Views;
using iMeetingX.Properties;

namespace iMeetingX.Gui
{
    public partial class UCPerform
    {
        /// <summary>
        /// Keys of the standard smart lists, in the order LoadFilter lists them ahead of the custom
        /// ones. StandardFilter also uses each key as the list's title key and as the name of its
        /// stored view settings.
        /// </summary>
        static readonly string[] StandardFilterNames = { "SmartListAllOpenActivities", "SmartListOverdue", "SmartListMyOpenActivities", "SmartListOtherOpenActivities" };
        /// <summary>
        /// The view setting keys. ApplyEntriesAppearance copies them into _view, and
        /// SwitchDisplaySettings copies them into a smart list's own settings. A new setting must
        /// be added here for either copy to carry it.
        /// </summary>
        static readonly string[] ViewKeys = { "EntriesSortKey", "EntriesSortAscending", "EntriesShowWholeTitle", "EntriesShowMeetings", "EntriesShowDescription", "EntriesGroupByDate", "EntriesMaxMeetings", "EntriesMaxDescriptionLines" };
        /// <summary>
        /// Standard filter objects cached by name. Each keeps its identity across LoadFilter calls,
        /// so a reference comparison with _currentFilter still finds its row. The cache is cleared
        /// when the project changes.
        /// </summary>
        readonly Dictionary<string, IMMeetingEntryFilter> _standardFilters = new Dictionary<string, IMMeetingEntryFilter>();
        /// <summary>
        /// Working copy of the settings in effect, refreshed by ApplyEntriesAppearance. Sorting,
        /// preview lines and row heights read it rather than the stored settings.
        /// </summary>
        EntryFilterViewSettings _view = new EntryFilterViewSettings();
        /// <summary>
        /// The meeting detail row the last popup menu or double click was on; the participant and
        /// agenda item commands read it.
        /// </summary>
        MeetingDetailRow _popupDetail;

        #region What FormMain reads and calls
        public IMMeeting CurrentMeeting { get { return _currentMeeting; } }
        public IMMeetingEntryFilter CurrentFilter { get { return _currentFilter; } }
        /// <summary>
        /// Each setting reads and writes through GetViewValue and SetViewValue. It goes to the
        /// current smart list's own settings when that list has them, and to the view's display
        /// config otherwise. The getters cast, so the stored value must have the property's type.
        /// </summary>
        public bool EntriesShowDescription { get { return (bool)GetViewValue("EntriesShowDescription"); } set { SetViewValue("EntriesShowDescription", value); } }
        public int EntriesMaxDescriptionLines { get { return (int)GetViewValue("EntriesMaxDescriptionLines"); } set { SetViewValue("EntriesMaxDescriptionLines", value); } }
        public bool EntriesShowMeetings { get { return (bool)GetViewValue("EntriesShowMeetings"); } set { SetViewValue("EntriesShowMeetings", value); } }
        public int EntriesMaxMeetings { get { return (int)GetViewValue("EntriesMaxMeetings"); } set { SetViewValue("EntriesMaxMeetings", value); } }
        public bool EntriesShowWholeTitle { get { return (bool)GetViewValue("EntriesShowWholeTitle"); } set { SetViewValue("EntriesShowWholeTitle", value); } }
        public bool EntriesGroupByDate { get { return (bool)GetViewValue("EntriesGroupByDate"); } set { SetViewValue("EntriesGroupByDate", value); } }
        public bool EntriesSortAscending { get { return (bool)GetViewValue("EntriesSortAscending"); } set { SetViewValue("EntriesSortAscending", value); } }
        public string EntriesSortKey { get { return (string)GetViewValue("EntriesSortKey"); } set { SetViewValue("EntriesSortKey", value); } }

        /// <summary>
        /// Falls back to the main form's project while _project is not set, and gives null when
        /// neither exists.
        /// </summary>
        IMProject CurrentProject { get { return _project ?? (MainForm == null ? null : MainForm.CurrentProject); } }

        /// <summary>
        /// Needs a project: with none, reading this throws, so callers check CurrentProject first.
        /// </summary>
        public IMViewConfigPerform DisplayConfig { get { return CurrentProject.DisplayConfig.ConfigPerform; } }

        /// <summary>The view settings the current smart list keeps for itself, null when it uses the view's.</summary>
        EntryFilterViewSettings GridUserDefault { get { return _currentFilter == null ? null : _currentFilter.CustomViewSettings; } }

        object GetViewValue(string key)
        {
            EntryFilterViewSettings settings = GridUserDefault;
            // Exactly one source answers. When a smart list has its own settings, a key is never
            // looked up in the display config.
            return settings != null ? settings.ValueForKey(key) : DisplayConfig.ValueForKey(key);
        }

        void SetViewValue(string key, object value)
        {
            // An unchanged value returns here, so no undo step is recorded and the entries list is
            // not rebuilt.
            if (Equals(GetViewValue(key), value)) return;
            EntryFilterViewSettings settings = GridUserDefault;
            // Both paths change the value through the project so it can be undone; the action name
            // set next labels that undo step.
            if (settings != null)
                CurrentProject.ChangeEntryFilterViewConfig(settings, key, value);
            else
                CurrentProject.ChangeDisplayConfig(DisplayConfig, key, value);
            CurrentProject.UndoManager.SetActionName(Translator.Translate("UndoEntriesAppearance"));
            // Rebuilds _view and the entries list so the new value shows at once.
            ApplyEntriesAppearance();
        }

        /// <summary>Gives the current smart list its own copy of the view settings, or drops it.</summary>
        void SwitchDisplaySettings(object sender)
        {
            if (_project == null || _currentFilter == null) return;
            EntryFilterViewSettings settings = null;
            // Works as a toggle. A list without its own settings gets a copy of the current value
            // of every ViewKeys key, so its look does not change at the switch. A list that has
            // its own settings gets null and falls back to the view's settings.
            if (_currentFilter.CustomViewSettings == null)
            {
                settings = new EntryFilterViewSettings();
                foreach (string key in ViewKeys)
                    settings.SetValueForKey(key, DisplayConfig.ValueForKey(key));
            }
            // Stored as an undoable change of the filter's CustomViewSettings property.
            _project.ChangeEntryFilter(_currentFilter, "CustomViewSettings", settings);
            _project.UndoManager.SetActionName(Translator.Translate("UndoFilterDisplaySettings"));
            ApplyEntriesAppearance();
        }

        bool IsButtonRowVisible { get { return _project != null; } }

        /// <summary>
        /// Editing needs a project, and either no selected meeting (a smart list or nothing is the
        /// source) or an active selected meeting.
        /// </summary>
        bool CanEditMeeting { get { return _project != null && (_currentMeeting == null || _currentMeeting.State == IMMeetingState.Active); } }

        /// <summary>
        /// Agenda item editing follows the same rule as meeting editing.
        /// </summary>
        bool CanEditMeetingAgendaItem { get { return CanEditMeeting; } }

        public override IMProject Project
        {
            get { return _project; }
            set
            {
                // Unsubscribes from the old project first. Setting the same project again
                // unsubscribes and subscribes once more, which Subscribe handles by removing every
                // handler before adding it.
                if (_project != null)
                    Subscribe(_project, false);
                // Only a different project drops the cached standard filters, the selection and
                // the meeting type choices, because they belong to the old project.
                if (value != _project)
                {
                    _standardFilters.Clear();
                    _currentMeeting = null;
                    _currentFilter = null;
                    _meetingFilterData.MeetingTypes.Clear();
                    _meetingFilterData.MeetingType = null;
                    if (value != null)
                        _meetingFilterData.MeetingTypes.AddRange(value.MeetingTypes);
                }
                _project = value;
                if (_project != null)
                    Subscribe(_project, true);
                // Reloads meetings, smart lists and entries for the new project, or empties them
                // for null.
                UpdateData();
            }
        }

        void Subscribe(IMProject p, bool on)
        {
            // Every handler is removed before it is added, so subscribing twice never doubles a
            // handler; with on false the method stops after the removals. The removal list and the
            // add list must stay in step.
            p.NumberOfEntriesDidChanged -= HostForm_EntryAddDelete;
            p.EntryPropsDidChanged -= onEntryDidChange;
            p.EntryMeetingLinkDidChanged -= onEntryDidChange;
            p.NumberOfEntryMeetingLinksDidChanged -= onEntryDidChange;
            p.NumberOfEntryAttachmentsDidChanged -= onAttachmentsDidChange;
            p.AttachmentPropsDidChanged -= onAttachmentsDidChange;
            p.NumberOfFiltersDidChanged -= HostForm_FormClosed;
            p.FilterPropsDidChanged -= HostForm_FormClosed;
            p.FilterPropsViewConfigDidChanged -= onViewConfigDidChange;
            p.DisplayConfigDidChanged -= onViewConfigDidChange;
            p.NumberOfMeetingsDidChanged -= onMeetingsDidChange;
            p.MeetingPropsDidChanged -= onMeetingsDidChange;
            p.NumberOfMeetingParticipantsDidChanged -= onMeetingsDidChange;
            p.MeetingParticipantPropsDidChanged -= onMeetingsDidChange;
            p.NumberOfMeetingAgendaItemsDidChanged -= onMeetingsDidChange;
            p.NumberOfMeetingAttachmentItemsDidChanged -= onMeetingsDidChange;
            if (!on) return;
            p.NumberOfEntriesDidChanged += HostForm_EntryAddDelete;
            p.EntryPropsDidChanged += onEntryDidChange;
            p.EntryMeetingLinkDidChanged += onEntryDidChange;
            p.NumberOfEntryMeetingLinksDidChanged += onEntryDidChange;
            p.NumberOfEntryAttachmentsDidChanged += onAttachmentsDidChange;
            p.AttachmentPropsDidChanged += onAttachmentsDidChange;
            p.NumberOfFiltersDidChanged += HostForm_FormClosed;
            p.FilterPropsDidChanged += HostForm_FormClosed;
            p.FilterPropsViewConfigDidChanged += onViewConfigDidChange;
            p.DisplayConfigDidChanged += onViewConfigDidChange;
            p.NumberOfMeetingsDidChanged += onMeetingsDidChange;
            p.MeetingPropsDidChanged += onMeetingsDidChange;
            p.NumberOfMeetingParticipantsDidChanged += onMeetingsDidChange;
            p.MeetingParticipantPropsDidChanged += onMeetingsDidChange;
            p.NumberOfMeetingAgendaItemsDidChanged += onMeetingsDidChange;
            p.NumberOfMeetingAttachmentItemsDidChanged += onMeetingsDidChange;
        }

        void onEntryDidChange(object sender, IMChangeValueEventArgs e)
        {
            // Skipped while this view changes entries itself. ChangeEntries and ChangeCurrentEntry
            // refresh once afterwards rather than once per change.
            if (_ignoreReload) return;
            // Refreshes the counts, the meetings grid and the entries list, then reloads the
            // inspector for the same entry so it shows the changed values.
            RefreshEntries();
            if (_currentEntry != null)
                UpdateEntryInspector((int)_currentEntry.Uid);
        }

        void onAttachmentsDidChange(object sender, IMChangeValueEventArgs e)
        {
            // Refreshes the inspector's attachment view and, when the focused meeting's details
            // are open, that meeting's detail rows.
            UpdateEntryAttachmentView();
            RefreshCurrentMeetingDetail();
        }

        void onViewConfigDidChange(object sender, IMChangeValueEventArgs e) => ApplyEntriesAppearance();

        void onMeetingsDidChange(object sender, IMChangeValueEventArgs e)
        {
            // meetingId 0 keeps the current meeting selected while it is still listed.
            if (!_ignoreReload)
                UpdateMeetings(0);
        }

        public override void UpdateData()
        {
            base.UpdateData();
            // Order matters. Meetings load first because LoadFilter may call SelectSource, which
            // looks meetings up in _meetings. Appearance comes last because it rebuilds the
            // entries list from whichever source is current.
            UpdateMeetings(0);
            LoadFilter();
            ApplyEntriesAppearance();
            // With nothing selected, the first smart list becomes the source, so the entries grid
            // is not empty after loading.
            if (_project != null && _currentMeeting == null && _currentFilter == null && _filters.Count > 0)
                SelectSource(null, _filters[0].Filter);
        }

        public override void UpdateDisplayConfig()
        {
            // Copies the stored layout onto the panels and inspector sections, then sets the main
            // form's matching check items.
            IMViewConfigPerform config = DisplayConfig;
            pnlLeft.Visible = config.LeftPanelVisible;
            pnlLeft.Width = config.LeftPanelWidth;
            panelRight.Visible = splitter2.Visible = config.RightPanelVisible;
            panelRight.Width = config.RightPanelWidth;
            pnlFilter.Height = config.FilterPanelHeight;
            pnlInspectorTitle.IsExpanded = config.InspectorSectionTitleExpanded;
            pnlInspectorDescription.IsExpanded = config.InspectorSectionDescriptionExpanded;
            pnlInspectorInformation.IsExpanded = config.InspectorSectionInformationExpanded;
            pnlInspectorMeetingLinks.IsExpanded = config.InspectorSectionMeetingsExpanded;
            pnlInspectorAttachments.IsExpanded = config.InspectorSectionAttachmentsExpanded;
            if (MainForm != null)
            {
                MainForm.bciNavAreaVisible.Checked = pnlLeft.Visible;
                MainForm.bciShowEntryDetails.Checked = panelRight.Visible;
            }
        }

        public override void WillShow(FormMain sender)
        {
            base.WillShow(sender);
            // Shows only the ribbon groups and items the Perform view uses.
            MainForm.ribbonPageGroupInitiateAdd.Visible = false;
            MainForm.ribbonPageGroupPlan.Visible = false;
            MainForm.ribbonPageGroupPerform.Visible = true;
            MainForm.ribbonPageGroupView.Visible = true;
            MainForm.ribbonPageGroupFind.Visible = true;
            MainForm.bciShowEntryDetails.Visibility = BarItemVisibility.Always;
            MainForm.bbiEntriesAppearance.Visibility = BarItemVisibility.Always;
            // The layout is applied only with a project, because DisplayConfig needs one.
            if (CurrentProject != null)
                UpdateDisplayConfig();
        }

        public override void WillHide(FormMain sender)
        {
            base.WillHide(sender);
            // Ends editing and closes the filter editor, keeping its criteria, before the view is
            // unloaded.
            EndEditing();
            CloseFilterEditor(true);
            OnUnload();
        }

        public override void DidHide(FormMain sender)
        {
            base.DidHide(sender);
            // Hides the Perform ribbon group and the attachment flyout.
            MainForm.ribbonPageGroupPerform.Visible = false;
            fpAttachmentDetails.HideBeakForm();
        }

        public override bool NavigationAreaVisible
        {
            get { return pnlLeft.Visible; }
            set
            {
                // Also records the choice in the display config.
                pnlLeft.Visible = value;
                DisplayConfig.LeftPanelVisible = value;
            }
        }

        public override void ViewItemCheckedChanged(BarCheckItem item)
        {
            if (item == MainForm.bciShowEntryDetails)
            {
                // The right panel and its splitter are shown and hidden together, and the choice
                // is recorded in the display config.
                panelRight.Visible = splitter2.Visible = item.Checked;
                DisplayConfig.RightPanelVisible = item.Checked;
            }
            else if (item == MainForm.bciGroupByDate)
            {
                // Goes through the view settings, so the value may be stored in the current smart
                // list's own settings.
                EntriesGroupByDate = item.Checked;
            }
        }

        public override void PerformFind()
        {
            // Shows the find bar and selects its text, so typing replaces the last search.
            pnlFind.Visible = true;
            edtFind.Focus();
            edtFind.SelectAll();
        }

        public override bool ProcessEscape()
        {
            // Escape closes the find bar first, then the filter editor, which keeps its criteria.
            // True tells the caller the key was used.
            if (pnlFind.Visible)
            {
                btnFindDone_Click(this, EventArgs.Empty);
                return true;
            }
            if (pnlFilterEditor.Visible)
            {
                CloseFilterEditor(true);
                return true;
            }
            return false;
        }

        /// <summary>Tags 0 to 3 add an entry of that type, 4 a smart list.</summary>
        public override void AddItem(object tag)
        {
            // TagValue gives -1 for a null or non-numeric tag, which matches neither branch; for
            // example, tag 2 adds an entry of type 2.
            int kind = TagValue(tag);
            if (kind >= 0 && kind <= 3)
                AddEntry((IMMeetingEntryType)kind);
            else if (kind == 4)
                ApplyFilter(IMFilterFunction.New);
        }

        /// <summary>Tag 0 closes the meeting, 1 prints its minutes (or the listed entries), 2 sends the minutes.</summary>
        public override void PerformCommand(object tag)
        {
            base.PerformCommand(tag);
            switch (TagValue(tag))
            {
                // With no current meeting an empty list is passed, and CloseMeetings returns on it
                // without asking.
                case 0: CloseMeetings(_currentMeeting == null ? new List<IMMeeting>() : new List<IMMeeting> { _currentMeeting }); break;
                case 1: PrintMeetingMinutes(_currentMeeting); break;
                case 2: SendMeetingMinutes(_currentMeeting, null); break;
            }
        }

        public override void ValidateCommands(BarManager barManager)
        {
            base.ValidateCommands(barManager);
            // Enables the bar items from the current meeting, the inspected entry and whether any
            // entries are listed. Printing, sending and exporting entries need only a non-empty
            // list.
            bool meeting = _currentMeeting != null, entry = _currentEntry != null, entries = _entries.Count > 0;
            bbiMeetingArchive.Enabled = bbiMeetingSendMeetingMinutes.Enabled = bbiMeetingPrintMeetingMinutes.Enabled = meeting && CanEditMeeting;
            bbiMeetingDelete.Enabled = gridViewMeetings.SelectedRowsCount > 0;
            bbiFilterDelete.Enabled = bbiFilterEdit.Enabled = FocusedCustomFilter != null;
            bbiEntryPrintEntries.Enabled = bbiEntriesExport.Enabled = bbiEntrySendEntries.Enabled = entries;
            bbiEntryShowLog.Enabled = bbiEntryClearChangeLog.Enabled = entry;
            // Deleting and duplicating also need CanEditMeeting, so entries of an inactive meeting
            // stay read-only.
            bbiEntryDelete.Enabled = bbiEntryDuplicate.Enabled = gridViewEntries.SelectedRowsCount > 0 && CanEditMeeting;
            bbiAttachmentRemove.Enabled = entry && gridViewEntryAttachments.SelectedRowsCount > 0;
        }

        public override void Delete()
        {
            // Routes the delete command to whichever grid holds the keyboard focus; anywhere else
            // it does nothing.
            if (gcEntries.ContainsFocus)
                DeleteEntries(SelectedEntries());
            else if (gcFilters.ContainsFocus)
                ApplyFilter(IMFilterFunction.Delete);
            else if (gcEntryAttachments.ContainsFocus)
                RemoveAttachments();
        }

        public override void GetPrintData(UCPrint printView)
        {
            // A meeting set for this print wins over the selected one. With neither, the report
            // modes print or send the listed entries.
            IMMeeting meeting = _printMeeting ?? _currentMeeting;
            switch (_printMode)
            {
                case IMPrintMode.PrintReport:
                    if (meeting != null) printView.PrintMeetingMinutes(meeting);
                    else printView.PrintEntryList(VisibleEntries());
                    break;
                case IMPrintMode.PrintPdf:
                    printView.PrintMeetingMinutes(meeting.LastMeetingMinute.FilePath, meeting);
                    break;
                case IMPrintMode.SendReport:
                    if (meeting != null) printView.SendMeetingMinutes(meeting, new List<IMParticipant>(_currentParticipantsForSend));
                    else printView.SendEntryList(VisibleEntries());
                    break;
                case IMPrintMode.SendPdf:
                    printView.SendMeetingMinutes(meeting.LastMeetingMinute.FilePath, meeting, new List<IMParticipant>(_currentParticipantsForSend));
                    break;
            }
            // Resets the mode and the meeting so the next print that nothing set up prints the
            // report of the current selection.
            _printMode = IMPrintMode.PrintReport;
            _printMeeting = null;
        }

        public override void DidPrint(UCPrint printView, IMMeeting meeting)
        {
            base.DidPrint(printView, meeting);
            // Printing a report of a meeting stores new minutes for it; the PDF mode makes none.
            if (meeting != null && printView.Mode == IMPrintMode.PrintReport)
                MakeMinutes(meeting);
        }

        public override void ProcessDocumentSend(UCPrint printView, IMMeeting meeting, List<string> recipients)
        {
            if (meeting == null) return;
            // Only the rendered report mode makes new minutes before sending; the PDF mode sends
            // without making new ones.
            if (printView.Mode == IMPrintMode.SendReport)
                MakeMinutes(meeting);
            meeting.SendMeetingMinutes(recipients);
        }
        #endregion

        #region Loading
        /// <summary>Sets up what the designer does not: data sources, the filter editor and the image list.</summary>
        void InitView()
        {
            // All three meeting kinds start switched on, so every active meeting passes
            // MeetingPassesFilter until a type is chosen or a kind switched off.
            _meetingFilterData.PlannedMeetings = _meetingFilterData.InvitedMeetings = _meetingFilterData.MinutedMeetings = true;
            imMeetingFilterPanel1.FilterData = _meetingFilterData;
            // The grids bind to the list objects themselves. Code changes these lists in place and
            // calls RefreshDataSource, so the fields must never be given new list objects.
            gcFilters.DataSource = _filters;
            gcMeetings.DataSource = _meetings;
            gcEntries.DataSource = _entries;
            gcMeetingLinks.DataSource = _meetingLinks;
            // Grouping the link rows on GroupId, ascending, puts linked meetings (group 0) ahead
            // of the others.
            gcMeetingLinkGroupId.SortOrder = ColumnSortOrder.Ascending;
            gridViewMeetingLinks.GroupCount = 1;
            // Cell edits in the links grid go to the same handlers the check box and the combo box
            // use. Those handlers read the focused row, and they fall back to the row's value when
            // the sender is not an editor.
            gridViewMeetingLinks.CellValueChanged += (s, e) =>
            {
                if (e.Column == gcMeetingLinkCheck) repositoryItemCheckEdit1_CheckedChanged(s, e);
                else if (e.Column == gcMeetingLinkAgenda) repositoryItemGridLookUpEdit1_EditValueChanged(s, e);
            };
            // The responsible lookup shows participants by their DisplayName.
            cbxEntryResponsible.Properties.DisplayMember = "DisplayName";
            edtEntryTitle.EditValue = edtEntryDescription.EditValue = null;

            pnlInspector.AutoScroll = true;
            // The filter editor is built in code and placed between the name box and the Done
            // button, with a 6-pixel gap above and below. It stretches with the panel's width.
            _filterControl = new FilterControl { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            _filterControl.Bounds = new Rectangle(edtFilterName.Left, edtFilterName.Bottom + 6, edtFilterName.Width, btnFilterEditorDone.Top - edtFilterName.Bottom - 12);
            // Each tuple holds a caption key, an entry property and a type. The type picks the
            // clause class: strings get text clauses, ints get lookup clauses and dates get date
            // clauses. The properties are those of IMMeetingEntry, which Predicate compiles the
            // criteria against.
            foreach (var c in new[] { Tuple.Create("title", "TitleString", typeof(string)), Tuple.Create("notes", "NotesString", typeof(string)),
                Tuple.Create("responsible", "ResponsibleName", typeof(string)), Tuple.Create("meeting", "MeetingName", typeof(string)),
                Tuple.Create("state", "StateInt", typeof(int)), Tuple.Create("type", "TypeInt", typeof(int)), Tuple.Create("priority", "PriorityInt", typeof(int)),
                Tuple.Create("startDate", "StartDate", typeof(DateTime)), Tuple.Create("dueDate", "DueDate", typeof(DateTime)) })
            {
                FilterColumnClauseClass clause = c.Item3 == typeof(string) ? FilterColumnClauseClass.String : c.Item3 == typeof(int) ? FilterColumnClauseClass.Lookup : FilterColumnClauseClass.DateTime;
                _filterControl.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(Translator.Translate(c.Item1), c.Item2, c.Item3, new RepositoryItemTextEdit(), clause));
            }
            // Each change in the editor relists the entries, so the smart list shows the editor's
            // criteria live through FilterPredicate.
            _filterControl.FilterChanged += (s, e) => { if (_editedFilter != null) InitEntries(-1); };
            pnlFilterEditor.Controls.Add(_filterControl);
        }

        /// <summary>The images of imageList1, in the order of its keys; the combo boxes index them.</summary>
        static Image[] ImageListImages()
        {
            return new Image[] { Resources.IMMeetingTypeDecision, Resources.IMMeetingTypeIssue, Resources.IMMeetingTypeNote, Resources.IMMeetingTypeRequirement,
                Resources.IMNonObjective, Resources.IMObjective, Resources.IMParticipantStateAbsentExcused, Resources.IMParticipantStateAbsentUnexcused, Resources.IMParticipantStatePresent,
                Resources.IMStatusDone, Resources.IMStatusInProgress, Resources.IMStatusObsolete, Resources.IMStatusToDo, Resources.flag_none, Resources.flag_low, Resources.flag_medium,
                Resources.flag_high, Resources.IMStatusWaiting };
        }

        static int TagValue(object tag)
        {
            try
            {
                // Null gives -1. A number or a numeric string converts, so the tag "2" and the tag
                // 2 both give 2; other text throws FormatException and gives -1.
                return tag == null ? -1 : Convert.ToInt32(tag);
            }
            catch (FormatException)
            {
                return -1;
            }
        }

        /// <summary>A criteria text as a test on entries; an empty text finds every entry, a broken one none.</summary>
        static Func<IMMeetingEntry, bool> Predicate(string criteriaText)
        {
            // Empty or whitespace criteria find every entry.
            if (string.IsNullOrWhiteSpace(criteriaText))
                return entry => true;
            try
            {
                // The parsed criteria go through StringsTolowerCloningHelper and are compiled into
                // a delegate over IMMeetingEntry. Only building the delegate is inside the try: an
                // exception raised while the delegate tests an entry reaches the caller.
                return CriteriaToLinq.ToPredicate<IMMeetingEntry>(StringsTolowerCloningHelper.Process(CriteriaOperator.Parse(criteriaText)));
            }
            catch (Exception)
            {
                // Criteria that fail to parse or compile give a predicate that finds nothing, so
                // the list shows no entries and its count is 0.
                return entry => false;
            }
        }

        Func<IMMeetingEntry, bool> FilterPredicate(IMMeetingEntryFilter filter)
        {
            // While the filter editor is open, the edited smart list shows what the editor holds.
            return Predicate(filter == _editedFilter && pnlFilterEditor.Visible ? _filterControl.FilterString : filter.FilterString);
        }

        /// <summary>The standard smart lists: open action items, those overdue, the author's and the others'.</summary>
        IMMeetingEntryFilter StandardFilter(string name)
        {
            IMMeetingEntryFilter filter;
            // Each filter is created once per name and cached. The criteria and view settings
            // below are set again on every call, so they follow the project's current author.
            if (!_standardFilters.TryGetValue(name, out filter))
                _standardFilters[name] = filter = new IMMeetingEntryFilter(_project, name) { Title = Translator.Translate(name) };
            // Base criteria shared by all four standard lists; the list's name adds at most one
            // more condition.
            string open = "[TypeInt] = 0 And [StateInt] < 3";
            // The author's name becomes a quoted criteria literal. Doubling a quote keeps it
            // inside the literal, so a name A'B becomes 'A''B'.
            string me = _project.Author == null ? null : "'" + _project.Author.DisplayName.Replace("'", "''") + "'";
            if (name == "SmartListOverdue")
                open += " And [DueDate] < Now()";
            else if (name == "SmartListMyOpenActivities")
                open += me == null ? " And [ResponsibleName] Is Null" : " And [ResponsibleName] = " + me;
            else if (name == "SmartListOtherOpenActivities" && me != null)
                open += " And [ResponsibleName] <> " + me;
            filter.FilterString = open;
            filter.CustomViewSettings = _project.StandardFilterViewSetting(name);
            return filter;
        }

        IMMeetingEntryFilter FocusedCustomFilter
        {
            get
            {
                IMMeetingFilterItemEntry item = gridViewFilters.GetFocusedRow() as IMMeetingFilterItemEntry;
                // Null for standard lists, so editing and deleting act only on custom ones.
                return item != null && item.Filter.IsCustomFilter ? item.Filter : null;
            }
        }

        void LoadFilter()
        {
            // Rebuilt in place because the grid is bound to this list.
            _filters.Clear();
            if (_project != null)
            {
                foreach (string name in StandardFilterNames)
                    _filters.Add(new IMMeetingFilterItemEntry { Filter = StandardFilter(name), Image = Resources.BulletList_square_activity16 });
                foreach (IMMeetingEntryFilter filter in _project.CustomFilters)
                    _filters.Add(new IMMeetingFilterItemEntry { Filter = filter, Image = Resources.SearchDictionary16x16 });
            }
            LoadFilterCounts();
            // Finds the current smart list by reference among the new rows. Cached standard
            // filters and the project's custom filter objects keep their identity, so the list is
            // found again unless it was removed.
            int index = _filters.FindIndex(f => f.Filter == _currentFilter);
            // _selecting keeps the grid's selection handler from calling SelectSource while the
            // row is selected again.
            _selecting = true;
            try
            {
                gcFilters.RefreshDataSource();
                SelectRow(gridViewFilters, index, true);
            }
            finally
            {
                _selecting = false;
            }
            // The current smart list has no row any more, so it stops being the source;
            // _currentMeeting is passed unchanged.
            if (_currentFilter != null && index < 0)
                SelectSource(_currentMeeting, null);
        }

        void LoadFilterCounts()
        {
            foreach (IMMeetingFilterItemEntry item in _filters)
                item.Count = _project == null ? 0 : _project.Entries.Values.Count(FilterPredicate(item.Filter));
            gcFilters.Invalidate();
        }

        bool MeetingPassesFilter(IMMeeting m)
        {
            IMMeetingFilterData f = _meetingFilterData;
            // A chosen meeting type must match exactly; no type chosen lets every type through.
            if (f.MeetingType != null && m.MeetingType != f.MeetingType)
                return false;
            bool invited = m.InvitationDate.HasValue, minuted = m.MinutedDate.HasValue;
            // A meeting counts as planned when it has neither an invitation date nor a minutes
            // date. It passes when any of its kinds is switched on; for example, one that is both
            // invited and minuted passes with Invited off and Minuted on.
            return (!invited && !minuted && f.PlannedMeetings) || (invited && f.InvitedMeetings) || (minuted && f.MinutedMeetings);
        }

        /// <summary>Reloads the project's open meetings that pass the meeting filter, then lists them.</summary>
        void UpdateMeetings(int meetingId)
        {
            _allMeetings.Clear();
            if (_project != null)
                _allMeetings.AddRange(_project.Meetings.Values.Where(m => m.State == IMMeetingState.Active && MeetingPassesFilter(m)));
            // Sorted before the search is applied, so _meetings keeps this order.
            _allMeetings.Sort((x, y) => x.CompareDateAndName(y));
            InitMeetings(meetingId);
        }

        /// <summary>Lists the meetings the search text finds and selects the given meeting or the current one.</summary>
        void InitMeetings(int meetingId)
        {
            _meetings.Clear();
            // Case-insensitive substring match on the display name. A null name counts as empty
            // and matches only an empty search.
            _meetings.AddRange(_allMeetings.Where(m => (m.DisplayName ?? "").IndexOf(_currentMeetingSearchString, StringComparison.InvariantCultureIgnoreCase) >= 0));
            // A positive meetingId focuses that meeting if it is listed; 0 keeps the focus on the
            // current meeting.
            IMMeeting focus = meetingId > 0 ? _meetings.FirstOrDefault(m => (int)m.Uid == meetingId) : _currentMeeting;
            _selecting = true;
            try
            {
                gcMeetings.RefreshDataSource();
                // The row is selected only when it is the current meeting; a row picked by
                // meetingId is only focused here and is selected by SelectSource below. IndexOf
                // gives -1 for a null or unlisted meeting, which leaves nothing selected.
                SelectRow(gridViewMeetings, _meetings.IndexOf(focus), focus == _currentMeeting);
            }
            finally
            {
                _selecting = false;
            }
            pnlMeetings.Visible = _project != null;
            // A current meeting that the search or the filter now hides stops being the source, so
            // the entries list never shows a meeting missing from the grid.
            if (_currentMeeting != null && !_meetings.Contains(_currentMeeting))
                SelectSource(null, null);
            else if (meetingId > 0 && focus != null)
                SelectSource(focus, null);
        }

        /// <summary>Makes a meeting or a smart list the source of the entries list; the other grid loses its selection.</summary>
        void SelectSource(IMMeeting meeting, IMMeetingEntryFilter filter)
        {
            // Re-entry guard: selecting rows below raises the grids' selection handlers, which
            // would call back here.
            if (_selecting) return;
            _selecting = true;
            try
            {
                // The source passed as null gets index -1 and loses its selection, so only one of
                // the two grids keeps a selection.
                SelectRow(gridViewFilters, _filters.FindIndex(f => f.Filter == filter), true);
                SelectRow(gridViewMeetings, _meetings.IndexOf(meeting), true);
                // Moving away from the smart list being edited closes its editor and stores its
                // criteria.
                if (_editedFilter != null && _editedFilter != filter)
                    CloseFilterEditor(true);
                _currentMeeting = meeting;
                _currentFilter = filter;
            }
            finally
            {
                _selecting = false;
            }
            // Takes the new source's view settings, which also relists the entries.
            ApplyEntriesAppearance();
        }

        /// <summary>Lists the entries of the current meeting or smart list, sorted as the view settings say.</summary>
        void InitEntries(int entryId)
        {
            _allEntries.Clear();
            if (_project != null)
            {
                // A meeting lists its own entries, and a smart list filters all project entries;
                // with neither, the list is empty.
                IEnumerable<IMMeetingEntry> source = _currentMeeting != null ? _currentMeeting.Entries
                    : _currentFilter != null ? _project.Entries.Values.Where(FilterPredicate(_currentFilter)) : Enumerable.Empty<IMMeetingEntry>();
                foreach (IMMeetingEntry entry in source)
                {
                    // Tells each entry which meeting it is listed under; with a smart list this is
                    // null.
                    entry.CurrentMeeting = _currentMeeting;
                    _allEntries.Add(new IMMeetingEntryDetail(entry));
                }
                string key = _view.EntriesSortKey;
                int direction = _view.EntriesSortAscending ? 1 : -1;
                // direction flips CompareField's result: with ascending off, a result of -1
                // becomes 1 and the order reverses.
                _allEntries.Sort((x, y) => direction * x.Entry.CompareField(y.Entry, key));
            }
            // Without a source the grid hides, and a label says whether the project is still
            // loading or nothing is selected.
            bool listed = _project != null && (_currentMeeting != null || _currentFilter != null);
            gcEntries.Visible = listed;
            lblMeetingsStatus.Visible = !listed;
            lblMeetingsStatus.Text = Translator.Translate(_project == null ? "LoadingMeetings" : "NoMeetingOrSmartListSelected");
            lblEntriesHeader.Text = _currentMeeting != null ? _currentMeeting.DisplayName : _currentFilter != null ? _currentFilter.Title : Translator.Translate("Entries");
            // Applies the find text and focuses entryId; -1 keeps the entry that is focused now.
            FilterEntries(entryId);
        }

        static bool Matches(IMMeetingEntry entry, string text)
        {
            // Case-insensitive under the current culture, over title, notes, responsible and
            // meeting names; null fields are skipped.
            return new[] { entry.TitleString, entry.NotesString, entry.ResponsibleName, entry.MeetingNames }.Any(s => s != null && s.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        /// <summary>Shows the listed entries the find text matches and focuses the given entry or the focused one.</summary>
        void FilterEntries(int entryId = -1)
        {
            // The focus and the selection are read before the list is rebuilt, since row handles
            // change with it.
            IMMeetingEntryDetail focused = gridViewEntries.GetFocusedRow() as IMMeetingEntryDetail;
            // With an explicit entryId only that entry ends up selected; with -1 the old selection
            // is carried over.
            List<IMMeetingEntry> selected = entryId < 0 ? SelectedEntries() : new List<IMMeetingEntry>();
            if (entryId < 0 && focused != null)
                entryId = focused.EntryId;
            // The find text applies only while the find bar is shown.
            string find = pnlFind.Visible ? edtFind.Text.Trim() : "";
            _entries.Clear();
            _entries.AddRange(_allEntries.Where(d => find.Length == 0 || Matches(d.Entry, find)));
            gcEntries.RefreshDataSource();
            int index = _entries.FindIndex(d => d.EntryId == entryId);
            // When the wanted entry is no longer listed, the first row is focused instead, and an
            // empty list selects nothing. For example, after the focused entry is deleted, row 0
            // takes the focus.
            SelectRow(gridViewEntries, index < 0 && _entries.Count > 0 ? 0 : index, true);
            for (int i = 0; i < _entries.Count; i++)   // the other selected entries that are still listed stay selected
                if (selected.Contains(_entries[i].Entry))
                    gridViewEntries.SelectRow(gridViewEntries.GetRowHandle(i));
            // Runs the selection handler once with null event args, because rows selected in code
            // may not raise it.
            gridViewEntries_SelectionChanged(gridViewEntries, null);
        }

        /// <summary>Selects only the row of a list index (none for -1), focusing it; select false only focuses it.</summary>
        static void SelectRow(GridView view, int index, bool select)
        {
            view.ClearSelection();
            if (index < 0) return;
            // The list index is turned into a row handle, which differs from the index when the
            // view sorts or groups.
            int handle = view.GetRowHandle(index);
            view.FocusedRowHandle = handle;
            if (select)
                view.SelectRow(handle);
        }

        void UpdateGCEntries(bool reload)
        {
            // reload rebuilds the entries list; otherwise the grid only repaints.
            if (reload)
                InitEntries(-1);
            else
                gcEntries.Invalidate();
        }

        void RefreshEntries()
        {
            // Smart list counts and meeting rows repaint because the entry counts in both may have
            // changed; the entries list is rebuilt around the focused entry.
            LoadFilterCounts();
            gcMeetings.Invalidate();
            InitEntries(-1);
        }

        /// <summary>Refreshes the entry counts; a deleted entry leaves the inspector.</summary>
        void UpdateEntriesCount(int entryId, MeetingEntryAction action)
        {
            // Forgetting a deleted entry keeps the inspector from showing it; Add and UndoDelete
            // only refresh the counts.
            if (action == MeetingEntryAction.Delete && _currentEntry != null && (int)_currentEntry.Uid == entryId)
                _currentEntry = null;
            LoadFilterCounts();
            gcMeetings.Invalidate();
        }

        void RefreshCurrentMeetingDetail()
        {
            // Refreshes only while the focused meeting's detail level is open.
            if (_currentMeeting != null && gridViewMeetings.GetMasterRowExpanded(gridViewMeetings.FocusedRowHandle))
                gridViewMeetings.RefreshData();
        }

        /// <summary>Takes the view settings of the current smart list (or the view's) and lays out the entries with them.</summary>
        void ApplyEntriesAppearance()
        {
            // Needs a project, because GetViewValue may read DisplayConfig.
            if (CurrentProject == null) return;
            foreach (string key in ViewKeys)
                _view.SetValueForKey(key, GetViewValue(key));
            // BeginUpdate and EndUpdate apply the grouping, preview and wrap changes as one layout
            // pass.
            gridViewEntries.BeginUpdate();
            // Grouping by date groups on the GTD group column in ascending order, so Today comes
            // before Later.
            gcEntryGTDGroupId.SortOrder = _view.EntriesGroupByDate ? ColumnSortOrder.Ascending : ColumnSortOrder.None;
            gridViewEntries.GroupCount = _view.EntriesGroupByDate ? 1 : 0;
            // The preview row shows when descriptions, meetings or both are switched on.
            gridViewEntries.OptionsView.ShowPreview = _view.EntriesShowDescription || _view.EntriesShowMeetings;
            gcEntryTitle.AppearanceCell.TextOptions.WordWrap = _view.EntriesShowWholeTitle ? WordWrap.Wrap : WordWrap.NoWrap;
            gridViewEntries.EndUpdate();
            if (MainForm != null)
                MainForm.bciGroupByDate.Checked = _view.EntriesGroupByDate;
            // Relists the entries so the sort key and direction just read take effect.
            InitEntries(-1);
        }

        void UpdateEntryInspector(int entryId)
        {
            // A negative id or no project clears the inspector.
            _currentEntry = entryId < 0 || _project == null ? null : _project.EntryWithUid((ulong)entryId);
            pnlInspector.Visible = _currentEntry != null;
            lblEntryInspectorState.Visible = _currentEntry == null;
            // The placeholder tells one selection from several; it shows only when no entry is
            // inspected.
            lblEntryInspectorState.Text = Translator.Translate(gridViewEntries.SelectedRowsCount > 1 ? "MultipleEntriesSelected" : "NoEntrySelected");
            if (_currentEntry == null) return;
            // _inInitProps keeps the editors' change and validate handlers from storing these
            // values as edits.
            _inInitProps = true;
            try
            {
                edtEntryTitle.EditValue = _currentEntry.Title;
                edtEntryDescription.EditValue = _currentEntry.Notes;
                cbxEntryType.EditValue = _currentEntry.TypeInt;
                cbxEntryState.EditValue = _currentEntry.StateInt;
                cbxEntryPriority.EditValue = _currentEntry.PriorityInt;
                // The participant list is set each time, so the lookup offers the current
                // project's participants.
                cbxEntryResponsible.Properties.DataSource = _project.ParticipantsSorted;
                cbxEntryResponsible.EditValue = _currentEntry.Responsible;
                edtEntryStartDate.EditValue = _currentEntry.StartDate;
                edtEntryDueDate.EditValue = _currentEntry.DueDate;
                // Keeps the loaded due date, or MinValue when there is none.
                _dueDateOld = _currentEntry.DueDate ?? DateTime.MinValue;
                lblEntryCreated.Text = _currentEntry.Created.ToString("g");
                // Last change is the date of the newest log record, or the creation date while the
                // log is empty.
                lblEntryLastChange.Text = (_currentEntry.ChangeLog.Count > 0 ? _currentEntry.ChangeLog.Last().Date : _currentEntry.Created).ToString("g");
                ReloadMeetingLinks();
            }
            finally
            {
                _inInitProps = false;
            }
        }

        void ReloadMeetingLinks()
        {
            _meetingLinks.Clear();
            if (_currentEntry != null)
            {
                // Lists the active meetings plus any other meeting the entry is already linked to,
                // ordered by start, so a link to a closed meeting still shows.
                foreach (IMMeeting meeting in _project.Meetings.Values.Where(m => m.State == IMMeetingState.Active || _currentEntry.HasMeeting(m)).OrderBy(m => m.Start))
                {
                    IMEntryMeetingLink link = _currentEntry.MeetingLinkWithMeeting(meeting);
                    // A row is checked when the entry has a link to that meeting. Its agenda text
                    // is empty when the link names no agenda item.
                    _meetingLinks.Add(new MeetingLinkRow { Meeting = meeting, Checked = link != null, SelectedAgendaString = link != null && link.AgendaItem != null ? link.AgendaItem.DisplayName : "" });
                }
            }
            gcMeetingLinks.RefreshDataSource();
        }

        ICollection<IMAttachmentItem> RetrieveAttachmentsForEntry(ulong uid)
        {
            IMMeetingEntry entry = _project == null ? null : _project.EntryWithUid(uid);
            // Always returns a new list, which is empty when there is no project or no entry with
            // that uid.
            return entry == null ? new List<IMAttachmentItem>() : new List<IMAttachmentItem>(entry.Attachments);
        }

        List<IMMeetingEntry> SelectedEntries()
        {
            // Maps the selected row handles to entries; any selected row that is not an entry row
            // is dropped.
            return gridViewEntries.GetSelectedRows().Select(h => gridViewEntries.GetRow(h) as IMMeetingEntryDetail).Where(d => d != null).Select(d => d.Entry).ToList();
        }

        List<IMMeetingEntry> VisibleEntries()
        {
            // In _entries order, sorted and find-filtered; print, send and export use this list.
            return _entries.Select(d => d.Entry).ToList();
        }

        void EntriesAddMenuEnable(bool enable) => bbiEntryAdd.Enabled = bbiEntryAddActivity.Enabled = bbiEntryAddDecision.Enabled = bbiEntryAddNote.Enabled = bbiEntryAddRequirement.Enabled = enable;

        void EntriesEditMenuEnable(bool enable)
        {
            // Type, state, priority and follow-up change every selected entry, so several selected entries keep them.
            bsiEntryType.Enabled = bsiEntryState.Enabled = bsiEntryPriority.Enabled = bsiEntryFollowUp.Enabled = enable || gridViewEntries.SelectedRowsCount > 1 && CanEditMeeting;
            bbiEntryDuplicate.Enabled = bbiEntryDelete.Enabled = enable;
            // Disabling the inspector panel also blocks edits in its fields.
            pnlInspector.Enabled = enable;
        }

        /// <summary>
        /// All three add-attachment items need an inspected entry that may be edited.
        /// </summary>
        void AttachmentAddMenuEnable() => bbiAttachmentAdd.Enabled = bbiEntryAttachmentAdd.Enabled = bbiEntryAddAttachment.Enabled = _currentEntry != null && CanEditMeeting;

        void RestoreUserDefaults()
        {
            // A new IMViewConfigPerform supplies the default sizes. Only the three panel sizes are
            // reset, and DisplayConfig is not written here.
            IMViewConfigPerform defaults = new IMViewConfigPerform();
            pnlLeft.Width = defaults.LeftPanelWidth;
            panelRight.Width = defaults.RightPanelWidth;
            pnlFilter.Height = defaults.FilterPanelHeight;
        }

        void SaveUserDefaults()
        {
            if (CurrentProject == null) return;
            // Writes the display config to the registry, then saves the application settings.
            DisplayConfig.SaveToRegistry();
            Settings.Default.Save();
        }
        #endregion

        #region Entries
        void AddEntry(IMMeetingEntryType type)
        {
            if (_project == null || !CanEditMeeting) return;
            // Without a valid, unexpired license, a meeting takes at most
            // Utils.MaxDemoMeetingDetails entries. Adding while a smart list is the source is not
            // limited here.
            if (_currentMeeting != null && (!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired) && _currentMeeting.Entries.Count >= Utils.MaxDemoMeetingDetails)
            {
                MainForm.ShowDemoWarning();
                return;
            }
            EndEditing();
            IMMeetingEntry entry = new IMMeetingEntry(_project);
            // The uid comes from the project, and the title is made from the localized type name
            // through GetValidEntryName.
            entry.Uid = _project.NextEntryId;
            entry.Type = type;
            entry.Title = _project.GetValidEntryName(entry.LocalizedTypeString, entry);
            entry.AddChangeLogEntry("entryCreated", null);
            // An entry added while a meeting is the source is linked to that meeting, so it shows
            // in the meeting's list.
            if (_currentMeeting != null)
                entry.AddMeetingLink(new IMEntryMeetingLink(_currentMeeting) { Entry = entry });
            _project.AddEntry(entry);
            // Names the undo step that AddEntry recorded.
            _project.UndoManager.SetActionName(Translator.Translate("UndoEntryAddition"));
            // Focuses the new entry by uid.
            FilterEntries((int)entry.Uid);
            // With the inspector shown, the title is focused and selected, so typing replaces it.
            if (panelRight.Visible)
            {
                edtEntryTitle.Focus();
                edtEntryTitle.SelectAll();
            }
        }

        /// <summary>Makes the changes one undo step named by the string key.</summary>
        void UndoGroup(string undoKey, Action change)
        {
            // The group ends even when change throws, so the undo manager is not left grouping;
            // the name is set only after a normal end.
            _project.UndoManager.BeginUndoGrouping();
            try
            {
                change();
            }
            finally
            {
                _project.UndoManager.EndUndoGrouping();
            }
            _project.UndoManager.SetActionName(Translator.Translate(undoKey));
        }

        void DeleteEntries(List<IMMeetingEntry> entries)
        {
            // Uses a singular or plural title by count. No project, an empty list or a No answer
            // ends here without changes.
            if (_project == null || entries.Count == 0 || !Confirm(entries.Count == 1 ? "EntryDeleteWarningTitleSingular" : "EntryDeleteWarningTitlePlural", "EntryDeleteWarningMessage")) return;
            UndoGroup("UndoEntryDeletion", () =>
            {
                foreach (IMMeetingEntry entry in entries)
                    _project.RemoveEntry(entry);
            });
        }

        /// <summary>Sets one value on the selected entries as one undo step.</summary>
        void ChangeEntries(string key, Func<IMMeetingEntry, object> value, string undoName)
        {
            List<IMMeetingEntry> entries = SelectedEntries();
            if (_project == null || entries.Count == 0) return;
            int count = 0;
            // Suppresses the per-entry reloads from change events; one RefreshEntries follows at
            // the end.
            _ignoreReload = true;
            _project.UndoManager.BeginUndoGrouping();
            try
            {
                foreach (IMMeetingEntry entry in entries)
                {
                    // value is computed per entry, so a relative change such as adding a day
                    // starts from each entry's own due date.
                    object v = value(entry);
                    // Entries that already hold the value are skipped and not counted.
                    if (!Equals(entry.ValueForKey(key), v))
                    {
                        _project.ChangeEntry(entry, key, v);
                        count++;
                    }
                }
            }
            finally
            {
                _project.UndoManager.EndUndoGrouping();
                _ignoreReload = false;
            }
            // If nothing changed, no action name is set and nothing is refreshed.
            if (count == 0) return;
            _project.UndoManager.SetActionName(Translator.Translate(undoName));
            RefreshEntries();
        }

        /// <summary>Sets one value of the entry the inspector shows.</summary>
        void ChangeCurrentEntry(string key, object value, string undoName)
        {
            // Returns while the inspector is being filled, when there is no entry or project, or
            // when the value is unchanged, so moving the focus without typing adds no undo steps.
            if (_inInitProps || _currentEntry == null || _project == null || Equals(_currentEntry.ValueForKey(key), value)) return;
            // Suppresses the reload from the change event; RefreshEntries below reloads once.
            _ignoreReload = true;
            try
            {
                _project.ChangeEntry(_currentEntry, key, value);
            }
            finally
            {
                _ignoreReload = false;
            }
            _project.UndoManager.SetActionName(Translator.Translate(undoName));
            // The label shows the current time rather than being reloaded from the change log.
            lblEntryLastChange.Text = DateTime.Now.ToString("g");
            RefreshEntries();
        }

        /// <summary>Links the entries to the meeting as one undo step.</summary>
        void LinkEntries(IEnumerable<IMMeetingEntry> entries, IMMeeting meeting)
        {
            if (_project == null || entries == null || meeting == null) return;
            // Entries already linked to the meeting are skipped; if none remain, no undo step is
            // made.
            List<IMMeetingEntry> list = entries.Where(en => !en.HasMeeting(meeting)).ToList();
            if (list.Count == 0) return;
            UndoGroup("UndoEntryMeetingLink", () =>
            {
                // Each new link has no agenda item.
                foreach (IMMeetingEntry entry in list)
                    _project.EntryAddMeetingLink(entry, new IMEntryMeetingLink(meeting));
            });
        }

        bool Confirm(string titleKey, string messageKey)
        {
            // Title and message are joined by a blank line; only Yes returns true.
            string msg = Translator.Translate(titleKey) + Environment.NewLine + Environment.NewLine + Translator.Translate(messageKey);
            // SmartTextWrap is a global XtraMessageBox setting, so it also stays on for later
            // message boxes.
            XtraMessageBox.SmartTextWrap = true;
            return XtraMessageBox.Show(MainForm, msg, "iMeetingX", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        void bbiEntryAdd_ItemClick(object sender, ItemClickEventArgs e) => AddItem(0);

        /// <summary>
        /// The bar item's tag picks the entry type, or 4 for a smart list, as AddItem reads it.
        /// </summary>
        void bbiAddEntry_Clicked(object sender, ItemClickEventArgs e) => AddItem(e.Item.Tag);

        void bbiEntryDelete_ItemClick(object sender, ItemClickEventArgs e) => DeleteEntries(SelectedEntries());

        void bbiDuplicateEntry_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<IMMeetingEntry> entries = SelectedEntries();
            if (_project == null || entries.Count == 0) return;
            // The copies keep their meetings, so each of those meetings takes the demo limit as Add does
            if ((!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired)
                && entries.SelectMany(entry => entry.MeetingLinks).GroupBy(link => link.Meeting).Any(links => links.Key.Entries.Count + links.Count() > Utils.MaxDemoMeetingDetails))
            {
                MainForm.ShowDemoWarning();
                return;
            }
            // Ends up holding the last copy made, which alone gets the focus afterwards.
            IMMeetingEntry copy = null;
            _project.UndoManager.BeginUndoGrouping();
            try
            {
                foreach (IMMeetingEntry entry in entries)
                {
                    copy = entry.MakeCopy();
                    // Each copy's meeting names are rebuilt before AddEntry adds it, all in one
                    // undo group.
                    copy.RebuildMeetingNames();
                    _project.AddEntry(copy);
                }
            }
            finally
            {
                _project.UndoManager.EndUndoGrouping();
            }
            _project.UndoManager.SetActionName(Translator.Translate("UndoEntryDuplication"));
            FilterEntries((int)copy.Uid);
        }

        void bbiEntriesRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Full reload: meetings, smart lists with their counts, then entries.
            UpdateMeetings(0);
            LoadFilter();
            InitEntries(-1);
        }

        void bbiEntrySendEntries_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no current meeting the listed entries are sent; with one, GetPrintData falls
            // back to it and sends its minutes.
            _printMeeting = null;
            _printMode = IMPrintMode.SendReport;
            MainForm.ShowPrintPreview();
        }

        /// <summary>
        /// Shares the meeting path: with a current meeting it prints that meeting's minutes,
        /// otherwise the listed entries.
        /// </summary>
        void bbiEntryPrintEntries_ItemClick(object sender, ItemClickEventArgs e) => PrintMeetingMinutes(_currentMeeting);

        void bbiEntriesExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_project == null) return;
            saveFileDialog1.Filter = "CSV (*.csv)|*.csv";
            saveFileDialog1.DefaultExt = "csv";
            // The list header, passed through Utils.MakeValidFilename, names the file.
            saveFileDialog1.FileName = Utils.MakeValidFilename(lblEntriesHeader.Text) + ".csv";
            using (new DialogCenteringService(this))
            {
                // Only the listed entries are exported.
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    _project.ExportEntriesToCsv(saveFileDialog1.FileName, VisibleEntries());
            }
        }

        /// <summary>Shows the change log of the inspected entry in a window that can also export it as CSV.</summary>
        void bbiEntryShowLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            IMMeetingEntry entry = _currentEntry;
            if (entry == null) return;
            // The using block disposes the window together with the list and the button it
            // contains.
            using (XtraForm form = new XtraForm { Text = entry.TitleString, Size = new Size(640, 360), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
                foreach (string key in new[] { "ChangeLogDate", "ChangeLogAction", "ChangeLogOldValue", "ChangeLogNewValue" })
                    list.Columns.Add(Translator.Translate(key), 150);
                foreach (IMMeetingEntryChangeLogEntry change in entry.ChangeLog)
                    list.Items.Add(new ListViewItem(new[] { change.Date.ToString("g"), change.LocalizedAction, change.LocalizedOldValue, change.LocalizedNewValue }));
                SimpleButton export = new SimpleButton { Text = Translator.Translate("ExportChangeLog"), Dock = DockStyle.Bottom };
                // The export reuses the view's save dialog, owned by the log window.
                export.Click += (s, a) =>
                {
                    saveFileDialog1.Filter = "CSV (*.csv)|*.csv";
                    saveFileDialog1.DefaultExt = "csv";
                    saveFileDialog1.FileName = Utils.MakeValidFilename(entry.TitleString) + ".csv";
                    if (saveFileDialog1.ShowDialog(form) == DialogResult.OK)
                        entry.SaveChangeLog(saveFileDialog1.FileName);
                };
                form.Controls.Add(list);
                form.Controls.Add(export);
                form.ShowDialog(this);
            }
        }

        void bbiEntryClearChangeLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_currentEntry == null || !Confirm("ClearChangeLogWarningTitle", "ClearChangeLogWarningMessage")) return;
            // The log is cleared directly, outside the undo manager, so no undo step is recorded;
            // the Changed flags mark the entry and the project as modified.
            _currentEntry.ChangeLog.Clear();
            _currentEntry.Changed = true;
            _project.Changed = true;
            // Reloads the inspector so the last-change label falls back to the creation date.
            UpdateEntryInspector((int)_currentEntry.Uid);
        }

        void bbiEntryType_Clicked(object sender, ItemClickEventArgs e)
        {
            // The bar item's tag holds the enum's int value; every selected entry gets it.
            IMMeetingEntryType type = (IMMeetingEntryType)TagValue(e.Item.Tag);
            ChangeEntries("type", entry => type, "UndoEntryTypeChange");
        }

        void bbiEntryState_Clicked(object sender, ItemClickEventArgs e)
        {
            IMMeetingEntryState state = (IMMeetingEntryState)TagValue(e.Item.Tag);
            ChangeEntries("state", entry => state, "UndoEntryStateChange");
        }

        void bbiEntryPriority_Clicked(object sender, ItemClickEventArgs e)
        {
            IMMeetingEntryPriority priority = (IMMeetingEntryPriority)TagValue(e.Item.Tag);
            ChangeEntries("priority", entry => priority, "UndoEntryPriorityChange");
        }

        /// <summary>Follows an entry up today, tomorrow, at the end of this week, at the start of next week or without a date: its start date.</summary>
        void bbiFollowUp_Click(object sender, ItemClickEventArgs e)
        {
            // The end of the week follows the current culture's first day of the week.
            DateTime today = DateTime.Today, endOfWeek = today.EndOfWeek(CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
            int tag = TagValue(e.Item.Tag);
            // Tags 0 to 3 give today, tomorrow, the end of this week and the day after that; any
            // other tag clears the start date. The cast to object lets the conditional mix dates
            // and null.
            object date = tag == 0 ? today : tag == 1 ? today.AddDays(1) : tag == 2 ? endOfWeek : tag == 3 ? (object)endOfWeek.AddDays(1) : null;
            ChangeEntries("startDate", entry => date, "UndoEntryFollowUp");
        }

        /// <summary>
        /// An entry without a due date counts from today and gets tomorrow; one with a due date
        /// moves one day later.
        /// </summary>
        void bbiAddOneDay_ItemClick(object sender, ItemClickEventArgs e) => ChangeEntries("dueDate", entry => (entry.DueDate ?? DateTime.Today).AddDays(1), "UndoEntryDueDateChange");

        void bbiAddOneWeek_ItemClick(object sender, ItemClickEventArgs e) => ChangeEntries("dueDate", entry => (entry.DueDate ?? DateTime.Today).AddDays(7), "UndoEntryDueDateChange");

        /// <summary>
        /// AddMonths keeps the day when it can and otherwise takes the month's last day, so the
        /// 31st moves to the 30th of a 30-day month.
        /// </summary>
        void bbiAddOneMonth_ItemClick(object sender, ItemClickEventArgs e) => ChangeEntries("dueDate", entry => (entry.DueDate ?? DateTime.Today).AddMonths(1), "UndoEntryDueDateChange");

        void bbiEntriesAppearence_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the main form's appearance popup at the mouse, when the item has one.
            PopupControlContainer popup = MainForm.bbiEntriesAppearance.DropDownControl as PopupControlContainer;
            if (popup != null)
                popup.ShowPopup(Cursor.Position);
        }
        #endregion

        #region Meetings
        List<IMMeeting> SelectedMeetings()
        {
            // Detail rows belong to another view and are not part of this selection.
            return gridViewMeetings.GetSelectedRows().Select(h => gridViewMeetings.GetRow(h) as IMMeeting).Where(m => m != null).ToList();
        }

        void CloseMeetings(List<IMMeeting> meetings)
        {
            if (_project == null || meetings.Count == 0) return;
            bool one = meetings.Count == 1;
            // Singular or plural title and message by count.
            if (!Confirm(one ? "IMMeetingArchiveWarningTitleSingular" : "IMMeetingArchiveWarningTitlePlural", one ? "IMMeetingArchiveWarningMessageSingular" : "IMMeetingArchiveWarningMessagePlural")) return;
            UndoGroup("UndoMeetingMakeArchive", () =>
            {
                // All meetings are archived as one undo step. Since only active meetings are
                // listed, archived ones leave the grid when the meetings reload.
                foreach (IMMeeting meeting in meetings)
                    _project.ArchiveMeeting(meeting);
            });
        }

        void MakeMinutes(IMMeeting meeting)
        {
            // Makes new minutes from the meeting's current state as an undoable step.
            _project.MakeMeetingMinutes(meeting);
            _project.UndoManager.SetActionName(Translator.Translate("UndoMakeMeetingMinutes"));
        }

        /// <summary>Asks whether stored minutes older than the meeting's changes are made anew.</summary>
        void AskForNewMinutes(IMMeeting meeting)
        {
            // Asks only when the stored minutes were made at a lower change count than the meeting
            // has now: minutes made at 5 with the meeting at 7 ask, equal counts do not. Needs
            // LastMeetingMinute to be set, which callers check.
            if (meeting.LastMeetingMinute.ChangeCount < meeting.MeetingMinutesChangeCount && Confirm("MeetingMinutesGenerationTitle", "MeetingMinutesGenerationMessage"))
                MakeMinutes(meeting);
        }

        /// <summary>Prints the meeting's minutes (the stored PDF when there is one), or the listed entries without a meeting.</summary>
        void PrintMeetingMinutes(IMMeeting meeting)
        {
            // Returns when there is neither a meeting nor a listed entry.
            if (_project == null || (meeting == null && _entries.Count == 0)) return;
            _printMeeting = meeting;
            _printMode = IMPrintMode.PrintReport;
            // With stored minutes, the user may make them anew first, and the PDF is printed.
            if (meeting != null && meeting.LastMeetingMinute != null)
            {
                AskForNewMinutes(meeting);
                _printMode = IMPrintMode.PrintPdf;
            }
            MainForm.ShowPrintPreview();
        }

        /// <summary>Sends the minutes to the given participants, or to the meeting's; previews first when the options ask for it.</summary>
        void SendMeetingMinutes(IMMeeting meeting, List<IMParticipant> recipients)
        {
            if (_project == null || meeting == null) return;
            // SMTP sending with an invalid email setup opens the options instead.
            if (Settings.Default.UseSmtpServer && !Settings.Default.EmailSetupValid)
            {
                Forms.IMOptions.ShowOptions(MainForm, true);
                return;
            }
            bool excludeAuthor = Settings.Default.ExcludeAuthorWhenSendingMails;
            _currentParticipantsForSend.Clear();
            // Recipients default to the meeting's participants. The author is left out when the
            // option says so, and anyone without an email always is.
            foreach (IMParticipant p in recipients ?? meeting.Participants.Select(mp => mp.Participant).ToList())
            {
                if ((!excludeAuthor || _project.Author == null || p != _project.Author) && !string.IsNullOrWhiteSpace(p.Email))
                    _currentParticipantsForSend.Add(p);
            }
            _printMeeting = meeting;
            // Previews when the options ask for it, or when SMTP is used and no recipient has an
            // email.
            if (Settings.Default.AlwaysPreviewDocuments || (_currentParticipantsForSend.Count == 0 && Settings.Default.UseSmtpServer))
            {
                _printMode = IMPrintMode.SendReport;
                if (meeting.LastMeetingMinute != null)
                {
                    AskForNewMinutes(meeting);
                    _printMode = IMPrintMode.SendPdf;
                }
                MainForm.ShowPrintPreview();
                return;
            }
            // Sending directly: minutes are made when none exist; existing ones may be made anew.
            if (meeting.LastMeetingMinute == null)
                MakeMinutes(meeting);
            else
                AskForNewMinutes(meeting);
            List<string> mails = _currentParticipantsForSend.Select(p => p.Email).ToList();
            // With no addresses, sending goes on only when Utils.HaveOutlook is true and SMTP is
            // off.
            if (mails.Count > 0 || (Utils.HaveOutlook && !Settings.Default.UseSmtpServer))
                meeting.SendMeetingMinutes(mails);
        }

        void bbiMeetingArchive_ItemClick(object sender, ItemClickEventArgs e) => CloseMeetings(SelectedMeetings());

        void bbiMeetingDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<IMMeeting> meetings = SelectedMeetings();
            // Singular or plural title by count; any refusal ends without changes.
            if (_project == null || meetings.Count == 0 || !Confirm(meetings.Count == 1 ? "MeetingDeleteWarningTitleSingular" : "MeetingDeleteWarningTitlePlural", "MeetingDeleteWarningMessage")) return;
            UndoGroup("UndoMeetingDeletion", () =>
            {
                foreach (IMMeeting meeting in meetings)
                    _project.RemoveMeeting(meeting);
            });
        }

        void bbiMeetingSendMeetingMinutes_ItemClick(object sender, ItemClickEventArgs e) => SendMeetingMinutes(_currentMeeting, null);

        void bbiMeetingPrintMeetingMinutes_ItemClick(object sender, ItemClickEventArgs e) => PrintMeetingMinutes(_currentMeeting);

        List<MeetingDetailRow> MeetingDetails(IMMeeting meeting)
        {
            List<MeetingDetailRow> rows = new List<MeetingDetailRow>();
            // n restarts at 0 for each kind, so numbering restarts within participants, agenda
            // items and attachments: two participants and one agenda item give 1, 2 and 1.
            int n = 0;
            // Participants come in ParticipantsSorted order, and agenda items and attachments in
            // the meeting's own order; only participants and attachments carry an image.
            foreach (IMMeetingParticipant p in meeting.ParticipantsSorted)
                rows.Add(new MeetingDetailRow { Item = p, DetailTypeAsInt = 0, Number = ++n, Title = p.DisplayName, Description = p.Notes, Image = p.Image });
            n = 0;
            foreach (IMMeetingAgendaItem a in meeting.AgendaItems)
                rows.Add(new MeetingDetailRow { Item = a, DetailTypeAsInt = 1, Number = ++n, Title = a.DisplayName, Description = a.Notes });
            n = 0;
            foreach (IMAttachmentItem a in meeting.Attachments)
                rows.Add(new MeetingDetailRow { Item = a, DetailTypeAsInt = 2, Number = ++n, Title = a.Title, Description = a.Description, Image = a.FileIcon });
            return rows;
        }

        void gridViewMeetings_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            IMMeeting meeting = gridViewMeetings.GetRow(e.RowHandle) as IMMeeting;
            // A meeting with no participants, agenda items or attachments has no detail level to
            // open.
            e.IsEmpty = meeting == null || (meeting.Participants.Count == 0 && meeting.AgendaItems.Count == 0 && meeting.Attachments.Count == 0);
        }

        void gridViewMeetings_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            IMMeeting meeting = gridViewMeetings.GetRow(e.RowHandle) as IMMeeting;
            // The detail rows are built fresh each time the grid asks for them.
            e.ChildList = meeting == null ? new List<MeetingDetailRow>() : MeetingDetails(meeting);
        }

        /// <summary>
        /// Each meeting has one relation, named Details.
        /// </summary>
        void gridViewMeetings_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e) => e.RelationName = "Details";

        void gridViewMeetings_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e) => e.RelationCount = 1;

        void gridViewMeetings_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            IMMeeting meeting = e.Row as IMMeeting;
            // The unbound count column shows how many entries the meeting has.
            if (e.IsGetData && e.Column == gcEntriesCount && meeting != null)
                e.Value = meeting.Entries.Count;
        }

        /// <summary>Draws the state icon, or the meeting's name over its start; an arrow marks meetings with details.</summary>
        void gridViewMeetings_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            IMMeeting meeting = gridViewMeetings.GetRow(e.RowHandle) as IMMeeting;
            if (meeting == null) return;
            Rectangle r = e.Bounds;
            // The background is filled first, since this handler draws the whole cell and sets
            // Handled.
            e.Appearance.FillRectangle(e.Cache, r);
            r.Y += 3;
            // The content is inset by 3 pixels at the top and 3 at the bottom.
            r.Height -= 6;
            if (e.Column == gridColumnMeetingState)
            {
                // The state icon sits 16 pixels in from the right edge; the arrow on the left
                // shows whether the details are open.
                e.Graphics.DrawImageUnscaled(meeting.StateImage, new Point(r.Right - 16, r.Y));
                if (meeting.Participants.Count + meeting.AgendaItems.Count + meeting.Attachments.Count > 0)
                    e.Graphics.DrawImageUnscaled(gridViewMeetings.GetMasterRowExpanded(e.RowHandle) ? iconHasPrevious : iconHasNext, new Point(r.X, r.Y));
            }
            else
            {
                // Other columns draw their text in the top half. The name column adds the start
                // date in grey in the bottom half: a 46-pixel cell is inset to 40, giving 20 for
                // the name and 20 for the date.
                r.Height /= 2;
                e.Cache.DrawString(e.DisplayText, e.Appearance.GetFont(), e.Appearance.GetForeBrush(e.Cache), r, e.Appearance.GetStringFormat());
                if (e.Column == gridColumnMeetingName)
                {
                    r.Y += r.Height;
                    e.Cache.DrawString(meeting.Start.ToString("g"), e.Appearance.GetFont(), Brushes.Gray, r, e.Appearance.GetStringFormat());
                }
            }
            e.Handled = true;
        }

        /// <summary>Meetings that are over are shown in grey.</summary>
        void gridViewMeetings_RowStyle(object sender, RowStyleEventArgs e)
        {
            IMMeeting meeting = gridViewMeetings.GetRow(e.RowHandle) as IMMeeting;
            // The focused row keeps its normal color.
            if (meeting != null && meeting.Finish < DateTime.Now && gridViewMeetings.FocusedRowHandle != e.RowHandle)
                e.Appearance.ForeColor = SystemColors.GrayText;
        }

        void gridViewMeetings_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IMMeeting meeting = gridViewMeetings.GetFocusedRow() as IMMeeting;
            // Ignored while code selects rows, and when the focused meeting is already the source.
            if (!_selecting && meeting != null && gridViewMeetings.SelectedRowsCount > 0 && meeting != _currentMeeting)
                SelectSource(meeting, null);
        }

        /// <summary>A click on a meeting shows its entries even when it was already selected.</summary>
        void gridViewMeetings_Click(object sender, EventArgs e)
        {
            // Hit test in the grid's client coordinates; a click in a detail row belongs to
            // another view and is ignored.
            GridHitInfo hit = gridViewMeetings.CalcHitInfo(gcMeetings.PointToClient(MousePosition));
            IMMeeting meeting = hit.InDataRow && hit.View == gridViewMeetings ? gridViewMeetings.GetRow(hit.RowHandle) as IMMeeting : null;
            if (meeting != null && meeting != _currentMeeting)
                SelectSource(meeting, null);
        }

        /// <summary>A double click opens or closes the meeting's details.</summary>
        void gridViewMeetings_DoubleClick(object sender, EventArgs e)
        {
            GridHitInfo hit = gridViewMeetings.CalcHitInfo(gcMeetings.PointToClient(MousePosition));
            // Only data rows of the meetings view toggle.
            if (hit.InDataRow && hit.View == gridViewMeetings)
                gridViewMeetings.SetMasterRowExpanded(hit.RowHandle, !gridViewMeetings.GetMasterRowExpanded(hit.RowHandle));
        }

        /// <summary>Scrolling moves the rows away from the popups shown beside them.</summary>
        void gridViewMeetings_MouseWheel(object sender, MouseEventArgs e)
        {
            // Hides the attachment flyout and closes the meeting search popup.
            fpAttachmentDetails.HideBeakForm();
            edtSearchMeetings.ClosePopup();
        }

        void gridViewMeetingDetails_MouseWheel(object sender, MouseEventArgs e) => gridViewMeetings_MouseWheel(sender, e);

        void gridViewMeetingDetails_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            MeetingDetailRow row = e.Row as MeetingDetailRow;
            // The id column shows the row's number within its kind.
            if (e.IsGetData && e.Column == gcMeetingDetailId && row != null)
                e.Value = row.Number;
        }

        /// <summary>Group rows name the kind of details under them.</summary>
        void gridViewMeetingDetails_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info == null) return;
            string[] keys = { "Participants", "AgendaItems", "Attachments" };
            // Clamped so any value still picks a caption: 5 reads as Attachments and -1 as
            // Participants.
            int type = Math.Max(0, Math.Min(2, Convert.ToInt32(info.EditValue)));
            e.Appearance.FillRectangle(e.Cache, e.Bounds);
            using (Font bold = new Font(e.Appearance.GetFont(), FontStyle.Bold))
                e.Cache.DrawString(Translator.Translate(keys[type]), bold, e.Appearance.GetForeBrush(e.Cache), new Rectangle(e.Bounds.X + 20, e.Bounds.Y, e.Bounds.Width - 20, e.Bounds.Height), e.Appearance.GetStringFormat());
            e.Handled = true;
        }

        void gridViewMeetingDetails_GroupRowCollapsing(object sender, RowAllowEventArgs e)
        {
            // The detail groups stay open: they have no buttons to open them again.
            e.Allow = false;
        }

        /// <summary>
        /// Every regrouping expands all groups, in step with the rule that they never collapse.
        /// </summary>
        void gridViewMeetingDetails_EndGrouping(object sender, EventArgs e) => gridViewMeetingDetails.ExpandAllGroups();

        MeetingDetailRow DetailAt(Point screenPoint)
        {
            // Hit test of the details view in the meetings grid's coordinates; null outside data
            // rows.
            GridHitInfo hit = gridViewMeetingDetails.CalcHitInfo(gcMeetings.PointToClient(screenPoint));
            return hit.InDataRow ? gridViewMeetingDetails.GetRow(hit.RowHandle) as MeetingDetailRow : null;
        }

        void gridViewMeetingDetails_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Remembered for the menu commands, which run after this handler returns.
            _popupDetail = e.HitInfo.InDataRow ? gridViewMeetingDetails.GetRow(e.HitInfo.RowHandle) as MeetingDetailRow : null;
            IMMeetingParticipant participant = _popupDetail == null ? null : _popupDetail.Item as IMMeetingParticipant;
            if (participant != null)
            {
                foreach (BarButtonItem item in new[] { bbiParticipantStatePresent, bbiParticipantStateAbsent, bbiParticipantStateAbsentUnexcused })
                    item.Down = TagValue(item.Tag) == (int)participant.State;
                // Only participant and agenda item rows get a menu; attachment rows get none.
                pmParticipant.ShowPopup(gcMeetings.PointToScreen(e.Point));
            }
            else if (_popupDetail != null && _popupDetail.Item is IMMeetingAgendaItem)
            {
                pmAgendaItem.ShowPopup(gcMeetings.PointToScreen(e.Point));
            }
        }

        /// <summary>Opens a participant's or agenda item's properties, or the attachment's file.</summary>
        void gridViewMeetingDetails_DoubleClick(object sender, EventArgs e)
        {
            MeetingDetailRow row = DetailAt(MousePosition);
            if (row == null) return;
            // The property commands read _popupDetail, so it is set first.
            _popupDetail = row;
            if (row.Item is IMMeetingParticipant)
                bbiParticipantShow_ItemClick(sender, null);
            else if (row.Item is IMMeetingAgendaItem)
                bbiShowAgendaItemProps_ItemClick(sender, null);
            else
                OpenAttachment(row.Item as IMAttachmentItem);
        }

        void participantStateChanged(object sender, ItemClickEventArgs e)
        {
            IMMeetingParticipant participant = _popupDetail == null ? null : _popupDetail.Item as IMMeetingParticipant;
            IMMeetingParticipantState state = (IMMeetingParticipantState)TagValue(e.Item.Tag);
            // No participant, or an unchanged state, adds no undo step.
            if (participant == null || participant.State == state) return;
            _project.ChangeMeetingParticipant(participant, "State", state);
            _project.UndoManager.SetActionName(Translator.Translate("UndoParticipantState"));
        }

        void bbiParticipantShow_ItemClick(object sender, ItemClickEventArgs e)
        {
            IMMeetingParticipant participant = _popupDetail == null ? null : _popupDetail.Item as IMMeetingParticipant;
            if (participant != null)
                Forms.IMEditMeetingParticipant.ShowForMeeting(this, participant.Meeting, participant);
        }

        void bbiParticipantSendMeetingMinutes_ItemClick(object sender, ItemClickEventArgs e)
        {
            IMMeetingParticipant participant = _popupDetail == null ? null : _popupDetail.Item as IMMeetingParticipant;
            if (participant != null)
                SendMeetingMinutes(participant.Meeting, new List<IMParticipant> { participant.Participant });
        }

        /// <summary>Shows the agenda item of the clicked meeting detail, or the one the focused meeting link names.</summary>
        void bbiShowAgendaItemProps_ItemClick(object sender, ItemClickEventArgs e)
        {
            IMMeetingAgendaItem item = _popupDetail == null ? null : _popupDetail.Item as IMMeetingAgendaItem;
            MeetingLinkRow row = gridViewMeetingLinks.GetFocusedRow() as MeetingLinkRow;
            // Without a clicked detail, the focused meeting link row supplies the agenda item,
            // provided the entry is linked to that meeting.
            if (item == null && row != null && _currentEntry != null && _currentEntry.HasMeeting(row.Meeting))
                item = _currentEntry.MeetingLinkWithMeeting(row.Meeting).AgendaItem;
            // Cleared so a later command from the links grid does not reuse an old detail.
            _popupDetail = null;
            if (item != null)
                Forms.IMEditAgendaItem.ShowForMeeting(this, item.Meeting, item);
        }

        void gcMeetings_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
                // Delete runs the meeting delete bar item; Enter below opens or closes the focused
                // meeting's details.
                bbiMeetingDelete.PerformClick();
            }
            else if (e.KeyData == Keys.Enter)
            {
                e.Handled = true;
                gridViewMeetings.SetMasterRowExpanded(gridViewMeetings.FocusedRowHandle, !gridViewMeetings.GetMasterRowExpanded(gridViewMeetings.FocusedRowHandle));
            }
        }

        /// <summary>The meeting commands apply to meetings, not to their details.</summary>
        void gcMeetings_FocusedViewChanged(object sender, ViewFocusEventArgs e) => bbiMeetingArchive.Enabled = bbiMeetingDelete.Enabled = e.View == gridViewMeetings;

        void gcMeetings_Enter(object sender, EventArgs e)
        {
            IMMeeting meeting = gridViewMeetings.GetFocusedRow() as IMMeeting;
            // Entering the grid with no source makes its focused meeting the source.
            if (meeting != null && _currentMeeting == null && _currentFilter == null)
                SelectSource(meeting, null);
        }

        void edtSearchMeetings_QueryPopUp(object sender, CancelEventArgs e)
        {
            imMeetingFilterPanel1.FilterData = _meetingFilterData;
            // The filter popup does not open without a project.
            e.Cancel = _project == null;
        }

        void imMeetingFilterPanel1_FilterDataChanged(object sender, EventArgs e) => UpdateMeetings(0);

        void edtSearchMeetings_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 1 is left to the editor. Button 0 clears the search text, or focuses the box
            // when it is already empty.
            if (e.Button.Index == 1) return;
            if (!string.IsNullOrWhiteSpace(edtSearchMeetings.Text))
                edtSearchMeetings.Text = "";
            else
                edtSearchMeetings.Focus();
        }

        void edtSearchMeetings_TextChanged(object sender, EventArgs e)
        {
            bool empty = string.IsNullOrWhiteSpace(edtSearchMeetings.Text);
            // The first button shows a search glyph while the box is empty and a clear glyph
            // otherwise.
            edtSearchMeetings.Properties.Buttons[0].Image = empty ? (Image)Resources.Search_glyph71GrayNoHalo_16x : Resources.Close_12x;
            _currentMeetingSearchString = empty ? "" : edtSearchMeetings.Text.Trim();
            // Filters only the cached meetings; the project is not read again.
            InitMeetings(0);
        }
        #endregion

        #region Smart lists
        void ApplyFilter(IMFilterFunction function)
        {
            if (_project == null) return;
            // Edit and Delete act on the focused custom list; a standard list gives null and
            // nothing happens.
            IMMeetingEntryFilter filter = FocusedCustomFilter;
            if (function == IMFilterFunction.Delete)
            {
                if (filter == null || !Confirm("FilterDeleteWarningTitle", "FilterDeleteWarningMessage")) return;
                // Closed without applying, since the list is going away.
                if (_editedFilter == filter)
                    CloseFilterEditor(false);
                _project.RemoveEntryFilter(filter);
                _project.UndoManager.SetActionName(Translator.Translate("UndoFilterDeletion"));
                return;
            }
            if (function == IMFilterFunction.New)
            {
                // A new list starts with empty criteria, which find every entry, and a title from
                // GetValidFilterName.
                filter = new IMMeetingEntryFilter(_project, "CustomFilter") { IsCustomFilter = true, FilterString = "" };
                filter.Title = _project.GetValidFilterName(Translator.Translate("NewSmartList"), filter);
                _project.AddEntryFilter(filter);
                _project.UndoManager.SetActionName(Translator.Translate("UndoFilterAddition"));
            }
            if (filter == null) return;
            // Selecting it first closes any editor open for another list and stores that list's
            // criteria.
            SelectSource(null, filter);
            // Rebuilds the rows and selects the list that is now current, including a list just
            // added.
            LoadFilter();
            _editedFilter = filter;
            // _inInitProps keeps edtFilterName_Validated from renaming the list while the box is
            // filled.
            _inInitProps = true;
            edtFilterName.EditValue = filter.Title;
            _inInitProps = false;
            // The editor starts from the stored criteria; edits show live through FilterPredicate.
            _filterControl.FilterString = filter.FilterString;
            pnlFilterEditor.Visible = true;
            edtFilterName.Focus();
        }

        /// <summary>Closes the filter editor, storing its criteria in the edited smart list when asked to.</summary>
        void CloseFilterEditor(bool apply)
        {
            if (_editedFilter == null) return;
            IMMeetingEntryFilter filter = _editedFilter;
            string text = _filterControl.FilterString ?? "";
            // Cleared before the change, so FilterPredicate reads the stored criteria again.
            _editedFilter = null;
            pnlFilterEditor.Visible = false;
            // Stores the criteria only for a custom list still in the project and only when the
            // text differs; null and empty count as the same text.
            if (apply && _project != null && _project.CustomFilters.Contains(filter) && text != (filter.FilterString ?? ""))
            {
                _project.ChangeEntryFilter(filter, "FilterString", text);
                _project.UndoManager.SetActionName(Translator.Translate("UndoFilterChange"));
            }
            // Relists the entries, since during editing the list showed the editor's criteria.
            InitEntries(-1);
        }

        void btnFilterEditorDone_Click(object sender, EventArgs e) => CloseFilterEditor(true);

        void edtFilterName_Validated(object sender, EventArgs e)
        {
            string name = edtFilterName.Text.Trim();
            // Empty or unchanged names are ignored, as is any change while the box is being
            // filled.
            if (_inInitProps || _editedFilter == null || name.Length == 0 || name == _editedFilter.Title) return;
            // The typed name passes through GetValidFilterName before it is stored.
            _project.ChangeEntryFilter(_editedFilter, "Title", _project.GetValidFilterName(name, _editedFilter));
            _project.UndoManager.SetActionName(Translator.Translate("UndoFilterRename"));
        }

        void gridViewFilters_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IMMeetingFilterItemEntry item = gridViewFilters.GetFocusedRow() as IMMeetingFilterItemEntry;
            // Ignored while code selects rows, and when the focused list is already the source.
            if (!_selecting && item != null && gridViewFilters.SelectedRowsCount > 0 && item.Filter != _currentFilter)
                SelectSource(null, item.Filter);
        }

        void gridViewFilters_DoubleClick(object sender, EventArgs e)
        {
            // Only custom lists open in the editor.
            if (FocusedCustomFilter != null)
                ApplyFilter(IMFilterFunction.Edit);
        }

        void gridViewFilters_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // A right click on a row focuses that row first, so the menu's commands act on it.
            if (e.HitInfo.InDataRow)
                gridViewFilters.FocusedRowHandle = e.HitInfo.RowHandle;
            pmFilters.ShowPopup(gcFilters.PointToScreen(e.Point));
        }

        /// <summary>A smart list that finds nothing shows no count.</summary>
        void gridViewFilters_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gcFilterCount && Equals(e.CellValue, 0))
                e.DisplayText = "";
        }

        void gcFilters_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
                // Delete deletes the focused custom list; Enter or F2 below opens it in the
                // editor.
                ApplyFilter(IMFilterFunction.Delete);
            }
            else if (e.KeyData == Keys.Enter || e.KeyData == Keys.F2)
            {
                e.Handled = true;
                ApplyFilter(IMFilterFunction.Edit);
            }
        }

        void gcFilters_Enter(object sender, EventArgs e)
        {
            IMMeetingFilterItemEntry item = gridViewFilters.GetFocusedRow() as IMMeetingFilterItemEntry;
            // Entering the grid with no source makes its focused smart list the source.
            if (item != null && _currentMeeting == null && _currentFilter == null)
                SelectSource(null, item.Filter);
        }

        void edtFind_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The plus button creates a smart list; any other button clears the find text.
            if (e.Button.Kind == ButtonPredefines.Plus)
                ApplyFilter(IMFilterFunction.New);
            else
                edtFind.Text = "";
        }
        #endregion

        #region Entries grid
        IMMeetingEntryDetail EntryRow(int rowHandle)
        {
            // Null for any row that is not an entry row.
            return gridViewEntries.GetRow(rowHandle) as IMMeetingEntryDetail;
        }

        /// <summary>The description lines and linked meetings shown under an entry, as many as the view settings allow.</summary>
        List<string> PreviewLines(IMMeetingEntryDetail row)
        {
            List<string> lines = new List<string>();
            if (_view.EntriesShowDescription && !string.IsNullOrEmpty(row.Description))
                lines.AddRange(row.Description.Split('\n').Select(l => l.TrimEnd('\r')).Take(_view.EntriesMaxDescriptionLines));
            if (_view.EntriesShowMeetings)
                lines.AddRange(row.Entry.MeetingLinks.Select(l => l.DisplayTitle).Take(_view.EntriesMaxMeetings));
            return lines;
        }

        void gridViewEntries_MeasurePreviewHeight(object sender, RowHeightEventArgs e)
        {
            IMMeetingEntryDetail row = EntryRow(e.RowHandle);
            // One font height per preview line plus 2: four lines at 13 pixels give 54, and a row
            // with no lines gets 2.
            e.RowHeight = row == null ? 0 : PreviewLines(row).Count * gridViewEntries.Appearance.Preview.GetFont().Height + 2;
        }

        void gridViewEntries_CustomDrawRowPreview(object sender, RowObjectCustomDrawEventArgs e)
        {
            IMMeetingEntryDetail row = EntryRow(e.RowHandle);
            if (row == null) return;
            Font font = e.Appearance.GetFont();
            // Lines start after the preview indent, 1 pixel down, and step by one font height,
            // matching the height measured for the preview.
            Rectangle r = new Rectangle(e.Bounds.X + gridViewEntries.PreviewIndent, e.Bounds.Y + 1, e.Bounds.Width - gridViewEntries.PreviewIndent, font.Height);
            foreach (string line in PreviewLines(row))
            {
                e.Cache.DrawString(line, font, e.Appearance.GetForeBrush(e.Cache), r, e.Appearance.GetStringFormat());
                r.Y += font.Height;
            }
            e.Handled = true;
        }

        /// <summary>Without the whole title a row is one line high; with it, as high as the title wraps.</summary>
        void gridViewEntries_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            IMMeetingEntryDetail row = EntryRow(e.RowHandle);
            if (row == null) return;
            Font font = gcEntryTitle.AppearanceCell.GetFont();
            // The wrapped height is measured at the title column's visible width less 4, but at
            // least 20 pixels wide.
            int height = _view.EntriesShowWholeTitle ? TextRenderer.MeasureText(row.Title, font, new Size(Math.Max(20, gcEntryTitle.VisibleWidth - 4), int.MaxValue), TextFormatFlags.WordBreak).Height : font.Height;
            e.RowHeight = Math.Max(20, height + 4);
        }

        /// <summary>Done and obsolete entries are grey; without the whole title only its first line shows.</summary>
        void gridViewEntries_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            IMMeetingEntryDetail row = EntryRow(e.RowHandle);
            if (row == null) return;
            // Done, and every state after it in the enum, is grey; the hover color applies only to
            // the other entries.
            if (row.Entry.State >= IMMeetingEntryState.Done)
                e.Appearance.ForeColor = SystemColors.GrayText;
            else if (e.RowHandle == _hotEntryRow)
                e.Appearance.ForeColor = SystemColors.HotTrack;
            // Without the whole title, only the text before the first line break is shown.
            if (e.Column == gcEntryTitle && !_view.EntriesShowWholeTitle && e.DisplayText != null)
                e.DisplayText = e.DisplayText.Split('\n')[0].TrimEnd('\r');
        }

        void gridViewEntries_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // Icon columns show no caption, only the header's background.
            if (e.Column != null && !e.Column.OptionsColumn.ShowCaption)
            {
                e.Appearance.FillRectangle(e.Cache, e.Bounds);
                e.Handled = true;
            }
        }

        static string GroupCaption(int group)
        {
            // Clamped to 0 to 4, so 7 reads as Later and -1 as Today.
            return Translator.Translate(new[] { "GTDGroupToday", "GTDGroupTomorrow", "GTDGroupThisWeek", "GTDGroupNextWeek", "GTDGroupLater" }[Math.Max(0, Math.Min(4, group))]);
        }

        void gridViewEntries_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info == null) return;
            e.Appearance.FillRectangle(e.Cache, e.Bounds);
            using (Font bold = new Font(e.Appearance.GetFont(), FontStyle.Bold))
                e.Cache.DrawString(GroupCaption(Convert.ToInt32(info.EditValue)), bold, e.Appearance.GetForeBrush(e.Cache), new Rectangle(e.Bounds.X + 4, e.Bounds.Y, e.Bounds.Width - 4, e.Bounds.Height), e.Appearance.GetStringFormat());
            e.Handled = true;
        }

        void gridViewEntries_CustomColumnGroup(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column != gcEntryGTDGroupId) return;
            // Groups are ordered by their numeric value.
            e.Result = Convert.ToInt32(e.Value1).CompareTo(Convert.ToInt32(e.Value2));
            e.Handled = true;
        }

        void gridViewEntries_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The group column shows its caption. The meeting link column shows the entry's
            // meeting names, looked up by list index and only for indexes inside _entries.
            if (e.Column == gcEntryGTDGroupId && e.Value != null)
                e.DisplayText = GroupCaption(Convert.ToInt32(e.Value));
            else if (e.Column == gcEntryMeetingLink && e.ListSourceRowIndex >= 0 && e.ListSourceRowIndex < _entries.Count)
                e.DisplayText = _entries[e.ListSourceRowIndex].MeetingNames;
        }

        /// <summary>
        /// Scrolling hides the attachment flyout.
        /// </summary>
        void gridViewEntries_TopRowChanged(object sender, EventArgs e) => fpAttachmentDetails.HideBeakForm();

        /// <summary>Before another entry is inspected, the pending edit of the inspected one is stored.</summary>
        void gridViewEntries_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (_currentMemoEdit != null)
                editTimer_Tick(this, EventArgs.Empty);
            // Moving to another entry hides the attachment flyout.
            fpAttachmentDetails.HideBeakForm();
        }

        void gridViewEntries_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 moves to the title editor when an entry is inspected.
            if (e.KeyData == Keys.F2 && _currentEntry != null)
            {
                e.Handled = true;
                edtEntryTitle.Focus();
            }
        }

        void gridViewEntries_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo hit = gridViewEntries.CalcHitInfo(e.Location);
            int row = hit.InDataRow ? hit.RowHandle : GridControl.InvalidRowHandle;
            // Repaints only when the hovered row changes, not on every mouse move.
            if (row != _hotEntryRow)
            {
                _hotEntryRow = row;
                gcEntries.Invalidate();
            }
        }

        /// <summary>
        /// Resets the hover row; the next mouse move sets it again.
        /// </summary>
        void gridViewEntries_MouseEnter(object sender, EventArgs e) => _hotEntryRow = GridControl.InvalidRowHandle;

        void gridViewEntries_MouseLeave(object sender, EventArgs e)
        {
            _hotEntryRow = GridControl.InvalidRowHandle;
            gcEntries.Invalidate();
        }

        /// <summary>A click on an entry's state icon checks it off, or opens it again.</summary>
        void gridViewEntries_Click(object sender, EventArgs e)
        {
            GridHitInfo hit = gridViewEntries.CalcHitInfo(gcEntries.PointToClient(MousePosition));
            // Only a click on the state cell of an entry row counts.
            IMMeetingEntryDetail row = hit.InRowCell && hit.Column == gcEntryState ? EntryRow(hit.RowHandle) : null;
            if (row == null || !CanEditMeeting) return;
            IMMeetingEntryState state = row.Entry.State == IMMeetingEntryState.Done ? IMMeetingEntryState.ToDo : IMMeetingEntryState.Done;
            // ChangeEntries changes every selected entry, not only the clicked one.
            ChangeEntries("state", entry => state, "UndoEntryStateChange");
        }

        void gridViewEntries_DoubleClick(object sender, EventArgs e)
        {
            if (_currentEntry == null || MainForm == null) return;
            // Shows the right panel the same way the ribbon check does, so the display config
            // records it.
            if (!panelRight.Visible)
            {
                MainForm.bciShowEntryDetails.Checked = true;
                ViewItemCheckedChanged(MainForm.bciShowEntryDetails);
            }
            edtEntryTitle.Focus();
        }

        void gcEntries_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
                DeleteEntries(SelectedEntries());
            }
            else if (e.KeyData == Keys.Insert)
            {
                e.Handled = true;
                // Insert adds an entry of type 0.
                AddItem(0);
            }
        }
        #endregion

        #region Drag and drop
        // Entries are dragged onto meetings to link them; a meeting onto an entry does the same, and
        // files dropped on an entry, the inspector or the attachments become the entry's attachments.
        static T DragData<T>(DragEventArgs e) where T : class
        {
            // Null when the drag does not carry data of type T.
            return e.Data.GetData(typeof(T)) as T;
        }

        static string[] DroppedFiles(DragEventArgs e)
        {
            // Null when the drag carries no file list.
            return e.Data.GetDataPresent(DataFormats.FileDrop) ? e.Data.GetData(DataFormats.FileDrop) as string[] : null;
        }

        static int RowAt(GridControl grid, GridView view, DragEventArgs e)
        {
            // The drag's screen point is turned into grid coordinates; rows of other views count
            // as no row.
            GridHitInfo hit = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
            return hit.InDataRow && hit.View == view ? hit.RowHandle : GridControl.InvalidRowHandle;
        }

        void SetDropRow(GridControl grid, int rowHandle)
        {
            // Repaints only when the drop row changes.
            if (_dropRowHandle == rowHandle) return;
            _dropRowHandle = rowHandle;
            grid.Invalidate();
        }

        void PaintDropRow(GridView view, PaintEventArgs e)
        {
            // Draws a 2-pixel highlight frame, inset by 1, around the drop row after the grid
            // paints.
            if (_dropRowHandle < 0) return;
            GridRowInfo info = ((GridViewInfo)view.GetViewInfo()).GetGridRowInfo(_dropRowHandle);
            if (info == null) return;
            using (Pen pen = new Pen(SystemColors.Highlight, 2))
                e.Graphics.DrawRectangle(pen, Rectangle.Inflate(info.Bounds, -1, -1));
        }

        void StartDrag(GridControl grid, GridView view, MouseEventArgs e, Func<object> data)
        {
            // hitInfo is set by MouseDown for a left press over a data row.
            if (hitInfo == null || e.Button != MouseButtons.Left) return;
            Size drag = SystemInformation.DragSize;
            // A drag starts only once the mouse leaves a system drag-size box centred on the press
            // point; a 4 by 4 box spans 2 pixels each way.
            if (new Rectangle(hitInfo.HitPoint.X - drag.Width / 2, hitInfo.HitPoint.Y - drag.Height / 2, drag.Width, drag.Height).Contains(e.Location)) return;
            // Cleared before the drag starts, so further mouse moves during the drag do not start
            // another one.
            hitInfo = null;
            // The payload is built at the moment the drag starts, from the press point or the
            // current selection.
            object payload = data();
            if (payload != null)
                grid.DoDragDrop(payload, DragDropEffects.Link | DragDropEffects.Copy);
        }

        void gcMeetings_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hit = gridViewMeetings.CalcHitInfo(e.Location);
            // Only a left press on a meeting row can start a drag.
            hitInfo = e.Button == MouseButtons.Left && hit.InDataRow && hit.View == gridViewMeetings ? hit : null;
        }

        /// <summary>
        /// Drags the meeting under the press point.
        /// </summary>
        void gcMeetings_MouseMove(object sender, MouseEventArgs e) => StartDrag(gcMeetings, gridViewMeetings, e, () => gridViewMeetings.GetRow(hitInfo.RowHandle) as IMMeeting);

        void gcMeetings_MouseUp(object sender, MouseEventArgs e) => hitInfo = null;

        void gcMeetings_DragOver(object sender, DragEventArgs e)
        {
            // Only an entry array can be dropped on a meeting row, as a link.
            int row = DragData<IMMeetingEntry[]>(e) != null ? RowAt(gcMeetings, gridViewMeetings, e) : GridControl.InvalidRowHandle;
            e.Effect = row >= 0 ? DragDropEffects.Link : DragDropEffects.None;
            SetDropRow(gcMeetings, row);
        }

        void gcMeetings_DragEnter(object sender, DragEventArgs e) => gcMeetings_DragOver(sender, e);

        void gcMeetings_DragLeave(object sender, EventArgs e) => SetDropRow(gcMeetings, GridControl.InvalidRowHandle);

        void gcMeetings_DragDrop(object sender, DragEventArgs e)
        {
            // A drop outside a meeting gives no meeting, and LinkEntries returns on null.
            IMMeeting meeting = gridViewMeetings.GetRow(RowAt(gcMeetings, gridViewMeetings, e)) as IMMeeting;
            SetDropRow(gcMeetings, GridControl.InvalidRowHandle);
            LinkEntries(DragData<IMMeetingEntry[]>(e), meeting);
        }

        void gcMeetings_Paint(object sender, PaintEventArgs e) => PaintDropRow(gridViewMeetings, e);

        void gcEntries_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hit = gridViewEntries.CalcHitInfo(e.Location);
            hitInfo = e.Button == MouseButtons.Left && hit.InDataRow ? hit : null;
        }

        /// <summary>
        /// Drags every selected entry as an array, the type the meetings grid accepts.
        /// </summary>
        void gcEntries_MouseMove(object sender, MouseEventArgs e) => StartDrag(gcEntries, gridViewEntries, e, () => SelectedEntries().ToArray());

        void gcEntries_MouseUp(object sender, MouseEventArgs e) => hitInfo = null;

        void gcEntries_DragOver(object sender, DragEventArgs e)
        {
            bool meeting = DragData<IMMeeting>(e) != null, files = DroppedFiles(e) != null;
            int row = meeting || files ? RowAt(gcEntries, gridViewEntries, e) : GridControl.InvalidRowHandle;
            // A meeting dropped on a row links, and files dropped on a row copy; both need an
            // editable source.
            e.Effect = row < 0 || !CanEditMeeting ? DragDropEffects.None : meeting ? DragDropEffects.Link : DragDropEffects.Copy;
            // The highlight shows only where a drop is allowed.
            SetDropRow(gcEntries, e.Effect == DragDropEffects.None ? GridControl.InvalidRowHandle : row);
        }

        void gcEntries_DragEnter(object sender, DragEventArgs e) => gcEntries_DragOver(sender, e);

        void gcEntries_DragLeave(object sender, EventArgs e) => SetDropRow(gcEntries, GridControl.InvalidRowHandle);

        void gcEntries_DragDrop(object sender, DragEventArgs e)
        {
            IMMeetingEntryDetail row = EntryRow(RowAt(gcEntries, gridViewEntries, e));
            SetDropRow(gcEntries, GridControl.InvalidRowHandle);
            if (row == null) return;
            IMMeeting meeting = DragData<IMMeeting>(e);
            // A meeting links only that row's entry; otherwise the files become its attachments,
            // and AddAttachments returns when there are none.
            if (meeting != null)
                LinkEntries(new[] { row.Entry }, meeting);
            else
                AddAttachments(row.Entry, DroppedFiles(e));
        }

        void gcEntries_Paint(object sender, PaintEventArgs e) => PaintDropRow(gridViewEntries, e);

        /// <summary>
        /// Color.Empty restores the inherited back color.
        /// </summary>
        void DropHighlight(Control control, bool on) => control.BackColor = on ? SystemColors.Info : Color.Empty;

        void gcEntryAttachments_DragOver(object sender, DragEventArgs e)
        {
            // Files may be dropped only when an entry is inspected and may be edited.
            e.Effect = DroppedFiles(e) != null && _currentEntry != null && CanEditMeeting ? DragDropEffects.Copy : DragDropEffects.None;
            DropHighlight(pnlInspectorAttachments, e.Effect != DragDropEffects.None);
        }

        void gcEntryAttachments_DragEnter(object sender, DragEventArgs e) => gcEntryAttachments_DragOver(sender, e);

        void gcEntryAttachments_DragLeave(object sender, EventArgs e) => DropHighlight(pnlInspectorAttachments, false);

        void gcEntryAttachments_DragDrop(object sender, DragEventArgs e)
        {
            DropHighlight(pnlInspectorAttachments, false);
            AddAttachments(_currentEntry, DroppedFiles(e));
        }

        void pnlInspectorInformation_DragOver(object sender, DragEventArgs e)
        {
            bool ok = _currentEntry != null && CanEditMeeting;
            // A meeting takes precedence over files when the drag carries both.
            e.Effect = ok && DragData<IMMeeting>(e) != null ? DragDropEffects.Link : ok && DroppedFiles(e) != null ? DragDropEffects.Copy : DragDropEffects.None;
            DropHighlight(pnlInspectorInformation, e.Effect != DragDropEffects.None);
        }

        void pnlInspectorInformation_DragEnter(object sender, DragEventArgs e) => pnlInspectorInformation_DragOver(sender, e);

        void pnlInspectorInformation_DragLeave(object sender, EventArgs e) => DropHighlight(pnlInspectorInformation, false);

        void pnlInspectorInformation_DragDrop(object sender, DragEventArgs e)
        {
            DropHighlight(pnlInspectorInformation, false);
            IMMeeting meeting = DragData<IMMeeting>(e);
            // Links the inspected entry; without a meeting, the dropped files become its
            // attachments.
            if (meeting != null && _currentEntry != null)
                LinkEntries(new[] { _currentEntry }, meeting);
            else
                AddAttachments(_currentEntry, DroppedFiles(e));
        }
        #endregion

        #region Attachments
        void AddAttachments(IMMeetingEntry entry, string[] fileNames)
        {
            // Returns without an undo group when there is no project, no entry or no files.
            if (_project == null || entry == null || fileNames == null || fileNames.Length == 0) return;
            int count = 0;
            string error;
            _project.UndoManager.BeginUndoGrouping();
            try
            {
                foreach (string fileName in fileNames)
                {
                    // Checked before each file against the entry's current count. On reaching the
                    // limit a warning shows and the remaining files are skipped.
                    if ((!IMApplicationContext.License.IsValid || IMApplicationContext.License.IsExpired) && entry.Attachments.Count >= Utils.MaxDemoMeetingDetails)
                    {
                        MainForm.ShowDemoWarning();
                        break;
                    }
                    IMAttachmentItem item = new IMAttachmentItem(entry);
                    item.Uid = _project.NextAttachmentId;
                    // A file that cannot be assigned is skipped; its error is shown only when
                    // AssignFile gives one.
                    if (item.AssignFile(fileName, true, out error))
                    {
                        _project.EntryAddAttachment(entry, item);
                        count++;
                    }
                    else if (!string.IsNullOrEmpty(error))
                    {
                        MainForm.ShowError(error);
                    }
                }
            }
            finally
            {
                _project.UndoManager.EndUndoGrouping();
            }
            // The action name is set only when at least one file was added.
            if (count > 0)
                _project.UndoManager.SetActionName(Translator.Translate("UndoEntryAttachmentAddition"));
            UpdateEntryAttachmentView();
        }

        void AddAttachment()
        {
            if (_currentEntry == null) return;
            // Clears the filter and file name left from earlier uses of the dialog; several files
            // can be picked.
            openFileDialog1.Filter = null;
            openFileDialog1.Multiselect = true;
            openFileDialog1.FileName = null;
            using (new DialogCenteringService(MainForm))
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    AddAttachments(_currentEntry, openFileDialog1.FileNames);
            }
        }

        void RemoveAttachments()
        {
            List<IMAttachmentItem> items = gridViewEntryAttachments.GetSelectedRows().Select(h => gridViewEntryAttachments.GetRow(h) as IMAttachmentItem).Where(a => a != null).ToList();
            // Returns when no entry is inspected or no attachment row is selected.
            if (_currentEntry == null || items.Count == 0) return;
            UndoGroup("UndoEntryAttachmentDeletion", () =>
            {
                foreach (IMAttachmentItem item in items)
                    _project.EntryRemoveAttachment(_currentEntry, item);
            });
            UpdateEntryAttachmentView();
        }

        IMAttachmentItem FocusedAttachment
        {
            get { return gridViewEntryAttachments.GetFocusedRow() as IMAttachmentItem; }
        }

        void OpenAttachment(IMAttachmentItem item)
        {
            string error;
            // Null is ignored; a failed open shows its error.
            if (item != null && !item.OpenFile(out error))
                MainForm.ShowError(error);
        }

        void SaveAttachmentAs(IMAttachmentItem item)
        {
            if (item == null) return;
            saveFileDialog1.Filter = null;
            // The dialog suggests the stored file name and extension; a failed save shows its
            // error.
            saveFileDialog1.DefaultExt = item.FileExtension;
            saveFileDialog1.FileName = item.FileName;
            using (new DialogCenteringService(this))
            {
                string error;
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK && !item.SaveFile(saveFileDialog1.FileName, out error))
                    MainForm.ShowError(error);
            }
        }

        void CallAttachmentProperties(IMAttachmentItem item)
        {
            if (item == null) return;
            using (Forms.AttachmentDetails form = new Forms.AttachmentDetails { AttachmentItem = item })
            {
                // Refreshes only when the dialog is confirmed.
                if (form.ShowDialog(this) == DialogResult.OK)
                    UpdateEntryAttachmentView();
            }
        }

        void bbiAttachmentAdd_ItemClick(object sender, ItemClickEventArgs e) => AddAttachment();

        void bbiEntryAttachmentAdd_ItemClick(object sender, ItemClickEventArgs e) => AddAttachment();

        void bbiEntryAddAttachment_ItemClick(object sender, ItemClickEventArgs e) => AddAttachment();

        void bbiAttachmentRemove_ItemClick(object sender, ItemClickEventArgs e) => RemoveAttachments();

        void bbiEntryAttachmentRemove_ItemClick(object sender, ItemClickEventArgs e) => RemoveAttachments();

        void bbiEntryAttachmentOpen_ItemClick(object sender, ItemClickEventArgs e) => OpenAttachment(FocusedAttachment);

        void bbiAttachmentSaveAs_ItemClick(object sender, ItemClickEventArgs e) => SaveAttachmentAs(FocusedAttachment);

        void bbiEntryAttachmentSaveAs_ItemClick(object sender, ItemClickEventArgs e) => SaveAttachmentAs(FocusedAttachment);

        void bbiAttachmentProps_ItemClick(object sender, ItemClickEventArgs e) => CallAttachmentProperties(FocusedAttachment);

        void bbiEntryAttachmentProps_ItemClick(object sender, ItemClickEventArgs e) => CallAttachmentProperties(FocusedAttachment);

        void pmEntryAttachments_Popup(object sender, EventArgs e)
        {
            bool selected = FocusedAttachment != null;
            // Open, save and properties need a focused attachment; remove and add also need an
            // editable source.
            bbiEntryAttachmentOpen.Enabled = bbiEntryAttachmentSaveAs.Enabled = bbiEntryAttachmentProps.Enabled = selected;
            bbiEntryAttachmentRemove.Enabled = selected && CanEditMeeting;
            bbiEntryAttachmentAdd.Enabled = _currentEntry != null && CanEditMeeting;
        }

        void gridViewEntryAttachments_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // A right click on a row focuses that row first, so the menu acts on it.
            if (e.HitInfo.InDataRow)
                gridViewEntryAttachments.FocusedRowHandle = e.HitInfo.RowHandle;
            pmEntryAttachments.ShowPopup(gcEntryAttachments.PointToScreen(e.Point));
        }

        void gridViewEntryAttachments_DoubleClick(object sender, EventArgs e) => OpenAttachment(FocusedAttachment);

        /// <summary>Hovering an attachment shows the flyout with its Open, Save As and Properties buttons.</summary>
        void gcEntryAttachments_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo hit = gridViewEntryAttachments.CalcHitInfo(e.Location);
            IMAttachmentItem item = hit.InDataRow ? gridViewEntryAttachments.GetRow(hit.RowHandle) as IMAttachmentItem : null;
            // Nothing happens while the mouse stays over the same attachment or over empty space,
            // so the flyout is not shown again on every move.
            if (item == _flyoutAttachment) return;
            _flyoutAttachment = item;
            if (item == null)
                fpAttachmentDetails.HideBeakForm();
            else
                fpAttachmentDetails.ShowBeakForm(gcEntryAttachments.PointToScreen(new Point(e.X, e.Y + 12)));
        }

        void gcEntryAttachments_Resize(object sender, EventArgs e)
        {
            // The grid's height follows its content. Setting a new height raises Resize once more,
            // and this check then stops it.
            int height = Utils.GetIdealGridHeight(gcEntryAttachments);
            if (height != gcEntryAttachments.Height)
                gcEntryAttachments.Height = height;
        }

        void gcMeetingLinks_Resize(object sender, EventArgs e)
        {
            // Same height rule for the meeting links grid.
            int height = Utils.GetIdealGridHeight(gcMeetingLinks);
            if (height != gcMeetingLinks.Height)
                gcMeetingLinks.Height = height;
        }
        #endregion

        #region Inspector
        void edtEntryTitle_Validated(object sender, EventArgs e)
        {
            string title = edtEntryTitle.Text;
            // A blank title is refused, and the entry's title is put back in the box.
            if (title.Trim().Length > 0)
                ChangeCurrentEntry("title", title, "UndoEntryTitleChange");
            else if (_currentEntry != null)
                edtEntryTitle.EditValue = _currentEntry.Title;
        }

        void edtEntryDescription_Validated(object sender, EventArgs e)
        {
            string notes = edtEntryDescription.Text;
            // Empty text keeps a null note null, so leaving an empty box without typing records no
            // change.
            ChangeCurrentEntry("notes", notes.Length == 0 && _currentEntry != null && _currentEntry.Notes == null ? null : notes, "UndoEntryNotesChange");
        }

        void cbxEntryType_Validated(object sender, EventArgs e)
        {
            // The combo's int value is cast back to the enum; a null value changes nothing.
            if (cbxEntryType.EditValue != null)
                ChangeCurrentEntry("type", (IMMeetingEntryType)Convert.ToInt32(cbxEntryType.EditValue), "UndoEntryTypeChange");
        }

        void cbxEntryState_Validated(object sender, EventArgs e)
        {
            if (cbxEntryState.EditValue != null)
                ChangeCurrentEntry("state", (IMMeetingEntryState)Convert.ToInt32(cbxEntryState.EditValue), "UndoEntryStateChange");
        }

        void cbxEntryPriority_Validated(object sender, EventArgs e)
        {
            if (cbxEntryPriority.EditValue != null)
                ChangeCurrentEntry("priority", (IMMeetingEntryPriority)Convert.ToInt32(cbxEntryPriority.EditValue), "UndoEntryPriorityChange");
        }

        /// <summary>
        /// Anything that is not a participant becomes null, which clears the responsible.
        /// </summary>
        void cbxEntryResponsible_Validated(object sender, EventArgs e) => ChangeCurrentEntry("responsible", cbxEntryResponsible.EditValue as IMParticipant, "UndoEntryResponsibleChange");

        static object DateValue(BaseEdit edit)
        {
            // Any value that is not a DateTime, null included, clears the date.
            return edit.EditValue is DateTime ? edit.EditValue : null;
        }

        void edtEntryStartDate_Validated(object sender, EventArgs e) => ChangeCurrentEntry("startDate", DateValue(edtEntryStartDate), "UndoEntryStartDateChange");

        void edtEntryDueDate_Validated(object sender, EventArgs e)
        {
            ChangeCurrentEntry("dueDate", DateValue(edtEntryDueDate), "UndoEntryDueDateChange");
            // Keeps the last due date the editor held, or MinValue when it holds none.
            _dueDateOld = edtEntryDueDate.EditValue is DateTime ? (DateTime)edtEntryDueDate.EditValue : DateTime.MinValue;
        }

        /// <summary>The date editors' delete button clears the date.</summary>
        void edtEntryStartDate_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            BaseEdit edit = sender as BaseEdit;
            if (edit == null || e.Button.Kind != ButtonPredefines.Delete) return;
            // DoValidate runs the Validated handler, so the cleared date is stored at once.
            edit.EditValue = null;
            edit.DoValidate();
        }

        void comboBox_EditValueChanged(object sender, EventArgs e)
        {
            // Choices are stored as soon as they change, except while the inspector is being
            // filled.
            if (!_inInitProps)
                (sender as BaseEdit).DoValidate();
        }

        /// <summary>Delete clears the responsible, Escape restores the entry's.</summary>
        void comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Delete clears; Escape below puts the stored responsible back without
            // validating.
            if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.Control)
            {
                cbxEntryResponsible.EditValue = null;
                cbxEntryResponsible.DoValidate();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape && _currentEntry != null)
            {
                cbxEntryResponsible.EditValue = _currentEntry.Responsible;
                e.Handled = true;
            }
        }

        /// <summary>A typed name picks the participant whose name starts with it.</summary>
        void comboBox_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            string text = Convert.ToString(e.DisplayValue).Trim();
            // An exact display name match wins. Otherwise the first participant in
            // ParticipantsSorted whose name starts with the text, ignoring case, is taken, so of
            // two names starting with the text the earlier one in that order wins.
            IMParticipant participant = _project == null || text.Length == 0 ? null
                : _project.ParticipantWithDisplayName(text) ?? _project.ParticipantsSorted.FirstOrDefault(p => p.DisplayName != null && p.DisplayName.StartsWith(text, StringComparison.CurrentCultureIgnoreCase));
            // Without a match the value is left for the editor's default handling.
            if (participant == null) return;
            e.DisplayValue = participant;
            e.Handled = true;
        }

        void textEdit_Properties_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
        {
            Utils.LocalizeDevExpressEditMenu(e.Menu);
            // The due date's menu also moves the date by a day, a week or a month.
            if (sender == edtEntryDueDate.Properties && _currentEntry != null)
                pmDateMove.ShowPopup(Cursor.Position);
        }

        void editTimer_Tick(object sender, EventArgs e)
        {
            // Stops the timer so each pause in typing stores the text once.
            editTimer.Enabled = false;
            if (_currentMemoEdit != null)
            {
                // Validates only modified text, which runs the editor's Validated handler and
                // stores it.
                if (_currentMemoEdit.IsModified)
                    _currentMemoEdit.DoValidate();
                _currentMemoEdit = null;
            }
        }

        void memoEdit_Enter(object sender, EventArgs e) => _currentMemoEdit = sender as MemoEdit;

        /// <summary>
        /// Leaving the editor stores pending text at once instead of waiting for the timer.
        /// </summary>
        void memoEdit_Leave(object sender, EventArgs e) => editTimer_Tick(sender, e);

        /// <summary>Alt+Enter puts a line break into the text; Enter in the title stores it.</summary>
        void memoEdit_KeyDown(object sender, KeyEventArgs e)
        {
            MemoEdit edit = sender as MemoEdit;
            if (e.KeyData == (Keys.Alt | Keys.Enter))
            {
                // Inserts the line break at the caret and puts the caret after it: with the caret
                // at 3 in abcdef and a two-character NewLine, the caret ends at 5.
                string text = edit.EditValue == null ? "" : edit.EditValue.ToString();
                int position = edit.SelectionStart;
                edit.EditValue = text.Substring(0, position) + Environment.NewLine + text.Substring(position);
                edit.SelectionStart = position + Environment.NewLine.Length;
                // SuppressKeyPress keeps the key from also reaching the editor.
                e.Handled = e.SuppressKeyPress = true;
            }
            else if (e.KeyData == Keys.Enter && edit == edtEntryTitle)
            {
                // In the title, plain Enter stores the text instead of adding a line.
                edit.DoValidate();
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        void memoEdit_TextChanged(object sender, EventArgs e)
        {
            if (_inInitProps) return;
            // Restarting the timer on each change delays storing the text until typing pauses.
            editTimer.Enabled = false;
            MemoEdit edit = sender as MemoEdit;
            // The editor grows or shrinks to fit its text.
            int height = Utils.GetIdealMemoHeight(edit);
            if (height != edit.Height)
                edit.Height = height;
            _currentMemoEdit = edit;
            editTimer.Enabled = true;
        }

        /// <summary>
        /// Sets the text box's formatting rectangle again after every resize.
        /// </summary>
        void memoEdit_Resize(object sender, EventArgs e) => Utils.SetTextBoxFormatingRectangle(sender as TextBoxBase);

        /// <summary>
        /// Opens the change log of the inspected entry.
        /// </summary>
        void lblChangedLabel_Click(object sender, EventArgs e) => bbiEntryShowLog_ItemClick(sender, null);

        void lblEntryLastChange_MouseEnter(object sender, EventArgs e)
        {
            // Underlines the label and shows a hand cursor to mark it clickable.
            lblEntryLastChange.Font = new Font(lblEntryLastChange.Font, FontStyle.Underline);
            lblEntryLastChange.Cursor = Cursors.Hand;
        }

        void lblEntryLastChange_MouseLeave(object sender, EventArgs e)
        {
            lblEntryLastChange.Font = new Font(lblEntryLastChange.Font, FontStyle.Regular);
            lblEntryLastChange.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Each section's open or closed state goes straight into the display config.
        /// </summary>
        void pnlInspectorTitle_ExpandCollapse(object sender, IMCollapseablePanelEventArgs e) => DisplayConfig.InspectorSectionTitleExpanded = e.IsExpanded;

        void pnlInspectorDescription_ExpandCollapse(object sender, IMCollapseablePanelEventArgs e) => DisplayConfig.InspectorSectionDescriptionExpanded = e.IsExpanded;

        void pnlInspectorInformation_ExpandCollapse(object sender, IMCollapseablePanelEventArgs e) => DisplayConfig.InspectorSectionInformationExpanded = e.IsExpanded;

        void pnlInspectorMeetingLinks_ExpandCollapse(object sender, IMCollapseablePanelEventArgs e) => DisplayConfig.InspectorSectionMeetingsExpanded = e.IsExpanded;

        void pnlInspectorAttachments_ExpandCollapse(object sender, IMCollapseablePanelEventArgs e) => DisplayConfig.InspectorSectionAttachmentsExpanded = e.IsExpanded;

        /// <summary>
        /// Each splitter move stores the resulting panel size.
        /// </summary>
        void splitter1_SplitterMoved(object sender, SplitterEventArgs e) => DisplayConfig.LeftPanelWidth = pnlLeft.Width;

        void splitter2_SplitterMoved(object sender, SplitterEventArgs e) => DisplayConfig.RightPanelWidth = panelRight.Width;

        void splitter3_SplitterMoved(object sender, SplitterEventArgs e) => DisplayConfig.FilterPanelHeight = pnlFilter.Height;

        /// <summary>Links the inspected entry to the row's meeting, or removes the link, as the check box says.</summary>
        void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            MeetingLinkRow row = gridViewMeetingLinks.GetFocusedRow() as MeetingLinkRow;
            if (_inInitProps || row == null || _currentEntry == null) return;
            // From the check editor its own state is read; from the grid's cell event, the row's
            // value is read.
            bool on = sender is CheckEdit ? ((CheckEdit)sender).Checked : row.Checked;
            IMEntryMeetingLink link = _currentEntry.MeetingLinkWithMeeting(row.Meeting);
            // Nothing happens when the link already matches the check.
            if (on == (link != null)) return;
            if (on)
                _project.EntryAddMeetingLink(_currentEntry, new IMEntryMeetingLink(row.Meeting));
            else
                _project.EntryRemoveMeetingLink(_currentEntry, link);
            // The undo name tells linking from unlinking.
            _project.UndoManager.SetActionName(Translator.Translate(on ? "UndoEntryMeetingLink" : "UndoEntryMeetingUnlink"));
        }

        /// <summary>Ties the inspected entry's link to the agenda item chosen in the row's combo box.</summary>
        void repositoryItemGridLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            MeetingLinkRow row = gridViewMeetingLinks.GetFocusedRow() as MeetingLinkRow;
            IMEntryMeetingLink link = row == null || _currentEntry == null ? null : _currentEntry.MeetingLinkWithMeeting(row.Meeting);
            if (_inInitProps || link == null) return;
            // The same sender rule: an editor's value, otherwise the row's text.
            string text = sender is BaseEdit ? Convert.ToString(((BaseEdit)sender).EditValue) : row.SelectedAgendaString;
            // Looked up by display name. Empty or unknown text gives null, which takes the agenda
            // item off the link, and of two items with the same name the first is taken.
            IMMeetingAgendaItem item = row.Meeting.AgendaItems.FirstOrDefault(a => a.DisplayName == text);
            // An unchanged agenda item adds no undo step.
            if (item == link.AgendaItem) return;
            _project.EntryChangeMeetingLink(_currentEntry, link, "AgendaItem", item);
            _project.UndoManager.SetActionName(Translator.Translate("UndoEntryMeetingLinkAgendaItem"));
        }

        /// <summary>The agenda item of an unlinked meeting cannot be chosen; a linked one offers its meeting's items.</summary>
        void gridViewMeetingLinks_ShowingEditor(object sender, CancelEventArgs e)
        {
            MeetingLinkRow row = gridViewMeetingLinks.GetFocusedRow() as MeetingLinkRow;
            // Editing needs an editable source, and the agenda cell also needs a linked meeting.
            if (row == null || !CanEditMeeting || (gridViewMeetingLinks.FocusedColumn == gcMeetingLinkAgenda && !row.Checked))
            {
                e.Cancel = true;
                return;
            }
            // The combo lists an empty choice first, meaning no agenda item, then the meeting's
            // agenda items by name.
            repositoryItemComboBox1.Items.Clear();
            repositoryItemComboBox1.Items.Add("");
            foreach (IMMeetingAgendaItem item in row.Meeting.AgendaItems)
                repositoryItemComboBox1.Items.Add(item.DisplayName);
        }

        void gridViewMeetingLinks_ShownEditor(object sender, EventArgs e)
        {
            ComboBoxEdit combo = gridViewMeetingLinks.ActiveEditor as ComboBoxEdit;
            // Opens the list at once, so one click picks an item.
            if (combo != null)
                combo.ShowPopup();
        }

        /// <summary>Meetings the entry is not linked to are grey.</summary>
        void gridViewMeetingLinks_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            MeetingLinkRow row = gridViewMeetingLinks.GetRow(e.RowHandle) as MeetingLinkRow;
            // The check column keeps its normal color.
            if (row != null && !row.Checked && e.Column != gcMeetingLinkCheck)
                e.Appearance.ForeColor = SystemColors.GrayText;
        }

        void gridViewMeetingLinks_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info == null) return;
            e.Appearance.FillRectangle(e.Cache, e.Bounds);
            // Group 0 reads LinkedMeetings; any other group reads OtherMeetings, drawn in grey.
            e.Cache.DrawString(Translator.Translate(Convert.ToInt32(info.EditValue) == 0 ? "LinkedMeetings" : "OtherMeetings"), e.Appearance.GetFont(), Brushes.Gray, e.Bounds, e.Appearance.GetStringFormat());
            e.Handled = true;
        }
        #endregion
    }

    /// <summary>
    /// Extension methods must sit in a non-nested static class, so this one lies outside UCPerform.
    /// </summary>
    static class UCPerformBarItemExtensions
    {
        /// <summary>Captions a Perform view bar item from the view's string table, keyed by its designer caption.</summary>
        public static void Localize(this BarItem item)
        {
            // The designer caption is the lookup key, so localizing an item a second time would
            // look up the already translated caption.
            item.Caption = Utils.LocalizedString(item.Caption, "IMPerformViewStrings");
        }
    }
}
