/*
 * A drop-down button showing a second, grey line (Description) under its caption, as the print and
 * document settings use it for the chosen printer, page range, paper and so on.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace iMeetingX.Gui.Controls
{
    public class IMDropDownButton : DropDownButton
    {
        string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrWhiteSpace(_description))
                return;
            int x = ImageOptions.Image != null ? ImageOptions.Image.Width + 8 : 6;
            Rectangle r = new Rectangle(x, Height / 2, Width - x - Padding.Right - 2, Height / 2 - 2);
            TextRenderer.DrawText(e.Graphics, _description, Font, r, SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.EndEllipsis);
        }
    }
}
