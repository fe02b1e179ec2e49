/*
 * Hosts the designer-built task row controls and carries a settable TaskIndex with no attached
 * logic.
 */
using System.Windows.Forms;

namespace iMeetingX.Gui.Controls
{
    public partial class IMTaskPanel : System.Windows.Forms.UserControl
    {
        public IMTaskPanel()
        {
            InitializeComponent();
        }

        public int TaskIndex { get; set; }
    }
}
