/*
 * A section panel with its title (Text) in a header line. A click on the header collapses the panel
 * to the header or expands it again, and raises ExpandCollapse. While collapsed, heights assigned to
 * the panel are kept in ExpandedHeight and shown when it is expanded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace iMeetingX.Gui.Controls
{
    public class IMCollapseablePanel : Panel
    {
        const int HeaderHeight = 22;
        bool _isExpanded = true;

        public event EventHandler<IMCollapseablePanelEventArgs> ExpandCollapse;

        public IMCollapseablePanel()
        {
            // Double buffering avoids flicker, and ResizeRedraw repaints the whole panel on resize
            // because the header rule line stretches to the current width.
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public int ExpandedHeight { get; set; }

        public bool UseAnimation { get; set; }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            // Invalidate is needed because the title is drawn by OnPaint, not by the base panel.
            set { base.Text = value; Invalidate(); }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (value == _isExpanded)
                    return;
                // Store the current height before shrinking so that expanding later restores it.
                if (!value)
                    ExpandedHeight = Height;
                // _isExpanded is set to true for a moment so SetBoundsCore lets the new height
                // through. Otherwise expanding would store the height in ExpandedHeight and leave
                // the panel at the header height. For example, collapsing from 200 stores 200,
                // sets the height to 22, and only then marks the panel collapsed.
                _isExpanded = true;
                Height = value ? ExpandedHeight : HeaderHeight;
                _isExpanded = value;
                Invalidate();
                // The event is raised after the height and state have changed, and it carries the
                // new state.
                ExpandCollapse?.Invoke(this, new IMCollapseablePanelEventArgs(value));
            }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // While collapsed, any height request, such as from the designer or layout, is stored
            // in ExpandedHeight. For example, setting Height to 300 stores 300 while the panel
            // stays 22 high.
            if (!_isExpanded && (specified & BoundsSpecified.Height) != 0)
            {
                ExpandedHeight = height;
                height = HeaderHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only left clicks inside the top 22 pixels toggle the panel.
            if (e.Button == MouseButtons.Left && e.Y < HeaderHeight)
                IsExpanded = !IsExpanded;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = HeaderHeight / 2;
            // The expanded arrow points down and the collapsed arrow points right, both centred on
            // y = 11.
            Point[] arrow = _isExpanded ? new[] { new Point(2, y - 2), new Point(10, y - 2), new Point(6, y + 2) } : new[] { new Point(4, y - 4), new Point(8, y), new Point(4, y + 4) };
            e.Graphics.FillPolygon(Brushes.SteelBlue, arrow);
            using (Font font = new Font(Font.FontFamily, Font.Size + 1.5f))
            {
                Rectangle r = new Rectangle(14, 0, Width - 14, HeaderHeight);
                TextRenderer.DrawText(e.Graphics, Text, font, r, Color.SteelBlue, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                // The rule line starts 4 pixels after the title, which itself starts at x = 14. It
                // is drawn only if it still fits in the panel's width.
                int x = 18 + TextRenderer.MeasureText(Text, font).Width;
                if (x < Width)
                    e.Graphics.DrawLine(SystemPens.ControlLight, x, y, Width - 1, y);
            }
        }
    }

    public class IMCollapseablePanelEventArgs : EventArgs
    {
        public IMCollapseablePanelEventArgs(bool isExpanded)
        {
            IsExpanded = isExpanded;
        }

        /// <summary>The state the panel has now.</summary>
        public bool IsExpanded { get; private set; }
    }
}
