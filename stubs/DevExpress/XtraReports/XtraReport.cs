// Stand-in for the reporting library's reports and bands. CreateDocument prints the bands into pages: report header, group
// headers when a group value changes, the detail band once per data row followed by the detail report bands (each over
// its own data source), page header/footer and margin bands on every page, then PrintOnPage with page index and count.
// Report unit: the point (1/72 inch); PageWidth/PageHeight follow PaperKind and Landscape; setting them sets the upright paper size.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class Band : XRControl
    {
        public Band() { WidthF = 0; HeightF = 50; }
    }
    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportHeaderBand : Band { }
    public class GroupHeaderBand : Band
    {
        public List<GroupField> GroupFields { get; } = new List<GroupField>();
    }

    public class BandCollection : Collection<Band>
    {
        readonly XRControl owner;
        internal BandCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
        protected override void InsertItem(int index, Band item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    /// <summary>A band with its own bands and data source (the report itself, or a detail report band).</summary>
    public class XtraReportBase : Band
    {
        List<object> rows = new List<object>();
        public XtraReportBase() { Bands = new BandCollection(this); }

        public BandCollection Bands { get; }
        public object DataSource { get; set; }
        public int CurrentRowIndex { get; private set; } = -1;
        public int RowCount => rows.Count;

        public object GetCurrentRow() => CurrentRowIndex >= 0 && CurrentRowIndex < rows.Count ? rows[CurrentRowIndex] : null;
        public object GetCurrentColumnValue(string columnName) => Value(GetCurrentRow(), columnName);
        public object GetNextColumnValue(string columnName) =>
            CurrentRowIndex + 1 < rows.Count ? Value(rows[CurrentRowIndex + 1], columnName) : null;

        static object Value(object row, string name)
        {
            if (row == null || name == null) return null;
            return TypeDescriptor.GetProperties(row)[name]?.GetValue(row);
        }

        static List<object> Rows(object source)
        {
            if (source is IListSource ls) source = ls.GetList();
            return source is IEnumerable e && !(source is string) ? e.Cast<object>().ToList() : new List<object>();
        }

        internal IEnumerable<XRControl> AllBandControls()
        {
            foreach (var b in Bands)
            {
                yield return b;
                foreach (var c in b is XtraReportBase r ? r.AllBandControls() : b.Descendants()) yield return c;
            }
        }

        /// <summary>Prints this band's sections into chunks (page items relative to the band's top, and its height).</summary>
        internal void PrintInto(List<(List<PageItem> items, float height)> chunks)
        {
            rows = DataSource == null ? new List<object> { null } : Rows(DataSource);
            if (rows.Count == 0) return;
            var groups = Bands.OfType<GroupHeaderBand>().ToList();
            var fields = groups.SelectMany(g => g.GroupFields).Where(f => f.SortOrder != XRColumnSortOrder.None).ToList();
            if (fields.Count > 0)
            {
                IOrderedEnumerable<object> sorted = null;
                foreach (var f in fields)
                {
                    Func<object, object> key = r => Value(r, f.FieldName);
                    var cmp = Comparer<object>.Create((a, b) => a == null ? (b == null ? 0 : -1) : b == null ? 1 : Comparer.Default.Compare(a, b));
                    sorted = sorted == null
                        ? (f.SortOrder == XRColumnSortOrder.Descending ? rows.OrderByDescending(key, cmp) : rows.OrderBy(key, cmp))
                        : (f.SortOrder == XRColumnSortOrder.Descending ? sorted.ThenByDescending(key, cmp) : sorted.ThenBy(key, cmp));
                }
                rows = sorted.ToList();
            }
            foreach (var b in Bands.OfType<ReportHeaderBand>()) Emit(b, chunks);
            for (int i = 0; i < rows.Count; i++)
            {
                CurrentRowIndex = i;
                bool changed = i == 0;
                foreach (var g in groups)
                {
                    if (!changed) changed = g.GroupFields.Any(f => !Equals(Value(rows[i], f.FieldName), Value(rows[i - 1], f.FieldName)));
                    if (changed) Emit(g, chunks);
                }
                foreach (var b in Bands.OfType<DetailBand>()) Emit(b, chunks);
                foreach (var d in Bands.OfType<DetailReportBand>())
                    if (d.Visible && d.RaiseBeforePrint()) d.PrintInto(chunks);
            }
            CurrentRowIndex = -1;
        }

        internal static float Emit(Band b, List<(List<PageItem>, float)> chunks)
        {
            if (!b.Visible || !b.RaiseBeforePrint()) return 0;
            var items = new List<PageItem>();
            float h = b.Render(items, 0, 0);
            chunks.Add((items, h));
            return h;
        }
    }

    public class DetailReportBand : XtraReportBase { }

    public class XtraReport : XtraReportBase
    {
        /// <summary>
        /// Sizes here are points, so A4 is 595 by 842. In the library's default report unit,
        /// hundredths of an inch, A4 is 827 by 1169, so numbers copied between the two do not
        /// match.
        /// </summary>
        float pw = 595, ph = 842;
        PaperKind paperKind = PaperKind.A4;
        PrintingSystem ps;

        public XtraReport() { Font = new Font("Arial", 9f); Margins = new Margins(72, 72, 72, 72); }

        public PaperKind PaperKind
        {
            get => paperKind;
            set
            {
                paperKind = value;
                switch (value)
                {
                    case PaperKind.Letter: pw = 612; ph = 792; break;
                    case PaperKind.Legal: pw = 612; ph = 1008; break;
                    case PaperKind.Executive: pw = 522; ph = 756; break;
                    case PaperKind.Tabloid: pw = 792; ph = 1224; break;
                    case PaperKind.A3: pw = 842; ph = 1191; break;
                    case PaperKind.A5: pw = 420; ph = 595; break;
                    case PaperKind.Custom: break;
                    default: pw = 595; ph = 842; break;
                }
            }
        }
        public bool Landscape { get; set; }
        public int PageWidth { get => (int)(Landscape ? ph : pw); set => pw = value; }
        public int PageHeight { get => (int)(Landscape ? pw : ph); set => ph = value; }
        public Margins Margins { get; set; }
        public PrintingSystem PrintingSystem => ps ?? (ps = new PrintingSystem());
        public List<Page> Pages => PrintingSystem.Pages;

        public IEnumerable<T> AllControls<T>() where T : XRControl => AllBandControls().OfType<T>().ToList();

        public void CreateDocument() => CreateDocument(false);

        /// <summary>
        /// The argument is ignored in this stub, and the pages are always built before the call
        /// returns. In the library, passing true builds the pages in the background.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
            var size = new SizeF(PageWidth, PageHeight);
            var m = Margins ?? new Margins(0, 0, 0, 0);
            PrintingSystem.DefaultPageSize = size;
            PrintingSystem.DocumentName = Name ?? "Report";
            var pages = new List<Page>();
            if (RaiseBeforePrint())
            {
                var header = Bands.OfType<PageHeaderBand>().FirstOrDefault();
                var footer = Bands.OfType<PageFooterBand>().FirstOrDefault();
                var probe = new List<(List<PageItem>, float)>();
                float headerH = header != null ? Emit(header, probe) : 0, footerH = footer != null ? Emit(footer, probe) : 0;
                float top = m.Top + headerH, bottom = size.Height - m.Bottom - footerH;

                var chunks = new List<(List<PageItem> items, float height)>();
                PrintInto(chunks);
                Page page = null;
                float y = top;
                foreach (var c in chunks)
                {
                    // A band goes to a new page only when it overflows a page that already holds
                    // something. A band taller than an empty page's free space is placed there
                    // whole and runs past the footer, where the library would split it across
                    // pages.
                    if (page == null || (y + c.height > bottom && y > top)) { pages.Add(page = new Page(size, m)); y = top; }
                    page.Items.AddRange(c.items.Select(it => it.Offset(m.Left, y)));
                    y += c.height;
                }
                if (pages.Count == 0) pages.Add(new Page(size, m));

                foreach (var p in pages)
                {
                    var bands = new List<(Band band, float y)>();
                    foreach (var b in Bands.OfType<TopMarginBand>()) bands.Add((b, 0));
                    if (header != null) bands.Add((header, m.Top));
                    if (footer != null) bands.Add((footer, size.Height - m.Bottom - footerH));
                    foreach (var b in Bands.OfType<BottomMarginBand>()) bands.Add((b, size.Height - m.Bottom));
                    foreach (var (band, by) in bands)
                    {
                        var one = new List<(List<PageItem> items, float)>();
                        Emit(band, one);
                        foreach (var c in one) p.Items.AddRange(c.items.Select(it => it.Offset(m.Left, by)));
                    }
                }
                for (int i = 0; i < pages.Count; i++)
                    foreach (var it in pages[i].Items)
                        it.Source?.RaisePrintOnPage(it, i, pages.Count);
            }
            else pages.Add(new Page(size, m));
            PrintingSystem.SetPages(pages);
        }

        public void ExportToPdf(string path)
        {
            if (Pages.Count == 0) CreateDocument();
            using (var f = File.Create(path)) PdfExport.Write(f, Pages);
        }
    }
}
