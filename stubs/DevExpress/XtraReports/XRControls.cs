// Stand-in for the reporting library's report controls: labels, rich text, pictures, lines, panels. Positions and sizes are
// in points relative to the parent; each control renders itself into page items (labels and panels grow to their content;
// a control that grows pushes the controls below it down).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class PrintOnPageEventArgs : EventArgs
    {
        public PrintOnPageEventArgs(int pageIndex, int pageCount) { PageIndex = pageIndex; PageCount = pageCount; }
        public int PageIndex { get; }
        public int PageCount { get; }
    }
    public delegate void PrintOnPageEventHandler(object sender, PrintOnPageEventArgs e);

    public class XRControlCollection : Collection<XRControl>
    {
        readonly XRControl owner;
        internal XRControlCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(XRControl[] controls) { foreach (var c in controls) Add(c); }
        protected override void InsertItem(int index, XRControl item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    public class XRControl : Component
    {
        Font font;
        public XRControl() { Controls = new XRControlCollection(this); }

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        /// <summary>
        /// Unlike the library, where CanShrink lets a label get smaller, the height here only ever
        /// grows. A label is as tall as its wrapped lines when CanGrow is true and HeightF is
        /// smaller, and exactly HeightF otherwise.
        /// </summary>
        public float LeftF { get; set; }
        public float TopF { get; set; }
        public float WidthF { get; set; } = 100;
        public float HeightF { get; set; } = 25;
        public float RightF => LeftF + WidthF;
        public float BottomF => TopF + HeightF;
        public RectangleF BoundsF
        {
            get => new RectangleF(LeftF, TopF, WidthF, HeightF);
            set { LeftF = value.X; TopF = value.Y; WidthF = value.Width; HeightF = value.Height; }
        }
        public Font Font { get => font ?? Parent?.Font ?? new Font("Arial", 9f); set => font = value; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Transparent;
        public PaddingInfo Padding { get; set; } = new PaddingInfo(2, 2, 0, 0);
        public XRControlCollection Controls { get; }
        public XRControl Parent { get; internal set; }

        public event PrintEventHandler BeforePrint;
        public event PrintOnPageEventHandler PrintOnPage;

        public void SuspendLayout() { }
        public void ResumeLayout() { }

        /// <summary>What PrintOnPage handlers change: the label text, or the RTF of rich text.</summary>
        internal virtual string RawText { get => Text; set => Text = value; }

        /// <summary>Raises BeforePrint; false when a handler cancelled it or hid the control.</summary>
        internal bool RaiseBeforePrint()
        {
            if (BeforePrint == null) return Visible;
            var e = new PrintEventArgs();
            BeforePrint(this, e);
            return !e.Cancel && Visible;
        }

        /// <summary>Raises PrintOnPage for one printed copy of this control and takes over a changed text.</summary>
        internal void RaisePrintOnPage(PageItem it, int pageIndex, int pageCount)
        {
            if (PrintOnPage == null) return;
            RawText = it.Raw;
            PrintOnPage(this, new PrintOnPageEventArgs(pageIndex, pageCount));
            if (it.Lines == null || RawText == it.Raw) return;
            it.Raw = RawText;
            it.Lines = TextLayout.Wrap(TextLayout.RtfToText(it.Raw), Font, it.R.Width - it.Pad.Left - it.Pad.Right);
        }

        /// <summary>Adds this control's page items at (x, y) and returns the height it takes.</summary>
        internal virtual float Render(List<PageItem> items, float x, float y)
        {
            var sub = new List<PageItem>();
            float h = Math.Max(HeightF, RenderChildren(sub, x, y));
            if (BackColor.A > 0) items.Add(new PageItem { R = new RectangleF(x, y, WidthF, h), Back = BackColor });
            items.AddRange(sub);
            return h;
        }

        /// <summary>Lays out the visible children top to bottom; returns the bottom of the lowest one.</summary>
        internal float RenderChildren(List<PageItem> items, float x, float y)
        {
            var shown = Controls.Where(c => c.RaiseBeforePrint()).OrderBy(c => c.TopF).ThenBy(c => c.LeftF).ToList();
            var placed = new List<(float top, float bottom, float moved)>();
            float bottom = 0;
            foreach (var c in shown)
            {
                float shift = 0;
                foreach (var p in placed)
                    if (p.bottom <= c.TopF + 0.01f && (p.bottom > p.top || p.top < c.TopF)) shift = Math.Max(shift, p.moved);
                float h = c.Render(items, x + c.LeftF, y + c.TopF + shift);
                placed.Add((c.TopF, c.BottomF, shift + Math.Max(0, h - c.HeightF)));
                bottom = Math.Max(bottom, c.TopF + shift + h);
            }
            return bottom;
        }

        internal IEnumerable<XRControl> Descendants()
        {
            foreach (var c in Controls)
            {
                yield return c;
                foreach (var d in c.Descendants()) yield return d;
            }
        }
    }

    public class XRLabel : XRControl
    {
        internal string PlainText => TextLayout.RtfToText(RawText);

        internal override float Render(List<PageItem> items, float x, float y)
        {
            var pad = Padding;
            var lines = TextLayout.Wrap(PlainText, Font, WidthF - pad.Left - pad.Right);
            float h = lines.Count == 0 ? 0 : lines.Count * TextLayout.LineHeight(Font) + pad.Top + pad.Bottom;
            h = CanGrow ? Math.Max(HeightF, h) : HeightF;
            items.Add(new PageItem { R = new RectangleF(x, y, WidthF, h), Lines = lines, Raw = RawText, Font = Font, Fore = ForeColor, Back = BackColor, Pad = pad, Source = this });
            return h;
        }
    }

    public class XRRichText : XRLabel
    {
        public string Rtf { get; set; }
        /// <summary>
        /// Setting Text stores the string unchanged as the RTF in this stub, and reading it strips
        /// that RTF back to text. In the library, Text is the plain content and the Rtf markup is
        /// built from it.
        /// </summary>
        public override string Text { get => TextLayout.RtfToText(Rtf); set => Rtf = value; }
        internal override string RawText { get => Rtf; set => Rtf = value; }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }

        internal override float Render(List<PageItem> items, float x, float y)
        {
            items.Add(new PageItem { R = new RectangleF(x, y, WidthF, HeightF), Image = Image, Back = BackColor, Source = this });
            return HeightF;
        }
    }

    public class XRLine : XRControl
    {
        public float LineWidth { get; set; } = 1;

        internal override float Render(List<PageItem> items, float x, float y)
        {
            items.Add(new PageItem { R = new RectangleF(x, y, WidthF, HeightF), IsLine = true, LineWidth = LineWidth, Fore = ForeColor, Source = this });
            return HeightF;
        }
    }

    public class XRPanel : XRControl { }

    public enum XRColumnSortOrder { None, Ascending, Descending }

    public class GroupField
    {
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
    }
}
