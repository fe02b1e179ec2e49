/*
 * Drives the main window's backstage menu, license handling, update hooks and list display popup.
 * Switching backstage tabs attaches the print and documents panels only while they are shown, and
 * calls WillShow, DidShow and DidHide on them in a fixed order. Opening the backstage decides
 * whether printing is possible, picks the requested or default Info tab, and starts a background
 * sum of attachment sizes. New, save, save-as and options clicks only arm a timer, and the work
 * runs on its tick. A license file dropped from the shell or from a mail client's virtual files is
 * saved if needed and then assigned after a short delay. Ribbon and popup handlers act only when a
 * project is open and the current view has the right type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using iMeetingX.DataModel;
using iMeetingX.Gui;
using iMeetingX.Gui.Forms;
using iMeetingX.Gui.Helpers;
using iMeetingX.Properties;
using iMeetingX.Tasks;
using wyDay.Controls;
using Settings = iMeetingX.Properties.Settings;

namespace iMeetingX
{
    public partial class FormMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Hides the panel of the tab being left, then prepares the panel of the new tab. The print
        /// and documents panels are taken out of their client controls on leaving and added back on
        /// entry, so they take part in layout only while visible. The open panel stays attached and
        /// gets only WillShow and DidHide. _currentTab remembers the last tab, and the comparison
        /// keeps a reselected tab from being hidden.
        /// </summary>
        void backstageViewControl1_SelectedTabChanged(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            var newTab = backstageViewControl1.SelectedTab;

            if (_currentTab != newTab)
            {
                if (_currentTab == bvtiOpen)
                {
                    ucOpen1.DidHide();
                }
                else if (_currentTab == bvtiPrint)
                {
                    ucPrint1.DidHide();
                    // The client control holds ucPrint1 only after the entry branch below has
                    // added it, so a non-zero count means it can be removed.
                    if (backstageViewClientControlPrint.Controls.Count > 0)
                    {
                        backstageViewClientControlPrint.Controls.Remove(ucPrint1);
                    }
                }
                else if (_currentTab == bvtiDocuments)
                {
                    ucDocuments1.DidHide();
                    if (backstageViewClientControlDocuments.Controls.Count > 0)
                    {
                        backstageViewClientControlDocuments.Controls.Remove(ucDocuments1);
                    }
                }

            }

            // The new tab is recorded even when it did not change, so the next change knows which
            // panel to hide.
            _currentTab = newTab;
            if (newTab == bvtiOpen)
            {
                ucOpen1.WillShow();
            }
            else if (newTab == bvtiPrint)
            {
                // An empty client control means the panel is not attached yet, which keeps it from
                // being added twice. WillShow runs before the panel is docked and added, and
                // DidShow runs after it is in place.
                if (backstageViewClientControlPrint.Controls.Count == 0)
                {
                    ucPrint1.WillShow();

                    ucPrint1.Dock = DockStyle.Fill;
                    backstageViewClientControlPrint.Controls.Add(ucPrint1);

                    ucPrint1.DidShow();
                }
            }
            else if (newTab == bvtiDocuments)
            {
                if (backstageViewClientControlDocuments.Controls.Count == 0)
                {
                    ucDocuments1.WillShow();

                    ucDocuments1.Dock = DockStyle.Fill;
                    backstageViewClientControlDocuments.Controls.Add(ucDocuments1);

                    ucDocuments1.DidShow();
                }
            }
        }

        /// <summary>
        /// Runs just before the backstage opens. Printing is enabled for a plan view that has a
        /// meeting or, failing that, a template, and for a perform view that has a meeting or a
        /// filter. Any other view leaves the Print tab disabled.
        /// </summary>
        void ribbonControl1_BeforeApplicationButtonContentControlShow(object sender, EventArgs e)
        {
            var printEnabled = false;

            if (CurrentView is UCPlan)
            {
                var currentView = CurrentView as UCPlan;
                var t = currentView.CurrentMeeting;
                if (t == null)
                {
                    // A plan view with no selected meeting can still print when a template is
                    // selected.
                    t = currentView.CurrentTemplate;
                }

                if (t != null)
                {
                    printEnabled = true;
                }
            }
            else if (CurrentView is UCPerform)
            {
                var currentView = CurrentView as UCPerform;
                if (currentView.CurrentMeeting != null)
                {
                    printEnabled = true;
                }
                else if (currentView.CurrentFilter != null)
                {
                    printEnabled = true;
                }
            }

            bvtiPrint.Enabled = printEnabled;

            // A tab stored in _tabToSelect before opening wins, and without one the Info tab is
            // shown. The field is cleared afterwards, so the next open falls back to Info unless a
            // tab is requested again.
            if (_tabToSelect == null)
            {
                _tabToSelect = bvtiInfo;
            }

            if (backstageViewControl1.SelectedTab != _tabToSelect)
            {
                backstageViewControl1.SelectedTab = _tabToSelect;
            }
            _tabToSelect = null;

            // The label shows a calculating text until sumFilesWorker_RunWorkerCompleted replaces
            // it with the summed size.
            lblAttachmentsInfoData.Text = Utils.LocalizedString("StorageInfoCalculating", Utils.ITStandardStringTable);
            if (!sumFilesWorker.IsBusy)
            {
                sumFilesWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Resets the backstage to Info after it closes, so the next open starts there unless a tab
        /// is requested.
        /// </summary>
        void ribbonControl1_AfterApplicationButtonContentControlHidden(object sender, EventArgs e)
        {
            if (backstageViewControl1.SelectedTab != bvtiInfo)
            {
                backstageViewControl1.SelectedTab = bvtiInfo;
            }
            _tabToSelect = null;
        }

        /// <summary>
        /// Only records the command and starts commandTimer. commandTimer_Tick carries it out
        /// later, outside the backstage click handler.
        /// </summary>
        void bvtiNew_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            _commandToExecute = "new";
            commandTimer.Enabled = true;
        }

        void bvtiSave_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            _commandToExecute = "save";
            commandTimer.Enabled = true;
        }

        void bvtiSaveAs_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            _commandToExecute = "saveas";
            commandTimer.Enabled = true;
        }

        void bvtiClose_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            this.Close();
        }

        void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        void hlHelp_OpenLink(object sender, OpenLinkEventArgs e)
        {

        }

        void hlShortcuts_OpenLink(object sender, OpenLinkEventArgs e)
        {

        }

        void rlFAQs_OpenLink(object sender, OpenLinkEventArgs e)
        {

        }

        void rlWhatsNew_OpenLink(object sender, OpenLinkEventArgs e)
        {
            IMNewsWindow.ShowNews();
        }

        void hlServiceAndSupport_OpenLink(object sender, OpenLinkEventArgs e)
        {

        }

        void bbiExecute_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Invitation commands pass the item's Tag to the current view, which decides what the Tag
        /// means. The click is ignored unless a project is open and the view is a plan view.
        /// </summary>
        void bbiPrintInvitations_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentProject == null)
            {
                return;
            }
            if (!(CurrentView is UCPlan))
            {
                return;
            }
            CurrentView.PerformCommand(e.Item.Tag);
        }

        void bbiSendInvitations_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentProject == null)
            {
                return;
            }
            if (!(CurrentView is UCPlan))
            {
                return;
            }
            CurrentView.PerformCommand(e.Item.Tag);
        }

        /// <summary>
        /// Archive and the minutes commands go only to a perform view with an open project. In any
        /// other state the click does nothing.
        /// </summary>
        void bbiArchive_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentProject == null)
            {
                return;
            }
            if (!(CurrentView is UCPerform))
            {
                return;
            }
            CurrentView.PerformCommand(e.Item.Tag);
        }

        void bbiPrintMeetingMinutes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentProject == null)
            {
                return;
            }
            if (!(CurrentView is UCPerform))
            {
                return;
            }
            CurrentView.PerformCommand(e.Item.Tag);
        }

        void bbiSendMeetingMinutes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentProject == null)
            {
                return;
            }
            if (!(CurrentView is UCPerform))
            {
                return;
            }
            CurrentView.PerformCommand(e.Item.Tag);
        }

        /// <summary>
        /// The timer is switched off first, so each armed request fires once. The command is
        /// cleared afterwards, so a later tick with no new click does nothing. Strings other than
        /// new, save and saveas are dropped without effect.
        /// </summary>
        void commandTimer_Tick(object sender, EventArgs e)
        {
            commandTimer.Enabled = false;

            if (!string.IsNullOrEmpty(_commandToExecute))
            {
                if (_commandToExecute == "new")
                {
                    // New goes through the ribbon's New Project button, so it follows the same
                    // path as a direct click.
                    bbiNewProject.PerformClick();
                }
                else if (_commandToExecute == "save")
                {
                    Save(CurrentProject);
                }
                else if (_commandToExecute == "saveas")
                {
                    SaveAs(CurrentProject);
                }
                _commandToExecute = null;
            }
        }

        #region Drag and drop
        /// <summary>
        /// Text shown under the drag image when the dragged data holds no license file. When it is
        /// null, an invalid-drop marker is shown instead.
        /// </summary>
        public string DefaultDragDescription
        {
            get
            {
                return _defaultDragDescription;
            }
            set
            {
                _defaultDragDescription = value;
            }
        }

        /// <summary>
        /// The effect starts as None and becomes Copy only if some dragged file has the license
        /// extension. Both shell file drops and virtual files (the FileGroupDescriptor,
        /// FileGroupDescriptorW and FileContents formats) are checked.
        /// </summary>
        public void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;

            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent("FileGroupDescriptor") || e.Data.GetDataPresent("FileGroupDescriptorW") || e.Data.GetDataPresent("FileContents"))
            {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files == null || files.Length == 0)
                {
                    // If the shell data format is not present (or it is empty)
                    // we assume that we are dragging from a mail client (e.g. Outlook)
                    // and we process the data using a wrapper around the native interface.
                    var outlookData = new DragDropLib.OutlookDataObject(e.Data);
                    // Only file names are needed here. Their contents are read at drop time.
                    files = (string[])outlookData.GetData("FileGroupDescriptorW");
                }

                if (files.Length > 0)
                {
                    // A file or more have been dragged
                    foreach (var file in files)
                    {
                        // ToLower makes the extension test ignore case, so "Key.IMEETINGXLICENSE"
                        // also matches. The first match decides the effect and ends the method.
                        if (Path.GetExtension(file).ToLower() == ".imeetingxlicense")
                        {
                            e.Effect = DragDropEffects.Copy;

                            // A failure to set the drop description is swallowed, so drag feedback
                            // can never stop the drop.
                            try
                            {
                                e.Data.SetDropDescription(DropImageType.Copy, Utils.LocalizedString("DragDescription", "IMLicenseInfoPanelStrings"), "");
                            }
                            catch
                            {
                                //Something went wrong
                            }

                            // Every path through this method calls DropTargetHelper.DragEnter
                            // exactly once, so the helper's later DragOver, DragLeave and Drop
                            // calls follow a matching enter.
                            DropTargetHelper.DragEnter(sender as Control, e.Data, Cursor.Position, e.Effect);
                            return;
                        }
                    }
                }
            }

            // Reached for anything that is not a license file. The effect stays None, and only the
            // description differs.
            try
            {
                if (_defaultDragDescription != null)
                {
                    e.Data.SetDropDescription(DropImageType.None, _defaultDragDescription, "");
                }
                else
                {
                    e.Data.SetDropDescription(DropImageType.Invalid, null, null);
                }
            }
            catch
            {
                //Something went wrong
            }

            DropTargetHelper.DragEnter(sender as Control, e.Data, Cursor.Position, e.Effect);
        }

        public void FormMain_DragLeave(object sender, EventArgs e)
        {
            DropTargetHelper.DragLeave(sender as Control);
        }

        public void FormMain_DragOver(object sender, DragEventArgs e)
        {
            // Passes on the effect chosen in FormMain_DragEnter, so the drag image keeps showing
            // copy or no-drop.
            DropTargetHelper.DragOver(Cursor.Position, e.Effect);
        }

        /// <summary>
        /// Repeats the enter test on the actual data. For virtual files, the FileContents streams
        /// line up by index with the names. The first license entry is written to the temp folder
        /// under its own file name, and FileMode.Create overwrites an older file of that name.
        /// </summary>
        public void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent("FileGroupDescriptor") || e.Data.GetDataPresent("FileGroupDescriptorW") || e.Data.GetDataPresent("FileContents"))
            {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files == null || files.Length == 0)
                {
                    // If the shell data format is not present (or it is empty)
                    // we assume that we are dragging from a mail client (e.g. Outlook)
                    // and we process the data using a wrapper around the native interface.
                    var outlookData = new DragDropLib.OutlookDataObject(e.Data);
                    files = (string[])outlookData.GetData("FileGroupDescriptorW");
                    var data = (System.IO.MemoryStream[])outlookData.GetData("FileContents");

                    //Need to build our files from the filegroupdescriptor and filecontents
                    var tempPath = System.IO.Path.GetTempPath();
                    for (var n = 0; n < files.Length; n++)
                    {
                        if (Path.GetExtension(files[n]).ToLower() == ".imeetingxlicense")
                        {
                            var path = System.IO.Path.Combine(tempPath, System.IO.Path.GetFileName(files[n]));
                            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                            {
                                data[n].WriteTo(fs);
                                fs.Close();
                            }
                            // From here on, files holds only the one temp path, so the loop below
                            // handles just that file.
                            files = new string[] { path };
                            break;
                        }
                    }
                }

                if (files.Length > 0)
                {
                    // A file or more have been dragged
                    foreach (var file in files)
                    {
                        if (Path.GetExtension(file).ToLower() == ".imeetingxlicense")
                        {
                            e.Effect = DragDropEffects.Copy;

                            // The helper is told about the drop before the license is assigned, so
                            // the drag image can finish.
                            DropTargetHelper.Drop(e.Data, Cursor.Position, e.Effect);

                            // Let the image animation finish before showing message box
                            System.Threading.Timer timer = null;
                            // A one-shot threading timer fires once after 200 ms, since
                            // Timeout.Infinite means no repeat. The callback runs on a pool
                            // thread, so Invoke moves assignLicense onto the UI thread, and the
                            // timer then disposes itself.
                            timer = new System.Threading.Timer(ob =>
                            {
                                Invoke(new AssignLicense(assignLicense), file);
                                timer.Dispose();
                            }, null, 200 /* 0.2 sec */, Timeout.Infinite);
                            return;
                        }
                    }
                }
            }

            // Any drop without a license file ends with no effect.
            e.Effect = DragDropEffects.None;
            DropTargetHelper.Drop(e.Data, Cursor.Position, e.Effect);
        }

        /// <summary>
        /// With a valid license in place, the dropped file is loaded into a separate IMLicense only
        /// to read its type for the question. Answering No keeps the current license. Without a
        /// valid license, the file is loaded straight away.
        /// </summary>
        void assignLicense(string path)
        {
            if (IMApplicationContext.License.IsValid)
            {
                var availableLicense = new IMLicense();
                availableLicense.LoadFromFile(path);

                var message = Utils.LocalizedString("Title", "IMLicenseConfirmationPanelStrings") + System.Environment.NewLine + System.Environment.NewLine;
                // The localized text uses "%@" placeholders, and the first two become {0} and {1}.
                // For example, "Replace %@ with %@?" becomes "Replace {0} with {1}?", which is
                // then filled with the current type and then the new type.
                var part = Utils.LocalizedString("Message", "IMLicenseConfirmationPanelStrings").ReplaceFirst("%@", "{0}").ReplaceFirst("%@", "{1}");
                message += string.Format(part, IMApplicationContext.License.LocalizedLicenseTypeString, availableLicense.LocalizedLicenseTypeString);

                // SmartTextWrap is set on the XtraMessageBox class, so it also applies to message
                // boxes shown later.
                XtraMessageBox.SmartTextWrap = true;
                if (XtraMessageBox.Show(recentControlItemControlContainer2.FindForm(), message, "iMeetingX", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    IMApplicationContext.LoadLicenseFile(path);
                }
            }
            else
            {
                IMApplicationContext.LoadLicenseFile(path);
            }

        }

        #endregion

        void bciNavAreaVisible_ItemClick(object sender, ItemClickEventArgs e)
        {
            CurrentView.NavigationAreaVisible = bciNavAreaVisible.Checked;
        }

        void addItemClicked(object sender, ItemClickEventArgs e)
        {
            CurrentView.AddItem(e.Item.Tag);
        }

        /// <summary>
        /// Each assignment refreshes the titles, even when the value is unchanged.
        /// </summary>
        public string CurrentEntryName
        {
            get
            {
                return _currentEntryName;
            }
            set
            {
                _currentEntryName = value;

                updateProjectTitle();
            }
        }

        /// <summary>
        /// Builds the header label as "project &gt; entry". For example, a DisplayName of "Board"
        /// and an entry of "Agenda" give "Board &gt; Agenda". The window title uses the file name
        /// once the project has been saved and the project name before that, and the ribbon caption
        /// copies it. CurrentProject must not be null here.
        /// </summary>
        void updateProjectTitle()
        {
            if (!string.IsNullOrEmpty(_currentEntryName))
            {
                lblProjectTitle.Text = CurrentProject.DisplayName + " > " + _currentEntryName;
            }
            else
            {
                lblProjectTitle.Text = CurrentProject.DisplayName;
            }

            tcFiles.SelectedTabPage.Text = CurrentProject.Name;

            if (string.IsNullOrEmpty(CurrentProject.FileName))
            {
                this.Text = CurrentProject.Name + " - iMeetingX";
            }
            else
            {
                this.Text = System.IO.Path.GetFileName(CurrentProject.FileName) + " - iMeetingX";
            }

            this.ribbonControl1.ApplicationCaption = this.Text;

            // update the others windows menues
            foreach (var form in IMApplicationContext.Current.RunningForms)
            {
                ((FormMain)form).updateWindowsMenu();
            }
        }

        void bciShowEntryDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            CurrentView.ViewItemCheckedChanged(bciShowEntryDetails);
        }

        void bciGroupByDate_ItemClick(object sender, ItemClickEventArgs e)
        {
            CurrentView.ViewItemCheckedChanged(bciGroupByDate);
        }

        void bbiFind_ItemClick(object sender, ItemClickEventArgs e)
        {
            CurrentView.PerformFind();
        }

        /// <summary>
        /// Keys are ignored while the backstage is visible. Otherwise Escape goes to the current
        /// view, and Handled reports whether the view used it.
        /// </summary>
        void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (backstageViewControl1.Visible)
            {
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = CurrentView.ProcessEscape();
            }
        }

        void barEditItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            IMApplicationContext.ShowTasks();
        }

        /// <summary>
        /// Options are deferred through optionsTimer, just as the file commands are, so the dialog
        /// opens outside the backstage click.
        /// </summary>
        private void bvtiOptions_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            optionsTimer.Enabled = true;
        }

        /// <summary>
        /// After the options dialog returns, an initiate view reloads its data. The updater is set
        /// to Automatic when AutomaticallyCheckForUpdates is on and to DoNothing when it is off.
        /// </summary>
        private void optionsTimer_Tick(object sender, EventArgs e)
        {
            optionsTimer.Enabled = false;

            IMOptions.ShowOptions(this, false);

            if (CurrentView is UCInitiate)
            {
                CurrentView.UpdateData();
            }

            if (Settings.Default.AutomaticallyCheckForUpdates)
            {
                this.automaticUpdater1.UpdateType = wyDay.Controls.UpdateType.Automatic;
            }
            else
            {
                this.automaticUpdater1.UpdateType = wyDay.Controls.UpdateType.DoNothing;
            }
        }

        private void btnUnregistered_Click(object sender, EventArgs e)
        {
            this.ShowBackstageView(bvtiInfo);
        }

        private void bbiBuyLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.OpenDocument("https://www.vendor.example/pricing.aspx");
        }

        private void bbiResendLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.OpenDocument("https://www.vendor.example/lost_license.aspx");
        }

        /// <summary>
        /// Lets the user pick one license file. The dialog's parent is the form that holds the
        /// backstage container, or this window when there is none, and the dialog is shown inside a
        /// DialogCenteringService scope for that parent. Cancelling leaves the license unchanged.
        /// </summary>
        private void bbiLoadLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            openFileDialog1.DefaultExt = ".imeetingxlicense";
            openFileDialog1.Filter = Utils.LocalizedString("IMLicense", "InfoPlist") + "|*.imeetingxlicense";
            openFileDialog1.Multiselect = false;
            openFileDialog1.FileName = null;

            var parentForm = recentControlItemControlContainer2.FindForm();
            if (parentForm == null)
            {
                parentForm = this;
            }

            using (DialogCenteringService h = new DialogCenteringService(parentForm))
            {
                // Show the dialog.
                DialogResult result = openFileDialog1.ShowDialog(parentForm);

                // Test result.
                if (result == DialogResult.OK)
                {
                    IMApplicationContext.LoadLicenseFile(openFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// Export is possible only with a valid license. The suggested name is the registered name
        /// passed through MakeValidFilename, followed by the extension.
        /// </summary>
        private void bbiExportLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IMApplicationContext.License.IsValid)
            {
                return;
            }

            saveFileDialog1.Filter = Utils.LocalizedString("IMLicense", "InfoPlist") + "|*.imeetingxlicense";
            saveFileDialog1.FileName = Utils.MakeValidFilename(IMApplicationContext.License.RegisteredName) + ".imeetingxlicense";

            var parentForm = recentControlItemControlContainer2.FindForm();
            if (parentForm == null)
            {
                parentForm = this;
            }

            using (DialogCenteringService h = new DialogCenteringService(parentForm))
            {
                // Show the dialog.
                DialogResult result = saveFileDialog1.ShowDialog(parentForm);

                // Test result.
                if (result == DialogResult.OK)
                {
                    IMApplicationContext.ExportLicenseFile(saveFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// Deletes the license file only after the user confirms. Uses the same parent-form
        /// fallback as loading and exporting.
        /// </summary>
        private void bbiDeleteLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            var message = Utils.LocalizedString("ConfirmDeleteMessage", "IMLicenseInfoPanelStrings");

            XtraMessageBox.SmartTextWrap = true;
            var parentForm = recentControlItemControlContainer2.FindForm();
            if (parentForm == null)
            {
                parentForm = this;
            }

            if (XtraMessageBox.Show(parentForm, message, "iMeetingX", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                IMApplicationContext.DeleteLicenseFile();
            }
        }

        /// <summary>
        /// Export and delete share one enabled state, which is on only while the license is valid.
        /// </summary>
        private void pmLicense_BeforePopup(object sender, CancelEventArgs e)
        {
            bbiExportLicense.Enabled = IMApplicationContext.License.IsValid;
            bbiDeleteLicense.Enabled = bbiExportLicense.Enabled;
        }

        private void btnBuyLicense_Click(object sender, EventArgs e)
        {
            bbiBuyLicense.PerformClick();
        }

        /// <summary>
        /// Does nothing when a valid license already exists. The progress panel stays visible until
        /// the manager raises DownloadCompleted or OnError, and both handlers hide it. The error
        /// handler also shows a localized message.
        /// </summary>
        private void btnGetFreeTrial_Click(object sender, EventArgs e)
        {
            if (IMApplicationContext.License.IsValid)
            {
                return;
            }

            progressPanel1.Visible = true;

            var manager = new IMTrialLicenseManager();

            manager.DownloadCompleted += onDownloadLicenseComplete;
            manager.OnError += onDownloadLicenseFailed;

            manager.RequestTrialLicense();
        }

        void onDownloadLicenseComplete(object sender, EventArgs e)
        {
            progressPanel1.Visible = false;
        }

        void onDownloadLicenseFailed(object sender, EventArgs e)
        {
            progressPanel1.Visible = false;

            ShowError(Utils.LocalizedString("IMLicenseDownloadFaild", Utils.ITStandardStringTable));
        }

        private void bbiFeedbackHappy_ItemClick(object sender, ItemClickEventArgs e)
        {
            IMFeedbackForm.ShowForm(this, IMFeedbackType.Happy);
        }

        private void bbiFeedbackSad_ItemClick(object sender, ItemClickEventArgs e)
        {
            IMFeedbackForm.ShowForm(this, IMFeedbackType.Sad);
        }

        private void bbiFeedbackSupport_ItemClick(object sender, ItemClickEventArgs e)
        {
            IMFeedbackForm.ShowForm(this, IMFeedbackType.Support);
        }

        private void hlLicenseAgreement_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            // Opens the agreement with the system's default handler. For a language code of "en",
            // the path is Resources\en.lproj\LicenseAgreement.pdf under the application's base
            // directory.
            Utils.OpenDocument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Resources\" + Utils.CurrentLanguageCode + ".lproj\\LicenseAgreement.pdf"));
        }

        private void hlblVersionCommand_Click(object sender, EventArgs e)
        {
            // The backstage is closed before the forced update check, so the updater's own UI is
            // not covered by it.
            ribbonControl1.HideApplicationButtonContentControl();

            automaticUpdater1.ForceCheckForUpdate(true);
        }

        private void automaticUpdater1_UpToDate(object sender, SuccessArgs e)
        {
        }

        /// <summary>
        /// The updater installs only if CanCloseWindow allows it. In that case CloseForUpdate runs
        /// first and the install goes on. Otherwise the install is cancelled.
        /// </summary>
        private void automaticUpdater1_BeforeInstalling(object sender, BeforeArgs e)
        {
            if (CanCloseWindow())
            {
                CloseForUpdate();
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void automaticUpdater1_CloseAppNow(object sender, EventArgs e)
        {
            _closeForUpdate = false;
            ForceClose();
        }

        /// <summary>
        /// Only a right click on a tab header opens pmTabs, at the mouse's screen position. The hit
        /// test needs client coordinates, so the position is converted first. Right clicks
        /// elsewhere on the tab control are ignored.
        /// </summary>
        void tcFiles_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var tc = sender as XtraTabControl;
                var p = Control.MousePosition;
                if (tc.CalcHitInfo(tc.PointToClient(p)).HitTest == XtraTabHitTest.PageHeader)
                {
                    pmTabs.ShowPopup(p);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and adds up the sizes of all files in the attachments folder
        /// under local application data, including subfolders. e.Result is set to 0 first, so a
        /// missing folder reports 0 bytes.
        /// </summary>
        private void sumFilesWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var attachmentFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "iMeetingX\\Attachments\\");
            long result = 0;

            e.Result = result;

            if (!System.IO.Directory.Exists(attachmentFolder))
            {
                return;
            }

            System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(attachmentFolder);

            var files = folder.GetFiles("*.*", System.IO.SearchOption.AllDirectories);
            foreach (var f in files)
            {
                result += f.Length;
            }

            e.Result = result;
        }

        /// <summary>
        /// Runs back on the UI thread and replaces the calculating text with the byte count
        /// formatted by Utils.BytesToString.
        /// </summary>
        private void sumFilesWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var result = (long)e.Result;

            lblAttachmentsInfoData.Text = Utils.BytesToString(result);
        }

        /// <summary>
        /// Turns a sort key into its position in cbEntriesAppearanceSortField, and sortKey below
        /// does the reverse. The two methods must list the same eight keys in the same order,
        /// spelled the same, including "responsibleName". Unknown keys give index 0.
        /// </summary>
        int sortFieldIndex(string fieldName)
        {
            if (fieldName == "uid")
            {
                return 0;
            }
            if (fieldName == "type")
            {
                return 1;
            }
            if (fieldName == "title")
            {
                return 2;
            }
            if (fieldName == "responsibleName")
            {
                return 3;
            }
            if (fieldName == "priority")
            {
                return 4;
            }
            if (fieldName == "startDate")
            {
                return 5;
            }
            if (fieldName == "dueDate")
            {
                return 6;
            }
            if (fieldName == "state")
            {
                return 7;
            }
            return 0;
        }

        /// <summary>
        /// An index outside 0 to 7, such as -1 when nothing is selected, falls back to "uid".
        /// </summary>
        string sortKey(int index)
        {
            if (index == 0)
            {
                return "uid";
            }
            if (index == 1)
            {
                return "type";
            }
            if (index == 2)
            {
                return "title";
            }
            if (index == 3)
            {
                return "responsibleName";
            }
            if (index == 4)
            {
                return "priority";
            }
            if (index == 5)
            {
                return "startDate";
            }
            if (index == 6)
            {
                return "dueDate";
            }
            if (index == 7)
            {
                return "state";
            }
            return "uid";
        }

        /// <summary>
        /// Fills the popup from the perform view's current settings. Direction index 0 means
        /// ascending and 1 means descending. Each max-lines editor shows a value and is enabled
        /// only while its show option is checked. Otherwise it is cleared and disabled.
        /// </summary>
        private void pccEntriesAppearance_Popup(object sender, EventArgs e)
        {
            if (CurrentProject == null)
            {
                return;
            }
            if (!(CurrentView is UCPerform))
            {
                return;
            }
            var currentPerform = (UCPerform)CurrentView;

            // Setting these controls raises their change handlers. Each handler writes back only a
            // value that differs from the view's, so filling the popup does not push the same
            // settings back.
            cbEntriesAppearanceSortField.SelectedIndex = sortFieldIndex(currentPerform.EntriesSortKey);
            cbEntriesAppearanceSortDirection.SelectedIndex = currentPerform.EntriesSortAscending ? 0 : 1;
            cbEntriesAppearanceShowWholeTitle.Checked = currentPerform.EntriesShowWholeTitle;
            cbEntriesAppearanceGroupByDate.Checked = currentPerform.EntriesGroupByDate;
            cbEntriesAppearanceShowDescription.Checked = currentPerform.EntriesShowDescription;
            cbEntriesAppearanceShowMeetings.Checked = currentPerform.EntriesShowMeetings;

            if (cbEntriesAppearanceShowDescription.Checked)
            {
                edtEntriesAppearanceMaxLinesDescription.EditValue = currentPerform.EntriesMaxDescriptionLines;
                edtEntriesAppearanceMaxLinesDescription.Enabled = true;
            }
            else
            {
                edtEntriesAppearanceMaxLinesDescription.EditValue = null;
                edtEntriesAppearanceMaxLinesDescription.Enabled = false;
            }
            if (cbEntriesAppearanceShowMeetings.Checked)
            {
                edtEntriesAppearanceMaxLinesMeeting.EditValue = currentPerform.EntriesMaxMeetings;
                edtEntriesAppearanceMaxLinesMeeting.Enabled = true;
            }
            else
            {
                edtEntriesAppearanceMaxLinesMeeting.EditValue = null;
                edtEntriesAppearanceMaxLinesMeeting.Enabled = false;
            }
        }

        private void cbEntriesAppearanceSortField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentProject == null)
            {
                return;
            }
            if (!(CurrentView is UCPerform))
            {
                return;
            }
            var currentPerform = (UCPerform)CurrentView;

            var newIndex = cbEntriesAppearanceSortField.SelectedIndex;
            // Comparing with the view's current key skips the write when nothing changed, as
            // happens while pccEntriesAppearance_Popup fills the combo.
            if (newIndex != sortFieldIndex(currentPerform.EntriesSortKey))
            {
                currentPerform.EntriesSortKey = sortKey(newIndex);
            }
        }

        private void cbEntriesAppearanceSortDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentProject == null)
            {
                return;
            }
            if (!(CurrentView is UCPerform))
            {
                return;
            }
            var currentPerform = (UCPerform)CurrentView;

            // Index 0 means ascending, so the bool is true for ascending and false for descending.
            var newIndex = cbEntriesAppearanceSortDirection.SelectedIndex == 0;
            if (newIndex != currentPerform.EntriesSortAscending)
            {
                currentPerform.EntriesSortAscending = newIndex;
            }
        }

        private void cbEntriesAppearanceGroupByDate_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentProject == null)
            {
                return;
            }
            if (!(CurrentView is UCPerform))
            {
                return;
            }
            var currentPerform = (UCPerform)CurrentView;

            // The sender is the CheckEdit that raised the event. Its state is written to the view
            // only when it differs.
            var newValue = (sender as CheckEdit).Checked;
            if (newValue != currentPerform.EntriesGroupByDate)
            {
                currentPerform.EntriesGroupByDate = newValue;
            }
        }

        private void cbEntriesAppearanceShowWholeTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentProject == null)
            {
                return;
            }
            if (!(CurrentView is UCPerform))
            {
                return;
            }
            var currentPerform = (UCPerform)CurrentView;

            // Written only on a real change, for the same reason as the other appearance handlers.
            var newValue = (sender as CheckEdit).Checked;
            if (newValue != currentPerform.EntriesShowWholeTitle)
            {
                currentPerform.EntriesShowWholeTitle = newValue;
            }
        }
    }
}
