// Stand-in for the UI library's grid: the event arguments, delegates and enums of DevExpress.XtraGrid.Views.Base.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Event argument classes, their delegates and two option enums for the grid's drawing, unbound
    /// data, display text, sorting, cell change, focus, column and row events; each constructor
    /// only stores what it is given, and the few computed members are derived from those stored
    /// values.
    /// </summary>
    public enum ScrollVisibility { Auto, Never, Always }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object value, string text, GridCellInfo cell)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = value; DisplayText = text; Cell = cell; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public object Cell { get; }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridRowInfo info)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; }
        public GridRowInfo Info { get; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRow, object row, object value, bool isGet)
        { Column = column; ListSourceRowIndex = listSourceRow; Row = row; Value = value; IsGetData = isGet; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
        public object Value { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string text, int listSourceRow, int groupRowHandle)
        { Column = column; Value = value; DisplayText = text; ListSourceRowIndex = listSourceRow; GroupRowHandle = groupRowHandle; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
        public int GroupRowHandle { get; }
        public bool IsForGroupRow => GroupRowHandle < 0;
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object v1, object v2, int row1, int row2, DevExpress.Data.ColumnSortOrder order)
        { Column = column; Value1 = v1; Value2 = v2; ListSourceRowIndex1 = row1; ListSourceRowIndex2 = row2; SortOrder = order; }
        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
    }

    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);
    public class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Allow { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    /// <summary>Layout of a view as currently shown.</summary>
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view) { View = view; }
        public BaseView View { get; }
    }
}
