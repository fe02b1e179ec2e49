/*
 * Base of the pages shown in the main window's backstage (print, documents): they know the main
 * window and are told when they are about to show, have shown and have been hidden.
 */
using System.Windows.Forms;

namespace iMeetingX.Gui.Views
{
    public class RibbonApplicationUserControl : UserControl
    {
        public FormMain MainForm { get; set; }

        public virtual void WillShow() { }

        public virtual void DidShow() { }

        public virtual void DidHide() { }
    }
}
