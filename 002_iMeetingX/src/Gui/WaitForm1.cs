/*
 * The wait form the main window's splash screen manager shows while a file loads or saves: a
 * progress panel whose caption and description the manager sets.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace iMeetingX.Gui
{
    public class WaitForm1 : WaitForm
    {
        private ProgressPanel progressPanel1;

        public WaitForm1()
        {
            progressPanel1 = new ProgressPanel();
            progressPanel1.Dock = DockStyle.Fill;
            progressPanel1.Caption = Utils.LocalizedString("PleaseWait", Utils.ITStandardStringTable);
            progressPanel1.Description = Utils.LocalizedString("Loading", Utils.ITStandardStringTable);
            ClientSize = new Size(246, 73);
            Controls.Add(progressPanel1);
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            progressPanel1.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            progressPanel1.Description = description;
        }
    }
}
