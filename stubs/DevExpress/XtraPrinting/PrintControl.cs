// Stand-in for the reporting library's print preview control: a scrollable panel drawing the pages of a printing system
// one below the other at a zoom (fit whole page, fit page width or a set factor); the selected page is outlined.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraPrinting.Control
{
    public class PrintControl : Panel
    {
        const int Gap = 12;
        PrintingSystem ps;
        float zoom = 1f;
        int selected;
        PageViewModes? fit;
        bool fitWhole = true;

        public PrintControl()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
        }

        public event EventHandler SelectedPageChanged;
        public event EventHandler ZoomChanged;

        public object Document { get; set; }
        public bool IsMetric { get; set; }
        /// <summary>
        /// These scroll bar settings are only stored and change nothing here, where AutoScroll
        /// alone decides which scroll bars show; in the library they set which scroll bars are
        /// displayed.
        /// </summary>
        public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }

        bool showMargins;
        public bool ShowPageMargins { get => showMargins; set { showMargins = value; Invalidate(); } }

        public PrintingSystem PrintingSystem
        {
            get => ps;
            set
            {
                if (ps != null) ps.DocumentChanged -= OnDocumentChanged;
                ps = value;
                if (ps != null) ps.DocumentChanged += OnDocumentChanged;
                OnDocumentChanged(this, EventArgs.Empty);
            }
        }

        int PageCount => ps?.Pages.Count ?? 0;

        public int SelectedPageIndex
        {
            get => selected;
            set
            {
                int v = Math.Max(0, Math.Min(value, PageCount - 1));
                bool changed = v != selected;
                selected = v;
                if (PageCount > 0) AutoScrollPosition = new Point(-AutoScrollPosition.X, (int)(PageTop(v) - Gap));
                Invalidate();
                if (changed) SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public float Zoom
        {
            get => zoom;
            set { fit = null; fitWhole = false; SetZoom(value); }
        }

        /// <summary>Shows whole pages (columns x rows of them fit in the view).</summary>
        public void SetPageView(int columns, int rows) { fit = null; fitWhole = true; ApplyFit(); }

        public void SetPageView(PageViewModes mode)
        {
            fitWhole = false;
            fit = mode == PageViewModes.PageWidth ? mode : (PageViewModes?)null;
            ApplyFit();
        }

        public void ExecCommand(PrintingSystemCommand command)
        {
            // Only Print is handled, and it prints at once with no Print dialog; printer and range
            // can be set only through the StartPrint event. The library's Print command opens the
            // Print dialog first.
            if (command != PrintingSystemCommand.Print || ps == null) return;
            try { ps.Print(); }
            catch (System.Drawing.Printing.InvalidPrinterException ex) { MessageBox.Show(this, ex.Message, "Print"); }
        }

        void OnDocumentChanged(object sender, EventArgs e)
        {
            if (selected >= PageCount) selected = Math.Max(0, PageCount - 1);
            ApplyFit();
            Invalidate();
        }

        SizeF PagePixels => ps == null ? new SizeF(794, 1123) : (SizeF)ps.PageBounds.Size;

        void SetZoom(float value)
        {
            value = Math.Max(0.05f, Math.Min(value, 10f));
            bool changed = Math.Abs(value - zoom) > 0.0001f;
            zoom = value;
            UpdateScrollSize();
            Invalidate();
            if (changed) ZoomChanged?.Invoke(this, EventArgs.Empty);
        }

        void ApplyFit()
        {
            var page = PagePixels;
            float w = ClientSize.Width - 2 * Gap, h = ClientSize.Height - 2 * Gap;
            if (w <= 0 || h <= 0) { UpdateScrollSize(); return; }
            if (fitWhole) SetZoom(Math.Min(w / page.Width, h / page.Height));
            else if (fit == PageViewModes.PageWidth) SetZoom((w - SystemInformation.VerticalScrollBarWidth) / page.Width);
            else UpdateScrollSize();
        }

        float PageTop(int index) => Gap + index * (PagePixels.Height * zoom + Gap);

        void UpdateScrollSize()
        {
            var page = PagePixels;
            AutoScrollMinSize = new Size((int)(page.Width * zoom) + 2 * Gap, (int)PageTop(PageCount));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ApplyFit();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            float y = e.Y - AutoScrollPosition.Y;
            for (int i = 0; i < PageCount; i++)
                if (y >= PageTop(i) && y < PageTop(i + 1)) { if (i != selected) { selected = i; Invalidate(); SelectedPageChanged?.Invoke(this, EventArgs.Empty); } break; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ps == null) return;
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float scale = zoom * 96f / 72f;
            for (int i = 0; i < PageCount; i++)
            {
                var page = ps.Pages[i];
                float pw = page.Size.Width * scale, ph = page.Size.Height * scale;
                float x = Math.Max(Gap, (ClientSize.Width - pw) / 2) + AutoScrollPosition.X, y = PageTop(i) + AutoScrollPosition.Y;
                if (y > ClientSize.Height || y + ph < 0) continue;
                g.FillRectangle(Brushes.White, x, y, pw, ph);
                g.DrawRectangle(i == selected ? Pens.SteelBlue : Pens.Gray, x - 1, y - 1, pw + 1, ph + 1);
                var state = g.Save();
                g.TranslateTransform(x, y);
                g.ScaleTransform(scale, scale);
                g.SetClip(new RectangleF(0, 0, page.Size.Width, page.Size.Height));
                PageRenderer.Draw(g, page);
                if (showMargins && page.Margins != null)
                    using (var pen = new Pen(Color.Silver, 0.5f) { DashStyle = DashStyle.Dash })
                        g.DrawRectangle(pen, page.Margins.Left, page.Margins.Top, page.Size.Width - page.Margins.Left - page.Margins.Right,
                            page.Size.Height - page.Margins.Top - page.Margins.Bottom);
                g.Restore(state);
            }
        }
    }
}
