/*
 * The Initiate view: the project's properties (name, author), its participants with the
 * distribution groups beside them, and its meeting types. Every change goes through the
 * project's operations, so it is undoable, and the project's events refresh the lists (also
 * after an undo or redo). Selecting a group shows a member column in the participants grid;
 * the ribbon's Add menu adds a participant (Tag 0), a group (1) or a meeting type (2).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using iMeetingX.DataModel;
using iMeetingX.Gui.Forms;
using iMeetingX.Gui.Helpers;

namespace iMeetingX.Gui
{
    public class UCInitiate : UCBase
    {
        /// <summary>
        /// Resource table for every caption, column header, message and undo action name shown by
        /// this view.
        /// </summary>
        private const string LOCALE_FILE = "IMParticipantsViewStrings";
        /// <summary>
        /// Height of each section's header label; a collapsed section shrinks to exactly this
        /// height, so only its header stays visible.
        /// </summary>
        private const int HEADER_HEIGHT = 28;

        private PanelControl pnlProject, pnlParticipants, pnlMeetingTypes;
        private TextEdit edtProjectName;
        private ComboBoxEdit cbxAuthor;
        private GridControl gcGroups, gcParticipants, gcMeetingTypes;
        private GridView gvGroups, gvParticipants, gvMeetingTypes;
        private GridColumn colMember, colFirstName, colGroupTitle, colMeetingTypeName;
        private PictureEdit peParticipantImage;

        /// <summary>
        /// Row 0 is always the "all participants" row with no RepresentedObject; the group rows
        /// follow, sorted by name. refreshGroups rebuilds the list, while onGroupPropsDidChange
        /// updates the rows in place.
        /// </summary>
        private List<IMListDataObject> _groupRows = new List<IMListDataObject>();
        /// <summary>
        /// Rebuilt on each participant refresh. The rows read their values live from the
        /// participants, so a property change only needs a repaint and not a rebuild.
        /// </summary>
        private List<ParticipantRow> _participantRows = new List<ParticipantRow>();
        private List<IMGridMeetingTypeDataObject> _meetingTypeRows = new List<IMGridMeetingTypeDataObject>();
        /// <summary>
        /// Parallel to cbxAuthor's items, index for index; entry 0 is null and stands for "no
        /// author", shown as an empty string.
        /// </summary>
        private List<IMParticipant> _authors = new List<IMParticipant>();
        /// <summary>
        /// Group of the focused group row, or null while the "all participants" row is focused. It
        /// is reset to null whenever the project changes.
        /// </summary>
        private IMDistributionGroup _group;
        /// <summary>
        /// Set while code writes into the author combo or the picture edit, so that their change
        /// handlers do not turn those writes into undoable project changes.
        /// </summary>
        private bool _updating;

        /// <summary>
        /// A participant as a grid row: each setter goes through IMProject.ChangeParticipant;
        /// Member puts the participant into the selected group or takes it out.
        /// </summary>
        private class ParticipantRow
        {
            /// <summary>
            /// Back reference that gives the row access to the view's selected group and to its
            /// change methods.
            /// </summary>
            private readonly UCInitiate _view;
            public readonly IMParticipant Participant;

            public ParticipantRow(UCInitiate view, IMParticipant participant) { _view = view; Participant = participant; }

            /// <summary>
            /// changeParticipant turns an empty value into null and skips values that are already
            /// stored, so a cell edit that changes nothing adds no undo step.
            /// </summary>
            private void change(string key, string value) { _view.changeParticipant(Participant, key, value); }

            /// <summary>
            /// Reads false when no group is selected; the Member column is hidden in that case.
            /// </summary>
            public bool Member { get { return _view._group != null && _view._group.Participants.Contains(Participant); } set { _view.setMember(Participant, value); } }
            public string Title1 { get { return Participant.Title1; } set { change("Title1", value); } }
            public string FirstName { get { return Participant.FirstName; } set { change("FirstName", value); } }
            public string LastName { get { return Participant.LastName; } set { change("LastName", value); } }
            public string Title2 { get { return Participant.Title2; } set { change("Title2", value); } }
            public string Company { get { return Participant.Company; } set { change("Company", value); } }
            public string Department { get { return Participant.Department; } set { change("Department", value); } }
            public string Email { get { return Participant.Email; } set { change("Email", value); } }
            public string Phone { get { return Participant.Phone; } set { change("Phone", value); } }
            public string Street { get { return Participant.Street; } set { change("Street", value); } }
            public string Zip { get { return Participant.Zip; } set { change("Zip", value); } }
            public string City { get { return Participant.City; } set { change("City", value); } }
            public string State { get { return Participant.State; } set { change("State", value); } }
            public string Country { get { return Participant.Country; } set { change("Country", value); } }
        }

        public UCInitiate()
        {
            // Layout stays suspended until all sections and grids exist, and is resumed at the end
            // of the constructor.
            SuspendLayout();
            // Project properties: name and author.
            pnlProject = addSection("ProjectProperties", DockStyle.Top, 96, (s, e) => toggle("ProjectPropsExpanded"));
            PanelControl body = addBody(pnlProject);
            edtProjectName = new TextEdit();
            // Enter then validates the editor as well, so pressing it commits the name through
            // edtProjectName_Validated without leaving the field.
            edtProjectName.Properties.ValidateOnEnterKey = true;
            edtProjectName.Validated += edtProjectName_Validated;
            cbxAuthor = new ComboBoxEdit();
            // The author can only be picked from the list, so a selected index always refers to an
            // entry of _authors.
            cbxAuthor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cbxAuthor.SelectedIndexChanged += cbxAuthor_SelectedIndexChanged;
            // Tops 8 and 36 place both fields in the 96-pixel expanded section, below its 28-pixel
            // header.
            addField(body, "ProjectName", edtProjectName, 8);
            addField(body, "Author", cbxAuthor, 36);

            // Meeting types at the bottom, participants with groups and picture in between.
            pnlMeetingTypes = addSection("MeetingTypesHeader", DockStyle.Bottom, 180, (s, e) => toggle("MeetingTypesExpanded"));
            gvMeetingTypes = addGrid(addBody(pnlMeetingTypes), out gcMeetingTypes);
            colMeetingTypeName = addColumn(gvMeetingTypes, "Name", "MeetingType", true);
            // Sections call BringToFront as they are added, and WinForms docks the frontmost
            // control last, so this Fill section takes what the Top and Bottom sections leave.
            pnlParticipants = addSection("ParticipantsHeaderTitle", DockStyle.Fill, 0, (s, e) => toggle("ParticipantsExpanded"));
            body = addBody(pnlParticipants);
            gvParticipants = addGrid(body, out gcParticipants);
            colMember = addColumn(gvParticipants, "Member", "Member", true);
            colMember.ColumnEdit = new RepositoryItemCheckEdit();
            colMember.Width = 50;
            // Each field name matches a ParticipantRow property, and through its setter also the
            // key that is passed to ChangeParticipant.
            foreach (string field in new[] { "Title1", "FirstName", "LastName", "Title2", "Company", "Department", "Email", "Phone", "Street", "Zip", "City", "State", "Country" })
            {
                GridColumn column = addColumn(gvParticipants, field, field, true);
                // Kept so that a newly added participant opens its editor in the first-name cell.
                if (field == "FirstName") colFirstName = column;
            }
            gvParticipants.FocusedRowChanged += (s, e) => showPicture();
            // WinForms docks the last-added control first. The picture therefore lies at the right
            // edge and the groups grid at the left edge, each with a splitter beside it, and the
            // participants grid, added first, fills the middle.
            body.Controls.Add(addSplitter(DockStyle.Left));
            gvGroups = addGrid(body, out gcGroups);
            gcGroups.Dock = DockStyle.Left;
            colGroupTitle = addColumn(gvGroups, "Title", "Groups", true);
            addColumn(gvGroups, "Count", "Count", false).Width = 30;
            // Row 0, "all participants", is a fixed row, so its title cannot be edited.
            gvGroups.ShowingEditor += (s, e) => e.Cancel = gvGroups.FocusedRowHandle == 0;
            gvGroups.CellValueChanged += gvGroups_CellValueChanged;
            // Changing the focused group updates _group and shows or hides the Member column.
            gvGroups.FocusedRowChanged += (s, e) => selectGroup();
            body.Controls.Add(addSplitter(DockStyle.Right));
            peParticipantImage = new PictureEdit { Dock = DockStyle.Right };
            // Only user edits reach the project here; writes made by showPicture are filtered out
            // by _updating.
            peParticipantImage.EditValueChanged += peParticipantImage_EditValueChanged;
            body.Controls.Add(peParticipantImage);
            ResumeLayout(false);
        }

        // ==============
        // === Layout ===
        // ==============

        private PanelControl addSection(string titleKey, DockStyle dock, int height, EventHandler toggleClick)
        {
            // Height is used only by the Top and Bottom sections; the Fill section passes 0.
            PanelControl section = new PanelControl { BorderStyle = BorderStyles.NoBorder, Dock = dock, Height = height };
            LabelControl header = new LabelControl { AutoSizeMode = LabelAutoSizeMode.None, Dock = DockStyle.Top, Height = HEADER_HEIGHT, Cursor = Cursors.Hand, Padding = new Padding(6, 4, 0, 0) };
            header.Appearance.Font = new Font("Segoe UI", 11.25F);
            header.Appearance.ForeColor = Color.SteelBlue;
            header.Text = Utils.LocalizedString(titleKey, LOCALE_FILE);
            header.Click += toggleClick;
            section.Controls.Add(header);
            Controls.Add(section);
            // Bringing each new section to the front makes sections added later dock after earlier
            // ones.
            section.BringToFront();
            return section;
        }

        private static PanelControl addBody(PanelControl section)
        {
            // Fills the section below its header; BringToFront makes it dock after the header.
            PanelControl body = new PanelControl { BorderStyle = BorderStyles.NoBorder, Dock = DockStyle.Fill };
            section.Controls.Add(body);
            body.BringToFront();
            return body;
        }

        private static void addField(Control parent, string captionKey, Control edit, int top)
        {
            // The label is moved down 3 pixels so it lines up with the editor beside it. The
            // editor sits at x 120, is 320 wide and keeps its own height.
            parent.Controls.Add(new LabelControl { Text = Utils.LocalizedString(captionKey, LOCALE_FILE), Location = new Point(12, top + 3) });
            edit.SetBounds(120, top, 320, edit.Height);
            parent.Controls.Add(edit);
        }

        private Splitter addSplitter(DockStyle dock)
        {
            Splitter splitter = new Splitter { Dock = dock };
            // Every move stores both widths in DisplayConfig. UpdateDisplayConfig reads them back
            // when the view is shown again.
            splitter.SplitterMoved += (s, e) =>
            {
                DisplayConfig.GroupPanelWidth = gcGroups.Width;
                DisplayConfig.ParticipantsPanelWidth = peParticipantImage.Width;
            };
            return splitter;
        }

        private GridView addGrid(Control parent, out GridControl grid)
        {
            GridView view = new GridView();
            grid = new GridControl { MainView = view, Dock = DockStyle.Fill };
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ShowIndicator = false;
            // With sorting disabled, the row order stays the list order, which focusRow relies on
            // when it maps list indexes to row handles.
            view.OptionsCustomization.AllowSort = false;
            // The Delete key works the same in all three grids; Delete() decides from focus what
            // to remove.
            grid.KeyDown += grid_KeyDown;
            parent.Controls.Add(grid);
            return view;
        }

        private static GridColumn addColumn(GridView view, string field, string captionKey, bool editable)
        {
            // Field and caption key can differ; for example the meeting type grid binds "Name" but
            // uses the "MeetingType" caption.
            GridColumn column = new GridColumn { FieldName = field, Caption = Utils.LocalizedString(captionKey, LOCALE_FILE) };
            column.OptionsColumn.AllowEdit = editable;
            view.Columns.Add(column);
            column.Visible = true;
            return column;
        }

        public IMViewConfigInitiate DisplayConfig
        {
            // Falls back to the main form's current project while no project is assigned, for
            // example after DidHide has cleared it.
            get { return (_project == null) ? MainForm.CurrentProject.DisplayConfig.ConfigInitiate : _project.DisplayConfig.ConfigInitiate; }
        }

        private void toggle(string key)
        {
            IMViewConfigInitiate config = DisplayConfig;
            // The key must name a bool setting, since the stored value is cast to bool before it
            // is flipped.
            config.SetValueForKey(key, !(bool)config.ValueForKey(key));
            UpdateDisplayConfig();
        }

        public override void UpdateDisplayConfig()
        {
            IMViewConfigInitiate config = DisplayConfig;
            // Collapsed sections keep only the header height, for example 96 becomes 28.
            pnlProject.Height = config.ProjectPropsExpanded ? 96 : HEADER_HEIGHT;
            pnlMeetingTypes.Height = config.MeetingTypesExpanded ? 180 : HEADER_HEIGHT;
            // When collapsed, the participants section docks to the top at header height and sits
            // below the project section instead of filling the space.
            pnlParticipants.Dock = config.ParticipantsExpanded ? DockStyle.Fill : DockStyle.Top;
            pnlParticipants.Height = HEADER_HEIGHT;
            // Both widths are kept at 60 pixels or more, so a stored width of 0 gives 60 and a
            // panel cannot vanish.
            gcGroups.Width = Math.Max(60, config.GroupPanelWidth);
            peParticipantImage.Width = Math.Max(60, config.ParticipantsPanelWidth);
        }

        public override void WillShow(FormMain sender)
        {
            base.WillShow(sender);
            UpdateDisplayConfig();
            // Shows this view's Add group and hides the ribbon groups and items of the other
            // views.
            MainForm.ribbonPageGroupInitiateAdd.Visible = true;
            MainForm.ribbonPageGroupPlan.Visible = false;
            MainForm.ribbonPageGroupPerform.Visible = false;
            MainForm.ribbonPageGroupView.Visible = false;
            MainForm.ribbonPageGroupFind.Visible = false;
            MainForm.bciShowEntryDetails.Visibility = BarItemVisibility.Never;
            MainForm.bbiEntriesAppearance.Visibility = BarItemVisibility.Never;
        }

        public override void DidHide(FormMain sender)
        {
            base.DidHide(sender);
            MainForm.ribbonPageGroupInitiateAdd.Visible = false;
            // Clearing the project detaches all event handlers, so the hidden view no longer
            // refreshes on project changes.
            Project = null;
        }

        public override void EndEditing()
        {
            // Commits any open cell editors so their setters run now, before base.EndEditing and
            // before AddItem makes its own changes.
            gvGroups.PostEditor();
            gvParticipants.PostEditor();
            gvMeetingTypes.PostEditor();
            base.EndEditing();
        }

        // ==================
        // === Refreshing ===
        // ==================

        public override IMProject Project
        {
            get { return _project; }
            set
            {
                // The handlers are removed from the old project first, so it no longer refreshes
                // this view.
                if (_project != null)
                {
                    _project.ProjectPropsDidChanged -= onProjectPropsDidChange;
                    _project.NumberOfParticipantsDidChanged -= onNumberOfParticipantsDidChange;
                    _project.ParticipantPropsDidChanged -= onParticipantPropsDidChange;
                    _project.NumberOfGroupsDidChanged -= onNumberOfGroupsDidChange;
                    _project.GroupPropsDidChanged -= onGroupPropsDidChange;
                    _project.NumberOfMeetingTypesDidChanged -= onNumberOfMeetingTypesDidChange;
                    _project.MeetingTypesPropsDidChanged -= onMeetingTypesPropsDidChange;
                }
                _project = value;
                // The old group belongs to the old project, so UpdateData starts again on the "all
                // participants" row.
                _group = null;
                if (_project != null)
                {
                    _project.ProjectPropsDidChanged += onProjectPropsDidChange;
                    _project.NumberOfParticipantsDidChanged += onNumberOfParticipantsDidChange;
                    _project.ParticipantPropsDidChanged += onParticipantPropsDidChange;
                    _project.NumberOfGroupsDidChanged += onNumberOfGroupsDidChange;
                    _project.GroupPropsDidChanged += onGroupPropsDidChange;
                    _project.NumberOfMeetingTypesDidChanged += onNumberOfMeetingTypesDidChange;
                    _project.MeetingTypesPropsDidChanged += onMeetingTypesPropsDidChange;
                }
                // With a null project every list is rebuilt empty.
                UpdateData();
            }
        }

        public override void UpdateData()
        {
            // Groups are refreshed before participants so that _group and the Member column are
            // set for the new rows.
            refreshProject();
            refreshGroups(_group);
            refreshParticipants(null);
            refreshMeetingTypes(null);
        }

        /// <summary>
        /// A refresh that replaces a grid's rows waits while that grid still commits a cell edit.
        /// </summary>
        private void afterEdit(GridControl grid, MethodInvoker refresh)
        {
            // The check is repeated when the refresh runs, because a deferred refresh may run
            // after the project was cleared.
            MethodInvoker run = () => { if (_project != null) refresh(); };
            // A change that arrives while a cell editor is open is deferred with BeginInvoke, so
            // the grid finishes posting the edit before its data source is replaced. BeginInvoke
            // needs a window handle; without one the refresh runs at once.
            if (grid.IsCurrentCellInEditMode && IsHandleCreated)
                BeginInvoke(run);
            else
                run();
        }

        private static void focusRow(GridView view, int index)
        {
            // An index of -1, meaning the row was not found, leaves focus wherever the grid put
            // it.
            if (index >= 0)
            {
                // List indexes and row handles are different numbers; GetRowHandle converts
                // between them.
                view.FocusedRowHandle = view.GetRowHandle(index);
                view.MakeRowVisible(view.FocusedRowHandle);
            }
        }

        private void refreshProject()
        {
            // Guards cbxAuthor_SelectedIndexChanged, which this method triggers, from recording a
            // change of author.
            _updating = true;
            edtProjectName.Text = (_project == null) ? "" : _project.Name;
            _authors = (_project == null) ? new List<IMParticipant>() : _project.ParticipantsSorted;
            // Null at index 0 lets the author be cleared and shifts every participant's index by
            // one.
            _authors.Insert(0, null);
            cbxAuthor.Properties.Items.Clear();
            cbxAuthor.Properties.Items.AddRange(_authors.Select(p => (object)(p == null ? "" : p.DisplayName)).ToArray());
            // If the author is null, IndexOf finds the null entry at 0. If the author is not in
            // the list, -1 becomes 0 and the combo shows empty. Without a project, -1 clears the
            // selection.
            cbxAuthor.SelectedIndex = (_project == null) ? -1 : Math.Max(0, _authors.IndexOf(_project.Author));
            _updating = false;
        }

        private void refreshGroups(IMDistributionGroup focus)
        {
            _groupRows = new List<IMListDataObject>();
            // This row has no RepresentedObject, so focusing it makes _group null.
            IMListDataObject all = new IMListDataObject { Title = Utils.LocalizedString("AllParticipants", LOCALE_FILE) };
            _groupRows.Add(all);
            if (_project != null)
            {
                all.Count = _project.Participants.Count;
                foreach (IMDistributionGroup group in _project.DistributionGroups.Values.OrderBy(g => g.Name))
                {
                    _groupRows.Add(new IMListDataObject { Title = group.Name, Count = group.Participants.Count, RepresentedObject = group, IsGroup = true });
                }
            }
            gcGroups.DataSource = _groupRows;
            // When focus is null or its group is gone, FindIndex gives -1 and Math.Max turns it
            // into 0, the "all participants" row. The null check keeps a null focus from matching
            // that row's null object.
            focusRow(gvGroups, Math.Max(0, _groupRows.FindIndex(r => r.RepresentedObject != null && r.RepresentedObject == focus)));
            // Called directly, so _group follows the new rows without relying on a focus-change
            // event.
            selectGroup();
        }

        private void selectGroup()
        {
            IMListDataObject row = gvGroups.GetFocusedRow() as IMListDataObject;
            _group = (row == null) ? null : row.RepresentedObject as IMDistributionGroup;
            // The Member column appears only for a real group and is then kept as the first
            // column.
            colMember.Visible = _group != null;
            if (colMember.Visible)
                colMember.VisibleIndex = 0;
            // Makes the grid read Member again for every row under the new group.
            gcParticipants.RefreshDataSource();
        }

        private void refreshParticipants(IMParticipant focus)
        {
            // With no participant to focus, the one focused now keeps the focus across the
            // rebuild.
            if (focus == null)
            {
                ParticipantRow current = gvParticipants.GetFocusedRow() as ParticipantRow;
                focus = (current == null) ? null : current.Participant;
            }
            _participantRows = (_project == null) ? new List<ParticipantRow>() : _project.ParticipantsSorted.Select(p => new ParticipantRow(this, p)).ToList();
            gcParticipants.DataSource = _participantRows;
            // A participant that no longer exists gives -1, and focusRow then does nothing.
            focusRow(gvParticipants, _participantRows.FindIndex(r => r.Participant == focus));
            showPicture();
        }

        private void refreshMeetingTypes(IMMeetingType focus)
        {
            if (focus == null)
            {
                IMGridMeetingTypeDataObject current = gvMeetingTypes.GetFocusedRow() as IMGridMeetingTypeDataObject;
                focus = (current == null) ? null : current.MeetingType;
            }
            _meetingTypeRows = (_project == null) ? new List<IMGridMeetingTypeDataObject>() : _project.MeetingTypes.Select(t => new IMGridMeetingTypeDataObject(t)).ToList();
            gcMeetingTypes.DataSource = _meetingTypeRows;
            focusRow(gvMeetingTypes, _meetingTypeRows.FindIndex(r => r.MeetingType == focus));
        }

        private IMParticipant FocusedParticipant
        {
            get { ParticipantRow row = gvParticipants.GetFocusedRow() as ParticipantRow; return (row == null) ? null : row.Participant; }
        }

        private void showPicture()
        {
            IMParticipant participant = FocusedParticipant;
            // Keeps peParticipantImage_EditValueChanged from storing this programmatic image as a
            // user change.
            _updating = true;
            peParticipantImage.Image = (participant == null) ? null : participant.Image;
            peParticipantImage.Enabled = participant != null;
            _updating = false;
        }

        private void onProjectPropsDidChange(object sender, IMChangeValueEventArgs e)
        {
            refreshProject();
        }

        private void onNumberOfParticipantsDidChange(object sender, IMChangeValueEventArgs e)
        {
            // If the participant is still in the project it was added and gets the focus. If it
            // was removed, null keeps the current focus instead.
            IMParticipant participant = e.Item as IMParticipant;
            afterEdit(gcParticipants, () =>
            {
                refreshParticipants((participant != null && _project.Participants.ContainsKey(participant.Uid)) ? participant : null);
                // The author list is built from the participants, so it must be rebuilt when they
                // are added or removed.
                refreshProject();
                // Only the count of row 0 changes, so it is updated in place without rebuilding
                // the group rows.
                _groupRows[0].Count = _project.Participants.Count;
                gcGroups.Invalidate();
            });
        }

        private void onParticipantPropsDidChange(object sender, IMChangeValueEventArgs e)
        {
            // Rows read live values, so a repaint is enough. The author combo and the picture are
            // refreshed as well, since names or the image may have changed.
            gcParticipants.Invalidate();
            refreshProject();
            showPicture();
        }

        private void onNumberOfGroupsDidChange(object sender, IMChangeValueEventArgs e)
        {
            IMDistributionGroup group = e.Item as IMDistributionGroup;
            // A group that was added gets the focus; otherwise the current group is kept. If that
            // group was the one removed, refreshGroups falls back to row 0.
            afterEdit(gcGroups, () => refreshGroups((group != null && _project.DistributionGroups.ContainsKey(group.Uid)) ? group : _group));
        }

        private void onGroupPropsDidChange(object sender, IMChangeValueEventArgs e)
        {
            // Titles and counts are updated in place, so focus and any open editor in the group
            // grid stay where they are.
            foreach (IMListDataObject row in _groupRows)
            {
                IMDistributionGroup group = row.RepresentedObject as IMDistributionGroup;
                if (group != null)
                {
                    row.Title = group.Name;
                    row.Count = group.Participants.Count;
                }
            }
            gcGroups.Invalidate();
            // A change in group membership changes the Member checkboxes, so the participant grid
            // is repainted too.
            gcParticipants.Invalidate();
        }

        private void onNumberOfMeetingTypesDidChange(object sender, IMChangeValueEventArgs e)
        {
            IMMeetingType meetingType = e.Item as IMMeetingType;
            afterEdit(gcMeetingTypes, () => refreshMeetingTypes((meetingType != null && _project.MeetingTypes.Contains(meetingType)) ? meetingType : null));
        }

        private void onMeetingTypesPropsDidChange(object sender, IMChangeValueEventArgs e)
        {
            // The rows are rebuilt, not only repainted, and refreshMeetingTypes keeps the focused
            // meeting type.
            afterEdit(gcMeetingTypes, () => refreshMeetingTypes(null));
        }

        // ===============
        // === Changes ===
        // ===============

        private void edtProjectName_Validated(object sender, EventArgs e)
        {
            // A null name and empty text count as equal, and an unchanged name adds no undo step.
            if (_project != null && edtProjectName.Text != (_project.Name ?? ""))
            {
                _project.ChangeProjectValue("Name", edtProjectName.Text);
                setActionName("UndoProjectNameChange");
            }
        }

        private void cbxAuthor_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cbxAuthor.SelectedIndex;
            // Ignores selections made by refreshProject, indexes outside _authors and the author
            // already set; choosing index 0 sets the author to null.
            if (!_updating && _project != null && index >= 0 && index < _authors.Count && _authors[index] != _project.Author)
            {
                _project.ChangeProjectValue("Author", _authors[index]);
                setActionName("UndoProjectAuthorChange");
            }
        }

        private void setActionName(string key)
        {
            // Called after the change, so the name goes to the undo step that was just recorded.
            _project.UndoManager.SetActionName(Utils.LocalizedString(key, LOCALE_FILE));
        }

        private void changeParticipant(IMParticipant participant, string key, string value)
        {
            // Clearing a field stores null, so an empty string and null count as the same value in
            // the check below.
            if (string.IsNullOrEmpty(value))
                value = null;
            if (_project != null && value != (string)participant.ValueForKey(key))
            {
                _project.ChangeParticipant(participant, key, value);
                setActionName("UndoParticipantChange");
            }
        }

        private void peParticipantImage_EditValueChanged(object sender, EventArgs e)
        {
            IMParticipant participant = FocusedParticipant;
            if (!_updating && _project != null && participant != null)
            {
                _project.ChangeParticipant(participant, "Image", peParticipantImage.Image);
                setActionName("UndoParticipantImageChange");
            }
        }

        private void setMember(IMParticipant participant, bool member)
        {
            // Nothing happens without a selected group or when membership already matches, for
            // example ticking a box that is already ticked.
            if (_project == null || _group == null || member == _group.Participants.Contains(participant))
                return;
            List<IMParticipant> participants = new List<IMParticipant> { participant };
            if (member)
                _project.AddParticipantsToDistributionGroup(_group, participants);
            else
                _project.RemoveParticipantsFromDistributionGroup(_group, participants);
            setActionName("UndoGroupMembersChange");
        }

        private void gvGroups_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            IMListDataObject row = gvGroups.GetRow(e.RowHandle) as IMListDataObject;
            IMDistributionGroup group = (row == null) ? null : row.RepresentedObject as IMDistributionGroup;
            if (group == null || e.Column != colGroupTitle)
                return;
            // A blank or unchanged title puts the group's name back into the row and adds no undo
            // step.
            if (string.IsNullOrWhiteSpace(row.Title) || row.Title == group.Name)
            {
                row.Title = group.Name;
                return;
            }
            _project.ChangeDistributionGroup(group, "Name", row.Title);
            setActionName("UndoGroupNameChange");
        }

        // ====================
        // === Add / delete ===
        // ====================

        public override void AddItem(object tag)
        {
            int index;
            // The tag may be an int or a numeric string, such as 1 or "1"; other tags, and numbers
            // other than 0 to 2, do nothing.
            if (_project == null || !int.TryParse(Convert.ToString(tag), out index))
                return;
            // Open edits are committed first, so they become undo steps of their own before the
            // addition.
            EndEditing();
            switch (index)
            {
                case 0:
                    addParticipant();
                    break;
                case 1:
                    addGroup();
                    break;
                case 2:
                    addMeetingType();
                    break;
            }
        }

        private void addParticipant()
        {
            IMParticipant participant = new IMParticipant(_project);
            participant.Uid = _project.NextParticipantId;
            participant.MakeDisplayName();
            // The new participant also joins the group that is selected at this moment.
            IMDistributionGroup group = _group;
            // Adding the participant and its group membership form one undo step.
            _project.UndoManager.BeginUndoGrouping();
            try
            {
                _project.AddParticipant(participant);
                if (group != null)
                    _project.AddParticipantsToDistributionGroup(group, new List<IMParticipant> { participant });
            }
            finally
            {
                _project.UndoManager.EndUndoGrouping();
            }
            // Named after the grouping has ended, so the name covers the whole grouped step.
            setActionName("UndoParticipantAddition");
            startEditing(gcParticipants, gvParticipants, colFirstName);
        }

        private void addGroup()
        {
            string name = Utils.LocalizedString("NewGroup", LOCALE_FILE), title = name;
            // Case-insensitive search for a free title: if the base name and the base name with "
            // 2" are both taken, the loop ends with " 3".
            for (int i = 2; _project.DistributionGroups.Values.Any(g => string.Equals(g.Name, title, StringComparison.OrdinalIgnoreCase)); i++)
                title = name + " " + i;
            IMDistributionGroup group = new IMDistributionGroup(_project);
            group.Uid = _project.NextDistributionGroupId;
            group.Name = title;
            _project.AddDistributionGroup(group);
            setActionName("UndoGroupAddition");
            startEditing(gcGroups, gvGroups, colGroupTitle);
        }

        private void addMeetingType()
        {
            IMMeetingType meetingType = new IMMeetingType(_project);
            meetingType.Uid = _project.NextMeetingTypeId;
            // A null name leaves the cell empty when its editor opens.
            meetingType.Name = null;
            _project.AddMeetingType(meetingType);
            setActionName("UndoMeetingTypeAddition");
            startEditing(gcMeetingTypes, gvMeetingTypes, colMeetingTypeName);
        }

        private static void startEditing(GridControl grid, GridView view, GridColumn column)
        {
            grid.Focus();
            view.FocusedColumn = column;
            // Opens the cell editor in the given column of the focused row.
            view.ShowEditor();
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a plain Delete key acts; Delete with Shift, Ctrl or Alt is left alone.
            if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.None)
            {
                Delete();
                // Handled stops the grid from processing the key as well.
                e.Handled = true;
            }
        }

        public override void Delete()
        {
            if (_project == null)
                return;
            // Whichever grid has the focus decides what is deleted. The group branch needs _group,
            // so the "all participants" row can never be deleted.
            if (gcParticipants.ContainsFocus)
                deleteParticipant();
            else if (gcGroups.ContainsFocus && _group != null)
            {
                _project.RemoveDistributionGroup(_group);
                setActionName("UndoGroupDeletion");
            }
            else if (gcMeetingTypes.ContainsFocus && gvMeetingTypes.GetFocusedRow() is IMGridMeetingTypeDataObject row)
            {
                _project.RemoveMeetingType(row.MeetingType);
                setActionName("UndoMeetingTypeDeletion");
            }
        }

        /// <summary>
        /// With a group selected that holds the participant, asks whether to delete it or only
        /// take it out of the group. Deleting also takes it out of every group, in one undo step.
        /// </summary>
        private void deleteParticipant()
        {
            IMParticipant participant = FocusedParticipant;
            if (participant == null)
                return;
            if (_group != null && _group.Participants.Contains(participant))
            {
                using (IMDeleteOrRemoveFromGroupAlert alert = new IMDeleteOrRemoveFromGroupAlert())
                {
                    alert.MessageText = string.Format(Utils.LocalizedString("DeleteOrRemoveFromGroupMessage", LOCALE_FILE), participant.DisplayName, _group.Name);
                    DialogResult result = alert.ShowDialog(this);
                    // No only takes the participant out of the group. Every result other than Yes
                    // ends here, so only Yes goes on to delete it.
                    if (result == DialogResult.No)
                        setMember(participant, false);
                    if (result != DialogResult.Yes)
                        return;
                }
            }
            List<IMParticipant> participants = new List<IMParticipant> { participant };
            _project.UndoManager.BeginUndoGrouping();
            try
            {
                // ToList takes the matching groups first, because removing the participant changes
                // the membership lists that Where reads.
                foreach (IMDistributionGroup group in _project.DistributionGroups.Values.Where(g => g.Participants.Contains(participant)).ToList())
                    _project.RemoveParticipantsFromDistributionGroup(group, participants);
                // Group memberships are removed before the participant itself, all within one undo
                // step.
                _project.RemoveParticipant(participant);
            }
            finally
            {
                _project.UndoManager.EndUndoGrouping();
            }
            setActionName("UndoParticipantDeletion");
        }
    }
}
