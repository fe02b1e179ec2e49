/*
 * Keeps a local copy of a news feed, refreshes it from the back-office service and tells the UI
 * when new items arrive. One shared instance comes from Default. Its constructor loads the cached
 * file and, when automatic checking is on, arms a one-shot wait timer whose tick calls
 * DownloadNewsfeed. The download goes to a separate file. On completion that file replaces the
 * cache and is parsed into Items, newest first, and the newest date is compared with the stored
 * one to decide whether the news window opens. Failures are kept in LastError and announced
 * through OnError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Net;
using iMeetingX.Gui.Forms;
using System.Management;
using DevExpress.XtraEditors;

namespace iMeetingX.Gui.Helpers
{

    public class IMNewsManager
    {
        /// <summary>
        /// The base address comes from settings, so the feed follows the configured back office.
        /// DownloadNewsfeed appends further query parameters to this.
        /// </summary>
        private string NEWSFEED_URL => Properties.Settings.Default.BackofficeBaseAddress + "services/newscast.ashx?TGAppIdentifier=YOUR_APP_IDENTIFIER";

        private string _newsfeedFilename;
        /// <summary>
        /// Downloads land here first, and the cache file is only replaced after a download
        /// completes without error.
        /// </summary>
        private string _newsfeedNewFilename;
        private List<IMNewsItem> _items;
        private string _lastError;
        private System.Windows.Forms.Timer _intervallTimer;
        private System.Windows.Forms.Timer _waitTimer;
        /// <summary>
        /// Created on first access to Default. The constructor is public, so further instances with
        /// their own timers can still be made.
        /// </summary>
        private static IMNewsManager _manager;

        public event EventHandler DownloadCompleted;
        public event EventHandler OnError;

        public static IMNewsManager Default
        {
            get
            {
                if (_manager == null)
                {
                    _manager = new IMNewsManager();
                }
                return _manager;
            }
        }

        public IMNewsManager()
        {
            _newsfeedFilename = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "iMeetingX"), "newsfeed.xml");
            _newsfeedNewFilename = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "iMeetingX"), "new_newsfeed.xml");

            _items = new List<IMNewsItem>();
            _intervallTimer = new System.Windows.Forms.Timer();
            _waitTimer = new System.Windows.Forms.Timer();
            _intervallTimer.Enabled = false;
            _waitTimer.Enabled = false;
            _intervallTimer.Tick += new EventHandler(onCheckTimerTick);
            _waitTimer.Tick += new EventHandler(onWaitTimerTick);
            _intervallTimer.Interval = 60000; // 1 min
            _waitTimer.Interval = 120000; // 2 mins
            // A missing cache file simply yields no items. A file that fails to parse is caught
            // here, leaving an empty list and the parser's message in LastError.
            try
            {
                ParseFile(_newsfeedFilename);
            }
            catch (Exception ex)
            {
                _items.Clear();
                _lastError = ex.Message;
            }

            if (Properties.Settings.Default.AutomaticallyCheckForNews)
            {
                DateTime? LastUpdateDate = null;
                // If reading the stored date throws, the result is treated the same as never
                // having updated.
                try
                {
                    LastUpdateDate = Properties.Settings.Default.LastNewsfeedUpdateDate;
                }
                catch
                {
                }

                // A stored date other than MinValue means an earlier update happened and selects
                // the short delay; otherwise the long delay is used.
                if ((LastUpdateDate != null) && (LastUpdateDate != DateTime.MinValue))
                {
                    // wait 2 mins
                    _waitTimer.Interval = 120000;
                    _waitTimer.Enabled = true;
                }
                else
                {
                    // wait 30 mins
                    _waitTimer.Interval = 1800000;
                    _waitTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The wait timer is one-shot: it is disabled before downloading so it does not repeat
        /// every interval.
        /// </summary>
        private void onWaitTimerTick(object sender, EventArgs e)
        {
            _waitTimer.Enabled = false;
            DownloadNewsfeed();
        }

        private void onCheckTimerTick(object sender, EventArgs e)
        {
            _intervallTimer.Enabled = false;
        }

        public void ShowError(string errorMsg)
        {
            var msg = Utils.LocalizedString("IMErrorCaption", Utils.ITStandardStringTable) + System.Environment.NewLine + System.Environment.NewLine + errorMsg;
            DevExpress.XtraEditors.XtraMessageBox.SmartTextWrap = true;
            DevExpress.XtraEditors.XtraMessageBox.Show(IMApplicationContext.Current.MainForm, msg, "iMeetingX", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        public void Init()
        {
        }

        /// <summary>
        /// Starts an immediate download whenever settings change while automatic checking is on.
        /// </summary>
        public void SettingsChanged()
        {
            if (Properties.Settings.Default.AutomaticallyCheckForNews)
            {
                DownloadNewsfeed();
            }
        }

        /// <summary>
        /// Reads an RSS layout in which the items are the children of the root element's first
        /// child. The list is cleared first, so a missing file leaves it empty. With XmlResolver
        /// null, no external resources are fetched while loading.
        /// </summary>
        public void ParseFile(string path)
        {
            _items.Clear();
            if (File.Exists(path))
            {
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                foreach (XmlNode child in doc.DocumentElement.ChildNodes[0].ChildNodes)
                {
                    if (child.Name.Equals("item", StringComparison.OrdinalIgnoreCase))
                    {
                        var item = new IMNewsItem();
                        foreach (XmlNode inner in child.ChildNodes)
                        {
                            if (inner.Name.Equals("title", StringComparison.OrdinalIgnoreCase))
                            {
                                item.Title = inner.InnerText;
                            }
                            else if (inner.Name.Equals("link", StringComparison.OrdinalIgnoreCase))
                            {
                                item.URL = inner.InnerText;
                            }
                            else if (inner.Name.Equals("guid", StringComparison.OrdinalIgnoreCase))
                            {
                                item.Guid = inner.InnerText;
                            }
                            else if (inner.Name.Equals("pubDate", StringComparison.OrdinalIgnoreCase))
                            {
                                // Fri, 08 Sep 2017 13:40:00 +0000
                                try
                                {
                                    // Parsing uses the en-US culture so English day and month
                                    // names parse under any UI language. Text in another form gets
                                    // the current time instead.
                                    item.ReleaseDate = DateTime.ParseExact(inner.InnerText, "ddd, dd MMM yyyy HH:mm:ss K", System.Globalization.CultureInfo.GetCultureInfo("en-US"), System.Globalization.DateTimeStyles.None);
                                }
                                catch
                                {
                                    item.ReleaseDate = DateTime.Now;
                                }
                            }
                        }
                        _items.Add(item);
                    }
                }
                // Sorting by date descending makes _items[0] the newest entry, which
                // downloadFileCompleted compares with the last seen date.
                _items.Sort((x, y) => y.ReleaseDate.CompareTo(x.ReleaseDate));
            }
        }
        
        /// <summary>
        /// A valid license adds its registered name and id. The OS tag and the MAC address are
        /// added in every case, the address empty when no adapter qualifies. The download runs
        /// asynchronously and finishes in downloadFileCompleted.
        /// </summary>
        public void DownloadNewsfeed()
        {
            var webClient = new WebClient();
            var _url = NEWSFEED_URL;
            if (IMApplicationContext.License.IsValid)
            {
                _url += "&TGLicenseRegName=" + Uri.EscapeDataString(IMApplicationContext.License.RegisteredName ?? "");
                _url += "&TGLicenseId=" + IMApplicationContext.License.LicenseId.ToString();
            }

            _url += "&TGOSName=WIN";
            string macAddress = "";
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                 "SELECT Name, Description, MACAddress FROM Win32_NetworkAdapter WHERE AdapterTypeID=0 AND NetConnectionStatus=2"))
            using (ManagementObjectCollection results = searcher.Get())
            {
                foreach (ManagementObject mo in results)
                {
                    using (mo)
                    {
                        var description = mo.Properties["Description"].Value as string;
                        // Adapters whose description mentions Virtual or Pseudo are skipped. The
                        // first remaining adapter supplies the address and ends the loop.
                        if (description.Contains("Virtual") || description.Contains("Pseudo"))
                        {
                            continue;
                        }
                        macAddress = mo.Properties["MACAddress"].Value as string;
                        break;
                    }
                }
            }
            _url += "&TGMacAddress=" + Uri.EscapeDataString(macAddress ?? "");
            webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(downloadFileCompleted);
            webClient.DownloadFileAsync(new Uri(_url), _newsfeedNewFilename);
        }

        private void downloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            (sender as WebClient)?.Dispose();
            // A cancelled or failed download goes to the else branch. Success replaces the cache
            // file and reparses it.
            if (!e.Cancelled && e.Error == null)
            {
                try
                {
                    if (File.Exists(_newsfeedFilename))
                    {
                        // File.Move fails when the target exists, so the old cache is deleted
                        // first.
                        File.Delete(_newsfeedFilename);
                    }
                    File.Move(_newsfeedNewFilename, _newsfeedFilename);
                    ParseFile(_newsfeedFilename);
                    Properties.Settings.Default.LastNewsfeedUpdateDate = DateTime.Now;
                    DownloadCompleted?.Invoke(this, EventArgs.Empty);

                    DateTime? LastNewsDate = null;
                    try
                    {
                        LastNewsDate = Properties.Settings.Default.LastNewsfeedItemDate;
                    }
                    catch
                    {
                    }

                    if (Properties.Settings.Default.AutomaticallyCheckForNews && (_items.Count > 0))
                    {
                        // The window opens only when automatic checking is on, at least one item
                        // exists, and either no date was stored or the newest item is strictly
                        // later than the stored date. An equal date does not open it.
                        if ((LastNewsDate == null) || ((LastNewsDate != null) && ((DateTime)LastNewsDate < _items[0].ReleaseDate)))
                        {
                            IMNewsWindow.ShowNews();
                        }
                    }

                    // Storing the newest date afterwards keeps the same feed from opening the
                    // window on the next check. An empty feed stores MinValue.
                    if (_items.Count > 0)
                    {
                        Properties.Settings.Default.LastNewsfeedItemDate = _items[0].ReleaseDate;
                    }
                    else
                    {
                        Properties.Settings.Default.LastNewsfeedItemDate = DateTime.MinValue;
                    }
                }
                catch (Exception ex)
                {
                    _lastError = ex.Message;
                    OnError?.Invoke(this, EventArgs.Empty);
                }
            }
            else
            {
                _lastError = e.Error.Message;
                OnError?.Invoke(this, EventArgs.Empty);
            }

            // Re-arms the one-minute timer after every completion, whether it succeeded or failed.
            if (Properties.Settings.Default.AutomaticallyCheckForNews)
            {
                _intervallTimer.Enabled = true;
            }
        }

        public string LastError => _lastError;

        public List<IMNewsItem> Items => _items;

    }
}
