/*
 * Keeps one running copy of the program per user and version, and serves as its WinForms
 * application context. Run takes a named mutex and tries the remoting address that a running copy
 * stored in the registry. If that works, the arguments go to that copy; otherwise this process
 * publishes a loopback TCP endpoint, stores its address and starts the application. ProcessRun
 * creates the context once, then routes each later launch to the Startup and StartupArguments
 * events on the UI thread. The same context holds the license, the recent-files list kept in
 * settings, and a queue of background tasks run at most three at a time, reached through static
 * wrappers over Current.
 */
using System;

using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Security.Permissions;
using System.Collections;
using System.Windows.Forms;
using System.IO;


using System.Runtime.InteropServices;

using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using System.Globalization;
using iMeetingX.Tasks;
using iMeetingX.Gui.Forms;

using System.ComponentModel;
using iMeetingX.Gui.Helpers;
using System.Collections.Generic;
using Microsoft.Win32;

namespace iMeetingX
{
    /// <summary>
    /// Static wrappers forward to Current, which the constructor sets, so an instance must exist
    /// first; ProcessRun builds it.
    /// </summary>
    public class IMApplicationContext : ApplicationContext
    {
        /// <summary>
        /// Keys into m_events for the three custom events; being distinct objects, they keep the
        /// three handler lists apart.
        /// </summary>
        private static readonly object StartupArgumentsEvent;
        private static readonly object StartupEvent;
        private static readonly object ShutdownEvent;

        static IMApplicationContext()
        {
            StartupArgumentsEvent = new object();
            StartupEvent = new object();
            ShutdownEvent = new object();

            taskViewer = null;

            // Codes accepted as display languages; FirstInstanceRun maps the system culture onto
            // one of them and falls back to en.
            IMLanguageIdentifier = new string[] { "en", "de", "es", "fr", "it", "ja", "pt", "ru", "zh-Hans", "zh-Hant" };

            Assembly entryAssembly = Assembly.GetEntryAssembly();
            // Fallback name and version for when there is no entry assembly, as happens when the
            // process is started from unmanaged code.
            string entryVersion = "1.5.0";
            string entryName = "iMeetingX";

            if (entryAssembly != null)
            {
                AssemblyName assemblyName = entryAssembly.GetName();
                if (assemblyName != null)
                {
                    entryVersion = assemblyName.Version.ToString();
                    entryName = assemblyName.Name;
                }
            }

            UniqueIdentifier = String.Format("Singleton-{0}-{1}", entryName, entryVersion);
            
            // Serves both as the name the endpoint is published under and as the registry value
            // name that holds its URL.
            SingletonCommunicatorName = UniqueIdentifier + ".rem";
        }

        public static int Run(string[] args, Type userApplicationType)
        {
            // Kept in a static field so the mutex is held for the life of the process.
            SingleInstance = new System.Threading.Mutex(false, UniqueIdentifier);
            // Waits at most one millisecond; running is true when another process owns the mutex.
            // The flag only decides whether a failed connect below may start a new instance.
            bool running = !SingleInstance.WaitOne(1, true);
            using (RegistryKey registryKey = Application.UserAppDataRegistry)
            {
                // Null when no instance has stored an address yet.
                SingletonCommunicatorUrl = (string)registryKey.GetValue(SingletonCommunicatorName);
            }
            try
            {   // is already running (a named mutex spans processes only on Windows, so the address a
                // running instance registered is tried too; the address of an ended one refuses)
                SingletonCommunicator communicator = (SingletonCommunicator)RemotingServices.Connect(typeof(SingletonCommunicator), SingletonCommunicatorUrl);

                // A remote call: the running instance runs ProcessRun in its own process, and this
                // process then returns 0 and ends.
                communicator.ProcessRun(args, userApplicationType);
            }
            catch (Exception) when (!running)
            {
                // serve
                LocalCommunicator = new SingletonCommunicator();
                // Publishes the communicator under the fixed name; other processes reach it at the
                // URL read back below.
                RemotingServices.Marshal(LocalCommunicator, SingletonCommunicatorName);
                // Server-side binary formatter for incoming calls, set to the Low type filter
                // level.
                BinaryServerFormatterSinkProvider sinkProvider = new BinaryServerFormatterSinkProvider();
                sinkProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;
                Hashtable properties = new Hashtable(2);
                // Binds to loopback only, so only processes on this machine can connect. Port 0
                // lets the system pick a free port, which is why the resulting URL has to be
                // stored.
                properties["bindTo"] = "127.0.0.1";
                properties["port"] = 0;
                properties["name"] = ""; // unnamed: the client channel a failed call above made holds "tcp"
                TcpChannel tcpChannel = new TcpChannel(properties, null, sinkProvider);
            
                ChannelServices.RegisterChannel(tcpChannel, false);
                
                // The channel reports the URL with the port it actually got; the first entry is
                // stored so later launches can find it.
                SingletonCommunicatorUrl = tcpChannel.GetUrlsForUri(SingletonCommunicatorName)[0];
            
                using (RegistryKey registryKey = Application.UserAppDataRegistry)
                {
                    registryKey.SetValue(SingletonCommunicatorName, SingletonCommunicatorUrl);
                }

                // This process becomes the first instance; the call returns only after the
                // application's message loop ends.
                return ProcessRun(args, userApplicationType);
            }

            // Reached after the arguments were handed to the running instance.
            return 0;
        }


        /// <summary>
        /// Runs in the instance that owns LocalCommunicator, either directly from Run or through a
        /// forwarded call. The first call creates the hidden control and the context and enters
        /// FirstInstanceRun, which blocks for the program's lifetime. Each later call finds Control
        /// already set and raises the startup events again with NewInstance false.
        /// </summary>
        internal static int ProcessRun(string[] args, Type userApplicationType)
        {
            SingletonCommunicator communicator = LocalCommunicator;

            if (communicator.Control == null)
            {
                communicator.Control = new SingletonCommunicatorControl();
                
                // Reading Handle forces the window handle to be created on this thread, so
                // InvokeRequired and BeginInvoke in SingletonCommunicator can marshal later remote
                // calls onto it.
                IntPtr intPtr = communicator.Control.Handle;
                // Passing nonPublic true allows a non-public parameterless constructor; that
                // constructor sets Current.
                IMApplicationContext context = (IMApplicationContext)Activator.CreateInstance(userApplicationType, true);
                
                communicator.Control.App = context;
                communicator.Control.App.FirstInstanceRun(args);
            }
            else
            {
                communicator.Control.App.SecondInstanceRun(args);
            }

            return 0;
        }

        /// <summary>
        /// Matches the signature of ProcessRun so that it can be queued with BeginInvoke.
        /// </summary>
        private delegate int ProcessMainCallback(string[] args, Type userApplicationType);

        /// <summary>
        /// Raised after a license file is loaded or deleted.
        /// </summary>
        public event EventHandler OnLicenseDidChange;


        /// <summary>
        /// The most recently constructed context; every static wrapper reads it.
        /// </summary>
        private static IMApplicationContext m_current;
        private EventHandlerList m_events = new EventHandlerList();

        /// <summary>
        /// Static, so only one task viewer window is tracked; it is null until shown and again
        /// after TaskViewerClosed.
        /// </summary>
        private static IMBackgroundActivitiesViewer taskViewer;

        /// <summary>
        /// Recomputed by updateTasksCounts from task states, counting only Waiting and Error tasks.
        /// </summary>
        private int m_tasksWaiting = 0;
        private int m_tasksWithError = 0;

        /// <summary>
        /// Set only while cancelTasks runs, so finish events that arrive during cancellation return
        /// at once instead of removing from m_tasks inside that foreach.
        /// </summary>
        private bool m_tasksCancel = false;

        private FormCollection m_forms = new FormCollection();
        private List<String> m_recents = new List<string>();
        private List<IMTask> m_tasks = new List<IMTask>();

        /// <summary>
        /// Starts at 1; see nextNewProjectIndex.
        /// </summary>
        private int m_newProjectIndex = 1;

        private IMLicense m_license = null;
        private string m_license_path = null;

        public IMApplicationContext()
        {
            m_current = this;
            // Stored copy of the license, inside the local application data folder that
            // FirstInstanceRun creates.
            m_license_path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "iMeetingX", "license.imeetingxlicense");
        }
        public static IMApplicationContext Current
        {
            get
            {
                return m_current;
            }
        }

        // License related Methods
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMLicense CurrentLicense
        {
            get
            {
                // Loaded lazily on the first read. Without a stored file, an empty IMLicense is
                // kept, and it is not reloaded if the file appears later.
                if(m_license == null)
                {
                    m_license = new IMLicense();
                    if (File.Exists(m_license_path))
                    {
                        m_license.LoadFromFile(m_license_path);
                    }
                }
                return m_license;
            }
        }
        public static IMLicense License
        {
            get
            {
                return Current.CurrentLicense;
            }
        }

        public static void LoadLicenseFile(string path)
        {
            Current.loadLicenseFile(path);
        }
        public static void ExportLicenseFile(string path)
        {
            Current.exportLicenseFile(path);
        }
        public static void DeleteLicenseFile()
        {
            Current.deleteLicenseFile();
        }


        // Current opened forms

        public static FormCollection Forms
        {
            get
            {
                return Current.RunningForms;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormCollection RunningForms
        {
            get
            {
                return m_forms;
            }
        }

        public static string[] IMLanguageIdentifier;

        // Document related Methods

        public static List<String> RecentFiles
        {
            get
            {
                return Current.RecentsFiles;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<String> RecentsFiles
        {
            get
            {
                return m_recents;
            }
        }


        public static void AddRecentFile(String filename)
        {
            Current.addRecentFile(filename);
        }

        public static void RemoveRecentFile(String filename)
        {
            Current.removeFile(filename);
        }
        
        /// <summary>
        /// Returns the current value and then increments it: the first read gives 1, the next 2,
        /// and so on.
        /// </summary>
        public int nextNewProjectIndex
        {
            get
            {
                return m_newProjectIndex++;
            }
        }


        /// <summary>
        /// Loads the given file into the license, then overwrites the stored copy so it is found on
        /// the next start. A path that does not exist is ignored, and the event is not raised.
        /// </summary>
        private void loadLicenseFile(string path)
        {
            if (File.Exists(path))
            {
                if (m_license == null)
                {
                    m_license = new IMLicense();
                }
                m_license.LoadFromFile(path);

                File.Copy(path, m_license_path, true);
                if (OnLicenseDidChange != null)
                {
                    OnLicenseDidChange(this, EventArgs.Empty);
                }

            }
        }

        /// <summary>
        /// Copies the stored file out only when a license is loaded, valid and stored; otherwise it
        /// does nothing and reports no error.
        /// </summary>
        private void exportLicenseFile(string path)
        {
            if(m_license != null && m_license.IsValid && File.Exists(m_license_path))
            {
                File.Copy(m_license_path, path, true);
            }
        }
        private void deleteLicenseFile()
        {
            if(File.Exists(m_license_path))
            {
                File.Delete(m_license_path);
            }
            
            // Always replaced by a new empty license, so CurrentLicense will not reload the
            // deleted file.
            m_license = new IMLicense();
            
            if(OnLicenseDidChange != null)
            {
                OnLicenseDidChange(this, EventArgs.Empty);
            }
        }



        /// <summary>
        /// Runs once, in the first process. It prepares settings, recent files, skins and language,
        /// raises Startup and StartupArguments with NewInstance true behind a splash screen, and
        /// then runs the message loop. Code after Application.Run executes at exit: recent files
        /// are saved, message boxes unregistered and Shutdown raised.
        /// </summary>
        private int FirstInstanceRun(String[] args)
        {
            string programFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "iMeetingX");
            // Created up front so the license copy in loadLicenseFile has a folder to write into.
            if (!System.IO.Directory.Exists(programFolder))
            {
                System.IO.Directory.CreateDirectory(programFolder);
            }

            // Upgrade the settings and make sure the software identifier is set
            if (Properties.Settings.Default.UpgradeRequired)
            {
                // Upgrade takes values from a previous version's settings once; the flag is then
                // stored as false so this is not repeated.
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpgradeRequired = false;
                Properties.Settings.Default.Save();
            }

            if (String.IsNullOrEmpty(Properties.Settings.Default.Identifier))
            {
                // A random GUID, created once and kept in settings.
                Properties.Settings.Default.Identifier = Guid.NewGuid().ToString();
                Properties.Settings.Default.Save();
            }

            initMRUList();

            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.iMeeting2016).Assembly);
            DevExpress.XtraSplashScreen.SplashScreenManager.RegisterUserSkins(typeof(DevExpress.UserSkins.iMeeting2016).Assembly);

            
            // Applies the skin whose assembly was registered just above.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("iMeetingX2016");

            // Default language
            string langIdent = Properties.Settings.Default.DisplayLanguage;
            // Example: culture de-DE gives de, which is listed. zh-TW gives zh, which is not
            // listed, so the full name is checked and maps to zh-Hant. nl-NL matches nothing and
            // falls back to en.
            if (langIdent == "default")
            {
                CultureInfo currentCulture = CultureInfo.CurrentCulture;
                string twoLetter = currentCulture.TwoLetterISOLanguageName;
                List<string> supportedLang = new List<string>(IMLanguageIdentifier);
                if (!supportedLang.Contains(twoLetter))
                {
                    twoLetter = currentCulture.Name;
                    if (twoLetter == "zh" || twoLetter == "zh-CN" || twoLetter == "zh-SG" || twoLetter == "zh-CHS" || twoLetter == "zh-Hans")
                    {
                        twoLetter = "zh-Hans";
                    }
                    else if (twoLetter == "zh-Hant" || twoLetter == "zh-HK" || twoLetter == "zh-MO" || twoLetter == "zh-TW" || twoLetter == "zh-CHT")
                    {
                        twoLetter = "zh-Hant";
                    }
                    else
                    {
                        twoLetter = "en";
                    }
                }
                Utils.SetCurrentLanguageCode(twoLetter);
            }
            else
            {
                Utils.SetCurrentLanguageCode(langIdent);
            }

            // The splash screen stays up while the startup handlers run and closes before the
            // message loop starts.
            SplashScreenManager.ShowForm(typeof(SplashScreen1), false, false);

            Utils.HaveOutlook = false;
            try
            {
                // Outlook counts as present only if its ProgID resolves and GetOfficeVersion
                // returns 12 or more; any error leaves HaveOutlook false.
                if (Type.GetTypeFromProgID("Outlook.Application", false) != null && GetOfficeVersion() >= 12)
                {
                    Utils.HaveOutlook = true;
                }
            }
            catch { }

            OnStartup(new StartupEventArgs(true));
            OnStartupArguments(new StartupArgumentsEventArgs(args, true));

            SplashScreenManager.CloseForm(false);

            // Blocks until the context exits; everything below runs at shutdown.
            Application.Run(this);
            writeMRUList();

            IMMessageBoxManager.Unregister();

            OnShutdown(EventArgs.Empty);
            return 0;
        }

        /// <summary>
        /// If the plain ProgID is missing, scans the numeric subkeys of the current user's Office
        /// key, takes the highest and tries the versioned ProgID. Example: subkeys 14.0, 16.0 and
        /// Common parse to 14, 16 and nothing, so Outlook.Application.16 is tried.
        /// </summary>
        private bool IsOutlookInstalled()
        {
            //Regarding bug of 32/64bit situation, the application cannot check the registry key of outlook.

            Type outLookType = Type.GetTypeFromProgID("Outlook.Application", false);
            if (outLookType == null)
            {
                RegistryKey regKey = null;
                try
                {
                    regKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office", false);   //Check the exist of the Office key
                    if (regKey != null)
                    {
                        double maxVal = 0;
                        double val = 0;
                        string[] sNames = regKey.GetSubKeyNames();
                        for (int I = 0; I < sNames.Length; I++)
                        {
                            val = 0;
                            try
                            {
                                // Parsed with en-US so that a dot is the decimal separator under
                                // any culture; names that do not parse stay 0.
                                val = Convert.ToDouble(sNames[I], CultureInfo.CreateSpecificCulture("en-US").NumberFormat);
                            }
                            catch { }
                            if (val > maxVal) maxVal = val;
                        }
                        regKey.Close();
                        // ToString uses the current culture, so a decimal comma is turned back
                        // into a dot.
                        if (maxVal != 0) outLookType = Type.GetTypeFromProgID("Outlook.Application." + maxVal.ToString().Replace(",", "."), false);

                    }
                }
                catch { if (regKey != null) regKey.Close(); }
            }
            return outLookType != null;
        }

        /// <summary>
        /// Reads the default value of CurVer, for example Outlook.Application.16, and returns the
        /// number after the last dot, here 16. A missing value is read as Outlook.Application.9; a
        /// missing key or a parse error also gives 9.
        /// </summary>
        private int GetOfficeVersion()
        {
            RegistryKey regKey = null;
            try
            {
                regKey = Registry.ClassesRoot.OpenSubKey(@"Outlook.Application\CurVer", false);
                if (regKey != null)
                {
                    string outlookVersionString = regKey.GetValue("", "Outlook.Application.9").ToString();
                    regKey.Close();
                    int lastPointIndex = outlookVersionString.LastIndexOf("."); //Search Point before version number.
                    if (lastPointIndex >= 0)
                    {
                        outlookVersionString = outlookVersionString.Remove(0, lastPointIndex + 1); //Remove Outlook Application form version number.
                        return Convert.ToInt32(outlookVersionString);
                    }
                }
            }
            catch { if (regKey != null) regKey.Close(); }
            return 9; //Try to Search Outlook 2000
        }


        /// <summary>
        /// Runs on the first process's UI thread for each later launch. It raises the same events
        /// with NewInstance false and opens no window itself.
        /// </summary>
        private int SecondInstanceRun(String[] args)
        {
            OnStartup(new StartupEventArgs(false));
            OnStartupArguments(new StartupArgumentsEventArgs(args, false));
            return 0;
        }

        /// <summary>
        /// Reads settings MRU_File0 onward, up to MAXMRU entries, and stops at the first empty one,
        /// so a gap hides the entries after it. Errors go to the console and keep whatever was read
        /// so far.
        /// </summary>
        private void initMRUList()
        {
            m_recents.Clear();
            try
            {
                for (int i = 0; i < MAXMRU; i++)
                {
                    String entry = regEntryName + i.ToString();

                    String fname = (string)Properties.Settings.Default[entry];

                    if (String.IsNullOrEmpty(fname))
                    {
                        break;  // no more entries
                    }
                    m_recents.Add(fname);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Loading MRU from Registry failed: " + e.Message);
            }
        }

        /// <summary>
        /// Clears all MAXMRU slots first so slots beyond the current count keep no stale names,
        /// then writes the list in order and saves.
        /// </summary>
        private void writeMRUList()
        {
            try
            {
                String eName;

                // remove old entries
                for (int i = 0; i < MAXMRU; i++)
                {
                    eName = regEntryName + i.ToString();
                    Properties.Settings.Default[eName] = null;
                }

                //save new entries
                for (int i = 0; i < m_recents.Count; i++)
                {
                    eName = regEntryName + i.ToString();
                    Properties.Settings.Default[eName] = m_recents[i];
                }
                Properties.Settings.Default.Save();
            }
            catch (Exception e)
            {
                Console.WriteLine("Saving MRU to Registry failed: " + e.Message);
            }
        }

        /// <summary>
        /// Moves or adds the file to the front. An existing entry, matched ignoring case, is
        /// removed first; if the list is then full at 10, the last and oldest entry is dropped.
        /// Example: a full list plus a new name loses its tenth entry, while re-adding the fifth
        /// only moves it to the front.
        /// </summary>
        private void addRecentFile(String filename)
        {
            removeFile(filename);
            if (m_recents.Count == MAXMRU)
            {
                m_recents.RemoveAt(MAXMRU - 1);
            }
            m_recents.Insert(0, filename);
        }
        private void removeFile(string filename)
        {
            // Removes only the first match, ignoring case; entries added through addRecentFile
            // never repeat.
            for (int i = 0; i < m_recents.Count; i++)
            {
                if (m_recents[i].Equals(filename, StringComparison.OrdinalIgnoreCase))
                {
                    m_recents.RemoveAt(i);
                    break;
                }
            }
        }
            // Tasks Manager

        public static List<IMTask> Tasks
        {
            get
            {
                return Current.RunningTasks;
            }
        }
        

        public static void AddTask(IMTask task)
        {
            Current.addTask(task);
        }
        
        public static void CancelTasks()
        {
            Current.cancelTasks();
        }



        public static void SendMail(string taskTitle, string[] to, string subject, String body, string[] attachments)
        {
            Current.sendMail(taskTitle, to,subject,body, attachments);
        }

        public static void SendFeedback(IMFeedbackType feedbackType, string message, string email, string[] files)
        {
            Current.sendFeedback(feedbackType, message, email, files);
        }
        

        public static void ShowTasks()
        {
            Current.showTasks();
        }
        
        

        /// <summary>
        /// Opens the viewer once; later calls bring it forward and refresh it instead of opening
        /// another.
        /// </summary>
        private void showTasks()
        {
            if (taskViewer == null)
            {
                taskViewer = new IMBackgroundActivitiesViewer();
                taskViewer.Show();
            }
            else
            {
                taskViewer.BringToFront();
                taskViewer.RefreshList();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IMTask> RunningTasks
        {
            get
            {
                return m_tasks; ;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TasksWaiting
        {
            get
            {
                return m_tasksWaiting;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TasksWithErrors
        {
            get
            {
                return m_tasksWithError;
            }
        }
        public static void TaskViewerClosed()
        {
            Current.taskViewerDidClose();
        }
        /// <summary>
        /// Clears the static reference so showTasks opens a new viewer, and drops each task's Panel
        /// link to the closed window.
        /// </summary>
        private void taskViewerDidClose()
        {
            taskViewer = null;
            foreach (IMTask task in m_tasks)
            {
                task.Panel = null;
            }
        }

        /// <summary>
        /// Recounts from scratch; InProgress, Done and Canceled tasks count in neither total.
        /// </summary>
        private void updateTasksCounts()
        {
            m_tasksWaiting = 0;
            m_tasksWithError = 0;
            foreach(IMTask task in m_tasks)
            {
                if(task.State == IMTaskState.Waiting)
                {
                    m_tasksWaiting++;
                }
                else if(task.State == IMTaskState.Error)
                {
                    m_tasksWithError++;
                }
            }
        }



        private void taskWillStart(object sender, IMTaskEventArgs e)
        {
        }

        /// <summary>
        /// Attached to every added task's DidFinish. It recounts, then removes a task that ended
        /// Done or Canceled after detaching all three handlers, and raises OnTaskWillBeRemoved
        /// before Dispose so handlers can still read the task. A task in another state, such as
        /// Error, stays in the list.
        /// </summary>
        private void taskDidFinish(object sender, IMTaskEventArgs e)
        {
            if (m_tasksCancel) return;
            updateTasksCounts();
            IMTask task = sender as IMTask;
            if (task.State == IMTaskState.Done || task.State == IMTaskState.Canceled)
            {
                task.WillStart -= new IMTaskEventHandler(taskWillStart);
                task.DidFinish -= new IMTaskEventHandler(taskDidFinish);
                task.ProgressChanged -= new IMTaskEventHandler(taskProgress);
                m_tasks.Remove(task);
                if(OnTaskWillBeRemoved != null)
                {
                    OnTaskWillBeRemoved(task, EventArgs.Empty);
                }
                task.Dispose();
                task = null;
            }
            else
            {
                if(taskViewer != null && taskViewer.Visible)
                {
                    if (OnTaskProgressDidChange != null)
                    {
                        OnTaskProgressDidChange(sender, new ProgressChangedEventArgs(task.Progress, null));
                    }
                }
            }

            // Either branch raises OnActivityChanged once, because startTasks raises it too.
            if (m_tasksWaiting > 0)
            {
                startTasks();
            }
            else
            {
                if (OnActivityChanged != null)
                {
                    OnActivityChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Forwards progress only while the viewer is open and visible, with the task as sender.
        /// </summary>
        private void taskProgress(object sender, IMTaskEventArgs e)
        {
            
            if (taskViewer != null && taskViewer.Visible)
            {
                if(OnTaskProgressDidChange != null)
                {
                    OnTaskProgressDidChange(sender, new ProgressChangedEventArgs((sender as IMTask).Progress, null));
                }
            }
        }

        

        /// <summary>
        /// Walks the list in order, counting tasks in progress and starting waiting ones until
        /// MAX_WORKING_TASKS is reached. Example: states InProgress, Waiting, Waiting, Waiting
        /// start the second and third tasks and stop, leaving the fourth queued until a task
        /// finishes.
        /// </summary>
        private void startTasks()
        {
            if (m_tasksWaiting > 0)
            {
                int cntWorkingTask = 0;
                for (int i = 0; i < m_tasks.Count; i++)
                {
                    if (m_tasks[i].State == IMTaskState.InProgress)
                    {
                        cntWorkingTask++;
                    }
                    else if (m_tasks[i].State == IMTaskState.Waiting)
                    {
                        cntWorkingTask++;
                        // WillStart and ProgressChanged are attached only when a task is started;
                        // DidFinish was attached when the task was added.
                        m_tasks[i].WillStart += new IMTaskEventHandler(taskWillStart);
                        m_tasks[i].ProgressChanged += new IMTaskEventHandler(taskProgress);
                        m_tasks[i].RunTask();
                    }
                    if (cntWorkingTask >= MAX_WORKING_TASKS)
                    {
                        break;
                    }
                }
            }
            
            if (OnActivityChanged != null)
            {
                OnActivityChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Queues a task: attaches DidFinish, recounts, starts the task if fewer than
        /// MAX_WORKING_TASKS are busy, then raises OnNumberOfTasksDidChange.
        /// </summary>
        private void addTask(IMTask task)
        {
            task.DidFinish += new IMTaskEventHandler(taskDidFinish);
            m_tasks.Add(task);
            updateTasksCounts();
            startTasks();
            if (OnNumberOfTasksDidChange != null)
            {
                OnNumberOfTasksDidChange(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Same as addTask for several tasks, with a single recount, start pass and event.
        /// </summary>
        private void addTasks(IMTask[] tasks)
        {
            foreach(IMTask task in tasks)
            {
                task.DidFinish += new IMTaskEventHandler(taskDidFinish);
            }
            m_tasks.AddRange(tasks);
            updateTasksCounts();
            startTasks();
            if (OnNumberOfTasksDidChange != null)
            {
                OnNumberOfTasksDidChange(this, EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Cancels and drops every task at once; both counts fall to zero and both change events
        /// are raised.
        /// </summary>
        private void cancelTasks()
        {
            m_tasksCancel = true;
            foreach (IMTask task in m_tasks)
            {
                task.CancelTask();
            }
            m_tasks.Clear();
            updateTasksCounts();
            if (OnNumberOfTasksDidChange != null)
            {
                OnNumberOfTasksDidChange(this, EventArgs.Empty);
            }

            if (OnActivityChanged != null)
            {
                OnActivityChanged(this, EventArgs.Empty);
            }

            m_tasksCancel = false;
        }
        
        /// <summary>
        /// With Outlook present and SMTP not chosen in settings, builds mail items and shows them
        /// to the user instead of sending them. Otherwise queues IMSendMailTask work from the
        /// configured sender address, one task per recipient or one for all, depending on
        /// GenerateSeparateMails.
        /// </summary>
        private void sendMail(string taskTitle, string[] to, string subject, String body, string[] attachments)
        {
            if (Utils.HaveOutlook && !Properties.Settings.Default.UseSmtpServer)
            {
                // Created from its class ID and used through dynamic late-bound calls.
                dynamic application = (dynamic)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                if (Properties.Settings.Default.GenerateSeparateMails)
                {
                    foreach (string toAdress in to)
                    {
                        dynamic EmailItem = application.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                        EmailItem.Subject = subject;
                        EmailItem.To = toAdress;
                        EmailItem.HTMLBody = body;
                        // In this branch attachments are added without an existence check; the
                        // single-mail branch below skips files that do not exist.
                        if (attachments != null)
                        {
                            foreach (string attachment in attachments)
                            {
                                EmailItem.Attachments.Add(attachment, Type.Missing, Type.Missing, Type.Missing);
                            }
                        }
                        // Will display the email for the user to decide if he wants to send it
                        EmailItem.Display(false);
                    }
                }
                else
                {
                    dynamic EmailItem = application.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                    EmailItem.Subject = subject;
                    foreach (string recipient in to)
                    {
                        // All recipients go onto one item through Recipients.Add.
                        EmailItem.Recipients.Add(recipient);
                    }
                    
                    EmailItem.HTMLBody = body;

                    if(attachments != null)
                    {
                        foreach (string attachment in attachments)
                        {
                            if (File.Exists(attachment))
                            {
                                EmailItem.Attachments.Add(attachment, Type.Missing, Type.Missing, Type.Missing);
                            }
                        }
                    }
                    // Will display the email for the user to decide if he wants to send it
                    EmailItem.Display(false);
                }
            }
            else
            {
                string fromAccount = Properties.Settings.Default.SMTPFromEmail;
                if (Properties.Settings.Default.GenerateSeparateMails)
                {
                    foreach (string toAdress in to)
                    {
                        IMSendMailTask task = new IMSendMailTask(taskTitle, fromAccount, toAdress, subject, body, attachments);
                        addTask(task);
                    }
                }
                else
                {
                    IMSendMailTask task = new IMSendMailTask(taskTitle, fromAccount, to, subject, body, attachments);
                    addTask(task);
                }
            }
        }

        /// <summary>
        /// Queues the feedback as a background task like any other.
        /// </summary>
        public void sendFeedback(IMFeedbackType feedbackType, String message, string email, string[] files)
        {

            IMFeedbackTask task = new IMFeedbackTask(feedbackType, message, email, files);
            addTask(task);
        }


        /// <summary>
        /// OnActivityChanged fires after each start pass, after a finish when nothing is waiting,
        /// and after cancellation. OnNumberOfTasksDidChange fires after adds and after
        /// cancellation, not when a finished task is removed.
        /// </summary>
        public event EventHandler OnActivityChanged;
        public event EventHandler OnNumberOfTasksDidChange;
        public event EventHandler OnTaskWillBeRemoved;
        public event ProgressChangedEventHandler OnTaskProgressDidChange;

        /// <summary>
        /// Handlers are stored in m_events under a static key, and the matching On method reads the
        /// combined delegate back from there.
        /// </summary>
        [Category("Application")]
        [Description("Occurs when command arguments are passed to the application. This may occur more than once for single instance applications")]
        public event iMeetingX.StartupArgumentsEventHandler StartupArguments
        {
            add
            {
                m_events.AddHandler(StartupArgumentsEvent, value);
            }
            remove
            {
                this.m_events.RemoveHandler(StartupArgumentsEvent, value);
            }
        }
        [Category("Application")]
        [Description("Occurs after command arguments are parsed, and before the first form is displayed. This may occur more than once for single instance applications")]
        public event iMeetingX.StartupEventHandler Startup
        {
            add
            {
                m_events.AddHandler(StartupEvent, value);
            }
            remove
            {
                this.m_events.RemoveHandler(StartupEvent, value);
            }
        }

        [Category("Application")]
        [Description("Occurs immediately before the application is terminated")]
        public event EventHandler Shutdown
        {
            add
            {
                m_events.AddHandler(ShutdownEvent, value);
            }
            remove
            {
                m_events.RemoveHandler(ShutdownEvent, value);
            }
        }


        /// <summary>
        /// Casts the delegate stored under the key back to its type and calls it when any handler
        /// is attached.
        /// </summary>
        protected virtual void OnStartupArguments(StartupArgumentsEventArgs e)
        {
            StartupArgumentsEventHandler handler1 = (StartupArgumentsEventHandler)m_events[StartupArgumentsEvent];
            if (handler1 != null)
            {
                handler1(this, e);
            }
        }

        protected virtual void OnStartup(StartupEventArgs e)
        {
            StartupEventHandler handler1 = (StartupEventHandler)m_events[StartupEvent];
            if (handler1 != null)
            {
                handler1(this, e);
            }
        }

        protected virtual void OnShutdown(EventArgs e)
        {
            EventHandler handler1 = (EventHandler)this.m_events[ShutdownEvent];
            if (handler1 != null)
            {
                handler1(this, e);
            }
        }

        
        /// <summary>
        /// Settings names are MRU_File followed by 0 through 9.
        /// </summary>
        private const string regEntryName = "MRU_File";
        private const int MAXMRU = 10;

        private static System.Threading.Mutex SingleInstance;
        private static readonly String UniqueIdentifier;
        private static readonly String SingletonCommunicatorName;
        private static String SingletonCommunicatorUrl;
        private static SingletonCommunicator LocalCommunicator;

        
        private const int MAX_WORKING_TASKS = 3;

        /// <summary>
        /// Published by the first instance and called remotely by later launches.
        /// </summary>
        private class SingletonCommunicator : MarshalByRefObject
        {
            // Lives as long as the program; with a lease, remoting would drop it after some minutes.
            public override object InitializeLifetimeService()
            {
                return null;
            }

            private SingletonCommunicatorControl control;
            public SingletonCommunicatorControl Control
            {
                get
                {
                    return control;
                }
                set
                {
                    control = value;
                }
            }

            /// <summary>
            /// Remote calls arrive off the UI thread, so the work is queued onto the control's
            /// thread and 0 is returned at once; the calling process does not wait for the startup
            /// handlers.
            /// </summary>
            public int ProcessRun(string[] args,Type userApplicationType)
            {
                if (control.InvokeRequired)
                {
                    control.BeginInvoke(new ProcessMainCallback(IMApplicationContext.ProcessRun), new object[] { args, userApplicationType });
                }
                else
                {
                    return IMApplicationContext.ProcessRun(args,userApplicationType);
                }

                return 0;
            }
        }

        /// <summary>
        /// Hidden control whose window handle gives BeginInvoke a UI-thread target; it also holds
        /// the running context.
        /// </summary>
        private class SingletonCommunicatorControl : Control
        {
            private IMApplicationContext app;
            public SingletonCommunicatorControl()
            {
                Visible = false;
            }
            internal IMApplicationContext App
            {
                get
                {
                    return app;
                }
                set
                {
                    app = value;
                }
            }
        }
    }
}
