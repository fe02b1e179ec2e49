/*
 * Builds and drives the search panel of the archive view, and handles drawing and master-detail
 * events for its meeting grids. The first time the panel opens, it creates a filter editor with
 * fixed filter columns and lookup lists. After that, each opening resets both the plain text box
 * and the filter editor, and the toggle button swaps which of the two is visible. Typing restarts
 * findTimer, whose tick stores the text in _currentEntriesSearchString; that path, filter changes
 * and showing or hiding the panel all end in a call to filterEntries. Setting CurrentMeeting flips
 * the meeting-scope check items and calls reloadEntries.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.Security.AccessControl;
using iMeetingX;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using iMeetingX.DataModel;
using System.Linq;
using DevExpress.XtraReports.UI;
using iMeetingX.Gui.Helpers;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils.Menu;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting;

namespace iMeetingX.Gui
{
    /// <summary>
	/// View for archiving.
	/// </summary>
	public partial class UCArchive : UCBase
	{
        #region Find Panel

        /// <summary>
        /// Acts only while pnlFind is hidden, so a second call with the panel open does nothing.
        /// The filter editor and its lookup lists are built once, on the first call, while
        /// filterEditor is still null. Every call then resets the search to the plain text mode
        /// with empty input and ends with filterEntries.
        /// </summary>
        private void showFindPanel()
        {
            // Guard: nothing is reset or refiltered when the panel is already showing.
            if (!pnlFind.Visible)
            {
                if (this.filterEditor == null)
                {
                    // Created here rather than with the other controls, so it only exists once the
                    // user has opened the find panel.
                    this.filterEditor = new DevExpress.XtraFilterEditor.FilterEditorControl();
                    this.filterEditor.Anchor = 
                        ((System.Windows.Forms.AnchorStyles)
                            ((System.Windows.Forms.AnchorStyles.Top 
                                | System.Windows.Forms.AnchorStyles.Left) 
                                | System.Windows.Forms.AnchorStyles.Right)
                            );
                    // An empty Color means no explicit colour is set on these parts.
                    this.filterEditor.AppearanceEmptyValueColor = System.Drawing.Color.Empty;
                    this.filterEditor.AppearanceFieldNameColor = System.Drawing.Color.Empty;
                    this.filterEditor.AppearanceGroupOperatorColor = System.Drawing.Color.Empty;
                    this.filterEditor.AppearanceOperatorColor = System.Drawing.Color.Empty;
                    this.filterEditor.AppearanceValueColor = System.Drawing.Color.Empty;
                    this.filterEditor.Location = new System.Drawing.Point(5, 33);
                    this.filterEditor.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
                    this.filterEditor.Name = "filterEditor";
                    // Date-time operators and functions are switched off, so the editor offers
                    // only the operator lists trimmed in onFilterControlPopupMenuShowing.
                    this.filterEditor.ShowDateTimeOperators = false;
                    this.filterEditor.ShowFunctions = false;
                    this.filterEditor.Size = new System.Drawing.Size(633, 66);
                    this.filterEditor.TabIndex = 1;
                    this.filterEditor.Text = "filterEditorControl1";
                    this.filterEditor.UseMenuForOperandsAndOperators = false;
                    this.filterEditor.ViewMode = DevExpress.XtraEditors.FilterEditorViewMode.VisualAndText;
                    // Starts hidden; the simple text box is the default mode and bbiToggleSearch
                    // makes the editor visible.
                    this.filterEditor.Visible = false;
                    this.filterEditor.FilterChanged += new DevExpress.XtraEditors.FilterChangedEventHandler(this.filterEditorEntries_FilterChanged);

                    // Placed in cell column 0, row 2 of tableLayoutPanel1, which sets where the
                    // editor appears inside the panel.
                    tableLayoutPanel1.Controls.Add(this.filterEditor, 0, 2);

                    // Each item pairs a numeric Id with a localized Title. The Ids 0 to 4 are the
                    // integers the StateInt filter column compares against, and
                    // filterEditorEntries_FilterChanged uses 0 as its default value.
                    _states = new List<IMComboBoxItem>();
                    _states.Add(new IMComboBoxItem(0, Utils.LocalizedString("EntryStateWaiting", Utils.ITStandardStringTable)));
                    _states.Add(new IMComboBoxItem(1, Utils.LocalizedString("EntryStateOpen", Utils.ITStandardStringTable)));
                    _states.Add(new IMComboBoxItem(2, Utils.LocalizedString("EntryStateInProgress", Utils.ITStandardStringTable)));
                    _states.Add(new IMComboBoxItem(3, Utils.LocalizedString("EntryStateDone", Utils.ITStandardStringTable)));
                    _states.Add(new IMComboBoxItem(4, Utils.LocalizedString("EntryStateObsolete", Utils.ITStandardStringTable)));

                    // The lookup stores the Id in the filter expression and shows the Title. It
                    // has a single Title column and no header, footer or resizing. Its 5 drop-down
                    // rows match the 5 state items, so the list fits without scrolling.
                    RepositoryItemLookUpEdit stateRipoitory = new RepositoryItemLookUpEdit();
                    stateRipoitory.DataSource = _states;
                    stateRipoitory.ValueMember = "Id";
                    stateRipoitory.DisplayMember = "Title";
                    stateRipoitory.Columns.Add(new LookUpColumnInfo());
                    stateRipoitory.Columns[0].FieldName = "Title";
                    stateRipoitory.ShowHeader = false;
                    stateRipoitory.PopupSizeable = false;
                    stateRipoitory.ShowFooter = false;
                    stateRipoitory.DropDownRows = 5;
                    stateRipoitory.Popup += lookUpEdit_Popup;

                    // Ids 0 to 3 are the integer values the TypeInt filter column is compared
                    // with.
                    _types = new List<IMComboBoxItem>();
                    _types.Add(new IMComboBoxItem(0, Utils.LocalizedString("EntryTypeIssue", Utils.ITStandardStringTable)));
                    _types.Add(new IMComboBoxItem(1, Utils.LocalizedString("EntryTypeDecision", Utils.ITStandardStringTable)));
                    _types.Add(new IMComboBoxItem(2, Utils.LocalizedString("EntryTypeNote", Utils.ITStandardStringTable)));
                    _types.Add(new IMComboBoxItem(3, Utils.LocalizedString("EntryTypeRequirement", Utils.ITStandardStringTable)));

                    // Set up the same way as the state lookup, with 4 drop-down rows for the 4
                    // type items.
                    RepositoryItemLookUpEdit typeRipoitory = new RepositoryItemLookUpEdit();
                    typeRipoitory.DataSource = _types;
                    typeRipoitory.ValueMember = "Id";
                    typeRipoitory.DisplayMember = "Title";
                    typeRipoitory.Columns.Add(new LookUpColumnInfo());
                    typeRipoitory.Columns[0].FieldName = "Title";
                    typeRipoitory.ShowHeader = false;
                    typeRipoitory.PopupSizeable = false;
                    typeRipoitory.ShowFooter = false;
                    typeRipoitory.DropDownRows = 4;
                    typeRipoitory.Popup += lookUpEdit_Popup;

                    // Ids 0 to 3 are the integer values used by the PriorityInt filter column.
                    _priorities = new List<IMComboBoxItem>();
                    _priorities.Add(new IMComboBoxItem(0, Utils.LocalizedString("EntryPriorityNone", Utils.ITStandardStringTable)));
                    _priorities.Add(new IMComboBoxItem(1, Utils.LocalizedString("EntryPriorityLow", Utils.ITStandardStringTable)));
                    _priorities.Add(new IMComboBoxItem(2, Utils.LocalizedString("EntryPriorityNormal", Utils.ITStandardStringTable)));
                    _priorities.Add(new IMComboBoxItem(3, Utils.LocalizedString("EntryPriorityHigh", Utils.ITStandardStringTable)));

                    // Set up the same way as the other two lookups, with 4 drop-down rows for the
                    // 4 priorities.
                    RepositoryItemLookUpEdit priorityRipoitory = new RepositoryItemLookUpEdit();
                    priorityRipoitory.DataSource = _priorities;
                    priorityRipoitory.ValueMember = "Id";
                    priorityRipoitory.DisplayMember = "Title";
                    priorityRipoitory.Columns.Add(new LookUpColumnInfo());
                    priorityRipoitory.Columns[0].FieldName = "Title";
                    priorityRipoitory.ShowHeader = false;
                    priorityRipoitory.PopupSizeable = false;
                    priorityRipoitory.ShowFooter = false;
                    priorityRipoitory.DropDownRows = 4;
                    priorityRipoitory.Popup += lookUpEdit_Popup;

                    // One date editor instance serves both the StartDate and the DueDate columns.
                    // AllowNullInput False stops the user from clearing a date value in the
                    // editor.
                    RepositoryItemDateEdit dateDitor = new RepositoryItemDateEdit();
                    dateDitor.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

                    // Each filter column joins a localized caption to a property name, a value
                    // type, an editor and a clause class. The property names are what filter
                    // expressions refer to, and the popup-menu and filter-change handlers switch
                    // on them. The five string columns use plain text editors and the String
                    // clause class.
                    this.filterEditor.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(Utils.LocalizedString("title", "IMPerformViewStrings"), "TitleString", typeof(string), new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit(), FilterColumnClauseClass.String));
                    this.filterEditor.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(Utils.LocalizedString("notes", "IMPerformViewStrings"), "NotesString", typeof(string), new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit(), FilterColumnClauseClass.String));
                    this.filterEditor.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(Utils.LocalizedString("responsible", "IMPerformViewStrings"), "ResponsibleName", typeof(string), new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit(), FilterColumnClauseClass.String));
                    this.filterEditor.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(Utils.LocalizedString("meeting", "IMPerformViewStrings"), "MeetingName", typeof(string), new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit(), FilterColumnClauseClass.String));
                    this.filterEditor.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(Utils.LocalizedString("excludedParticipants", "IMPerformViewStrings"), "ExcludedParticipantsString", typeof(string), new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit(), FilterColumnClauseClass.String));
                    // The three integer columns use the lookup editors built above, so the user
                    // picks a localized title while the expression holds the Id.
                    this.filterEditor.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(Utils.LocalizedString("state", "IMPerformViewStrings"), "StateInt", typeof(int), stateRipoitory, FilterColumnClauseClass.Lookup));
                    this.filterEditor.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(Utils.LocalizedString("type", "IMPerformViewStrings"), "TypeInt", typeof(int), typeRipoitory, FilterColumnClauseClass.Lookup));
                    this.filterEditor.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(Utils.LocalizedString("priority", "IMPerformViewStrings"), "PriorityInt", typeof(int), priorityRipoitory, FilterColumnClauseClass.Lookup));
                    // StartDate and DueDate share dateDitor and use the DateTime clause class.
                    this.filterEditor.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(Utils.LocalizedString("startDate", "IMPerformViewStrings"), "StartDate", typeof(DateTime), dateDitor, FilterColumnClauseClass.DateTime));
                    this.filterEditor.FilterColumns.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(Utils.LocalizedString("dueDate", "IMPerformViewStrings"), "DueDate", typeof(DateTime), dateDitor, FilterColumnClauseClass.DateTime));

                    // Switched on only after the columns are added; it was set false in the
                    // initial property block above.
                    this.filterEditor.UseMenuForOperandsAndOperators = true;

                    // The inner FilterControl is found among the editor's child controls. It is
                    // kept in _filterControl so that popup menus can be trimmed and so its best
                    // size can drive the editor height here and in
                    // filterEditorEntries_FilterChanged.
                    foreach (var c in filterEditor.Controls)
                    {
                        if (c is DevExpress.XtraEditors.FilterControl)
                        {
                            _filterControl = c as DevExpress.XtraEditors.FilterControl;
                            _filterControl.PopupMenuShowing += onFilterControlPopupMenuShowing;
                        }
                    }

                    // Fits the editor height to its current tree of conditions.
                    filterEditor.Height = _filterControl.CalcBestSize().Height;                  
                }

                // defaults
                edtFind.EditValue = null;

                // The reset below runs on every opening: empty filter, visual view, height
                // recomputed for the now empty tree, and the editor hidden so that the plain text
                // box is the active mode.
                filterEditor.FilterString = null;
                filterEditor.ActiveView = DevExpress.XtraFilterEditor.FilterEditorActiveView.Visual;
                int height = filterEditor.CalcBestSize().Height;
                filterEditor.Height = height;
                filterEditor.Visible = false;

                edtFind.Visible = true;

                // The caption names the mode the button switches to, so in simple mode it offers
                // the advanced search.
                bbiToggleSearch.Caption = Utils.LocalizedString("AdvancedSearch", LOCALE_FILE);
                pnlFind.Visible = true;

                // Focus goes to the text box so the user can type at once; typing then flows
                // through edtFind_TextChanged and findTimer.
                edtFind.Focus();

                filterEntries();
            }
        }

        /// <summary>
        /// Closing the panel checks the current-meeting scope item before filterEntries runs again.
        /// This happens even when CurrentMeeting is null and that item is disabled.
        /// </summary>
        private void hideFindPanel()
        {
            pnlFind.Visible = false;
            bciSearchCurrentMeeting.Checked = true;
            filterEntries();
        }

        #endregion Find Panel

        #region Properties

        /// <summary>
        /// The setter acts only when the new value differs by !=. Assigning the same meeting again
        /// changes no check item and does not call reloadEntries.
        /// </summary>
        public IMMeeting CurrentMeeting
        {
            get
            {
                return _currentMeeting;
            }

            set
            {
                if (value != _currentMeeting)
                {
                    // With a meeting, the scope switches to the current meeting and the
                    // current-meeting item becomes selectable. Without one, that item is unchecked
                    // and disabled and the scope falls back to all meetings, so the two check
                    // items never end up both checked by this setter.
                    _currentMeeting = value;
                    if (_currentMeeting != null)
                    {
                        // The main form's displayed entry name follows the selected meeting and is
                        // cleared to null when there is none.
                        MainForm.CurrentEntryName = _currentMeeting.DisplayName;

                        bciSearchCurrentMeeting.Enabled = true;
                        bciSearchCurrentMeeting.Checked = true;
                        bciSearchAllMeetings.Checked = false;
                    }
                    else
                    {
                        MainForm.CurrentEntryName = null;
                        bciSearchCurrentMeeting.Checked = false;
                        bciSearchCurrentMeeting.Enabled = false;
                        bciSearchAllMeetings.Checked = true;
                    }
                    // Runs for both the null and non-null cases, after the check items are set.
                    reloadEntries();
                }
            }
        }
        #endregion Properties

        #region Filtering

        /// <summary>
        /// Raised on every edit of the filter tree. It first refits the editor height to the tree,
        /// so adding or removing conditions grows or shrinks the editor. It then fills a default
        /// value into a clause whose value element is still null, and finally calls filterEntries
        /// so the list follows the new filter.
        /// </summary>
        private void filterEditorEntries_FilterChanged(object sender, DevExpress.XtraEditors.FilterChangedEventArgs e)
        {
            int height = _filterControl.CalcBestSize().Height;
            filterEditor.Height = height;

            // Only clause nodes get a default value; group nodes skip to the refiltering step.
            if (e.CurrentNode is DevExpress.XtraEditors.Filtering.ClauseNode)
            {
                DevExpress.XtraEditors.Filtering.ClauseNode node = e.CurrentNode as DevExpress.XtraEditors.Filtering.ClauseNode;
                // The branch is chosen by the clause's property name, which is one of the names
                // registered in showFindPanel.
                if (node.FirstOperand.PropertyName == "StartDate" || node.FirstOperand.PropertyName == "DueDate")
                {
                    if (node.Elements.Count > 2 && node.GetCurrentValue(2) == null)
                    {

                    }
                }
                else if (node.FirstOperand.PropertyName == "StateInt")
                {
                    // GetCurrentValue(2) reads the clause's value element. When it is null,
                    // ChangeValue(0, 0) sets the value to 0, which is the Id of the first state
                    // item.
                    if (node.GetCurrentValue(2) == null)
                    {
                        node.ChangeValue(0, 0);
                    }
                }
                else if (node.FirstOperand.PropertyName == "TypeInt")
                {
                    // Same default as for state: 0, the Id of the first type item.
                    if (node.GetCurrentValue(2) == null)
                    {
                        node.ChangeValue(0, 0);
                    }
                }
                else if (node.FirstOperand.PropertyName == "PriorityInt")
                {
                    // Same default as for state: 0, the Id of the first priority item.
                    if (node.GetCurrentValue(2) == null)
                    {
                        node.ChangeValue(0, 0);
                    }
                }
                else
                {
                    // All remaining properties are the string columns, which get an empty string
                    // as their default value.
                    if (node.GetCurrentValue(2) == null)
                    {
                        node.ChangeValue(0, "");
                    }
                }
            }

            filterEntries();
        }

        private void onFilterControlBeforeShowValueEditor(object sender, DevExpress.XtraEditors.Filtering.ShowValueEditorEventArgs e)
        {

        }

        /// <summary>
        /// Trims the operator menu of a condition so it offers only the comparisons that suit the
        /// column. Items are kept when their Tag is null, or when their Tag is one of the
        /// ClauseType values allowed for that column. Other menu types pass through unchanged.
        /// </summary>
        private void onFilterControlPopupMenuShowing(object sender, DevExpress.XtraEditors.Filtering.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraEditors.Filtering.FilterControlMenuType.Clause)
            {
                DevExpress.XtraEditors.Filtering.ClauseNode node = e.CurrentNode as DevExpress.XtraEditors.Filtering.ClauseNode;

                // The state and type lookups allow only Equals and DoesNotEqual. PriorityInt is
                // not named in any branch, so it falls to the last branch and gets the text
                // operators.
                if (node.Property.Name == "StateInt" || node.Property.Name == "TypeInt")
                {
                    // The loop walks backwards so that RemoveAt does not shift the items still to
                    // be visited. Walking forwards would skip the item that follows each removed
                    // one.
                    for (int i = e.Menu.Items.Count - 1; i >= 0; i--)
                    {
                        // Items without a Tag carry no clause type, so they are never cast or
                        // removed.
                        if (e.Menu.Items[i].Tag != null)
                        {
                            DevExpress.Data.Filtering.Helpers.ClauseType clause = (DevExpress.Data.Filtering.Helpers.ClauseType)e.Menu.Items[i].Tag;
                            if (clause != ClauseType.DoesNotEqual && clause != ClauseType.Equals)
                            {
                                e.Menu.Items.RemoveAt(i);
                            }
                        }
                    }
                }
                else if (node.Property.Name == "StartDate" || node.Property.Name == "DueDate")
                {
                    // Dates keep equality, the four ordering comparisons, and the null tests.
                    for (int i = e.Menu.Items.Count - 1; i >= 0; i--)
                    {
                        if (e.Menu.Items[i].Tag != null)
                        {
                            DevExpress.Data.Filtering.Helpers.ClauseType clause = (DevExpress.Data.Filtering.Helpers.ClauseType)e.Menu.Items[i].Tag;
                            if (clause != ClauseType.DoesNotEqual 
                                && clause != ClauseType.Equals
                                && clause != ClauseType.Greater
                                && clause != ClauseType.GreaterOrEqual
                                && clause != ClauseType.Less
                                && clause != ClauseType.LessOrEqual
                                && clause != ClauseType.IsNull
                                && clause != ClauseType.IsNotNull)
                            {
                                e.Menu.Items.RemoveAt(i);
                            }
                        }
                    }
                }
                else
                {
                    // Text columns, and any other property, keep equality plus BeginsWith,
                    // EndsWith, Contains and Like.
                    for (int i = e.Menu.Items.Count - 1; i >= 0; i--)
                    {
                        if (e.Menu.Items[i].Tag != null)
                        {
                            DevExpress.Data.Filtering.Helpers.ClauseType clause = (DevExpress.Data.Filtering.Helpers.ClauseType)e.Menu.Items[i].Tag;
                            if (clause != ClauseType.DoesNotEqual 
                                && clause != ClauseType.Equals
                                && clause != ClauseType.BeginsWith
                                && clause != ClauseType.EndsWith
                                && clause != ClauseType.Contains
                                && clause != ClauseType.Like)
                            {
                                e.Menu.Items.RemoveAt(i);
                            }
                        }
                    }
                }
            }
        }

        #endregion Filtering

        #region Events

        private void bbiSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            showFindPanel();
        }

        /// <summary>
        /// Stops the pending delayed search before handling the click. Button 0 swaps to button 1
        /// only when there is text. Button 1 clears the text and swaps back, so only one of the two
        /// buttons is visible at a time. Other indexes are ignored.
        /// </summary>
        private void edtFind_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            findTimer.Enabled = false;
            switch (e.Button.Index)
            {
                case 0:
                    if (!String.IsNullOrEmpty(edtFind.Text))
                    {
                        edtFind.Properties.Buttons[0].Visible = false;
                        edtFind.Properties.Buttons[1].Visible = true;
                    }
                    break;
                case 1:
                    edtFind.EditValue = null;
                    e.Button.Visible = false;
                    edtFind.Properties.Buttons[0].Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Setting Enabled false and then true restarts the timer's countdown. The search therefore
        /// runs only once typing pauses for a full interval, not on every keystroke. The button
        /// swap keeps button 1 shown while there is text and button 0 while the box is empty.
        /// </summary>
        private void edtFind_TextChanged(object sender, EventArgs e)
        {
            findTimer.Enabled = false;
            findTimer.Enabled = true;

            if (!String.IsNullOrEmpty(edtFind.Text))
            {
                edtFind.Properties.Buttons[0].Visible = false;
                edtFind.Properties.Buttons[1].Visible = true;
            }
            else
            {
                edtFind.Properties.Buttons[0].Visible = true;
                edtFind.Properties.Buttons[1].Visible = false;
            }
        }

        /// <summary>
        /// Disabling the timer first makes each tick a single shot, until the next text change
        /// enables it again. The text is copied into _currentEntriesSearchString before
        /// filterEntries runs.
        /// </summary>
        private void findTimer_Tick(object sender, EventArgs e)
        {
            findTimer.Enabled = false;

            _currentEntriesSearchString = edtFind.Text;
            filterEntries();
        }

        /// <summary>
        /// Switches between the plain text box and the filter editor. Both directions clear the
        /// text and reset the filter to an empty visual tree, so no criteria carry over from one
        /// mode to the other. The caption always names the mode the button will switch to next.
        /// </summary>
        private void bbiToggleSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (edtFind.Visible)
            {
                edtFind.Visible = false;
                
                edtFind.EditValue = null;

                filterEditor.FilterString = null;
                filterEditor.ActiveView = DevExpress.XtraFilterEditor.FilterEditorActiveView.Visual;
                // The editor height is recomputed after the reset so it fits the empty tree before
                // it is shown.
                int height = filterEditor.CalcBestSize().Height;
                filterEditor.Height = height;
                filterEditor.Visible = true;
                filterEditor.Focus();

                bbiToggleSearch.Caption = Utils.LocalizedString("SimpleSearch", LOCALE_FILE);
            }
            else
            {
                filterEditor.FilterString = null;
                filterEditor.ActiveView = DevExpress.XtraFilterEditor.FilterEditorActiveView.Visual;
                int height = filterEditor.CalcBestSize().Height;
                filterEditor.Height = height;
                
                edtFind.EditValue = null;

                filterEditor.Visible = false;

                edtFind.Visible = true;
                edtFind.Focus();

                bbiToggleSearch.Caption = Utils.LocalizedString("AdvancedSearch", LOCALE_FILE);
            }
        }

        private void bbiFindDone_ItemClick(object sender, ItemClickEventArgs e)
        {
            hideFindPanel();
        }

        #endregion Events


        #region View Events

        /// <summary>
        /// Delete is left to the grid while an in-place editor is open, so the key edits the cell
        /// text there. Otherwise the key is marked handled, so the grid does not process it, and
        /// the delete-meeting button's click runs instead.
        /// </summary>
        private void gcMeetings_ProcessGridKey(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            GridView view = (sender as GridControl).MainView as GridView;
            if (view.ActiveEditor != null)
            {
                return;
            }
            if (e.KeyData == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
                bbiDeleteMeeting.PerformClick();
            }
        }

        /// <summary>
        /// The data-source row index is used directly as an index into _meetings, so that list must
        /// be in the same order as the grid's data source. The background is always filled. Only
        /// the state and name columns are then drawn here and marked handled; other columns leave
        /// Handled false, so default drawing follows.
        /// </summary>
        private void gridViewMeetings_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            int iDataRow = gridViewMeetings.GetDataSourceRowIndex(e.RowHandle);
            IMMeeting m = _meetings[iDataRow];

            Rectangle r = e.Bounds;

            e.Appearance.FillRectangle(e.Cache, e.Bounds);

            // The drawing area is inset by 3 pixels at the top and bottom. For example, bounds
            // with Y 10 and Height 40 become Y 13 and Height 34.
            r.Y += 3;
            r.Height -= 6;

            if (e.Column == gridColumnMeetingState)
            {
                // The state image is drawn unscaled, with its left edge 16 pixels before the
                // cell's right edge. With the area X 0 and Width 60, it is drawn at (44, 13).
                Point p = r.Location;
                p.X = r.Right - 16;
                e.Graphics.DrawImageUnscaled(m.StateImage, p);
                e.Handled = true;
                return;
            }
            else if (e.Column == gridColumnMeetingName)
            {
                // The name column is inset by 2 pixels on each side and split into two equal
                // lines. With Height 34, the display text goes in rows 13 to 30 and the start time
                // in rows 30 to 47.
                r.X += 2;
                r.Width -= 4;

                r.Height = r.Height / 2;
                e.Cache.DrawString(e.DisplayText, e.Appearance.GetFont(), e.Appearance.GetForeBrush(e.Cache), r, e.Appearance.GetStringFormat());

                r.Y += r.Height;
                // The "g" format gives the general short date and time pattern of the current
                // culture, drawn in gray under the name.
                e.Cache.DrawString(m.Start.ToString("g"), e.Appearance.GetFont(), Brushes.Gray, r, e.Appearance.GetStringFormat());
                
                e.Handled = true;
                return;
            }
            return;
        }

        /// <summary>
        /// A row whose Entries list is empty is reported as having no detail, so it is not offered
        /// for expansion.
        /// </summary>
        private void gridViewEntriesMeeting_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            IMGridArchiveMeetingEntry entry = gridViewEntriesMeeting.GetRow(e.RowHandle) as IMGridArchiveMeetingEntry;
            e.IsEmpty = entry.Entries.Count == 0;
        }

        /// <summary>
        /// The detail rows are the entry's own Entries list. Together with a relation count of 1
        /// and the name "Details", this forms the single master-detail level of this view.
        /// </summary>
        private void gridViewEntriesMeeting_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            IMGridArchiveMeetingEntry entry = gridViewEntriesMeeting.GetRow(e.RowHandle) as IMGridArchiveMeetingEntry;
            e.ChildList = entry.Entries;
        }

        private void gridViewEntriesMeeting_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 1;
        }

        private void gridViewEntriesMeeting_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = "Details";
        }

        /// <summary>
        /// Measures each entry row from template labels. The label text is set and its height is
        /// read, so the row follows the wrapped title and location. The documents area is also
        /// sized, and its position is stored on the entry. For example, title 20, location 18 and
        /// documents 40 give 23 + 48 + 21 + 43 + 16 = 151, so RowHeight is 156.
        /// </summary>
        private void gridViewEntriesMeeting_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            IMGridArchiveMeetingEntry m = (sender as GridView).GetRow(e.RowHandle) as IMGridArchiveMeetingEntry;
            // Rows that are not IMGridArchiveMeetingEntry keep the view's default height.
            if (m == null)
            {
                return;
            }

            int height = 0;

            lblTemplateMeetingTitle.Text = m.Title;
            height += lblTemplateMeetingTitle.Height + 3;                               // Start

            height += 16;                                                               // Auslassungspunkte
            height += 16;                                                               // Protokoll

            height += 16;                                                               // Teilnehmer

            lblTemplateMeetingLocation.Text = m.Location;
            height += lblTemplateMeetingLocation.Height + 3;                            // Location

            // The documents block starts 11 pixels to the right of the first meeting column width,
            // for example at X 111 when that width is 100. This is stored on the entry together
            // with the computed size.
            m.DocumentsLocation.X = _meetingColumnWidths[0] + 6 + 5;
            m.DocumentsLocation.Y = 0;
            m.DocumentsSize = m.CalcDocumentsSize(lblTemplateMeetingLocation.Width, lblTemplateData.Font);
            height += m.DocumentsSize.Height + 3;

            height += 16;

            e.RowHeight = height + 5;
        }

        /// <summary>
        /// Supplies the entry's Documents as the unbound value, or null for rows of another type.
        /// The value is chosen without checking e.Column, so it serves every unbound column of this
        /// view.
        /// </summary>
        private void gridViewEntriesMeeting_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            IMGridArchiveMeetingEntry entry = e.Row as IMGridArchiveMeetingEntry;
            if (entry == null)
            {
                e.Value = null;
                return;
            }
            e.Value = entry.Documents;
        }

        #endregion View Events
	}
}
