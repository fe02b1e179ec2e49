// Stand-in for the reporting library's PDF export: a small PDF 1.4 writer for laid-out pages (standard Helvetica fonts
// in WinAnsi encoding, text, lines, filled rectangles and pictures as JPEG images).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;

namespace DevExpress.XtraPrinting
{
    internal static class PdfExport
    {
        static string N(float v) => v.ToString("0.##", CultureInfo.InvariantCulture);
        static string Rgb(Color c) => N(c.R / 255f) + " " + N(c.G / 255f) + " " + N(c.B / 255f);

        static byte[] Bytes(string s)
        {
            var b = new byte[s.Length];
            // Characters outside code page 1252 are written as '?', and all text is set in
            // standard Helvetica, so non-Latin text does not survive the export here; the
            // library's PDF export embeds the fonts it uses.
            for (int i = 0; i < s.Length; i++) b[i] = (byte)TextLayout.ToCp1252(s[i]);
            return b;
        }

        static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
                if (c == '\\' || c == '(' || c == ')') sb.Append('\\').Append(c);
                else if (c == '\t') sb.Append("    ");
                else if (c >= ' ') sb.Append(c);
            return sb.ToString();
        }

        public static void Write(Stream output, IList<Page> pages)
        {
            var objs = new List<byte[]> { null, null, Bytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"),
                Bytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>") };
            var images = new Dictionary<Image, int>();
            var kids = new List<int>();
            foreach (var page in pages)
            {
                float H = page.Size.Height;
                var cs = new StringBuilder();
                var xobj = new StringBuilder();
                foreach (var it in page.Items)
                {
                    var r = it.R;
                    if (it.Back.A > 0)
                        cs.Append(Rgb(it.Back)).Append(" rg ").Append(N(r.X)).Append(' ').Append(N(H - r.Bottom)).Append(' ')
                          .Append(N(r.Width)).Append(' ').Append(N(r.Height)).Append(" re f\n");
                    if (it.IsLine)
                        cs.Append(Rgb(it.Fore)).Append(" RG ").Append(N(it.LineWidth)).Append(" w ").Append(N(r.Left)).Append(' ')
                          .Append(N(H - r.Top - r.Height / 2)).Append(" m ").Append(N(r.Right)).Append(' ').Append(N(H - r.Top - r.Height / 2)).Append(" l S\n");
                    if (it.Image != null)
                    {
                        if (!images.TryGetValue(it.Image, out int io))
                        {
                            objs.Add(ImageObject(it.Image));
                            images[it.Image] = io = objs.Count;
                        }
                        var f = PageRenderer.Fit(it.Image, r);
                        cs.Append("q ").Append(N(f.Width)).Append(" 0 0 ").Append(N(f.Height)).Append(' ').Append(N(f.X)).Append(' ')
                          .Append(N(H - f.Bottom)).Append(" cm /Im").Append(io).Append(" Do Q\n");
                        if (xobj.ToString().IndexOf("/Im" + io + " ") < 0) xobj.Append("/Im").Append(io).Append(' ').Append(io).Append(" 0 R ");
                    }
                    if (it.Lines == null) continue;
                    float size = TextLayout.Size(it.Font), lh = TextLayout.LineHeight(it.Font);
                    for (int i = 0; i < it.Lines.Count; i++)
                    {
                        if (it.Lines[i].Trim().Length == 0) continue;
                        // Only boldness picks the font: the family, italics and underline of the
                        // item's font are dropped here, while the library's export keeps the font
                        // family and style.
                        cs.Append("BT /F").Append(TextLayout.Bold(it.Font) ? 2 : 1).Append(' ').Append(N(size)).Append(" Tf ").Append(Rgb(it.Fore))
                          .Append(" rg ").Append(N(r.X + it.Pad.Left)).Append(' ').Append(N(H - (r.Y + it.Pad.Top + i * lh + size * TextLayout.Ascent)))
                          .Append(" Td (").Append(Escape(it.Lines[i])).Append(") Tj ET\n");
                    }
                }
                var content = Bytes(cs.ToString());
                objs.Add(Concat(Bytes("<< /Length " + content.Length + " >>\nstream\n"), content, Bytes("\nendstream")));
                objs.Add(Bytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + N(page.Size.Width) + " " + N(H) + "] /Resources << /Font << /F1 3 0 R /F2 4 0 R >>" +
                    (xobj.Length > 0 ? " /XObject << " + xobj + ">>" : "") + " >> /Contents " + (objs.Count) + " 0 R >>"));
                kids.Add(objs.Count);
            }
            objs[0] = Bytes("<< /Type /Catalog /Pages 2 0 R >>");
            objs[1] = Bytes("<< /Type /Pages /Kids [" + string.Join(" ", kids.ConvertAll(k => k + " 0 R")) + "] /Count " + kids.Count + " >>");

            var ms = new MemoryStream();
            void Put(byte[] b) => ms.Write(b, 0, b.Length);
            Put(Bytes("%PDF-1.4\n%\u00E2\u00E3\u00CF\u00D3\n"));
            var offsets = new long[objs.Count];
            for (int i = 0; i < objs.Count; i++)
            {
                offsets[i] = ms.Position;
                Put(Bytes((i + 1) + " 0 obj\n")); Put(objs[i]); Put(Bytes("\nendobj\n"));
            }
            long xref = ms.Position;
            var sb = new StringBuilder("xref\n0 " + (objs.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets) sb.Append(o.ToString("D10")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size " + (objs.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            Put(Bytes(sb.ToString()));
            ms.WriteTo(output);
        }

        static byte[] Concat(params byte[][] parts)
        {
            var ms = new MemoryStream();
            foreach (var p in parts) ms.Write(p, 0, p.Length);
            return ms.ToArray();
        }

        /// <summary>The picture flattened on white and stored as a JPEG image object.</summary>
        static byte[] ImageObject(Image img)
        {
            int w = Math.Max(1, img.Width), h = Math.Max(1, img.Height);
            var jpg = new MemoryStream();
            using (var bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.DrawImage(img, 0, 0, w, h); }
                bmp.Save(jpg, ImageFormat.Jpeg);
            }
            var data = jpg.ToArray();
            return Concat(Bytes("<< /Type /XObject /Subtype /Image /Width " + w + " /Height " + h +
                " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + data.Length + " >>\nstream\n"), data, Bytes("\nendstream"));
        }
    }
}
