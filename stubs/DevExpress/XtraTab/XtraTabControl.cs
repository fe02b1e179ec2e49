// Stand-in for the UI library's tab control: a control drawing a row of tab headers (and a close button) above the selected page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageHeaderAndOnMouseHover, InTabControlHeader, InAllTabPagesAndTabControlHeader, InAllTabPagesAndActiveTabControlHeader }
    [Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8, Default2 = 2048 }
    public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabPage : Panel
    {
        public XtraTabPage() { Visible = false; Dock = DockStyle.Fill; }
        /// <summary>
        /// Appearance and Image are only stored in this stub, and OnPaint draws each header from
        /// the page text alone. The library shows the page image in its header.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DefaultBoolean ShowCloseButton { get; set; }
        public Image Image { get; set; }
        internal XtraTabControl Owner => Parent as XtraTabControl;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Owner?.Invalidate(); }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count => pages.Count;
        public XtraTabPage this[int index] => pages[index];
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        public XtraTabPage Add() => Add("");
        public void Add(XtraTabPage page) { pages.Add(page); owner.OnPageAdded(page); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page) { pages.Insert(index, page); owner.OnPageAdded(page); }
        public void Remove(XtraTabPage page) { int i = pages.IndexOf(page); if (i >= 0) RemoveAt(i); }
        public void RemoveAt(int index) { var p = pages[index]; pages.RemoveAt(index); owner.OnPageRemoved(p, index); }
        public void Clear() { while (pages.Count > 0) RemoveAt(pages.Count - 1); }
        public int IndexOf(XtraTabPage page) => pages.IndexOf(page);
        public bool Contains(XtraTabPage page) => pages.Contains(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => pages.GetEnumerator();
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        const int HeaderHeight = 24, CloseWidth = 20;
        XtraTabPage selected;
        DefaultBoolean showTabHeader = DefaultBoolean.Default;
        readonly List<Rectangle> headerRects = new List<Rectangle>();

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            LookAndFeel = new UserLookAndFeel(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Size = new Size(300, 300);
        }
        public XtraTabPageCollection TabPages { get; }
        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// BorderStyle, BorderStylePage, LookAndFeel and HeaderButtonsShowMode have no effect on
        /// painting in this stub.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public TabButtons HeaderButtons { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public DefaultBoolean ShowTabHeader { get => showTabHeader; set { showTabHeader = value; PerformLayout(); Invalidate(); } }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event EventHandler CloseButtonClick;

        bool HeaderShown => showTabHeader != DefaultBoolean.False;
        /// <summary>
        /// In this stub, any mode other than Default draws a single close button at the right of
        /// the header row, even for modes that in the library put close buttons on the tab headers.
        /// Prev and Next are never drawn, so headers past the control's width are cut off instead
        /// of scrolling.
        /// </summary>
        bool CloseShown => (HeaderButtons & TabButtons.Close) != 0 || ClosePageButtonShowMode != ClosePageButtonShowMode.Default;
        public override Rectangle DisplayRectangle { get { var r = ClientRectangle; if (HeaderShown) { r.Y += HeaderHeight; r.Height -= HeaderHeight; } return r; } }

        public XtraTabPage SelectedTabPage
        {
            get => selected;
            set
            {
                if (value == selected) return;
                if (value != null && !TabPages.Contains(value)) { pending = value; return; }
                var prev = selected;
                var ch = new TabPageChangingEventArgs(prev, value);
                SelectedPageChanging?.Invoke(this, ch);
                if (ch.Cancel) return;
                selected = value;
                if (value != null) value.Visible = true;
                if (prev != null && prev != value) prev.Visible = false;
                Invalidate();
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, value));
            }
        }
        XtraTabPage pending;
        int removedIndex;
        // While a removed page is still the selection (its removal moves the selection on), the index is where it stood.
        public int SelectedTabPageIndex { get => selected == null ? -1 : TabPages.Contains(selected) ? TabPages.IndexOf(selected) : Math.Min(removedIndex, TabPages.Count - 1); set => SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null; }

        internal void OnPageAdded(XtraTabPage page)
        {
            page.Visible = false;
            Controls.Add(page);
            if (selected == null || page == pending) { pending = null; SelectedTabPage = page; }
            Invalidate();
        }
        internal void OnPageRemoved(XtraTabPage page, int index)
        {
            Controls.Remove(page);
            removedIndex = index;
            if (page == selected)
            {
                if (TabPages.Count > 0) SelectedTabPage = TabPages[Math.Min(index, TabPages.Count - 1)];
                else { selected = null; SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(page, null)); }
            }
            Invalidate();
        }

        void CalcHeaders(Graphics g)
        {
            headerRects.Clear();
            int x = 2;
            foreach (var p in TabPages)
            {
                int w = TextRenderer.MeasureText(g, p.Text, Font).Width + 16;
                headerRects.Add(new Rectangle(x, 2, w, HeaderHeight - 2));
                x += w;
            }
        }
        Rectangle CloseRect => new Rectangle(Width - CloseWidth - 2, 2, CloseWidth, HeaderHeight - 4);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!HeaderShown) return;
            var g = e.Graphics;
            CalcHeaders(g);
            g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
            for (int i = 0; i < TabPages.Count; i++)
            {
                var r = headerRects[i]; bool sel = TabPages[i] == selected;
                using (var b = new SolidBrush(sel ? SystemColors.Window : SystemColors.Control)) g.FillRectangle(b, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width, sel ? r.Height : r.Height - 1);
                TextRenderer.DrawText(g, TabPages[i].Text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            if (CloseShown) TextRenderer.DrawText(g, "\u2715", Font, CloseRect, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        public XtraTabHitInfo CalcHitInfo(Point pt)
        {
            var hi = new XtraTabHitInfo { HitPoint = pt };
            if (!HeaderShown || pt.Y >= HeaderHeight) { hi.HitTest = DisplayRectangle.Contains(pt) ? XtraTabHitTest.PageClient : XtraTabHitTest.None; hi.Page = selected; return hi; }
            if (CloseShown && CloseRect.Contains(pt)) { hi.HitTest = XtraTabHitTest.PageHeaderButtons; return hi; }
            using (var g = CreateGraphics()) CalcHeaders(g);
            for (int i = 0; i < headerRects.Count; i++) if (headerRects[i].Contains(pt)) { hi.HitTest = XtraTabHitTest.PageHeader; hi.Page = TabPages[i]; return hi; }
            hi.HitTest = XtraTabHitTest.None;
            return hi;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            var hi = CalcHitInfo(e.Location);
            if (hi.HitTest == XtraTabHitTest.PageHeader) SelectedTabPage = hi.Page;
            else if (hi.HitTest == XtraTabHitTest.PageHeaderButtons) CloseButtonClick?.Invoke(this, EventArgs.Empty);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public enum XtraTabHitTest { None, PageHeader, PageHeaderButtons, PageClient }
    public class XtraTabHitInfo
    {
        public XtraTabHitTest HitTest { get; set; }
        public XtraTabPage Page { get; set; }
        public Point HitPoint { get; set; }
    }
}
