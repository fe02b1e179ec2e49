// Stand-in for the PDF viewer control: loads a PDF file, counts its pages, and shows and prints each page plainly as the
// text its content streams place (literal and hex strings at their text positions; Flate-compressed streams are read).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Pdf;
using DevExpress.Utils;
using DevExpress.XtraPdfViewer.Native;

namespace DevExpress.XtraPdfViewer
{
    public enum PdfZoomMode { Custom, ActualSize, FitToWidth, FitToVisible }
    public enum PdfNavigationPaneVisibility { Default, Hidden, Visible }
    public enum PdfNavigationPanePageVisibility { None }

    public class PdfCurrentPageChangedEventArgs : EventArgs
    {
        public PdfCurrentPageChangedEventArgs(int pageNumber) { PageNumber = pageNumber; }
        public int PageNumber { get; }
    }
    public delegate void PdfCurrentPageChangedEventHandler(object sender, PdfCurrentPageChangedEventArgs e);

    public class PdfZoomChangedEventArgs : EventArgs
    {
        public PdfZoomChangedEventArgs(float zoomFactor, PdfZoomMode zoomMode) { ZoomFactor = zoomFactor; ZoomMode = zoomMode; }
        public float ZoomFactor { get; }
        public PdfZoomMode ZoomMode { get; }
    }
    public delegate void PdfZoomChangedEventHandler(object sender, PdfZoomChangedEventArgs e);

    public class PdfPopupMenuShowingEventArgs : EventArgs
    {
        public List<object> ItemLinks { get; } = new List<object>();
    }
    public delegate void PdfPopupMenuShowingEventHandler(object sender, PdfPopupMenuShowingEventArgs e);

    public class PdfViewer : Control
    {
        internal List<PdfPageText> pages = new List<PdfPageText>();
        readonly PdfDocumentViewer viewer;
        PdfZoomMode zoomMode = PdfZoomMode.FitToVisible;
        float customZoom = 100;
        int current;

        public PdfViewer()
        {
            viewer = new PdfDocumentViewer(this) { Dock = DockStyle.Fill };
            Controls.Add(viewer);
        }

        public event PdfCurrentPageChangedEventHandler CurrentPageChanged;
        public event PdfZoomChangedEventHandler ZoomChanged;
        public event PdfPopupMenuShowingEventHandler PopupMenuShowing;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// This value is stored but never read, because the stub has no navigation pane. DevExpress
        /// uses it to decide whether its bookmark and thumbnail pane shows when a document opens.
        /// </summary>
        public PdfNavigationPaneVisibility NavigationPaneInitialVisibility { get; set; }
        public PdfNavigationPanePageVisibility NavigationPanePageVisibility { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowPrintStatusDialog { get; set; } = true;
        public bool IsDocumentOpened { get; private set; }
        public int PageCount => pages.Count;

        public int CurrentPageNumber
        {
            get => current;
            set
            {
                int v = pages.Count == 0 ? 0 : Math.Max(1, Math.Min(value, pages.Count));
                if (v == current) return;
                current = v;
                viewer.Reset();
                CurrentPageChanged?.Invoke(this, new PdfCurrentPageChangedEventArgs(current));
            }
        }

        public PdfZoomMode ZoomMode
        {
            get => zoomMode;
            set { zoomMode = value; viewer.Reset(); OnZoom(); }
        }

        /// <summary>The zoom in percent (computed for the fitting modes).</summary>
        public float ZoomFactor
        {
            get
            {
                if (zoomMode == PdfZoomMode.Custom) return customZoom;
                if (zoomMode == PdfZoomMode.ActualSize || current == 0) return 100;
                var s = pages[current - 1].Size;
                var area = viewer.ViewSize;
                float w = area.Width * 72f / 96f / s.Width, h = area.Height * 72f / 96f / s.Height;
                return 100 * Math.Max(0.05f, zoomMode == PdfZoomMode.FitToWidth ? w : Math.Min(w, h));
            }
            set { customZoom = Math.Max(5, Math.Min(value, 1000)); zoomMode = PdfZoomMode.Custom; viewer.Reset(); OnZoom(); }
        }

        void OnZoom() => ZoomChanged?.Invoke(this, new PdfZoomChangedEventArgs(ZoomFactor, zoomMode));
        /// <summary>
        /// The event is raised with an empty ItemLinks list, and no menu is shown afterwards.
        /// DevExpress fills the list with its context-menu items and then shows that menu.
        /// </summary>
        internal void RaisePopupMenu() => PopupMenuShowing?.Invoke(this, new PdfPopupMenuShowingEventArgs());

        public void LoadDocument(string path)
        {
            pages = PdfPageText.Load(File.ReadAllBytes(path));
            IsDocumentOpened = true;
            current = 0;
            CurrentPageNumber = 1;
            viewer.Reset();
        }

        public void CloseDocument()
        {
            pages = new List<PdfPageText>();
            IsDocumentOpened = false;
            current = 0;
            viewer.Reset();
        }

        /// <summary>The size of a page (1-based) in points.</summary>
        public SizeF GetPageSize(int pageNumber) => pages[pageNumber - 1].Size;

        public void Print(PdfPrinterSettings settings)
        {
            if (pages.Count == 0) return;
            using (var doc = new PrintDocument())
            {
                doc.PrinterSettings = settings.Settings;
                doc.DocumentName = "PDF";
                if (!ShowPrintStatusDialog) doc.PrintController = new StandardPrintController();
                var s = pages[0].Size;
                doc.DefaultPageSettings.Landscape = s.Width > s.Height;
                doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                var only = settings.PageNumbers != null && settings.PageNumbers.Length > 0 ? settings.PageNumbers : null;
                XtraPrinting.PrintingSystem.PrintPages(doc, pages.Count, i => pages[i], (g, p) => p.Draw(g), only);
            }
        }
    }

    /// <summary>The text runs of one PDF page (position in points from the bottom left, font size, text).</summary>
    internal class PdfPageText
    {
        public SizeF Size = new SizeF(612, 792);
        public readonly List<(float x, float y, float size, string text)> Runs = new List<(float, float, float, string)>();

        /// <summary>
        /// Only text is drawn: each run is black Arial at its size. Images, vector graphics,
        /// colours and the PDF's own fonts never appear, whereas the DevExpress viewer renders the
        /// whole page.
        /// </summary>
        public void Draw(Graphics g)
        {
            foreach (var r in Runs)
                using (var f = new Font("Arial", Math.Max(1, r.size), GraphicsUnit.World))
                    g.DrawString(r.text, f, Brushes.Black, r.x, Size.Height - r.y - r.size * 0.905f, StringFormat.GenericTypographic);
        }

        static string Latin1(byte[] b) { var sb = new StringBuilder(b.Length); foreach (var x in b) sb.Append((char)x); return sb.ToString(); }
        static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        public static List<PdfPageText> Load(byte[] data)
        {
            string all = Latin1(data);
            var objs = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(all, @"(\d+)\s+\d+\s+obj\b(.*?)\bendobj", RegexOptions.Singleline))
                objs[m.Groups[1].Value] = m.Groups[2].Value;
            var result = new List<PdfPageText>();
            var box = Regex.Match(all, @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)");
            // Pages come in the order the object table enumerates them, not the order of the
            // document's page tree, which DevExpress follows.
            foreach (var body in objs.Values.Where(b => Regex.IsMatch(StripStream(b), @"/Type\s*/Page(?![a-zA-Z])")))
            {
                var page = new PdfPageText();
                var mb = Regex.Match(StripStream(body), @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)");
                if (!mb.Success) mb = box;
                if (mb.Success) page.Size = new SizeF(F(mb.Groups[3].Value) - F(mb.Groups[1].Value), F(mb.Groups[4].Value) - F(mb.Groups[2].Value));
                var cref = Regex.Match(body, @"/Contents\s*(\[[^\]]*\]|\d+\s+\d+\s+R)");
                foreach (Match r in Regex.Matches(cref.Value, @"(\d+)\s+\d+\s+R"))
                    if (objs.TryGetValue(r.Groups[1].Value, out var cobj))
                        try { page.Parse(StreamText(cobj)); } catch (Exception) { }
                result.Add(page);
            }
            // Page objects kept inside compressed object streams cannot be found by this text
            // scan. In that case the stub makes as many blank default-size pages as the largest
            // /Count, while DevExpress reads the real pages.
            if (result.Count == 0)
            {
                int n = Regex.Matches(all, @"/Count\s+(\d+)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).DefaultIfEmpty(0).Max();
                for (int i = 0; i < n; i++) result.Add(new PdfPageText());
            }
            return result;
        }

        static string StripStream(string body)
        {
            int i = body.IndexOf("stream", StringComparison.Ordinal);
            return i < 0 ? body : body.Substring(0, i);
        }

        static string StreamText(string obj)
        {
            int s = obj.IndexOf("stream", StringComparison.Ordinal), e = obj.LastIndexOf("endstream", StringComparison.Ordinal);
            if (s < 0 || e < s) return "";
            s += 6;
            if (obj[s] == '\r') s++;
            if (obj[s] == '\n') s++;
            string raw = obj.Substring(s, e - s);
            // FlateDecode is the only filter this stub reads. A stream with any other filter comes
            // back undecoded, whereas DevExpress decodes the standard PDF filters.
            if (obj.IndexOf("/FlateDecode", 0, s, StringComparison.Ordinal) < 0) return raw;
            var bytes = raw.Select(c => (byte)c).ToArray();
            using (var z = new DeflateStream(new MemoryStream(bytes, 2, bytes.Length - 2), CompressionMode.Decompress))
            using (var ms = new MemoryStream())
            {
                try { z.CopyTo(ms); } catch (InvalidDataException) { }
                return Latin1(ms.ToArray());
            }
        }

        void Parse(string s)
        {
            var ops = new List<object>();
            float size = 10, scale = 1, lx = 0, ly = 0, x = 0, y = 0, lead = 0;
            float Num(int back) => ops.Count >= back && ops[ops.Count - back] is float v ? v : 0;
            string Str() => ops.Count > 0 && ops[ops.Count - 1] is StringBuilder t ? t.ToString() : "";
            // Each character is taken to advance the pen by half the font size. DevExpress uses
            // the font's real glyph widths, so runs drawn here can sit at other positions.
            void Show(string t) { if (t.Trim().Length > 0) Runs.Add((x, y, size * scale, t)); x += t.Length * size * scale * 0.5f; }
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '%') { while (i < s.Length && s[i] != '\n' && s[i] != '\r') i++; continue; }
                if (c == '(')
                {
                    var t = new StringBuilder();
                    int depth = 0;
                    for (i++; i < s.Length; i++)
                    {
                        c = s[i];
                        if (c == '\\' && i + 1 < s.Length)
                        {
                            char n = s[++i];
                            if (n >= '0' && n <= '7')
                            {
                                int k = 0, v = 0;
                                while (k < 3 && i < s.Length && s[i] >= '0' && s[i] <= '7') { v = v * 8 + s[i] - '0'; i++; k++; }
                                i--; t.Append(XtraPrinting.TextLayout.FromCp1252(v & 255));
                            }
                            else t.Append(n == 'n' ? '\n' : n == 'r' ? '\r' : n == 't' ? '\t' : n);
                        }
                        else if (c == '(') { depth++; t.Append(c); }
                        else if (c == ')') { if (depth-- == 0) break; t.Append(c); }
                        else t.Append(XtraPrinting.TextLayout.FromCp1252(c));
                    }
                    i++; ops.Add(t); continue;
                }
                if (c == '<' && i + 1 < s.Length && s[i + 1] == '<' || c == '>' && i + 1 < s.Length && s[i + 1] == '>') { i += 2; continue; }
                if (c == '<')
                {
                    int e = s.IndexOf('>', i);
                    if (e < 0) break;
                    string hex = Regex.Replace(s.Substring(i + 1, e - i - 1), @"\s", "");
                    var t = new StringBuilder();
                    // Each byte pair becomes one Windows-1252 character. Two-byte and
                    // font-specific encodings, which DevExpress maps through the page's fonts,
                    // come out as wrong characters.
                    for (int k = 0; k + 1 < hex.Length; k += 2) t.Append(XtraPrinting.TextLayout.FromCp1252(Convert.ToInt32(hex.Substring(k, 2), 16)));
                    ops.Add(t); i = e + 1; continue;
                }
                if (c == '[') { ops.Add("["); i++; continue; }
                if (c == ']')
                {
                    int start = ops.LastIndexOf("[");
                    var t = new StringBuilder();
                    for (int k = start + 1; k < ops.Count; k++)
                        if (ops[k] is StringBuilder part) t.Append(part);
                        else if (ops[k] is float f && f < -200) t.Append(' ');
                    if (start >= 0) ops.RemoveRange(start, ops.Count - start);
                    ops.Add(t); i++; continue;
                }
                int j = i + 1;
                if (c == '/') { while (j < s.Length && !char.IsWhiteSpace(s[j]) && "/[]()<>".IndexOf(s[j]) < 0) j++; ops.Add(s.Substring(i, j - i)); i = j; continue; }
                if (char.IsDigit(c) || c == '-' || c == '+' || c == '.')
                {
                    while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    float.TryParse(s.Substring(i, j - i), NumberStyles.Float, CultureInfo.InvariantCulture, out float v);
                    ops.Add(v); i = j; continue;
                }
                while (j < s.Length && (char.IsLetter(s[j]) || s[j] == '*' || s[j] == '\'' || s[j] == '"')) j++;
                switch (s.Substring(i, j - i))
                {
                    case "BT": lx = ly = x = y = 0; scale = 1; break;
                    case "Tf": size = Num(1); break;
                    case "TL": lead = Num(1); break;
                    case "Td": lx += Num(2) * scale; ly += Num(1) * scale; x = lx; y = ly; break;
                    case "TD": lead = -Num(1); lx += Num(2) * scale; ly += Num(1) * scale; x = lx; y = ly; break;
                    // Only the size of the matrix's first entry and its translation are kept.
                    // Rotation, skew and non-uniform scaling, which DevExpress applies, are
                    // dropped.
                    case "Tm": scale = Math.Abs(Num(6)) > 0 ? Math.Abs(Num(6)) : 1; lx = x = Num(2); ly = y = Num(1); break;
                    case "T*": ly -= lead * scale; x = lx; y = ly; break;
                    case "Tj": case "TJ": Show(Str()); break;
                    case "'": case "\"": ly -= lead * scale; x = lx; y = ly; Show(Str()); break;
                }
                ops.Clear();
                i = Math.Max(j, i + 1);
            }
        }
    }
}

namespace DevExpress.XtraPdfViewer.Native
{
    /// <summary>The page area of the viewer: [0] the page surface, [1] the horizontal scroll bar, [2] a panel holding the vertical one.</summary>
    public class PdfDocumentViewer : Control
    {
        readonly PdfViewer owner;
        readonly Control surface = new Panel { Dock = DockStyle.Fill };
        readonly HScrollBar hbar = new HScrollBar { Dock = DockStyle.Bottom };
        readonly VScrollBar vbar = new VScrollBar { Dock = DockStyle.Fill };

        internal PdfDocumentViewer(PdfViewer owner)
        {
            this.owner = owner;
            var vpanel = new Panel { Dock = DockStyle.Right, Width = SystemInformation.VerticalScrollBarWidth };
            vpanel.Controls.Add(vbar);
            Controls.Add(surface);
            Controls.Add(hbar);
            Controls.Add(vpanel);
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(surface, true);
            surface.Paint += (s, e) => Draw(e.Graphics);
            surface.Resize += (s, e) => Reset();
            surface.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) owner.RaisePopupMenu(); };
            hbar.Scroll += (s, e) => surface.Invalidate();
            vbar.Scroll += (s, e) => surface.Invalidate();
        }

        internal Size ViewSize => surface.ClientSize;

        float ZoomScale => owner.ZoomFactor / 100f * 96f / 72f;

        /// <summary>Sets the scroll ranges for the current page and zoom and repaints.</summary>
        internal void Reset()
        {
            var page = owner.CurrentPageNumber > 0 ? owner.pages[owner.CurrentPageNumber - 1].Size : SizeF.Empty;
            int w = (int)(page.Width * ZoomScale), h = (int)(page.Height * ZoomScale);
            hbar.Enabled = w > surface.Width; hbar.Maximum = Math.Max(0, w - surface.Width) + hbar.LargeChange; hbar.Value = 0;
            vbar.Enabled = h > surface.Height; vbar.Maximum = Math.Max(0, h - surface.Height) + vbar.LargeChange; vbar.Value = 0;
            surface.Invalidate();
        }

        void Draw(Graphics g)
        {
            var back = owner.Appearance.BackColor;
            g.Clear(back.IsEmpty ? SystemColors.ControlDark : back);
            if (owner.CurrentPageNumber == 0) return;
            var page = owner.pages[owner.CurrentPageNumber - 1];
            float sc = ZoomScale, w = page.Size.Width * sc, h = page.Size.Height * sc;
            float x = hbar.Enabled ? -hbar.Value : (surface.Width - w) / 2, y = vbar.Enabled ? -vbar.Value : (surface.Height - h) / 2;
            g.FillRectangle(Brushes.White, x, y, w, h);
            g.DrawRectangle(Pens.Gray, x - 1, y - 1, w + 1, h + 1);
            g.TranslateTransform(x, y);
            g.ScaleTransform(sc, sc);
            page.Draw(g);
        }
    }
}
