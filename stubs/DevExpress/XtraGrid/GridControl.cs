// Stand-in for the UI library's grid control: a DataGridView (virtual mode) showing the rows of its DataSource through
// its main view's visible columns, with the rows of expanded master rows listed under them. Row handles, focus and
// selection live in its rows; clicks, keys, paints and edits are handed on to the views' events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public class GridLevelNodeCollection : List<GridLevelNode> { }
    public class GridLevelTree : GridLevelNode { }

    public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);
    public class ViewFocusEventArgs : EventArgs
    {
        public ViewFocusEventArgs(BaseView view, BaseView previousView) { View = view; PreviousView = previousView; }
        public BaseView View { get; }
        public BaseView PreviousView { get; }
    }

    /// <summary>
    /// Unlike the library's grid, which is its own control and draws detail views nested inside
    /// master rows, this stub is a DataGridView. Detail views appear as further rows of the same
    /// grid, and the inherited DataGridView members such as Rows, Columns and CurrentCell are
    /// public as well.
    /// </summary>
    public class GridControl : DataGridView
    {
        public const int InvalidRowHandle = int.MinValue, NewItemRowHandle = int.MinValue + 1;
        object dataSource;
        BaseView mainView;
        readonly List<ViewRow> shown = new List<ViewRow>();   // one per DataGridView row
        readonly int defaultRowHeight;
        int selectionLock, topRow = -1;
        bool rebuilding, disposing, focusSelected = true, noKeyEdit, restoring;
        static int selections; int selectedAt;   // the order in which the grids took a selection
        ColumnView lastView; int lastHandle = InvalidRowHandle; int[] lastSelection = new int[0];

        public GridControl()
        {
            VirtualMode = true; AutoGenerateColumns = false; AllowUserToAddRows = false; AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false; AllowUserToOrderColumns = false; StandardTab = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect; BackgroundColor = SystemColors.Window;
            // With this edit mode a click never opens a text cell's editor; only a typed key or F2
            // does. In the library, by default, a click on a cell can open its editor.
            RowHeadersWidth = 24; EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            defaultRowHeight = RowTemplate.Height;
        }

        [DefaultValue(null)] public new object DataSource { get => dataSource; set { dataSource = value; Rebuild(true); } }
        public BaseView MainView { get => mainView; set { mainView = value; if (value != null) value.GridControl = this; Rebuild(true); } }
        public BaseView FocusedView => lastView ?? mainView;
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public bool ShowOnlyPredefinedDetails { get; set; }
        /// <summary>
        /// Stored only: no navigator bar is shown, whereas the library draws one below the rows
        /// when this is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        public event KeyEventHandler ProcessGridKey;
        public event ViewFocusEventHandler FocusedViewChanged;
        /// <summary>Reads the data source again and shows its rows.</summary>
        public void RefreshDataSource() => Rebuild(true);
        public void ForceInitialize() => Rebuild(true);
        public void BeginUpdate() => mainView?.BeginUpdate();
        public void EndUpdate() => mainView?.EndUpdate();
        GridView Main => mainView as GridView;

        static IList ListOf(object ds) => ds as IList ?? (ds is IListSource ls ? ls.GetList()
            : ds is IEnumerable en && !(ds is string) ? en.Cast<object>().ToList() : null);

        internal void Rebuild(bool data)
        {
            var v = Main;
            if (v == null || v.IsLocked) return;
            rebuilding = true;
            int focus = v.Data == null ? 0 : FocusedHandle(v);
            bool restore = focus == InvalidRowHandle && focusSelected && !RestoredLater();
            try
            {
                var selected = new HashSet<object>(v.Data == null ? new object[0] : SelectedHandles(v).Where(h => v.Data.Order[h] < v.Data.List.Count).Select(v.GetRow));
                if (IsCurrentCellInEditMode) CancelEdit();
                ApplyOptions(v);
                SyncColumns(v);
                if (data || v.Data == null)
                {
                    v.Data = v.Build(ListOf(dataSource));
                    shown.Clear();
                    AddRows(v.Data);
                    RowCount = 0;
                    RowTemplate.Height = v.RowHeight > 0 ? v.RowHeight : defaultRowHeight;
                    RowCount = shown.Count;
                    SetHeights();
                    if (v.DataRowCount > 0) SetCurrent(IndexOf(v, Math.Max(0, Math.Min(focus, v.DataRowCount - 1))));
                    // The rows keep their selection; a row brought into focus is selected as the focused row was before the list emptied.
                    if (MultiSelect) { ClearSelection(); for (int h = 0; h < v.DataRowCount; h++) if (selected.Contains(v.GetRow(h))) SelectHandle(v, h, true);
                                       if (restore && CurrentCell != null) Rows[CurrentCell.RowIndex].Selected = true; }
                }
                Invalidate();
            }
            finally { rebuilding = false; }
            // A row that new rows bring into focus is reported once the code that rebinds has run.
            if (focus == InvalidRowHandle && FocusedHandle(v) != InvalidRowHandle && IsHandleCreated) { restoring = true; BeginInvoke((Action)(() => { restoring = false; Sync(); })); }
            else Sync();
        }
        /// <summary>Whether another grid of the window, waiting for its rows or just given them back, took its selection after this one did:
        /// of the grids that a window fills again, only the one selected last gets its selected row back.</summary>
        bool RestoredLater() => FindForm() is Form f && Grids(f).Any(g => g != this && (g.restoring || g.focusSelected && g.RowCount == 0) && g.selectedAt > selectedAt);
        static IEnumerable<GridControl> Grids(Control c) => c.Controls.Cast<Control>().SelectMany(x => x is GridControl g ? new[] { g } : Grids(x));
        void AddRows(ViewData d)
        {
            foreach (var r in d.Rows)
            {
                shown.Add(r);
                if (r.Details != null) foreach (var dd in r.Details) AddRows(dd);
            }
        }
        void ApplyOptions(GridView v)
        {
            RowHeadersVisible = v.OptionsView.ShowIndicator;
            ColumnHeadersVisible = v.OptionsView.ShowColumnHeaders;
            MultiSelect = v.OptionsSelection.MultiSelect;
            AllowUserToResizeColumns = v.OptionsCustomization.AllowColumnResizing;
            bool h = v.OptionsView.ShowHorizontalLines != DefaultBoolean.False, vl = v.OptionsView.ShowVerticalLines != DefaultBoolean.False;
            CellBorderStyle = h && vl ? DataGridViewCellBorderStyle.Single : h ? DataGridViewCellBorderStyle.SingleHorizontal
                : vl ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            // Auto and Always both become DataGridView scroll bars, which appear only when rows or
            // columns overflow. So Always does not keep a bar shown, as it does in the library.
            ScrollBars = (v.HorzScrollVisibility != ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.None)
                | (v.VertScrollVisibility != ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.None);
            // Every BorderStyles value other than NoBorder draws as one flat line here, including
            // styles that the library draws differently, such as a 3D border.
            BorderStyle = v.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            BackgroundColor = v.Appearance.Empty.BackColor.IsEmpty ? SystemColors.Window : v.Appearance.Empty.BackColor;
        }

        // -- columns
        enum Kind { Text, Check, Image }
        static Kind KindOf(GridColumn c) => c.ColumnEdit?.EditorTypeName == "CheckEdit" || c.UnboundType == UnboundColumnType.Boolean ? Kind.Check
            : c.ColumnEdit?.EditorTypeName == "PictureEdit" ? Kind.Image : Kind.Text;
        static bool CanEdit(GridView v, GridColumn c) => v.OptionsBehavior.Editable && !v.OptionsBehavior.ReadOnly && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly;
        void SyncColumns(GridView v)
        {
            var cols = v.VisibleColumns.ToList();
            bool same = ColumnCount == cols.Count && cols.Select((c, i) => Columns[i].Tag == c).All(b => b);
            if (!same)
            {
                Columns.Clear();
                foreach (var c in cols)
                {
                    var k = KindOf(c);
                    DataGridViewColumn dc = k == Kind.Check ? new DataGridViewCheckBoxColumn()
                        : k == Kind.Image ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    dc.Tag = c; dc.Name = c.Name;
                    if (k == Kind.Image) dc.DefaultCellStyle.NullValue = null;
                    Columns.Add(dc);
                }
            }
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i]; var dc = Columns[i];
                dc.HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : "";
                dc.MinimumWidth = Math.Max(2, c.MinWidth);
                bool fixedWidth = c.OptionsColumn.FixedWidth || !v.OptionsView.ColumnAutoWidth;
                dc.AutoSizeMode = fixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.Fill;
                if (fixedWidth) dc.Width = Math.Max(dc.MinimumWidth, c.MaxWidth > 0 ? Math.Min(c.Width, c.MaxWidth) : c.Width);
                else dc.FillWeight = Math.Max(1, Math.Min(c.Width, 10000));
                dc.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                dc.ReadOnly = !CanEdit(v, c) || dc is DataGridViewCheckBoxColumn;
                bool sortable = v.OptionsCustomization.AllowSort && c.OptionsColumn.AllowSort != DefaultBoolean.False;
                dc.SortMode = sortable ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
                if (sortable) dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
        }
        internal int ShownWidth(GridColumn c) => Columns.Cast<DataGridViewColumn>().FirstOrDefault(d => d.Tag == c)?.Width ?? (c.Visible ? c.Width : 0);
        static GridColumn ColumnOf(ViewRow r, int index) => index < 0 ? null : r.Data.View.VisibleColumns.ElementAtOrDefault(index);
        GridView ViewOf(ViewRow r) { r.Data.View.Data = r.Data; return (GridView)r.Data.View; }

        void SetHeights()
        {
            for (int i = 0; i < shown.Count; i++)
            {
                var r = shown[i]; var v = ViewOf(r);
                int h = v.RowHeight > 0 ? v.RowHeight : defaultRowHeight;
                if (r.Handle >= 0) { h = v.OnCalcRowHeight(r.Handle, h); r.Preview = v.PreviewHeight(r.Handle); h += r.Preview; }
                h = Math.Max(Rows[i].MinimumHeight, Math.Min(h, 65000));
                if (h != Rows[i].Height) Rows[i].Height = h;
            }
        }
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            if (shown.Count > 0 && !rebuilding) SetHeights();
        }

        // -- row handles, focus and selection
        int IndexOf(ColumnView v, int h) => shown.FindIndex(r => r.Data == v.Data && r.Handle == h);
        void SetCurrent(int i)
        {
            if (i < 0 || i >= RowCount || ColumnCount == 0) return;
            Locked(() => CurrentCell = this[Math.Max(0, CurrentCellAddress.X), i]);
        }
        internal int FocusedHandle(ColumnView v)
        {
            int i = CurrentCellAddress.Y;
            if (i >= shown.Count) return InvalidRowHandle;
            if (i >= 0 && shown[i].Data.View == v) { v.Data = shown[i].Data; return shown[i].Handle; }
            for (; i >= 0 && v == mainView; i--) if (shown[i].Data == v.Data) return shown[i].Handle;
            return InvalidRowHandle;
        }
        internal void FocusHandle(ColumnView v, int h)
        {
            int i = IndexOf(v, h);
            if (i >= 0) SetCurrent(i);
            else if (h == InvalidRowHandle && CurrentCell != null) Locked(() => { CurrentCell = null; if (!MultiSelect) ClearSelection(); });
        }
        internal GridColumn FocusedColumn(ColumnView v) => CurrentCell == null || FocusedHandle(v) == InvalidRowHandle ? null : ColumnOf(shown[CurrentCell.RowIndex], CurrentCell.ColumnIndex);
        internal void FocusColumn(ColumnView v, GridColumn c)
        {
            int x = v.VisibleColumns.ToList().IndexOf(c);
            if (x >= 0 && x < ColumnCount && CurrentCell != null) CurrentCell = this[x, CurrentCell.RowIndex];
        }
        internal int[] SelectedHandles(ColumnView v)
        {
            var list = new List<int>();
            foreach (DataGridViewRow row in SelectedRows)
                if (row.Index >= 0 && row.Index < shown.Count && shown[row.Index].Data.View == v && shown[row.Index].Handle >= 0)
                { v.Data = shown[row.Index].Data; list.Add(shown[row.Index].Handle); }
            list.Sort();
            return list.ToArray();
        }
        internal void SelectHandle(ColumnView v, int h, bool select)
        {
            int i = IndexOf(v, h);
            if (i >= 0) Locked(() => { if (MultiSelect) Rows[i].Selected = select; else if (select) SetCurrent(i); else ClearSelection(); });
        }
        internal void ClearSelectionOf(ColumnView v) => Locked(ClearSelection);
        internal void BeginSelection() => selectionLock++;
        internal void EndSelection() { if (--selectionLock <= 0) { selectionLock = 0; Sync(); } }
        internal void MakeVisible(ColumnView v, int h)
        {
            int i = IndexOf(v, h);
            if (i >= 0 && IsHandleCreated && DisplayedRowCount(false) > 0 && !Rows[i].Displayed) FirstDisplayedScrollingRowIndex = i;
        }
        internal void InvalidateHandle(ColumnView v, int h) { int i = IndexOf(v, h); if (i >= 0) InvalidateRow(i); }
        internal GridRowInfo RowInfo(ColumnView v, int h)
        {
            int i = IndexOf(v, h);
            if (i < 0) return null;
            var b = GetRowDisplayRectangle(i, false);
            if (b.IsEmpty) return null;
            var r = shown[i];
            return h >= 0 ? new GridRowInfo { RowHandle = h, Bounds = b }
                : new GridGroupRowInfo { RowHandle = h, Bounds = b, Column = r.GroupColumn, EditValue = r.GroupValue, GroupText = r.GroupText, Level = r.Level };
        }
        /// <summary>Raises FocusedRowChanged, FocusedViewChanged and SelectionChanged for what changed since the last call.</summary>
        void Sync()
        {
            if (rebuilding || selectionLock > 0 || Main == null || Disposing || IsDisposed) return;
            int i = CurrentCellAddress.Y;
            if (i >= 0 && i < RowCount) focusSelected = Rows[i].Selected;
            ColumnView view = i >= 0 && i < shown.Count ? shown[i].Data.View : mainView as ColumnView;
            int h = FocusedHandle(view);
            var sel = SelectedHandles(Main);
            ColumnView pv = lastView; int ph = lastHandle;
            bool selChanged = !sel.SequenceEqual(lastSelection);
            lastView = view; lastHandle = h; lastSelection = sel;
            if (selChanged && sel.Length > 0) selectedAt = ++selections;
            if (pv != null && pv != view) FocusedViewChanged?.Invoke(this, new ViewFocusEventArgs(view, pv));
            if ((pv ?? view) != view || ph != h) view?.OnFocusedRowChanged(pv == view ? ph : InvalidRowHandle, h);
            if (selChanged) Main.OnSelectionChanged();
        }
        protected override void OnHandleCreated(EventArgs e) => Keep(() => base.OnHandleCreated(e));
        protected override void OnBindingContextChanged(EventArgs e) => Keep(() => base.OnBindingContextChanged(e));
        /// <summary>Runs base work that may move the current cell (it rebinds), then puts focus and selection back.</summary>
        void Keep(Action baseWork)
        {
            rebuilding = true;
            try
            {
                baseWork();
                if (lastView != null) SetCurrent(IndexOf(lastView, lastHandle));
                if (MultiSelect && Main != null) foreach (int h in lastSelection) { int i = IndexOf(Main, h); if (i >= 0) Rows[i].Selected = true; }
            }
            finally { rebuilding = false; }
            Sync();
        }
        protected override void OnCurrentCellChanged(EventArgs e) { base.OnCurrentCellChanged(e); if (!disposing) Sync(); }
        protected override void OnSelectionChanged(EventArgs e) { base.OnSelectionChanged(e); if (!disposing) Sync(); }
        // The grid clears its selection as it is disposed; the views see no change from that.
        protected override void Dispose(bool disposing) { this.disposing = true; base.Dispose(disposing); }

        // -- hit testing
        GridView ViewAt(Point p)
        {
            var ht = HitTest(p.X, p.Y);
            return ht.RowIndex >= 0 && ht.RowIndex < shown.Count ? ViewOf(shown[ht.RowIndex]) : Main;
        }
        internal GridHitInfo HitInfo(GridView v, Point p)
        {
            var ht = HitTest(p.X, p.Y);
            var hi = new GridHitInfo { HitPoint = p, View = v };
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell:
                case DataGridViewHitTestType.RowHeader:
                    var r = shown[ht.RowIndex];
                    if (r.Data.View != v) break;
                    v.Data = r.Data;
                    hi.RowHandle = r.Handle;
                    hi.RowInfo = RowInfo(v, r.Handle);
                    hi.HitTest = r.Handle < 0 ? GridHitTest.Row : ht.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell : GridHitTest.RowIndicator;
                    if (ht.Type == DataGridViewHitTestType.Cell) hi.Column = ColumnOf(r, ht.ColumnIndex);
                    break;
                case DataGridViewHitTestType.ColumnHeader: hi.HitTest = GridHitTest.Column; hi.Column = Columns[ht.ColumnIndex].Tag as GridColumn; break;
                case DataGridViewHitTestType.TopLeftHeader: hi.HitTest = GridHitTest.ColumnButton; break;
                case DataGridViewHitTestType.VerticalScrollBar: hi.HitTest = GridHitTest.VScrollBar; break;
                case DataGridViewHitTestType.HorizontalScrollBar: hi.HitTest = GridHitTest.HScrollBar; break;
                default: if (ClientRectangle.Contains(p)) hi.HitTest = GridHitTest.EmptyRow; break;
            }
            return hi;
        }

        // -- mouse and keys, handed on to the view under the mouse
        static DXMouseEventArgs DX(MouseEventArgs e) => e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        /// <summary>Runs the base's work with the view events held back, then raises those for what changed, once.</summary>
        void Locked(Action baseWork) { selectionLock++; try { baseWork(); } finally { EndSelection(); } }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var a = DX(e);
            if (e.Button != MouseButtons.Right) Locked(() => base.OnMouseDown(a));   // a right click leaves focus and selection as they are
            ViewAt(e.Location)?.OnMouse(0, a);
        }
        protected override void OnMouseMove(MouseEventArgs e) { var a = DX(e); base.OnMouseMove(a); ViewAt(e.Location)?.OnMouse(2, a); }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            var a = DX(e);
            Locked(() => base.OnMouseUp(a));
            var v = ViewAt(e.Location);
            v?.OnMouse(1, a);
            if (v == null) return;
            var hi = v.CalcHitInfo(e.Location);
            // A check cell toggles on click only in the main view; check cells of detail views do
            // not change here.
            if (e.Button == MouseButtons.Left && hi.InRowCell && v == mainView && KindOf(hi.Column) == Kind.Check && CanEdit(v, hi.Column) && v.OnShowingEditor())
                v.SetRowCellValue(hi.RowHandle, hi.Column, !(v.GetRowCellValue(hi.RowHandle, hi.Column) is bool on && on));   // a check cell toggles on click
            if (e.Button != MouseButtons.Right) return;
            v.OnPopupMenuShowing(new PopupMenuShowingEventArgs(hi, hi.InRow ? GridMenuType.Row : hi.InColumn ? GridMenuType.Column : GridMenuType.User));
        }
        protected override void OnMouseWheel(MouseEventArgs e) { var a = DX(e); ViewAt(e.Location)?.OnMouse(3, a); if (!a.Handled) base.OnMouseWheel(a); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); ViewAt(PointToClient(MousePosition))?.OnClick(e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); ViewAt(PointToClient(MousePosition))?.OnDoubleClick(e); }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); Main?.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); Main?.OnMouseLeave(e); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            ProcessGridKey?.Invoke(this, e);
            if (!e.Handled) (FocusedView as ColumnView ?? Main)?.OnKeyDown(e);
            if (!e.Handled) Locked(() => base.OnKeyDown(e));
        }
        /// <summary>Only a key pressed without Ctrl or Alt opens the cell editor: not a command (undo, copy, ...), nor the release of its key.</summary>
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            noKeyEdit = m.Msg != 0x100 /* WM_KEYDOWN */ || (ModifierKeys & (Keys.Control | Keys.Alt)) != 0;
            try { return base.ProcessKeyEventArgs(ref m); } finally { noKeyEdit = false; }
        }
        public override bool BeginEdit(bool selectAll) => !noKeyEdit && base.BeginEdit(selectAll);
        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            if (FirstDisplayedScrollingRowIndex != topRow) { topRow = FirstDisplayedScrollingRowIndex; Main?.OnTopRowChanged(); }
        }
        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (!rebuilding && MouseButtons == MouseButtons.Left && e.Column.Tag is GridColumn c) Main?.OnColumnWidthChanged(c);
        }
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            var v = Main; var c = Columns[e.ColumnIndex].Tag as GridColumn;
            if (e.Button != MouseButtons.Left || v == null || c == null || Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.NotSortable) return;
            v.OnStartSorting();
            // Each left click flips between ascending and descending and drops the sort of every
            // other column that is not grouped. The library's Shift+click (add a sort column) and
            // Ctrl+click (clear the sort) are not handled here.
            var order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            v.BeginUpdate();
            foreach (var s in v.SortInfo.Skip(v.GroupCount).Where(s => s.Column != c).ToList()) s.Column.SortOrder = ColumnSortOrder.None;
            c.SortOrder = order;
            v.EndUpdate();
        }

        // -- values and editing
        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            if (e.RowIndex >= shown.Count) return;
            var r = shown[e.RowIndex]; var col = ColumnOf(r, e.ColumnIndex);
            if (col == null || r.Handle < 0) return;
            var v = ViewOf(r);
            object value = v.GetRowCellValue(r.Handle, col);
            var dc = Columns[e.ColumnIndex];
            e.Value = dc is DataGridViewCheckBoxColumn ? value is bool b && b : dc is DataGridViewImageColumn ? value as Image : (object)v.DisplayText(col, value, v.GetDataSourceRowIndex(r.Handle), 0);
        }
        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            var r = shown[e.RowIndex]; var col = ColumnOf(r, e.ColumnIndex);
            if (col == null) return;
            var v = ViewOf(r); object old = v.GetRowCellValue(r.Handle, col);
            if (!Equals(old, e.Value) && !Equals(e.Value as string, v.DisplayText(col, old, v.GetDataSourceRowIndex(r.Handle), 0))) v.SetRowCellValue(r.Handle, col, e.Value);
        }
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            var r = shown[e.RowIndex]; var v = ViewOf(r); var col = ColumnOf(r, e.ColumnIndex);
            // Cells of detail views and group rows never enter edit mode here, whereas the library
            // lets the cells of a detail view be edited like those of the main view.
            if (v != Main || r.Handle < 0 || col == null || !CanEdit(v, col) || !v.OnShowingEditor()) e.Cancel = true;
        }
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e) { base.OnEditingControlShowing(e); Main?.OnShownEditor(); }
        internal void EditCell(ColumnView v, int mode)
        {
            if (v != mainView || CurrentCell == null) return;
            if (mode == 0) BeginEdit(true); else if (mode == 1) EndEdit(); else CancelEdit();
        }

        // -- painting: cells, group rows, headers and the empty grid through the views' events
        static void Merge(AppearanceObject a, AppearanceObject from)
        {
            if (!from.BackColor.IsEmpty) a.BackColor = from.BackColor;
            if (!from.ForeColor.IsEmpty) a.ForeColor = from.ForeColor;
            if (from.Options.UseFont) a.Font = from.Font;
            if (from.FontStyleDelta != FontStyle.Regular) a.FontStyleDelta = from.FontStyleDelta;
            if (!from.Options.UseTextOptions) return;
            a.TextOptions.HAlignment = from.TextOptions.HAlignment; a.TextOptions.VAlignment = from.TextOptions.VAlignment;
            a.TextOptions.WordWrap = from.TextOptions.WordWrap; a.TextOptions.Trimming = from.TextOptions.Trimming;
        }
        AppearanceObject CellAppearance(GridView v, int h, GridColumn col, object value, bool selected, DataGridViewCellStyle style)
        {
            var a = new AppearanceObject { BackColor = style.BackColor, ForeColor = style.ForeColor, Font = style.Font };
            Merge(a, v.Appearance.Row);
            if (col != null) Merge(a, col.AppearanceCell);
            if (selected && (v.OptionsSelection.MultiSelect || v.OptionsSelection.EnableAppearanceFocusedRow))
            {
                a.BackColor = style.SelectionBackColor; a.ForeColor = style.SelectionForeColor;
                if (!ContainsFocus && !v.Appearance.HideSelectionRow.BackColor.IsEmpty) Merge(a, v.Appearance.HideSelectionRow);
                else Merge(a, h == FocusedHandle(v) ? v.Appearance.FocusedRow : v.Appearance.SelectedRow);
            }
            v.OnRowStyle(new RowStyleEventArgs(h, a));
            if (col != null) v.OnRowCellStyle(new RowCellStyleEventArgs(h, col, value, a));
            return a;
        }
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.ColumnIndex < 0 || e.RowIndex >= shown.Count) return;
            if (e.RowIndex < 0) { PaintHeader(e); return; }
            var r = shown[e.RowIndex]; var v = ViewOf(r); var col = ColumnOf(r, e.ColumnIndex);
            object value = col == null ? null : v.GetRowCellValue(r.Handle, col);
            var app = CellAppearance(v, r.Handle, col, value, (e.State & DataGridViewElementStates.Selected) != 0, e.CellStyle);
            e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = app.GetBackColor();
            e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = app.GetForeColor();
            e.PaintBackground(e.ClipBounds, false);
            e.Handled = true;
            if (col == null) return;
            var b = e.CellBounds;   // less the preview below; detail rows: the first cell is indented
            b.Height -= r.Preview;
            if (e.ColumnIndex == 0 && v != mainView) { int indent = Main.LevelIndent >= 0 ? Main.LevelIndent : 12; b.X += indent; b.Width -= indent; }
            var g = e.Graphics; var state = g.Save();
            g.SetClip(Rectangle.Intersect(b, e.ClipBounds));
            using (var cache = new GraphicsCache(g))
            {
                var info = new GridCellInfo { RowHandle = r.Handle, Column = col, Bounds = b, CellValue = value, ViewInfo = new TextEditViewInfo(col.ColumnEdit) };
                var a = new RowCellCustomDrawEventArgs(cache, b, app, r.Handle, col, value, v.DisplayText(col, value, v.GetDataSourceRowIndex(r.Handle), 0), info);
                v.OnCustomDrawCell(a);
                if (!a.Handled) DrawCell(g, KindOf(col), value, a.DisplayText, app, b, (info.ViewInfo as TextEditViewInfo)?.ContextImage);
            }
            g.Restore(state);
        }
        static void DrawCell(Graphics g, Kind kind, object value, string text, AppearanceObject app, Rectangle b, Image contextImage)
        {
            if (kind == Kind.Check)
            {
                var box = new Rectangle(b.X + (b.Width - 13) / 2, b.Y + (b.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(g, box, value is bool on && on ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
                return;
            }
            if (kind == Kind.Image || value is Image) { contextImage = value as Image; kind = Kind.Image; }
            var r = Rectangle.Inflate(b, -2, -1);
            if (contextImage != null)
            {
                float z = Math.Min(1f, Math.Min((float)r.Width / contextImage.Width, (float)r.Height / contextImage.Height));
                var size = new Size((int)(contextImage.Width * z), (int)(contextImage.Height * z));
                int x = kind == Kind.Image ? r.X + (r.Width - size.Width) / 2 : r.X;
                g.DrawImage(contextImage, new Rectangle(new Point(x, r.Y + (r.Height - size.Height) / 2), size));
                if (kind == Kind.Image) return;
                r.X += size.Width + 3; r.Width -= size.Width + 3;
            }
            using (var brush = new SolidBrush(app.GetForeColor()))
            using (var format = app.GetStringFormat())
                g.DrawString(text ?? "", app.GetFont(), brush, r, format);
        }
        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            base.OnRowPrePaint(e);
            if (e.Handled || e.RowIndex < 0 || e.RowIndex >= shown.Count || shown[e.RowIndex].Handle >= 0) return;
            var r = shown[e.RowIndex]; var v = ViewOf(r);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var app = new AppearanceObject { BackColor = selected ? DefaultCellStyle.SelectionBackColor : SystemColors.Control,
                ForeColor = selected ? DefaultCellStyle.SelectionForeColor : SystemColors.ControlText, Font = DefaultCellStyle.Font ?? Font };
            Merge(app, v.Appearance.GroupRow);
            var b = e.RowBounds;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var info = new GridGroupRowInfo { RowHandle = r.Handle, Bounds = b, Column = r.GroupColumn, EditValue = r.GroupValue, GroupText = r.GroupText, Level = r.Level };
                // When no handler draws the group row, only its text is drawn, bold and indented
                // 12 pixels per level. There is no expand button as in the library's group rows.
                if (!v.OnCustomDrawGroupRow(new RowObjectCustomDrawEventArgs(cache, b, app, r.Handle, info)))
                {
                    app.FillRectangle(cache, b);
                    using (var bold = new Font(app.GetFont(), FontStyle.Bold))
                        TextRenderer.DrawText(e.Graphics, r.GroupText, bold, new Rectangle(b.X + 4 + 12 * r.Level, b.Y, b.Width - 4, b.Height), app.GetForeColor(),
                            TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
            e.Handled = true;
        }
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (e.RowIndex < 0 || e.RowIndex >= shown.Count || shown[e.RowIndex].Preview <= 0) return;
            var r = shown[e.RowIndex]; var v = ViewOf(r);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            int x = RowHeadersVisible ? RowHeadersWidth : 0;
            var b = new Rectangle(e.RowBounds.X + x, e.RowBounds.Bottom - r.Preview, e.RowBounds.Width - x, r.Preview);
            var app = new AppearanceObject { BackColor = selected ? DefaultCellStyle.SelectionBackColor : DefaultCellStyle.BackColor,
                ForeColor = selected ? DefaultCellStyle.SelectionForeColor : SystemColors.GrayText, Font = DefaultCellStyle.Font ?? Font };
            Merge(app, v.Appearance.Preview);
            using (var cache = new GraphicsCache(e.Graphics))
            {
                app.FillRectangle(cache, b);
                if (v.OnCustomDrawRowPreview(new RowObjectCustomDrawEventArgs(cache, b, app, r.Handle, RowInfo(v, r.Handle)))) return;
                int indent = Math.Max(0, v.PreviewIndent);
                TextRenderer.DrawText(e.Graphics, v.PreviewText(r.Handle), app.GetFont(), new Rectangle(b.X + indent + 2, b.Y + 1, b.Width - indent - 4, b.Height - 2),
                    app.GetForeColor(), TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }
        void PaintHeader(DataGridViewCellPaintingEventArgs e)
        {
            var v = Main; var col = Columns[e.ColumnIndex].Tag as GridColumn;
            if (v == null || col == null) return;
            var app = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
            Merge(app, v.Appearance.HeaderPanel); Merge(app, col.AppearanceHeader);
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var info = new GridColumnInfoArgs(cache, col, e.CellBounds, Columns[e.ColumnIndex].HeaderText);
                if (v.OnCustomDrawColumnHeader(new ColumnHeaderCustomDrawEventArgs(cache, col, info, new HeaderObjectPainter(e), app))) e.Handled = true;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var v = Main;
            if (v == null || v.DataRowCount > 0) return;
            int top = ColumnHeadersVisible ? ColumnHeadersHeight : 0;
            var app = new AppearanceObject { BackColor = BackgroundColor, ForeColor = ForeColor, Font = Font };
            Merge(app, v.Appearance.Empty);
            using (var cache = new GraphicsCache(e.Graphics))
                v.OnCustomDrawEmpty(new CustomDrawEventArgs(cache, new Rectangle(0, top, ClientSize.Width, Math.Max(0, ClientSize.Height - top)), app));
        }
    }
}
