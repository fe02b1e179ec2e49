// Stand-in for the wyDay AutomaticUpdater control (an update service that is not here): it holds its
// settings and texts, and a check reports "up to date" (UpToDate event, text shown on the control).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace wyDay.Controls
{
    public enum UpdateType { Automatic, CheckAndDownload, DoNothing }

    public class BeforeArgs : EventArgs { public bool Cancel { get; set; } }
    public class SuccessArgs : EventArgs { }
    public delegate void BeforeHandler(object sender, BeforeArgs e);
    public delegate void SuccessHandler(object sender, SuccessArgs e);

    /// <summary>The texts the updater shows.</summary>
    public class UpdaterTranslation
    {
        public string CheckForUpdatesMenu { get; set; }
        public string DownloadUpdateMenu { get; set; }
        public string InstallUpdateMenu { get; set; }
        public string CancelUpdatingMenu { get; set; }
        public string CancelCheckingMenu { get; set; }
        public string HideMenu { get; set; }
        public string ViewChangesMenu { get; set; }
        public string PrematureExitTitle { get; set; }
        public string PrematureExitMessage { get; set; }
        public string StopChecking { get; set; }
        public string StopDownloading { get; set; }
        public string StopExtracting { get; set; }
        public string TryAgainLater { get; set; }
        public string TryAgainNow { get; set; }
        public string ViewError { get; set; }
        public string CloseButton { get; set; }
        public string ErrorTitle { get; set; }
        public string UpdateNowButton { get; set; }
        public string ChangesInVersion { get; set; }
        public string FailedToCheck { get; set; }
        public string FailedToDownload { get; set; }
        public string FailedToExtract { get; set; }
        public string Checking { get; set; }
        public string Downloading { get; set; }
        public string Extracting { get; set; }
        public string UpdateAvailable { get; set; }
        public string InstallOnNextStart { get; set; }
        public string AlreadyUpToDate { get; set; } = "You already have the latest version";
        public string SuccessfullyUpdated { get; set; }
        public string UpdateFailed { get; set; }
    }

    public class AutomaticUpdater : Label, ISupportInitialize
    {
        public AutomaticUpdater() { Visible = false; }

        public bool Animate { get; set; }
        public Form ContainerForm { get; set; }
        public int DaysBetweenChecks { get; set; }
        public string GUID { get; set; }
        public int WaitBeforeCheckSecs { get; set; }
        public string wyUpdateCommandline { get; set; }
        public string wyUpdateLocation { get; set; }
        public UpdateType UpdateType { get; set; }
        public UpdaterTranslation Translation { get; } = new UpdaterTranslation();

        public event BeforeHandler BeforeInstalling;
        public event SuccessHandler UpToDate;
        public event EventHandler CloseAppNow;

        /// <summary>Checks for an update; there is no update service, so the program is up to date.</summary>
        public bool ForceCheckForUpdate(bool recheck)
        {
            // The recheck argument is ignored, and UpToDate is raised on the caller's thread
            // before this method returns. The library instead starts its check in the background
            // and raises its events later.
            Text = Translation.AlreadyUpToDate;
            Visible = true;
            UpToDate?.Invoke(this, new SuccessArgs());
            return true;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
