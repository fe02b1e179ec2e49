// Stand-in for the UI library's grid views: BaseView and ColumnView map row handles to the rows of the data source
// (sorted and grouped), read and write cell values, and keep focus and selection through the grid control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Pairs BaseView and ColumnView. BaseView counts nested BeginInit and BeginUpdate calls, and
    /// when the outermost one ends it asks its grid control to rebuild, but only if it is that
    /// grid's main view. ColumnView reads rows through a ViewData whose Order maps each row handle
    /// to a list index. It gets cell values from the row's property or from
    /// CustomUnboundColumnData, and hands focus, selection and editing over to the grid control.
    /// </summary>
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        internal int initLevel, updateLevel;
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public GridControl GridControl { get => grid; set { grid = value; if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this); } }
        internal bool IsLocked => initLevel > 0 || updateLevel > 0;

        public event EventHandler Click, DoubleClick, MouseEnter, MouseLeave;
        public event MouseEventHandler MouseDown, MouseUp, MouseMove, MouseWheel;
        public event KeyEventHandler KeyDown;
        internal void OnClick(EventArgs e) => Click?.Invoke(this, e);
        internal void OnDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void OnMouseEnter(EventArgs e) => MouseEnter?.Invoke(this, e);
        internal void OnMouseLeave(EventArgs e) => MouseLeave?.Invoke(this, e);
        internal void OnMouse(int kind, MouseEventArgs e) => (kind == 0 ? MouseDown : kind == 1 ? MouseUp : kind == 2 ? MouseMove : MouseWheel)?.Invoke(this, e);
        internal void OnKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);

        public void BeginInit() => initLevel++;
        public void EndInit() { if (--initLevel == 0) LayoutChanged(true); }
        public virtual void BeginUpdate() => updateLevel++;
        public virtual void EndUpdate() { if (--updateLevel == 0) LayoutChanged(true); }
        public void Invalidate() => grid?.Invalidate();
        /// <summary>Shows the view again: its columns, and (when data is true) its rows.</summary>
        internal virtual void LayoutChanged(bool data) { if (!IsLocked && grid != null && grid.MainView == this) grid.Rebuild(data); }
    }

    public class ColumnView : BaseView
    {
        internal ViewData Data;   // rows as shown; a detail view gets the rows of the master row being handled
        object focusedValue;
        public ColumnView() { Columns = new GridColumnCollection(this); SortInfo = new GridColumnSortInfoCollection(this); }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public bool ActiveFilterEnabled { get; set; } = true;
        /// <summary>
        /// This is always null in this stub, unlike the library, where it gives the in-place editor
        /// while a cell is being edited.
        /// </summary>
        public BaseEdit ActiveEditor => null;   // cells are edited by the grid control's own text and check boxes
        internal IEnumerable<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => c.AbsoluteIndex);

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor, StartSorting;
        internal void OnFocusedRowChanged(int prev, int now) => FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        internal void OnSelectionChanged() => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        internal bool OnShowingEditor() { var e = new CancelEventArgs(); ShowingEditor?.Invoke(this, e); return !e.Cancel; }
        internal void OnShownEditor() => ShownEditor?.Invoke(this, EventArgs.Empty);
        internal void OnStartSorting() => StartSorting?.Invoke(this, EventArgs.Empty);

        // -- rows
        public int DataRowCount => Data?.Order.Count ?? 0;
        public int RowCount => Data?.Rows.Count ?? 0;
        public bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < DataRowCount;
        public bool IsGroupRow(int rowHandle) => rowHandle < 0 && Data != null && Data.Rows.Any(r => r.Handle == rowHandle);
        public int GetDataSourceRowIndex(int rowHandle) => IsDataRow(rowHandle) ? Data.Order[rowHandle] : GridControl.InvalidRowHandle;
        public int GetRowHandle(int dataSourceIndex) { int h = Data?.Order.IndexOf(dataSourceIndex) ?? -1; return h < 0 ? GridControl.InvalidRowHandle : h; }
        public object GetRow(int rowHandle) => IsDataRow(rowHandle) ? Data.List[Data.Order[rowHandle]] : null;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public void RefreshData() => LayoutChanged(true);
        public void RefreshRow(int rowHandle) => GridControl?.InvalidateHandle(this, rowHandle);
        public void MakeRowVisible(int rowHandle) => GridControl?.MakeVisible(this, rowHandle);

        // -- cell values
        public object GetListSourceRowCellValue(int listSourceRow, GridColumn column) => GetValue(Data, listSourceRow, column, column.FieldName);
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            if (IsDataRow(rowHandle)) return GetListSourceRowCellValue(Data.Order[rowHandle], column);
            return Data?.Rows.FirstOrDefault(r => r.Handle == rowHandle && r.GroupColumn == column)?.GroupValue;
        }
        public object GetRowCellValue(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, Columns[fieldName]);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => column == null ? "" : DisplayText(column, GetRowCellValue(rowHandle, column), GetDataSourceRowIndex(rowHandle), IsDataRow(rowHandle) ? 0 : rowHandle);

        /// <summary>Writes the value into the row object (by its property, or through CustomUnboundColumnData) and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsDataRow(rowHandle)) return;
            int ds = Data.Order[rowHandle];
            object row = Data.List[ds];
            var p = Property(row, column.FieldName);
            if (column.UnboundType != UnboundColumnType.Bound || p == null)
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, ds, row, value, false));
            else if (!p.IsReadOnly)
            {
                if (value != null && !p.PropertyType.IsInstanceOfType(value))
                {
                    var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    try { value = value is string s && s == "" && !t.IsValueType ? null : TypeDescriptor.GetConverter(t).ConvertFrom(value); }
                    catch (Exception) { return; }   // text that is no value of the field is not taken
                }
                p.SetValue(row, value);
            }
            else return;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            RefreshRow(rowHandle);
        }

        internal object GetValue(ViewData d, int ds, GridColumn column, string field)
        {
            if (d == null || ds < 0 || ds >= d.List.Count) return null;
            object row = d.List[ds];
            var p = Property(row, field);
            if (column.UnboundType == UnboundColumnType.Bound && p != null) return p.GetValue(row);
            if (CustomUnboundColumnData == null) return null;
            var prev = Data; Data = d;
            var e = new CustomColumnDataEventArgs(column, ds, row, null, true);
            CustomUnboundColumnData(this, e);
            Data = prev;
            return e.Value;
        }
        static PropertyDescriptor Property(object row, string field) => row == null || string.IsNullOrEmpty(field) ? null : TypeDescriptor.GetProperties(row)[field];

        internal string DisplayText(GridColumn column, object value, int ds, int groupHandle)
        {
            string s = value == null ? "" : value as string ?? column.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText == null) return s;
            var e = new CustomColumnDisplayTextEventArgs(column, value, s, ds, groupHandle);
            CustomColumnDisplayText(this, e);
            return e.DisplayText ?? "";
        }

        // -- focus and selection (kept by the grid control's rows)
        public int FocusedRowHandle
        {
            get => GridControl?.FocusedHandle(this) ?? GridControl.InvalidRowHandle;
            set => GridControl?.FocusHandle(this, value);
        }
        public GridColumn FocusedColumn { get => GridControl?.FocusedColumn(this); set => GridControl?.FocusColumn(this, value); }
        public int[] GetSelectedRows() => GridControl?.SelectedHandles(this) ?? new int[0];
        public int SelectedRowsCount => GetSelectedRows().Length;
        public void SelectRow(int rowHandle) => GridControl?.SelectHandle(this, rowHandle, true);
        public void UnselectRow(int rowHandle) => GridControl?.SelectHandle(this, rowHandle, false);
        public void ClearSelection() => GridControl?.ClearSelectionOf(this);
        public void BeginSelection() => GridControl?.BeginSelection();
        public void EndSelection() => GridControl?.EndSelection();
        public bool MoveBy(int delta) { int h = FocusedRowHandle + delta; if (!IsDataRow(h)) return false; FocusedRowHandle = h; return true; }

        // -- editing
        public void ShowEditor() => GridControl?.EditCell(this, 0);
        public void CloseEditor() => GridControl?.EditCell(this, 1);
        /// <summary>
        /// This always returns true here, whereas the library returns false when the editor's value
        /// cannot be posted.
        /// </summary>
        public bool PostEditor() { GridControl?.EditCell(this, 1); return true; }
        public void HideEditor() => GridControl?.EditCell(this, 2);
        /// <summary>
        /// Here this only posts the editor; the library also validates and saves the focused row.
        /// </summary>
        public bool UpdateCurrentRow() => PostEditor();
    }

    /// <summary>The rows of one list as a view shows them: data rows in sorted order, group rows (negative handles) before theirs.</summary>
    internal class ViewData
    {
        public ColumnView View;
        public IList List;
        public List<int> Order = new List<int>();
        public List<ViewRow> Rows = new List<ViewRow>();
    }
    internal class ViewRow
    {
        public ViewData Data;
        public int Handle;
        public GridColumn GroupColumn;
        public object GroupValue;
        public string GroupText;
        public int Level, Preview;
        public List<ViewData> Details;
    }
}
