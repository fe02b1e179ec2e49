// Stand-in for the UI library's grid view: sorting, grouping and master-detail of the rows, the options the
// designer sets, and the events the grid control raises while it shows and the user works the rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        readonly HashSet<object> expanded = new HashSet<object>();
        int groupCount;
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public int GroupCount { get => groupCount; set { groupCount = value; LayoutChanged(true); } }
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public int RowHeight { get; set; } = -1;
        public int RowSeparatorHeight { get; set; }
        public int LevelIndent { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        public int FooterPanelHeight { get; set; }
        public int BestFitMaxRowCount { get; set; } = -1;
        public string PreviewFieldName { get; set; } = "";
        public int PreviewIndent { get; set; } = -1;
        public int PreviewLineCount { get; set; } = -1;
        protected virtual bool IsAllowPixelScrollingAutoRowHeight => false;

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow, CustomDrawRowPreview;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowHeightEventHandler CalcRowHeight, MeasurePreviewHeight;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event ColumnEventHandler ColumnWidthChanged;
        public event CustomColumnSortEventHandler CustomColumnGroup, CustomColumnSort;
        /// <summary>
        /// This stub never raises GroupRowCollapsing because its group rows cannot collapse.
        /// DevExpress raises it before a group row collapses, and a handler can cancel the
        /// collapse.
        /// </summary>
        public event RowAllowEventHandler GroupRowCollapsing;
        public event EventHandler EndGrouping, TopRowChanged;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;

        internal bool OnCustomDrawRowPreview(RowObjectCustomDrawEventArgs e) { CustomDrawRowPreview?.Invoke(this, e); return e.Handled; }
        /// <summary>Height of the text under a row (0 when the view shows no preview).</summary>
        internal int PreviewHeight(int rowHandle)
        {
            if (!OptionsView.ShowPreview || string.IsNullOrEmpty(PreviewFieldName)) return 0;
            var e = new RowHeightEventArgs(rowHandle, Appearance.Preview.GetFont().Height * Math.Max(1, PreviewLineCount) + 4);
            MeasurePreviewHeight?.Invoke(this, e);
            return Math.Max(0, e.RowHeight);
        }
        internal string PreviewText(int rowHandle)
        {
            var c = Columns[PreviewFieldName];
            if (c != null) return GetRowCellDisplayText(rowHandle, c);
            object row = GetRow(rowHandle);
            return Convert.ToString(row == null ? null : TypeDescriptor.GetProperties(row)[PreviewFieldName]?.GetValue(row));
        }
        internal void OnCustomDrawCell(RowCellCustomDrawEventArgs e) => CustomDrawCell?.Invoke(this, e);
        internal bool OnCustomDrawGroupRow(RowObjectCustomDrawEventArgs e) { CustomDrawGroupRow?.Invoke(this, e); return e.Handled; }
        internal bool OnCustomDrawEmpty(CustomDrawEventArgs e) { CustomDrawEmptyForeground?.Invoke(this, e); return e.Handled; }
        internal bool OnCustomDrawColumnHeader(ColumnHeaderCustomDrawEventArgs e) { CustomDrawColumnHeader?.Invoke(this, e); return e.Handled; }
        internal void OnRowStyle(RowStyleEventArgs e) => RowStyle?.Invoke(this, e);
        internal void OnRowCellStyle(RowCellStyleEventArgs e) => RowCellStyle?.Invoke(this, e);
        internal void OnPopupMenuShowing(PopupMenuShowingEventArgs e) => PopupMenuShowing?.Invoke(this, e);
        internal void OnColumnWidthChanged(GridColumn c) => ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(c));
        internal void OnTopRowChanged() => TopRowChanged?.Invoke(this, EventArgs.Empty);
        internal int OnCalcRowHeight(int rowHandle, int height)
        {
            if (CalcRowHeight == null) return height;
            var e = new RowHeightEventArgs(rowHandle, height);
            CalcRowHeight(this, e);
            return e.RowHeight;
        }

        /// <summary>Sorts the list by SortInfo and puts a group row before each run of equal values of the first GroupCount sort columns.</summary>
        internal ViewData Build(IList list)
        {
            var d = new ViewData { View = this, List = list ?? new object[0] };
            var sorts = SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None && s.Column.View == this).ToList();
            int groups = Math.Min(groupCount, sorts.Count);
            var keys = sorts.Select(s => Enumerable.Range(0, d.List.Count).Select(i => SortValue(d, i, s.Column)).ToArray()).ToArray();
            var order = Enumerable.Range(0, d.List.Count).ToList();
            Comparison<int> cmp = (a, b) =>
            {
                for (int k = 0; k < sorts.Count; k++)
                {
                    int c = Compare(d, sorts[k].Column, keys[k][a], keys[k][b], a, b, k < groups, sorts[k].SortOrder);
                    if (c != 0) return sorts[k].SortOrder == ColumnSortOrder.Descending ? -c : c;
                }
                return a.CompareTo(b);
            };
            order.Sort(cmp);
            int prev = -1, g = -1;
            foreach (int i in order)
            {
                int k = 0;
                while (k < groups && prev >= 0 && Compare(d, sorts[k].Column, keys[k][prev], keys[k][i], prev, i, true, sorts[k].SortOrder) == 0) k++;
                for (; k < groups; k++, g--)
                {
                    var col = sorts[k].Column;
                    object v = GetValue(d, i, col, col.FieldName);
                    string text = string.Format((GroupFormat ?? "{1}").Replace("[#image]", ""), col.Caption, DisplayText(col, v, i, g), "").Trim();
                    d.Rows.Add(new ViewRow { Data = d, Handle = g, GroupColumn = col, GroupValue = v, GroupText = text, Level = k });
                }
                var row = new ViewRow { Data = d, Handle = d.Order.Count, Level = groups };
                d.Order.Add(i);
                d.Rows.Add(row);
                prev = i;
            }
            if (groups > 0) EndGrouping?.Invoke(this, EventArgs.Empty);
            foreach (var r in d.Rows.Where(r => r.Handle >= 0 && expanded.Contains(d.List[d.Order[r.Handle]])).ToList())
                r.Details = DetailsOf(d, r.Handle);
            return d;
        }
        object SortValue(ViewData d, int i, GridColumn c)
        {
            object v = GetValue(d, i, c, string.IsNullOrEmpty(c.FieldNameSortGroup) ? c.FieldName : c.FieldNameSortGroup);
            return c.SortMode == ColumnSortMode.DisplayText ? DisplayText(c, v, i, 0) : v;
        }
        int Compare(ViewData d, GridColumn c, object a, object b, int ia, int ib, bool group, ColumnSortOrder order)
        {
            var h = group ? CustomColumnGroup : c.SortMode == ColumnSortMode.Custom ? CustomColumnSort : null;
            if (h != null)
            {
                var e = new CustomColumnSortEventArgs(c, a, b, ia, ib, order);
                var prev = Data; Data = d; h(this, e); Data = prev;
                if (e.Handled) return e.Result;
            }
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
        }

        // -- master-detail: an expanded master row lists the rows of its relations under it
        public bool GetMasterRowExpanded(int rowHandle) => IsDataRow(rowHandle) && expanded.Contains(GetRow(rowHandle));
        public void SetMasterRowExpanded(int rowHandle, bool expand)
        {
            if (!IsDataRow(rowHandle) || GetMasterRowExpanded(rowHandle) == expand) return;
            if (expand && OptionsDetail.AllowOnlyOneMasterRowExpanded) expanded.Clear();
            if (expand) expanded.Add(GetRow(rowHandle)); else expanded.Remove(GetRow(rowHandle));
            if (GridControl?.MainView == this) LayoutChanged(true);
        }
        List<ViewData> DetailsOf(ViewData d, int h)
        {
            var nodes = GridControl?.LevelTree.Nodes ?? new List<GridLevelNode>();
            var prev = Data; Data = d;
            var result = new List<ViewData>();
            var ce = new MasterRowGetRelationCountEventArgs(h, nodes.Count);
            MasterRowGetRelationCount?.Invoke(this, ce);
            for (int i = 0; i < ce.RelationCount; i++)
            {
                var ne = new MasterRowGetRelationNameEventArgs(h, i, i < nodes.Count ? nodes[i].RelationName : null);
                MasterRowGetRelationName?.Invoke(this, ne);
                var le = new MasterRowGetChildListEventArgs(h, i);
                MasterRowGetChildList?.Invoke(this, le);
                var list = le.ChildList;
                object row = GetRow(h);
                var p = list == null && row != null && ne.RelationName != null ? TypeDescriptor.GetProperties(row)[ne.RelationName] : null;
                if (p != null) list = p.GetValue(row) as IList;
                var ee = new MasterRowEmptyEventArgs(h, i, list == null || list.Count == 0);
                MasterRowEmpty?.Invoke(this, ee);
                var template = (nodes.FirstOrDefault(n => n.RelationName == ne.RelationName) ?? nodes.FirstOrDefault())?.LevelTemplate as GridView;
                if (!ee.IsEmpty && list != null && template != null) result.Add(template.Build(list));
            }
            Data = prev;
            return result;
        }

        // -- hit testing and layout
        public GridHitInfo CalcHitInfo(Point pt) => GridControl?.HitInfo(this, pt) ?? new GridHitInfo { HitPoint = pt, View = this };
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
        /// <summary>
        /// Each call builds a new GridViewInfo that holds no computed layout. In DevExpress,
        /// GetViewInfo returns the object in which the view keeps its current layout.
        /// </summary>
        public BaseViewInfo GetViewInfo() => new GridViewInfo(this);
        internal GridRowInfo RowInfo(int rowHandle) => GridControl?.RowInfo(this, rowHandle);
        /// <summary>
        /// The body is empty in this stub, so no group row changes. DevExpress expands every group
        /// row of the view.
        /// </summary>
        public void ExpandAllGroups() { }
    }
}
