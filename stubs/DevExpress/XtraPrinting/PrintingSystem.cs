// Stand-in for the reporting library's printing system: laid-out report pages (unit: 1 point = 1/72 inch), text wrapping
// with standard Helvetica metrics, RTF reduced to plain text, drawing pages on a Graphics and printing them through
// System.Drawing.Printing.PrintDocument. Written from this program's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Text;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    /// <summary>
    /// Only Print exists here; the library's enumeration lists many more preview commands, such as
    /// zooming, exporting and page setup.
    /// </summary>
    public enum PrintingSystemCommand { Print }
    public enum PageViewModes { Default, PageWidth, Columns }

    public class PrintDocumentEventArgs : EventArgs
    {
        public PrintDocumentEventArgs(PrintDocument document) { PrintDocument = document; }
        public PrintDocument PrintDocument { get; }
    }
    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    /// <summary>One laid-out page: its size in points, its margins and what is drawn on it.</summary>
    public class Page
    {
        internal Page(SizeF size, Margins margins) { Size = size; Margins = margins; }
        public SizeF Size { get; }
        internal Margins Margins;
        internal readonly List<PageItem> Items = new List<PageItem>();
    }

    /// <summary>A text box, line, picture or filled rectangle placed on a page (points, origin top left).</summary>
    internal class PageItem
    {
        public RectangleF R;
        public List<string> Lines;
        public string Raw;
        public Font Font;
        public Color Fore = Color.Black, Back = Color.Transparent;
        public PaddingInfo Pad;
        public Image Image;
        public bool IsLine;
        public float LineWidth = 1;
        public XRControl Source;
        public PageItem Offset(float dx, float dy) { var c = (PageItem)MemberwiseClone(); c.R.Offset(dx, dy); return c; }
    }

    internal static class TextLayout
    {
        // Advance widths (1/1000 em) of the standard Helvetica font for the characters 32..126.
        static readonly short[] W = {
            278,278,355,556,556,889,667,191,333,333,389,584,278,333,278,278,556,556,556,556,556,556,556,556,556,556,278,278,584,584,584,556,
            1015,667,667,722,722,667,611,778,722,278,500,667,556,833,722,778,667,778,722,667,611,722,667,944,667,667,611,278,278,278,469,556,
            333,556,556,500,556,556,278,556,556,222,222,500,222,833,556,556,556,556,333,500,278,556,500,722,500,500,500,334,260,334,584 };
        public const float LineFactor = 1.15f, Ascent = 0.905f;

        public static float Size(Font f) => f?.SizeInPoints ?? 9f;
        public static bool Bold(Font f) => f != null && f.Bold;
        public static float LineHeight(Font f) => Size(f) * LineFactor;

        public static float Width(string s, Font f)
        {
            float w = 0;
            foreach (char c in s)
                w += c >= 32 && c <= 126 ? W[c - 32] : c == '\t' ? 1112 : char.IsUpper(c) ? 700 : 556;
            return w * Size(f) / 1000f * (Bold(f) ? 1.08f : 1f);
        }

        /// <summary>Breaks text into lines no wider than width (word wrap; over-long words are cut).</summary>
        public static List<string> Wrap(string text, Font f, float width)
        {
            var lines = new List<string>();
            if (string.IsNullOrEmpty(text)) return lines;
            foreach (var para in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                string line = "";
                foreach (var word in para.Split(' '))
                {
                    string cand = line.Length == 0 ? word : line + " " + word;
                    if (Width(cand, f) <= width || cand.Length == 0) { line = cand; continue; }
                    if (line.Length > 0) lines.Add(line);
                    line = word;
                    while (line.Length > 1 && Width(line, f) > width)
                    {
                        int n = line.Length - 1;
                        while (n > 1 && Width(line.Substring(0, n), f) > width) n--;
                        lines.Add(line.Substring(0, n));
                        line = line.Substring(n);
                    }
                }
                lines.Add(line);
            }
            return lines;
        }

        // Code page 1252 characters 0x80..0x9F (used by RTF \'hh escapes and by the PDF text encoding).
        public const string Cp1252High = "\u20AC\u0081\u201A\u0192\u201E\u2026\u2020\u2021\u02C6\u2030\u0160\u2039\u0152\u008D\u017D\u008F" +
                                         "\u0090\u2018\u2019\u201C\u201D\u2022\u2013\u2014\u02DC\u2122\u0161\u203A\u0153\u009D\u017E\u0178";
        public static char FromCp1252(int b) => b >= 0x80 && b < 0xA0 ? Cp1252High[b - 0x80] : (char)b;
        public static int ToCp1252(char c)
        {
            int i = Cp1252High.IndexOf(c);
            return i >= 0 ? 0x80 + i : c < 256 ? c : '?';
        }

        /// <summary>Plain text of an RTF document (text that isn't RTF is returned as it is).</summary>
        public static string RtfToText(string rtf)
        {
            if (rtf == null || !rtf.TrimStart().StartsWith("{\\rtf")) return rtf ?? "";
            var sb = new StringBuilder();
            var stack = new Stack<bool>();
            bool skip = false;
            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{') { stack.Push(skip); continue; }
                if (c == '}') { skip = stack.Count > 0 && stack.Pop(); continue; }
                if (c == '\r' || c == '\n') continue;
                if (c != '\\') { if (!skip) sb.Append(c); continue; }
                if (++i >= rtf.Length) break;
                c = rtf[i];
                if (c == '\\' || c == '{' || c == '}') { if (!skip) sb.Append(c); continue; }
                if (c == '\'' && i + 2 < rtf.Length)
                {
                    if (!skip) sb.Append(FromCp1252(Convert.ToInt32(rtf.Substring(i + 1, 2), 16)));
                    i += 2; continue;
                }
                if (c == '*') { skip = true; continue; }
                if (c == '~') { if (!skip) sb.Append('\u00A0'); continue; }
                if (!char.IsLetter(c)) continue;
                int s = i;
                while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                string word = rtf.Substring(s, i - s);
                int ns = i;
                if (i < rtf.Length && rtf[i] == '-') i++;
                while (i < rtf.Length && char.IsDigit(rtf[i])) i++;
                int.TryParse(rtf.Substring(ns, i - ns), out int num);
                if (i >= rtf.Length || rtf[i] != ' ') i--;
                switch (word)
                {
                    case "par": case "line": if (!skip) sb.Append('\n'); break;
                    case "tab": if (!skip) sb.Append('\t'); break;
                    case "u":
                        if (!skip) sb.Append((char)(num < 0 ? num + 65536 : num));
                        if (i + 1 < rtf.Length && rtf[i + 1] == '\\' && i + 2 < rtf.Length && rtf[i + 2] == '\'') i += 4;
                        else if (i + 1 < rtf.Length && rtf[i + 1] != '\\' && rtf[i + 1] != '{' && rtf[i + 1] != '}') i++;
                        break;
                    case "fonttbl": case "colortbl": case "stylesheet": case "info": case "pict": case "object":
                    case "header": case "footer": case "listtable": case "listoverridetable": case "generator":
                        skip = true; break;
                }
            }
            return sb.ToString().TrimEnd('\n');
        }
    }

    /// <summary>Draws pages on a Graphics whose world unit is one point.</summary>
    internal static class PageRenderer
    {
        public static void Draw(Graphics g, Page page)
        {
            foreach (var it in page.Items)
            {
                if (it.Back.A > 0) using (var b = new SolidBrush(it.Back)) g.FillRectangle(b, it.R);
                if (it.IsLine)
                    using (var p = new Pen(it.Fore, it.LineWidth)) g.DrawLine(p, it.R.Left, it.R.Top + it.R.Height / 2, it.R.Right, it.R.Top + it.R.Height / 2);
                if (it.Image != null) g.DrawImage(it.Image, Fit(it.Image, it.R));
                if (it.Lines == null || it.Lines.Count == 0) continue;
                var src = it.Font ?? new Font("Arial", 9f);
                using (var f = new Font(src.FontFamily, TextLayout.Size(src), src.Style, GraphicsUnit.World))
                using (var b = new SolidBrush(it.Fore))
                {
                    float lh = TextLayout.LineHeight(src);
                    for (int i = 0; i < it.Lines.Count; i++)
                        g.DrawString(it.Lines[i], f, b, it.R.X + it.Pad.Left, it.R.Y + it.Pad.Top + i * lh, StringFormat.GenericTypographic);
                }
            }
        }

        /// <summary>The largest rectangle of the image's proportions centred in r.</summary>
        public static RectangleF Fit(Image img, RectangleF r)
        {
            float s = Math.Min(r.Width / Math.Max(1, img.Width), r.Height / Math.Max(1, img.Height));
            float w = img.Width * s, h = img.Height * s;
            return new RectangleF(r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
        }
    }

    public class PrintingSystem : IDisposable
    {
        public PrintingSystem() { ShowPrintStatusDialog = true; }

        public List<Page> Pages { get; } = new List<Page>();
        public bool ShowPrintStatusDialog { get; set; }
        public event PrintDocumentEventHandler StartPrint;
        internal event EventHandler DocumentChanged;
        internal SizeF DefaultPageSize = new SizeF(595, 842);
        internal string DocumentName = "Report";

        /// <summary>The page rectangle in screen pixels at 100% zoom.</summary>
        public Rectangle PageBounds
        {
            get
            {
                var s = Pages.Count > 0 ? Pages[0].Size : DefaultPageSize;
                return new Rectangle(0, 0, (int)Math.Round(s.Width * 96 / 72), (int)Math.Round(s.Height * 96 / 72));
            }
        }

        internal void SetPages(IEnumerable<Page> pages)
        {
            Pages.Clear();
            Pages.AddRange(pages);
            DocumentChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Prints the pages; StartPrint lets the caller set printer, copies, collate, duplex and range.</summary>
        public void Print()
        {
            if (Pages.Count == 0) return;
            using (var doc = new PrintDocument())
            {
                doc.DocumentName = DocumentName;
                doc.OriginAtMargins = false;
                StartPrint?.Invoke(this, new PrintDocumentEventArgs(doc));
                if (!ShowPrintStatusDialog) doc.PrintController = new StandardPrintController();
                var size = Pages[0].Size;
                doc.DefaultPageSettings.Landscape = size.Width > size.Height;
                doc.DefaultPageSettings.PaperSize = new PaperSize("Report", (int)Math.Round(Math.Min(size.Width, size.Height) * 100 / 72),
                    (int)Math.Round(Math.Max(size.Width, size.Height) * 100 / 72));
                doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                PrintPages(doc, Pages.Count, i => Pages[i], (g, p) => PageRenderer.Draw(g, p));
            }
        }

        /// <summary>Prints pages 0..count-1 honouring the document's page range (1-based From/ToPage).</summary>
        internal static void PrintPages<T>(PrintDocument doc, int count, Func<int, T> page, Action<Graphics, T> draw, IList<int> only = null)
        {
            var s = doc.PrinterSettings;
            var list = new List<int>();
            for (int i = 0; i < count; i++)
                if (only != null ? only.Contains(i + 1)
                    : s.PrintRange == PrintRange.AllPages || s.PrintRange == PrintRange.Selection || (i + 1 >= s.FromPage && i + 1 <= s.ToPage))
                    list.Add(i);
            if (list.Count == 0) return;
            int k = 0;
            doc.PrintPage += (o, e) =>
            {
                if (k == 0) NameJob(doc.DocumentName);
                e.Graphics.PageUnit = GraphicsUnit.Point;
                draw(e.Graphics, page(list[k]));
                e.HasMorePages = ++k < list.Count;
            };
            doc.BeginPrint += (o, e) => k = 0;
            doc.Print();
        }

        /// <summary>Mono's Unix printing stores the document name into a copy of its open job's record, so the job reaches CUPS
        /// untitled; this puts the name into the record, which is read when the job is handed to CUPS.</summary>
        static void NameJob(string name)
        {
            var jobs = typeof(PrintDocument).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix")
                ?.GetField("doc_info", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null) as System.Collections.Hashtable;
            if (jobs == null) return;
            foreach (object job in jobs.Values)
                job.GetType().GetField("title", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.SetValue(job, name);
        }

        /// <summary>
        /// Disposing does nothing here, and the pages stay in memory; the library's PrintingSystem
        /// releases its document and resources when disposed.
        /// </summary>
        public void Dispose() { }
    }
}
