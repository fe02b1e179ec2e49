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
using DevExpress.XtraBars.Docking;
using iMeetingX.Reports;
using iMeetingX.DataModel;
using iMeetingX.BarButtonTasks;
using iMeetingX.XtraTabPages;
using iMeetingX.Dialogs;
using iMeetingX.Docking2;
using iMeetingX.Common;
using DevExpress.XtraReports.UI;
using iMeetingX.Dialogs.Spreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.Data.Filtering;
using System.Management;
using iMeetingX.Sync;
using DevExpress.Utils;
using DevExpress.XtraBars;
using iMeetingX.BarButtonProps;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTreeList;
using iMeetingX.Sync.Handlers;
using System.Net.Http;
using iMeetingX.Common.RemoteLogging;
using iMeetingX.Common.Base.Interfaces;
using iMeetingX.Properties;
using iMeetingX.Controls.BaseForms;
using iMeetingX.Controls.DocumentControls;
using DevExpress.Pdf;
using iMeetingX.Controls.BaseControls;
using iMeetingX.Controls;
using iMeetingX.Controls.Bookmarks;
using iMeetingX.Classes;
using iMeetingX.Classes.Bookmarks;
using iMeetingX.Classes.Tabs;
using iMeetingX.Bookmarks;
using iMeetingX.Notes;
using iMeetingX.Productions.Views;
using iMeetingX.Controls.DocTabPages;
using iMeetingX.Controls.BaseUserControls;
using iMeetingX.Controls.Task;
using iMeetingX.Controls.Classification;
using iMeetingX.Productions.Views.Forms;
using iMeetingX.Controls.Productions.Classes.Tabs;
using iMeetingX.Classes.Tabs.Meetings;
using iMeetingX.Productions.Controls;
using iMeetingX.Productions.Controls.Documents;
using iMeetingX.DataModel.ControlData;
using iMeetingX.Classes.Tabs.MeetingParticipants;
using iMeetingX.Classes.SyncPalette;
using iMeetingX.Classes.Palette;
using iMeetingX.Classes.Constants;
using iMeetingX.Common.Base.Model;
using iMeetingX.Common.Rendering;
using iMeetingX.Connection;
using iMeetingX.Controls.Classification.Measures;
using iMeetingX.Controls.Classification.Tasks;
using iMeetingX.Controls.Documents;
using iMeetingX.Controls.Meetings;
using iMeetingX.Controls.Notes;
using iMeetingX.Controls.Task.Dialogs;
using iMeetingX.Controls.Productions;
using iMeetingX.Controls.Glossary;
using iMeetingX.Controls.Productions.Segments;
using iMeetingX.Controls.Productions.Locations;
using iMeetingX.Controls.Productions.Equipment;
using iMeetingX.Controls.Productions.Documents;
using iMeetingX.Classes.SyncPalette.Collections;
using iMeetingX.Controls.Productions.Budgets;
using iMeetingX.Controls.Productions.Crew;
using iMeetingX.Controls.Productions.Cast;
using iMeetingX.Controls.Productions.Props;
using iMeetingX.Controls.Productions.Extras;
using iMeetingX.Productions.Controls.Budgets;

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
