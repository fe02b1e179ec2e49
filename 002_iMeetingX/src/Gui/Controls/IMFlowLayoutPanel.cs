/*
 * A flow panel that stretches its children anchored left and right to its client width (less their
 * margins) before laying them out, so full-width sections stack one under the other. InLayout is set
 * while the widths are being adjusted.
 */
using System.Windows.Forms;

namespace iMeetingX.Gui.Controls
{
    public class IMFlowLayoutPanel : FlowLayoutPanel
    {
        public bool InLayout { get; set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (!InLayout)
            {
                InLayout = true;
                try
                {
                    foreach (Control c in Controls)
                    {
                        if ((c.Anchor & (AnchorStyles.Left | AnchorStyles.Right)) == (AnchorStyles.Left | AnchorStyles.Right))
                            c.Width = System.Math.Max(0, ClientSize.Width - c.Margin.Horizontal);
                    }
                }
                finally
                {
                    InLayout = false;
                }
            }
            base.OnLayout(levent);
        }
    }
}
