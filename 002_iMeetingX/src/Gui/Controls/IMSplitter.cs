/*
 * The splitter between the views' panes (a Windows Forms splitter under the program's own name).
 */
using System.Windows.Forms;

namespace iMeetingX.Gui.Controls
{
    public class IMSplitter : Splitter
    {
    }
}
