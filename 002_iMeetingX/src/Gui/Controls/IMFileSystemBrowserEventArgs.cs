using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Utilities;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPdfViewer;

namespace iMeetingX.Gui.Controls
{
    public class IMFileSystemBrowserEventArgs : EventArgs
    {
        public string Filename;
    }
}
