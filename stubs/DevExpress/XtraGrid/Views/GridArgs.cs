// Stand-in for the UI library's grid: the event arguments, delegates, enums and option holders of DevExpress.XtraGrid.Views.Grid.
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    [Flags] public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2, Default = 3 }
    public enum DetailMode { Default, Classic, Embedded }
    public enum GridMenuType { User, Summary, Column, Group, Row }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    /// <summary>
    /// DevExpress passes a Menu in these arguments so that a handler can add or change items. This
    /// stub has no menu, so a handler can only read where the click fell and clear Allow.
    /// </summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridHitInfo hitInfo, GridMenuType menuType) { HitInfo = hitInfo; MenuType = menuType; }
        public GridHitInfo HitInfo { get; }
        public GridMenuType MenuType { get; }
        public Point Point => HitInfo.HitPoint;
        public bool Allow { get; set; } = true;
    }

    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);
    public class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int height) { RowHandle = rowHandle; RowHeight = height; }
        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public class RowCellStyleEventArgs : RowStyleEventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object value, AppearanceObject appearance) : base(rowHandle, appearance) { Column = column; CellValue = value; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, GridColumn column, GridColumnInfoArgs info, HeaderObjectPainter painter, AppearanceObject appearance)
            : base(cache, info.Bounds, appearance) { Column = column; Info = info; Painter = painter; }
        public GridColumn Column { get; }
        public GridColumnInfoArgs Info { get; }
        public HeaderObjectPainter Painter { get; }
    }

    public class MasterRowEventArgs : EventArgs
    {
        public MasterRowEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
    }
    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);
    public class MasterRowEmptyEventArgs : MasterRowEventArgs
    {
        public MasterRowEmptyEventArgs(int rowHandle, int relationIndex, bool isEmpty) : base(rowHandle, relationIndex) { IsEmpty = isEmpty; }
        public bool IsEmpty { get; set; }
    }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);
    public class MasterRowGetChildListEventArgs : MasterRowEventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
        public IList ChildList { get; set; }
    }
    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);
    public class MasterRowGetRelationNameEventArgs : MasterRowEventArgs
    {
        public MasterRowGetRelationNameEventArgs(int rowHandle, int relationIndex, string name) : base(rowHandle, relationIndex) { RelationName = name; }
        public string RelationName { get; set; }
    }
    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);
    public class MasterRowGetRelationCountEventArgs : EventArgs
    {
        public MasterRowGetRelationCountEventArgs(int rowHandle, int count) { RowHandle = rowHandle; RelationCount = count; }
        public int RowHandle { get; }
        public int RelationCount { get; set; }
    }

    // Option holders: they keep the values the designer and code set; the grid control reads those it can show.
    public class GridOptionsView
    {
        public bool AutoCalcPreviewLineCount { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowPreview { get; set; }
        public DefaultBoolean ShowPreviewRowLines { get; set; } = DefaultBoolean.Default;
    }
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        public bool AutoExpandAllGroups { get; set; }
        public bool Editable { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public bool ReadOnly { get; set; }
    }
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }
    public class GridOptionsDetail
    {
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public DetailMode DetailMode { get; set; }
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public DefaultBoolean ShowEmbeddedDetailIndent { get; set; } = DefaultBoolean.Default;
    }
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }
    public class GridOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; }
    }
    public class GridViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnButton, RowIndicator, RowCell, Row, RowPreview, GroupPanel, EmptyRow, RowGroupButton, MasterTabPageHeader, Footer, VScrollBar, HScrollBar }

    /// <summary>What lies under a point of the grid control.</summary>
    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public GridHitTest HitTest { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public GridView View { get; set; }
        public GridRowInfo RowInfo { get; set; }
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.Row || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.RowPreview || HitTest == GridHitTest.RowGroupButton;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InGroupRow => InRow && RowHandle < 0;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InDataRow => InRow && RowHandle >= 0;
    }

    public class GridViewInfo : DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo
    {
        public GridViewInfo(GridView view) : base(view) { }
        public new GridView View => (GridView)base.View;
        /// <summary>The row's place on screen, or null when the handle has no row.</summary>
        public GridRowInfo GetGridRowInfo(int rowHandle) => View.RowInfo(rowHandle);
    }

    public class GridRowInfo
    {
        public int RowHandle { get; set; }
        public Rectangle Bounds { get; set; }
        public Rectangle DataBounds => Bounds;
        public bool IsGroupRow => RowHandle < 0;
    }
    public class GridGroupRowInfo : GridRowInfo
    {
        public GridColumn Column { get; set; }
        public object EditValue { get; set; }
        public string GroupText { get; set; }
        public int Level { get; set; }
    }
    public class GridCellInfo
    {
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public Rectangle Bounds { get; set; }
        public object CellValue { get; set; }
        /// <summary>The closed editor's view info; holds e.g. a ContextImage the cell then shows.</summary>
        public object ViewInfo { get; set; }
    }
}
