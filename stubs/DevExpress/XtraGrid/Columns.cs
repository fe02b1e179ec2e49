// Stand-in for the UI library's grid columns: a column names a field of the row objects (or is unbound) and holds its look.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
    }

    public class GridColumn : Component
    {
        string caption = "", fieldName = "";
        int width = 75, visibleIndex = -1;
        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public string FieldNameSortGroup { get; set; } = "";
        public UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public ColumnSortMode SortMode { get; set; }
        public ColumnGroupInterval GroupInterval { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public StringAlignment ImageAlignment { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int Width { get => width; set { width = value; Changed(); } }
        /// <summary>The width the column takes on screen.</summary>
        public int VisibleWidth => View?.GridControl?.ShownWidth(this) ?? (Visible ? width : 0);
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;
        public bool Visible
        {
            get => visibleIndex >= 0;
            set { if (value != Visible) VisibleIndex = value ? (View?.Columns.Count(c => c.Visible) ?? 0) : -1; }
        }
        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                if (View != null && value >= 0)   // shift the others, as inserting into the shown order
                    foreach (var c in View.Columns.Where(c => c != this && c.visibleIndex >= value && (visibleIndex < 0 || c.visibleIndex < visibleIndex))) c.visibleIndex++;
                visibleIndex = value < 0 ? -1 : value; Changed();
            }
        }
        public ColumnSortOrder SortOrder
        {
            get => View?.SortInfo.FirstOrDefault(s => s.Column == this)?.SortOrder ?? ColumnSortOrder.None;
            set
            {
                if (View == null) return;
                View.SortInfo.RemoveAll(s => s.Column == this);
                if (value != ColumnSortOrder.None) View.SortInfo.Add(new GridColumnSortInfo(this, value));
                View.LayoutChanged(true);
            }
        }
        /// <summary>Width that fits the caption and the shown texts.</summary>
        public int GetBestWidth()
        {
            // Only the caption and the display texts are measured, each with a fixed margin. No
            // room is added for header glyphs such as the sort mark, which the library's best fit
            // allows for.
            var font = AppearanceCell.GetFont();
            int w = TextRenderer.MeasureText(caption, font).Width + 12;
            var v = View as Views.Grid.GridView;
            if (v != null)
                for (int h = 0; h < v.DataRowCount && (v.BestFitMaxRowCount <= 0 || h < v.BestFitMaxRowCount); h++)
                    w = Math.Max(w, TextRenderer.MeasureText(v.GetRowCellDisplayText(h, this), font).Width + 8);
            return Math.Max(MinWidth, w);
        }
        public override string ToString() => caption != "" ? caption : fieldName;
        void Changed() => View?.LayoutChanged(false);
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }
        /// <summary>The column with this field name (or, failing that, this name).</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.LayoutChanged(false); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.LayoutChanged(false); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        readonly ColumnView view;
        public GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public new void AddRange(IEnumerable<GridColumnSortInfo> items) { base.AddRange(items); view.LayoutChanged(true); }
        public new void Clear() { base.Clear(); view.LayoutChanged(true); }
    }
}
