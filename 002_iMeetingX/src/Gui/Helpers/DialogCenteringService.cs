/*
 * Centres the next dialog or message box that opens while it is alive on the owner's window:
 * dialogs shown in its scope are found on the next idle pass of the message loop and moved once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace iMeetingX.Gui.Helpers
{
    public class DialogCenteringService : IDisposable
    {
        private readonly Form _owner;
        private readonly List<Form> _known = new List<Form>();

        public DialogCenteringService(Control owner)
        {
            _owner = owner?.FindForm();
            foreach (Form f in Application.OpenForms) _known.Add(f);
            if (_owner != null) Application.Idle += onIdle;
        }

        private void onIdle(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f == _owner || _known.Contains(f) || !f.Visible) continue;
                Rectangle r = _owner.Bounds;
                f.Location = new Point(r.X + (r.Width - f.Width) / 2, r.Y + (r.Height - f.Height) / 2);
                Dispose();
                return;
            }
        }

        public void Dispose()
        {
            Application.Idle -= onIdle;
        }
    }
}
