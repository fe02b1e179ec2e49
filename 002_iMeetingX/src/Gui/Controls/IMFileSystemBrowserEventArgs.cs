/*
 * Defines event data carrying one file name, and the matching handler delegate that receives the
 * sender and that data.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPdfViewer;

namespace iMeetingX.Gui.Controls
{
    public class IMFileSystemBrowserEventArgs : EventArgs
    {
        /// <summary>
        /// A public field rather than a property; it stays null unless whoever raises the event
        /// sets it.
        /// </summary>
        public string Filename;
    }
}

namespace iMeetingX.Gui.Controls
{
    public delegate void IMFileSystemBrowserEventHandler(object sender, IMFileSystemBrowserEventArgs e);
}
