using System.Linq;
using System.Windows.Forms;

namespace iMeetingX.Gui.Views
{
    /// <summary>
    /// The backstage (File menu) of the main window.
    /// </summary>
    public static class BackstageView
    {
        /// <summary>
        /// Closes the backstage of the active main window (or of the first one open).
        /// </summary>
        public static void Close()
        {
            FormMain main = Form.ActiveForm as FormMain ?? Application.OpenForms.OfType<FormMain>().FirstOrDefault();
            if (main != null && main.Ribbon != null)
                main.Ribbon.HideApplicationButtonContentControl();
        }
    }
}
