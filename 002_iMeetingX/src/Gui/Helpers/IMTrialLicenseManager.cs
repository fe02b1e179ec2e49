/*
 * Requests a trial license from the back-office generator and installs it. The constructor derives
 * an identifier for this machine and fixes two file paths from it. RequestTrialLicense downloads
 * into the NewTrial file. On completion that file replaces the Trial file, is loaded through
 * IMApplicationContext.LoadLicenseFile, and DownloadCompleted fires. Errors are kept in LastError
 * and reported through OnError.
 */
using System;
using System.Net;
using System.IO;
using System.Management;

namespace iMeetingX.Gui.Helpers
{
    public class IMTrialLicenseManager
    {
        private string _appId;
        private string _filename;
        private string _newFilename;
        private string _lastError;
        private static string GENERATOR_URL => Properties.Settings.Default.BackofficeBaseAddress + "services/trial_generator.ashx?TGAppIdentifier=YOUR_APP_IDENTIFIER";

        public event EventHandler DownloadCompleted;
        public event EventHandler OnError;

        public IMTrialLicenseManager()
        {
            var macAddress = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                 "SELECT Name, Description, MACAddress FROM Win32_NetworkAdapter WHERE AdapterTypeID=0 AND NetConnectionStatus=2");
            // Takes the first adapter from the query whose description mentions neither Virtual
            // nor Pseudo, the same rule IMNewsManager uses.
            foreach (ManagementObject mo in searcher.Get())
            {
                var description = mo.Properties["Description"].Value as string;
                if (description.Contains("Virtual") || description.Contains("Pseudo"))
                {
                    continue;
                }

                macAddress = mo.Properties["MACAddress"].Value as string;
                break;
            }

            // With colons stripped, the address becomes the identifier. When no adapter qualifies,
            // the Identifier setting is used instead.
            if (!string.IsNullOrEmpty(macAddress))
            {
                _appId = macAddress.Replace(":", "");
            }
            else
            {
                _appId = Properties.Settings.Default.Identifier;
            }

            // Both file names embed the identifier, so each identifier gets its own trial file in
            // the same folder.
            _filename = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "iMeetingX"), "Trial" + _appId + ".imeetingxlicense");
            _newFilename = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "iMeetingX"), "NewTrial" + _appId + ".imeetingxlicense");
        }

        public void RequestTrialLicense()
        {
            var webClient = new WebClient();
            var url = GENERATOR_URL;
            url += "&TGRequestToken=YOUR_REQUEST_TOKEN";
            // The identifier is sent as the request id, the same value that names the local files.
            url += "&TGRequestId=" + _appId;
            url += "&TGOSName=WIN";
            webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(downloadFileCompleted);
            webClient.DownloadFileAsync(new Uri(url), _newFilename);
        }

        private void downloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Error == null)
            {
                try
                {
                    // The previous trial file is removed first because File.Move does not
                    // overwrite. Exceptions from the move or from loading end in the catch and
                    // raise OnError.
                    if (File.Exists(_filename))
                    {
                        File.Delete(_filename);
                    }
                    File.Move(_newFilename, _filename);
                    if (File.Exists(_filename))
                    {
                        IMApplicationContext.LoadLicenseFile(_filename);
                        DownloadCompleted?.Invoke(this, EventArgs.Empty);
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
        }

        public string LastError => _lastError;
    }
}
