// Stand-in for the UI library's grid painting objects: a column header's paint info and the painter that draws it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Drawing
{
    public class GridColumnInfoArgs : ObjectInfoArgs
    {
        public GridColumnInfoArgs(GraphicsCache cache, GridColumn column, Rectangle bounds, string caption) { Cache = cache; Column = column; Bounds = bounds; Caption = caption; }
        public GridColumn Column { get; }
        public string Caption { get; set; }
        /// <summary>Glyphs drawn inside the header (sort and filter marks); the stand-in has none of its own.</summary>
        public List<DrawElementInfo> InnerElements { get; } = new List<DrawElementInfo>();
    }

    /// <summary>Draws a header as the grid control would (through the paint event it was made for).</summary>
    public class HeaderObjectPainter : ObjectPainter
    {
        readonly DataGridViewCellPaintingEventArgs paint;
        public HeaderObjectPainter(DataGridViewCellPaintingEventArgs paint) { this.paint = paint; }
        public override void DrawObject(ObjectInfoArgs e) => paint.Paint(paint.ClipBounds, DataGridViewPaintParts.All);
        public void DrawCaption(ObjectInfoArgs e, string caption, Font font, Brush brush, Rectangle bounds, StringFormat format)
            => e.Cache.DrawString(caption ?? "", font, brush, bounds, format);
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A band of a banded view: only its designer values.</summary>
    public class GridBand : System.ComponentModel.Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
    }
}
