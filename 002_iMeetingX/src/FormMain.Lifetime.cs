/*
 * Runs the main meeting-management window: the constructor registers the form with the shared
 * application context, creates one empty project and the four workspace views, translates every
 * ribbon, backstage, licence and updater caption, and picks the update mode from the user
 * settings. Licence and background-task changes can be raised on any thread. The two handlers for
 * them move the work onto the UI thread before they update the status labels, buttons and activity
 * indicator. On close, the form unsubscribes from everything it hooked and leaves the shared form
 * list. When no window remains, it may empty the cached attachments folder and then end the
 * message loop or kill the process.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using iMeetingX.Gui;
using iMeetingX.Gui.Helpers;
using iMeetingX.Gui.Views;
using Ionic.Zlib;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using iMeetingX.DataModel;
using System;
using System.Resources;
using wyDay.Controls;

namespace iMeetingX
{
    /// <summary>
    /// Main window of the application.
    /// Combines a tabbed workspace with a ribbon and status bar.
    /// </summary>
    public partial class FormMain : RibbonForm
    {
        #region Constructor
        /// <summary>
        /// Create. Initialize main window.
        /// </summary>
        public FormMain()
        {            
            // Everything is hooked up only when an application context exists, and OnClosed
            // unhooks it behind the same null check. Adding the form to the shared form list is
            // what lets OnClosed detect that the last window has gone, because it checks whether
            // that list is empty.
            if(IMApplicationContext.Current != null) {
                IMApplicationContext.Forms.NumberOfFormsDidChange += new EventHandler(onNumberOfFormsDidChange);
                IMApplicationContext.Current.OnLicenseDidChange += new EventHandler(licenseDidChange);
                IMApplicationContext.Current.OnActivityChanged += new EventHandler(activityDidChange);
                IMApplicationContext.Forms.Add(this);
            }

            _defaultDragDescription = null;

            // Holds exactly four views, filled later in ribbon order: index 0 Initiate, 1 Plan, 2
            // Perform, 3 Archive.
            _views = new UCBase[4];

            // Each window starts with a single new project. Its change and undo handlers are
            // attached before the designer controls exist, so those handlers can fire before the
            // form's controls are created.
            _projects = new List<IMProject>();
            IMProject project = new IMProject();            
            _projects.Add(project);
            project.ProjectPropsDidChanged += new IMEventHandler(onProjectPropsDidChange);
            project.BeforeUndo += new IMUndoEventHandler(onProjectBeforeUndo);

            // Every designer-created control is assigned here, so no label, button or panel may be
            // touched above this call.
            InitializeComponent();

            // The project name appears in both the title label and the single file tab. The tab
            // header itself is hidden, so the tab only serves as a container.
            lblProjectTitle.Text = project.Name;
            tpFile.Text = lblProjectTitle.Text;
            tcFiles.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            this.updateProjectTitle();
            this.updateWindowsMenu();

            // The order of these assignments must match the index used by showView and stored in
            // the project's display configuration.
            _views[0] = new UCInitiate();
            _views[1] = new UCPlan();
            _views[2] = new UCPerform();
            _views[3] = new UCArchive();
            // The print and documents panels are created in code rather than by the designer, and
            // each gets a back-reference to this form. The open panel already exists from the
            // designer, so it only receives the reference.
            ucPrint1 = new UCPrint();
            ucPrint1.MainForm = this;
            ucDocuments1 = new UCDocuments();
            ucDocuments1.MainForm = this;
            ucOpen1.MainForm = this;

            // The backstage starts on the Info tab, and both the pending and the current tab point
            // at it.
            _commandToExecute = null;
            _tabToSelect = bvtiInfo;
            _currentTab = bvtiInfo;

            // Set icon to null in Designer will be ignored...
            beiActivity.ImageOptions.Image = null;
            ((RepositoryItemMarqueeProgressBar)beiActivity.Edit).Stopped = true;
            
            // Translation:
            bciInitiate.Caption = Utils.LocalizedString("Initiating", Utils.ITStandardStringTable);
            bciPlan.Caption = Utils.LocalizedString("Plan", Utils.ITStandardStringTable);
            bciPerform.Caption = Utils.LocalizedString("Perform", Utils.ITStandardStringTable);
            bciArchive.Caption = Utils.LocalizedString("Archive", Utils.ITStandardStringTable);
            
            bbiPaste.Caption = Utils.LocalizedString("Paste", "MainMenuStrings");
            bbiCopy.Caption = Utils.LocalizedString("Copy", "MainMenuStrings");
            bbiCut.Caption = Utils.LocalizedString("Cut", "MainMenuStrings");
            bbiSave.Caption = Utils.LocalizedString("Save", "MainMenuStrings");
            // Clearing the caption leaves the feedback menu as an icon-only item, so its text is
            // shown only through the hint.
            barSubItem1.Caption = null;
            barSubItem1.Hint = Utils.LocalizedString("ProvideFeedback", Utils.ITStandardStringTable);
            bbiCollectWindows.Caption = Utils.LocalizedString("CollectWindows", "MainMenuStrings");
            bliWindows.Caption = Utils.LocalizedString("ChangeWindow", "MainMenuStrings");
            bbiSaveWorkspace.Caption = Utils.LocalizedString("SaveWorkspaceAsDefault", "MainMenuStrings");
            bbiResetWorkspace.Caption = Utils.LocalizedString("ResetWorkspace", "MainMenuStrings");

            bvtiInfo.Caption = Utils.LocalizedString("Info", "MainMenuStrings");
            // Backstage tab captions reuse the menu strings but drop the ellipsis, so a menu entry
            // such as "Open..." is shown as "Open".
            bvtiNew.Caption = Utils.LocalizedString("New", "MainMenuStrings").Replace("...", "");
            bvtiOpen.Caption = Utils.LocalizedString("Open", "MainMenuStrings").Replace("...", "");
            bvtiSave.Caption = Utils.LocalizedString("Save", "MainMenuStrings").Replace("...", "");
            bvtiSaveAs.Caption = Utils.LocalizedString("SaveAs", "MainMenuStrings").Replace("...", "");
            bvtiPrint.Caption = Utils.LocalizedString("Print", "MainMenuStrings").Replace("...", "");
            bvtiDocuments.Caption = Utils.LocalizedString("Appearance", "MainMenuStrings");
            bvtiOptions.Caption = Utils.LocalizedString("Options", "MainMenuStrings").Replace("...", "");
            bvtiClose.Caption = Utils.LocalizedString("Close", "MainMenuStrings");

            ribbonControl1.ApplicationButtonText = Utils.LocalizedString("File", Utils.ITStandardStringTable);
            rpHome.Text = Utils.LocalizedString("Home", Utils.ITStandardStringTable);
            rpWindow.Text = Utils.LocalizedString("Window", Utils.ITStandardStringTable);
            bciNavAreaVisible.Caption = Utils.LocalizedString("Sidebar", Utils.ITStandardStringTable);
            bciNavAreaVisible.Hint = Utils.LocalizedString("HideShowSidePane", Utils.ITStandardStringTable);
            bbiOpenTabInNewWindow.Caption = Utils.LocalizedString("OpenInNewWindow", Utils.ITStandardStringTable);
            
            bbiInitiateAddItem.Caption = Utils.LocalizedString("Add", Utils.ITStandardStringTable);
            bbiPlanAddItem.Caption = Utils.LocalizedString("Add", Utils.ITStandardStringTable);
            bbiPerformAddItem.Caption = Utils.LocalizedString("Add", Utils.ITStandardStringTable);
            bbiInitiateAddItem.Hint = Utils.LocalizedString("InitiateAddBtnTooltip", Utils.ITStandardStringTable);
            bbiPlanAddItem.Hint = Utils.LocalizedString("PlanAddBtnTooltip", Utils.ITStandardStringTable);
            bbiPerformAddItem.Hint = Utils.LocalizedString("PerformAddBtnTooltip", Utils.ITStandardStringTable);
            bbiInitAddParticipant.Caption = Utils.LocalizedString("AddParticipant", Utils.ITStandardStringTable);
            bbiInitAddGroup.Caption = Utils.LocalizedString("AddGroup", Utils.ITStandardStringTable);
            bbiInitAddMeetingType.Caption = Utils.LocalizedString("AddMeetingType", Utils.ITStandardStringTable);
            bbiInitAddAttachment.Caption = Utils.LocalizedString("AddAttachment", Utils.ITStandardStringTable);

            bbiPlanAddMeeting.Caption = Utils.LocalizedString("AddMeeting", Utils.ITStandardStringTable);
            bbiPlanAddTemplate.Caption = Utils.LocalizedString("AddTemplate", Utils.ITStandardStringTable);
            bbiPlanAddMeetingParticipant.Caption = Utils.LocalizedString("AddMeetingParticipant", Utils.ITStandardStringTable);
            bbiPlanAddMeetingObjective.Caption = Utils.LocalizedString("AddMeetingObjective", Utils.ITStandardStringTable);
            bbiPlanAddMeetingAgendaItem.Caption = Utils.LocalizedString("AddMeetingAgendaItem", Utils.ITStandardStringTable);
            bbiPlanAddMeetingAttachment.Caption = Utils.LocalizedString("AddMeetingAttachment", Utils.ITStandardStringTable);

            bbiPrintInvitations.Caption = Utils.LocalizedString("PrintMeetingInvitation", "IMPlanViewStrings");
            bbiSendInvitations.Caption = Utils.LocalizedString("SendMeetingInvitation", "IMPlanViewStrings");

            bbiPerformAddActionItem.Caption = Utils.LocalizedString("AddActionItem", Utils.ITStandardStringTable);
            bbiPerformAddDecision.Caption = Utils.LocalizedString("AddDecision", Utils.ITStandardStringTable);
            bbiPerformAddNote.Caption = Utils.LocalizedString("AddNote", Utils.ITStandardStringTable);
            bbiPerformAddRequirement.Caption = Utils.LocalizedString("AddRequirement", Utils.ITStandardStringTable);
            bbiPerformAddFilter.Caption = Utils.LocalizedString("AddFilter", Utils.ITStandardStringTable);
            bbiArchive.Caption = Utils.LocalizedString("CloseMeeting", "IMPerformViewStrings");
            bbiPrintMeetingMinutes.Caption = Utils.LocalizedString("PrintMeetingMinutes", "IMPerformViewStrings");
            bbiSendMeetingMinutes.Caption = Utils.LocalizedString("SendMeetingMinutes", "IMPerformViewStrings");
            
            bciShowEntryDetails.Caption = Utils.LocalizedString("DetailArea", "IMPerformViewStrings");
            bciShowEntryDetails.Hint = Utils.LocalizedString("DetailAreaButtonTooltip", "IMPerformViewStrings");
            bbiEntriesAppearance.Caption = Utils.LocalizedString("Appearence", "IMPerformViewStrings");
            bbiEntriesAppearance.Hint = Utils.LocalizedString("AppearenceButtonTooltip", "IMPerformViewStrings");
            bbiFind.Caption = Utils.LocalizedString("Find", Utils.ITStandardStringTable);

            bbiFeedbackHappy.Caption = Utils.LocalizedString("TellUsWhatYouLike", Utils.ITStandardStringTable);
            bbiFeedbackSad.Caption = Utils.LocalizedString("TellUsWhatCanBeBetter", Utils.ITStandardStringTable);
            bbiFeedbackSupport.Caption = Utils.LocalizedString("SupportRequest", Utils.ITStandardStringTable);
            hlHelp.Caption = Utils.LocalizedString("iMeetingXHelp", "MainMenuStrings");
            rlFAQs.Caption = Utils.LocalizedString("FAQs", "MainMenuStrings");
            rlWhatsNew.Caption = Utils.LocalizedString("WhatsNewInIMeetingX", "MainMenuStrings");
            hlResendLicense.Caption = Utils.LocalizedString("ResendLicense", "IMLicenseInfoPanelStrings").Replace("...", "");
            hlServiceAndSupport.Caption = Utils.LocalizedString("ServiceAndSupport", "MainMenuStrings");
            hlLicenseAgreement.Caption = Utils.LocalizedString("LicenseAgreement", "IMAboutPanelStrings");
            // The version shown is the program assembly's four-part version number, appended after
            // the translated label and a space.
            lblVersion.Text = Utils.LocalizedString("Version", "IMAboutPanelStrings") + " " + typeof(FormMain).Assembly.GetName().Version.ToString();
            lblInfo.Text = Utils.LocalizedString("InfoText", "IMAboutPanelStrings");
            hlblVersionCommand.Text = Utils.LocalizedString("CheckForUpdatesMenu", "Updater");

            lblLicenseInfoHeader.Text = Utils.LocalizedString("WindowTitle", "IMLicenseInfoPanelStrings");
            // The field labels get a trailing colon in code, so the translated strings must not
            // already contain one.
            lblLicenseInfoTypeLabel.Text = Utils.LocalizedString("LabelLicenseType", "IMLicenseInfoPanelStrings") + ":";
            lblLicenseInfoInfoLabel.Text = Utils.LocalizedString("LabelLinceseInfo", "IMLicenseInfoPanelStrings") + ":";
            lblLicenseInfoExpiresLabel.Text = Utils.LocalizedString("LabelExpires", "IMLicenseInfoPanelStrings") + ":";
            lblLicenseInstallInfo.Text = Utils.LocalizedString("LabelInstallInfo", "IMLicenseInfoPanelStrings");
            btnBuyLicense.Text = Utils.LocalizedString("BuyLicense", "IMLicenseInfoPanelStrings");
            btnGetFreeTrial.Text = Utils.LocalizedString("GetFreeTrial", "IMLicenseInfoPanelStrings");
            this.progressPanel1.Description = Utils.LocalizedString("Loading", Utils.ITStandardStringTable);

            bbiBuyLicense.Caption = Utils.LocalizedString("BuyLicense", "IMLicenseInfoPanelStrings");
            bbiResendLicense.Caption = Utils.LocalizedString("ResendLicense", "IMLicenseInfoPanelStrings");
            bbiLoadLicense.Caption = Utils.LocalizedString("LoadLicenseFile", "IMLicenseInfoPanelStrings");
            bbiExportLicense.Caption = Utils.LocalizedString("ExportLicenseFile", "IMLicenseInfoPanelStrings");
            bbiDeleteLicense.Caption = Utils.LocalizedString("DeleteLicense", "IMLicenseInfoPanelStrings");

            lblAttachmentsInfoTitle.Text = Utils.LocalizedString("StorageInfoTitle", Utils.ITStandardStringTable);
            lblAttachmentsInfoLabel.Text = Utils.LocalizedString("StorageInfoLabel", Utils.ITStandardStringTable) + ":";
            cbClearAttachmentFolder.Text = Utils.LocalizedString("StorageInfoButtonClear", Utils.ITStandardStringTable);
            // The clear-on-exit choice always starts unchecked in every new window. It is read
            // only in OnClosed, and only when this is the last window to close.
            cbClearAttachmentFolder.Checked = false;

            // This starting caption matches the zero-task branch of activityDidChange, so the
            // indicator looks the same before and after the first activity event.
            beiActivity.Caption = Utils.LocalizedString("NoActivities", "IMActivityListPopoverStrings");
            beiActivity.Hint = Utils.LocalizedString("BackgroundActivities", Utils.ITStandardStringTable);

            lblEntriesAppearanceSort.Text = Utils.LocalizedString("AppearenceSortLabel", "IMPerformViewStrings");
            lblEntriesAppearanceOptions.Text = Utils.LocalizedString("AppearenceOptionsLabel", "IMPerformViewStrings");
            lblEntriesAppearanceMaxLines1.Text = Utils.LocalizedString("AppearenceMaxLinesLabel", "IMPerformViewStrings");
            lblEntriesAppearanceMaxLines2.Text = Utils.LocalizedString("AppearenceMaxLinesLabel", "IMPerformViewStrings");
            cbEntriesAppearanceGroupByDate.Text = Utils.LocalizedString("AppearenceGroupByDate", "IMPerformViewStrings");
            cbEntriesAppearanceShowWholeTitle.Text = Utils.LocalizedString("AppearenceShowWholeTitle", "IMPerformViewStrings");
            cbEntriesAppearanceShowDescription.Text = Utils.LocalizedString("AppearenceShowDescription", "IMPerformViewStrings");
            cbEntriesAppearanceShowMeetings.Text = Utils.LocalizedString("AppearenceShowMeetings", "IMPerformViewStrings");

            // The designer's items are cleared first so that the list is not doubled. The position
            // of each item is its sort-field index: 0 ID, 1 Type, 2 Title, 3 Responsible, 4
            // Priority, 5 StartDate, 6 DueDate, 7 State.
            cbEntriesAppearanceSortField.Properties.Items.Clear();
            cbEntriesAppearanceSortField.Properties.Items.Add(Utils.LocalizedString("SortFieldID", "IMPerformViewStrings"));
            cbEntriesAppearanceSortField.Properties.Items.Add(Utils.LocalizedString("SortFieldType", "IMPerformViewStrings"));
            cbEntriesAppearanceSortField.Properties.Items.Add(Utils.LocalizedString("SortFieldTitle", "IMPerformViewStrings"));
            cbEntriesAppearanceSortField.Properties.Items.Add(Utils.LocalizedString("SortFieldResponsible", "IMPerformViewStrings"));
            cbEntriesAppearanceSortField.Properties.Items.Add(Utils.LocalizedString("SortFieldPriority", "IMPerformViewStrings"));
            cbEntriesAppearanceSortField.Properties.Items.Add(Utils.LocalizedString("SortFieldStartDate", "IMPerformViewStrings"));
            cbEntriesAppearanceSortField.Properties.Items.Add(Utils.LocalizedString("SortFieldDueDate", "IMPerformViewStrings"));
            cbEntriesAppearanceSortField.Properties.Items.Add(Utils.LocalizedString("SortFieldState", "IMPerformViewStrings"));

            // Index 0 is ascending and index 1 is descending, so anything that stores the selected
            // index depends on this order.
            cbEntriesAppearanceSortDirection.Properties.Items.Clear();
            cbEntriesAppearanceSortDirection.Properties.Items.Add(Utils.LocalizedString("AppearenceDirectionAscending", "IMPerformViewStrings"));
            cbEntriesAppearanceSortDirection.Properties.Items.Add(Utils.LocalizedString("AppearenceDirectionDescending", "IMPerformViewStrings"));
            
            // Update Translation
            this.automaticUpdater1.Translation.CheckForUpdatesMenu = Utils.LocalizedString("CheckForUpdatesMenu", "Updater");
            // All updater texts come from the "Updater" string table, and each resource key is
            // spelled exactly like the Translation property it fills.
            this.automaticUpdater1.Translation.DownloadUpdateMenu = Utils.LocalizedString("DownloadUpdateMenu", "Updater");
            this.automaticUpdater1.Translation.InstallUpdateMenu = Utils.LocalizedString("InstallUpdateMenu", "Updater");
            this.automaticUpdater1.Translation.CancelUpdatingMenu = Utils.LocalizedString("CancelUpdatingMenu", "Updater");
            this.automaticUpdater1.Translation.CancelCheckingMenu = Utils.LocalizedString("CancelCheckingMenu", "Updater");
            this.automaticUpdater1.Translation.HideMenu = Utils.LocalizedString("HideMenu", "Updater");
            this.automaticUpdater1.Translation.ViewChangesMenu = Utils.LocalizedString("ViewChangesMenu", "Updater");
            this.automaticUpdater1.Translation.PrematureExitTitle = Utils.LocalizedString("PrematureExitTitle", "Updater");
            this.automaticUpdater1.Translation.PrematureExitMessage = Utils.LocalizedString("PrematureExitMessage", "Updater");
            this.automaticUpdater1.Translation.StopChecking = Utils.LocalizedString("StopChecking", "Updater");
            this.automaticUpdater1.Translation.StopDownloading = Utils.LocalizedString("StopDownloading", "Updater");
            this.automaticUpdater1.Translation.StopExtracting = Utils.LocalizedString("StopExtracting", "Updater");
            this.automaticUpdater1.Translation.TryAgainLater = Utils.LocalizedString("TryAgainLater", "Updater");
            this.automaticUpdater1.Translation.TryAgainNow = Utils.LocalizedString("TryAgainNow", "Updater");
            this.automaticUpdater1.Translation.ViewError = Utils.LocalizedString("ViewError", "Updater");
            this.automaticUpdater1.Translation.CloseButton = Utils.LocalizedString("CloseButton", "Updater");
            this.automaticUpdater1.Translation.ErrorTitle = Utils.LocalizedString("ErrorTitle", "Updater");
            this.automaticUpdater1.Translation.UpdateNowButton = Utils.LocalizedString("UpdateNowButton", "Updater");
            this.automaticUpdater1.Translation.ChangesInVersion = Utils.LocalizedString("ChangesInVersion", "Updater");
            this.automaticUpdater1.Translation.FailedToCheck = Utils.LocalizedString("FailedToCheck", "Updater");
            this.automaticUpdater1.Translation.FailedToDownload = Utils.LocalizedString("FailedToDownload", "Updater");
            this.automaticUpdater1.Translation.FailedToExtract = Utils.LocalizedString("FailedToExtract", "Updater");
            this.automaticUpdater1.Translation.Checking = Utils.LocalizedString("Checking", "Updater");
            this.automaticUpdater1.Translation.Downloading = Utils.LocalizedString("Downloading", "Updater");
            this.automaticUpdater1.Translation.Extracting = Utils.LocalizedString("Extracting", "Updater");
            this.automaticUpdater1.Translation.UpdateAvailable = Utils.LocalizedString("UpdateAvailable", "Updater");
            this.automaticUpdater1.Translation.InstallOnNextStart = Utils.LocalizedString("InstallOnNextStart", "Updater");
            this.automaticUpdater1.Translation.AlreadyUpToDate = Utils.LocalizedString("AlreadyUpToDate", "Updater");
            this.automaticUpdater1.Translation.SuccessfullyUpdated = Utils.LocalizedString("SuccessfullyUpdated", "Updater");
            this.automaticUpdater1.Translation.UpdateFailed = Utils.LocalizedString("UpdateFailed", "Updater");
            // Update Mode
            if (iMeetingX.Properties.Settings.Default.AutomaticallyCheckForUpdates)
            {
                // Automatic mode lets the updater check on its own. DoNothing leaves checking to
                // the user's explicit command in the About area.
                this.automaticUpdater1.UpdateType = wyDay.Controls.UpdateType.Automatic;
            }
            else
            {
                // Off
                this.automaticUpdater1.UpdateType = wyDay.Controls.UpdateType.DoNothing;
            }

            // Update license info:            
            licenseDidChange(IMApplicationContext.Current, EventArgs.Empty);
            // Application.Idle is a static event, so it holds a reference to this form until
            // OnClosed removes the handler again. The licence handler called just above has
            // already filled the licence panel and hidden the loading panel.
            Application.Idle += new EventHandler(Application_Idle);

            // The view shown first comes from the project's stored display configuration, which
            // for a brand-new project is its default index.
            showView(project.DisplayConfig.CurrentViewIndex);
            // Runs last, after the window and its views are fully set up.
            IMNewsManager.Default.Init();
        }
        /// <summary>
        /// Adds an extended window style bit to the creation parameters, so it takes effect when
        /// the window handle is created rather than afterwards.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x2000000; // double buffer
                return cp;
            }
        }
        #endregion
        #region LicenseChanged
        /// <summary>
        /// Refreshes the licence panel and the unregistered button from the current licence. It is
        /// called once from the constructor and afterwards whenever the context reports a change,
        /// possibly from a worker thread.
        /// </summary>
        private void licenseDidChange(object sender, EventArgs e)
        {
            // Invoke blocks until the UI thread has run the same method again. The early return
            // stops the worker-thread call from touching controls itself.
            if (this.InvokeRequired)
            {
                // Marshall this call to UI-Thread
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.licenseDidChange(sender, e);
                }));
                return;
            }

            // The loading panel stays visible until licence data has been shown at least once.
            this.progressPanel1.Visible = false;
            IMLicense license = IMApplicationContext.License;

            lblLicenseInfoTitle.Text = license.LocalizedLicenseTitleString;
            lblLicenseInfoType.Text = license.LocalizedLicenseTypeString;
            lblLicenseInfoInfo.Text = license.LocalizedLicenseInfoString;
            lblLicenseInfoExpires.Text = license.LocalizedExpiresString;

            btnUnregistered.Text = license.LocalizedLicenseTitleString;
            // The button shows for any licence type that orders before Trial, and for any expired
            // licence. For example, an expired trial shows it, while a running trial hides it. The
            // free-trial button shows whenever the licence is not valid.
            btnUnregistered.Visible = license.LicenseType < LicenseType.Trial || license.IsExpired;
            btnGetFreeTrial.Visible = !license.IsValid;
            // Right-aligns the button inside the panel with a two-pixel gap. For example, with a
            // panel right edge of 800 and a button width of 120, Left becomes 678. Its position is
            // recomputed on each change because the caption, and so the width, can change.
            if (btnUnregistered.Visible)
                btnUnregistered.Left = this.panelControl1.Right - this.btnUnregistered.Width - 2;
        }
        #endregion

        #region ActivityChanged
        /// <summary>
        /// Updates the status-bar activity item from the context's task counters, marshalling to
        /// the UI thread first just as the licence handler does.
        /// </summary>
        private void activityDidChange(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Marshall this call to UI-Thread
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        this.activityDidChange(sender, e);
                    }));
                return;
            }

            // Any task with errors overrides the count. The caption becomes the error text, the
            // warning icon appears, the marquee stops, and the method returns before the count
            // captions are set.
            if (IMApplicationContext.Current.TasksWithErrors > 0)
            {
                beiActivity.Caption = Utils.LocalizedString("Error", "IMActivityListPopoverStrings");
                beiActivity.ImageOptions.Image = global::iMeetingX.Properties.Resources.WarningIcon;
                ((RepositoryItemMarqueeProgressBar)beiActivity.Edit).Stopped = true;
                return;
            }

            // The caption uses singular or plural wording: one task gives "1 Activity", three give
            // "3 Activities", and zero falls back to the no-activities text.
            if (IMApplicationContext.Tasks.Count == 1)
            {
                beiActivity.Caption = $"{IMApplicationContext.Tasks.Count} {Utils.LocalizedString("Activity", "IMActivityListPopoverStrings")}";
            }
            else if (IMApplicationContext.Tasks.Count > 1)
            {
                beiActivity.Caption = $"{IMApplicationContext.Tasks.Count} {Utils.LocalizedString("Activities", "IMActivityListPopoverStrings")}";
            }
            else
            {
                beiActivity.Caption = Utils.LocalizedString("NoActivities", "IMActivityListPopoverStrings");
            }
            // The marquee animates only while at least one task is waiting. Once the waiting count
            // drops to zero it stops, even if finished tasks remain in the list.
            beiActivity.ImageOptions.Image = IMApplicationContext.Current.TasksWithErrors > 0 ? global::iMeetingX.Properties.Resources.WarningIcon : null;
            ((RepositoryItemMarqueeProgressBar)beiActivity.Edit).Stopped = IMApplicationContext.Current.TasksWaiting == 0;
        }        
        #endregion

        #region ShowMode

        /// <summary>
        /// Tells DevExpress to show the form only after its initialization has completed, so the
        /// heavy constructor work is not painted step by step.
        /// </summary>
        protected override DevExpress.XtraEditors.FormShowMode ShowMode
        {
            get { return DevExpress.XtraEditors.FormShowMode.AfterInitialization; }
        }
        #endregion
        #region Various events

        // Called after closed
        protected override void OnClosed(EventArgs e)
        {
            // The base call runs first and raises the Closed event, before any cleanup or exit
            // decision.
            base.OnClosed(e);
            // Removing the idle handler releases the static reference taken in the constructor.
            Application.Idle -= new EventHandler(Application_Idle);
            // A forced close skips project cleanup, because that path ends by killing the process
            // anyway.
            if (!_forceClose)
            {
                foreach (IMProject p in _projects)
                    p.DoCleanup();
            }
            // Removing the form from the shared list must happen before the count check below, or
            // the last window would never see the count reach zero.
            if (IMApplicationContext.Current != null)
            {
                IMApplicationContext.Current.OnLicenseDidChange -= new EventHandler(licenseDidChange);
                IMApplicationContext.Current.OnActivityChanged -= new EventHandler(activityDidChange);
                IMApplicationContext.Forms.NumberOfFormsDidChange -= new EventHandler(onNumberOfFormsDidChange);
                IMApplicationContext.Forms.Remove(this);
            }

            // A close made for an update stops here, so neither the attachment cleanup nor the
            // exit logic runs. The updater decides what happens next.
            if (_closeForUpdate)
            {
                return;
            }

            // Only the last window to close runs the exit path, and it uses that window's own
            // checkbox state.
            if (IMApplicationContext.Forms.Count == 0)
            {
                // The folder is fixed under the user's local application data as
                // iMeetingX\Attachments. Only its contents are removed, while the folder itself
                // stays.
                if (cbClearAttachmentFolder.Checked)
                {
                    //Clear Attachments Folder on Exit
                    string AttachmentsFolder = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"iMeetingX\Attachments\");
                    if (Directory.Exists(AttachmentsFolder))
                    {
                        _empyDirectory(AttachmentsFolder);
                    }
                }
                // A forced close ends the process at once with Kill, with no further shutdown
                // code. Otherwise ExitThread ends the application context's message loop, which
                // lets Application.Run return normally.
                if (_forceClose)
                {
                    Process.GetCurrentProcess().Kill();
                }
                else
                {
                    // All windows are gone, exit (without the need to destruct all windows and files correctly):
                    IMApplicationContext.Current.ExitThread();
                }
            }
        }
        /// <summary>
        /// Empties a directory depth-first. Files go first, then each subdirectory is emptied
        /// recursively and then deleted; the directory passed in is never deleted itself. For
        /// example, for Attachments\a\b\x.pdf it deletes x.pdf, then b, then a, and leaves
        /// Attachments.
        /// </summary>
        private void _empyDirectory(string path)
        {
            foreach (string f in Directory.GetFiles(path))
            {
                // A locked or read-only file is skipped silently, so one failure does not stop the
                // rest of the cleanup.
                try
                {
                    File.Delete(f);
                }
                catch { }
            }

            foreach (string d in Directory.GetDirectories(path))
            {
                _empyDirectory(d);
                // Directory.Delete without the recursive flag fails on a non-empty folder. If a
                // file inside survived, this delete throws, the error is swallowed, and that
                // folder is left in place.
                try
                {
                    Directory.Delete(d);
                }
                catch { }
            }
        }
        #endregion
    }
}
