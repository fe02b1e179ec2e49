/*
 * Declares, inside the partial main ribbon window class, the callback type that passes a single
 * path string to whichever handler is bound to it.
 */
using Ionic.Zlib;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using iMeetingX;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars.Ribbon;
using iMeetingX.Reports;
using iMeetingX.DataModel;
using DevExpress.XtraReports.UI;
using DevExpress.Data.Filtering;
using System.Management;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System.Net.Http;
using iMeetingX.Properties;
using DevExpress.Pdf;

namespace iMeetingX
{
    public partial class FormMain : RibbonForm
    {
        #region Events

        /// <summary>
        /// Any method returning void and taking one string can be bound to this type, and outside
        /// the class it is named FormMain.AssignLicense. An instance is called like a method with
        /// the path. Instances combined with += run each handler in the order they were added.
        /// Invoking an unassigned (null) instance throws NullReferenceException, so a caller must
        /// check for null or use ?.Invoke. The type itself does not check the string, so an empty
        /// or missing path reaches the handler unchanged.
        /// </summary>
        public delegate void AssignLicense(string path);
        #endregion
    }
}
