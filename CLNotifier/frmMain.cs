using ComponentFactory.Krypton.Toolkit;
using CLNotifier.BO;
using CLNotifier.Utils;
using CLNotifier.WSProxy;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;

namespace CLNotifier
{
    public partial class frmMain : KryptonForm
    {
        #region Globals

        private Guid _appID;
        private String SMSNumber = string.Empty;
        private bool ReceiveSMSNotifications = false;
        private bool ReceiveEmailNotifications = false;
        private String EmailAddress = string.Empty;
        private String SMSCarrier = String.Empty;
        private String SMSEmailAddress = String.Empty;
        private bool loadAtStartup = false;
        private bool enableAlert = true;
        private int selectedInterval = 0;

        private List<BO.Notification> searchNotifications = new List<BO.Notification>();

        private static Stack<List<AdMatch>> _stackMatches = new Stack<List<AdMatch>>();
        private CLMonitor _monitor = null;

        // this form will display all matches retrieved
        private frmNotifications notificationForm = new frmNotifications();

        private bool firstRun = true;
        private readonly object lockMyStack = new object();
        private readonly object lockMatchStack = new object();
        // matches queued while the window is hidden
        private Stack<List<AdMatch>> _queuedMatches = new Stack<List<AdMatch>>();
        private Dictionary<string, int> cachedNotificationPosition = new Dictionary<string, int>();
        //bool flag to try and create a strict in-application cache. 
        bool isCached = false;
        bool flashWindow = true;
        private bool TrialVersion = true;
        private bool isDisabled = false;
        private int adsCountPostCheck = 0;
        bool fetchedUniqueMatches = false;
        private string fileToPostPath = string.Empty;
        bool autoCheckNewVersion = false;
        List<AdMatch> adsFromProcessingNotiFormFirstTime = new List<BO.AdMatch>();
        bool fetchingFirstMatches = false;
        bool isIncludeUrlInSmsMessage = false;
        string pathToTextFile = string.Empty;
        string newIncomingSmsAddress = string.Empty;

        #endregion Globals

        #region Constructors

        public frmMain()
        {
            this.Shown += new EventHandler(frmMain_Shown);            
            InitializeComponent();           
        }

        public frmMain(string arg)
            :this()
        {
            fileToPostPath = arg;           
        }

        #endregion Constructors

        void frmMain_Shown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;     
            CheckUserAdmin();                      
            this.Cursor = Cursors.Default;
        }

        // Window load event
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.Text = string.Format("Craigslist Notifier {0}", "1.5.2.0");

            UpdateOldFilePaths();

            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier", true);

            // first app run let do some general configuration setup
            if (regKey == null)
                SaveDefaultRegistrySettings();

            IsLicensed();

            LoadConfiguration();

            LoadLocationsList();

            LoadCategories();

            LoadIcons();
            
            if (TrialVersion)
            {
                MarkAsTrial();
            }

            if (isDisabled)
            {
                RenderDemoExpiration();
            }
            else
            {
                LoadSearchNotications();

                notificationTimer.Interval = 4000;             
                notificationTimer.Tick += new EventHandler(notificationTimer_Tick);

                //if admin and new version available - check for updates
                bool isAdmin = Program.IsAdministrator();

                if (autoCheckNewVersion && isAdmin)
                {
                    // check if there is an update available.
                    AutoUpdater updater = new AutoUpdater();
                    updater.UpdateAvailable += new UpdateAvailableEventHandler(updater_UpdateAvailable);
                    updater.CheckUpdates();
                }

                // if we have any search criteria, let's begin monitoring for ads...
                if (searchNotifications.Count > 0 && !isDisabled && isAdmin)
                {
                    StartMonitoring();
                }              

                ProcessStartUpArguments();
            }
        }

        private void CheckUserAdmin()
        {
            bool isAdministrator = Program.IsAdministrator();

            if (!isAdministrator)
            {
                DialogResult dr = MessageBox.Show("Craigslist Notifier has detected that it is not currently running in admin mode. Craigslist notifier will attempt to restart and ask for permissions to run in administrator mode. Would you like to continue?", "Elevated permissions needed", MessageBoxButtons.YesNo);
                
                if (dr == DialogResult.Yes)
                {
                    //  Creates a startinfo with the path to identify the process to be started. The path needs to include the executable
                    string appExecPath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                    ProcessStartInfo procElevateInfo = new ProcessStartInfo(appExecPath);

                    // setting verb to runas causes the process to run with elevated privleges
                    procElevateInfo.Verb = "runas";

                    // argument passed to this process when it is being restarted...
                    procElevateInfo.Arguments = "restart";

                    //  Start the elevated process.
                    Process.Start(procElevateInfo);

                    // shutdown this process because we want to just run the one with elevated privleges.
                    Application.Exit();
                }
                else
                {
                    MessageBox.Show("Unable to run without administrator privelages, this is due to the most recent changes in newer versions of windows. Application terminating", "Fatal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }

            }
        }

        private void UpdateOldFilePaths()
        {
            try
            {
                if (File.Exists(Constants.OLD_LICENSE_FILE_PATH))
                {
                    File.Copy(Constants.OLD_LICENSE_FILE_PATH, Constants.LICENSE_FILE_PATH, true);
                    // delete old license file
                    File.Delete(Constants.OLD_LICENSE_FILE_PATH);
                }

                if (File.Exists(Constants.OLD_STATE_FILE_PATH))
                {
                    File.Copy(Constants.OLD_STATE_FILE_PATH, Constants.STATE_FILE_PATH, true);
                    File.Delete(Constants.OLD_STATE_FILE_PATH);
                }
            }
            catch
            {                
            }
        }

        private void updater_UpdateAvailable(string downloadLink)
        {            
            DialogResult drSure = MessageBox.Show("A new version of Craigslist Notifier is available. Click 'OK' if you wish to perform the update automatically", "New version available", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);

            if (drSure == DialogResult.OK)
            {
                AutoUpdater updater = new AutoUpdater();

                if (!Directory.Exists(Constants.UPDATE_SAVE_PATH))
                {
                    Directory.CreateDirectory(Constants.UPDATE_SAVE_PATH);
                }

                updater.DownloadFile(downloadLink, Path.Combine(Constants.UPDATE_SAVE_PATH, "update.zip"));

                updater.Unzip(Path.Combine(Constants.UPDATE_SAVE_PATH, "update.zip"), Constants.UPDATE_SAVE_PATH, true);
                updater.ReloadApp(new ApplicationExitEventHandler(ShutdownApp), Constants.UPDATE_SAVE_PATH, Application.StartupPath, Path.Combine(Application.StartupPath, "CLNotifier.exe"), "CLNotifier");
            }
        }

        private void ProcessStartUpArguments()
        {
            if (!String.IsNullOrEmpty(fileToPostPath))
            {
                if (fileToPostPath == "min")
                {
                    this.WindowState = FormWindowState.Minimized;
                    this.Visible = false;
                    // under Mono, ShowInTaskbar recreates the hidden window and shows it again (or hangs waiting for it)
                    if (Type.GetType("Mono.Runtime") == null)
                        this.ShowInTaskbar = false;
                    notifyIcon1.Visible = true;
                }
            }
        }

        private void MarkAsTrial()
        {
            this.Text = this.Text + " Demo Version";
        }

        // Restore labels and spinner back to it neutral  state
        private void ResetAlertStartLables()
        {
            pbAnimation.Visible = false;

            if (TrialVersion)
            {
                if (btnStartStop.Enabled)
                {
                    lblAlertsRemaining.Text = "Alerts remaining: " + Convert.ToInt32(20 - adsCountPostCheck).ToString();
                }
                else
                {
                    lblAlertsRemaining.Text = "Stopped";
                }
            }
            else
            {
                if (btnStartStop.Enabled)
                {
                    lblAlertsRemaining.Text = "Monitoring...";
                }
                else
                {
                    lblAlertsRemaining.Text = "Stopped";
                }
            }
        }

        // apply some images to UI controls
        void LoadIcons()
        {
            settingsToolStripMenuItem.Image = global::CLNotifier.Resources.asterisk_orange1;           
            reportABugToolStripMenuItem.Image = global::CLNotifier.Resources.bug1;
            exitToolStripMenuItem.Image = global::CLNotifier.Resources.x;
            toolStripMenuItem1.Image = global::CLNotifier.Resources.transmit_blue1;
            exitToolStripMenuItem1.Image = global::CLNotifier.Resources.stop;
            requestAFeatureToolStripMenuItem.Image = global::CLNotifier.Resources.application_form;
            registerToolStripMenuItem.Image = global::CLNotifier.Resources.star;
            aboutToolStripMenuItem.Image = global::CLNotifier.Resources.help1;
            pbAnimation.Image = global::CLNotifier.Resources.mozilla_blu;
            pbAnimation.InitialImage = global::CLNotifier.Resources.mozilla_blu;
            viewAllMatches.Image = global::CLNotifier.Resources.eye1;
            mnuOnlineHelp.Image = global::CLNotifier.Resources.user_comment;
            saveSearchResults.Image = global::CLNotifier.Resources.save;
        }

        // Load notification state so can start searching for new Ads right way
        private void LoadSearchState(string stateFilePath)
        {
            if (File.Exists(stateFilePath))
            {
                ClearState();

                // restore state from file
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Binder = new SearchStateBinder();
                using (FileStream fs = new FileStream(stateFilePath, FileMode.Open))
                {
                    searchNotifications = bformatter.Deserialize(fs) as List<BO.Notification>;
                }

                if (searchNotifications != null)
                {
                    foreach (BO.Notification notice in searchNotifications)
                    {
                        AppentNotification(notice);
                    }
                }
                else
                {
                    searchNotifications = new List<BO.Notification>();
                    MessageBox.Show("Unable to restore search critera state, file may have been corrupt", "Unable to restore saved state", MessageBoxButtons.OK);
                }
            }
        }

        // Load notification state so can start searching for new Ads right way
        private void LoadSearchNotications()
        {
            string stateFilePath = Constants.STATE_FILE_PATH;

            if (File.Exists(stateFilePath))
            {
                // restore state from file
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Binder = new SearchStateBinder();
                using (FileStream fs = new FileStream(stateFilePath, FileMode.Open))
                {
                    searchNotifications = bformatter.Deserialize(fs) as List<BO.Notification>;
                }

                if (searchNotifications != null)
                {
                    foreach (BO.Notification notice in searchNotifications)
                    {
                        AppentNotification(notice);
                    }
                }
                else
                {
                    searchNotifications = new List<BO.Notification>();
                    MessageBox.Show("Unable to restore search critera state, file may have been corrupt", "Unable to restore saved state", MessageBoxButtons.OK);
                }
            }
        }

        // only allow the types a saved search state is made of
        private sealed class SearchStateBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                string ownAssembly = typeof(frmMain).Assembly.GetName().Name;
                string assemblySimpleName = new System.Reflection.AssemblyName(assemblyName).Name;

                bool allowed = assemblySimpleName == ownAssembly
                    || typeName == "System.Guid"
                    || typeName == "System.String"
                    || typeName.StartsWith("System.Collections.Generic.List`1[[" + ownAssembly + ".")
                    || typeName.StartsWith("System.Collections.Generic.List`1[[System.String,");

                if (!allowed)
                    throw new SerializationException("Unexpected type in search state: " + typeName);

                return Type.GetType(typeName + ", " + assemblyName);
            }
        }

        // Process matches from queue
        private void notificationTimer_Tick(object sender, EventArgs e)
        {
            List<AdMatch> advertisements = null;

            lock (lockMatchStack)
            {
                if (_stackMatches.Count > 0)
                    advertisements = _stackMatches.Pop();
            }

            if (advertisements != null && advertisements.Count > 0)
                ProcessAdMatches(advertisements);

            // these are for manaul triggered monitor fetches
            lock (lockMyStack)
            {
                if (fetchedUniqueMatches)
                {
                    ResetAlertStartLables();
                    fetchedUniqueMatches = false;
                }

                if (adsFromProcessingNotiFormFirstTime.Count > 0)
                {
                    ResetAlertStartLables();

                    notificationForm.DisplayMatchs(adsFromProcessingNotiFormFirstTime, "All Matching Posts {0}");

                    adsFromProcessingNotiFormFirstTime.Clear();
                }

                if (fetchingFirstMatches)
                {
                    ResetAlertStartLables();

                    fetchingFirstMatches = false;
                }
            }
        }

        // Process matches or refresh grid if none found
        private void ProcessAdMatches(List<AdMatch> advertisements)
        {
            if (!firstRun)
            {
                if (enableAlert)
                {
                    if (!this.Visible)
                    {
                        _queuedMatches.Push(advertisements);
                        if (!this.notifyTimer.Enabled)
                            this.notifyTimer.Start();
                    }
                    else
                    {
                        notificationForm.DisplayMatchs(advertisements, null);
                    }

                    this.notifyIcon1.ShowBalloonTip(2000, "New Matches Found on Craigslist!", "click here to see your matches.", ToolTipIcon.Info);
                }

                BackgroundWorker bgproc = new BackgroundWorker();

                bgproc.DoWork += new DoWorkEventHandler(bgproc_DoWork);

                bgproc.RunWorkerAsync(advertisements);

                adsCountPostCheck += advertisements.Count;

                if (TrialVersion && !(adsCountPostCheck < 20))
                {
                    RenderDemoExpiration();
                }

                ResetAlertStartLables();
            }
            else
            {
                notificationForm.DisplayIntialMatches(advertisements);

                firstRun = false;

                ResetAlertStartLables();

            }
        }

        // BackGroundProcess to post updates
        private void bgproc_DoWork(object sender, DoWorkEventArgs e)
        {
            List<AdMatch> matches = (List<AdMatch>)e.Argument;

            // send SMS notification
            if (ReceiveSMSNotifications)
            {
                CLNotifierWS service = new CLNotifierWS();

                List<String> notificationLines = new List<string>();

                HtmlHelper htmlFormatter = new HtmlHelper();

                foreach (AdMatch match in matches)
                {
                    string baseCLUrl = null;
                    XmlNode node = XmlHelper.GetSingleNode(Resources.regions, "//Result/City[text()=\"" + match.Location.Trim() + "\"]");

                    if (node == null)
                        baseCLUrl = match.URL;
                    else
                        baseCLUrl = node.NextSibling.InnerText.EndsWith("/") ? node.NextSibling.InnerText.Substring(0, node.NextSibling.InnerText.Length - 1) : node.NextSibling.InnerText;

                    if (isIncludeUrlInSmsMessage)
                    {
                        String url = match.URL;

                        if (!match.URL.Contains("http"))
                        {
                            url = baseCLUrl + match.URL;
                        }

                        string resultMsg = string.Empty;

                        if (!String.IsNullOrEmpty(match.Price))
                        {
                            resultMsg = match.TitleShort + " " + String.Format("({0})", match.Price) + " - " + TinyUrlHelper.GenerateUrl(htmlFormatter.PatchUrl(url));
                        }
                        else
                        {
                            resultMsg = match.TitleShort + " - " + TinyUrlHelper.GenerateUrl(htmlFormatter.PatchUrl(url));
                        }

                        notificationLines.Add(resultMsg);
                    }
                    else
                    {
                        notificationLines.Add("New CL Match Found " + match.Title + " " + match.Price);
                    }
                }

                try
                {
                    // get the part of the sms address before the @
                    string newDomain = SMSEmailAddress.Substring(0, SMSEmailAddress.IndexOf("@"));

                    // replace it with the sms number
                    SMSEmailAddress = SMSEmailAddress.Replace(newDomain, SMSNumber);

                    // a custom provider address takes precedence
                    if(!string.IsNullOrEmpty(newIncomingSmsAddress))
                    {
                        SMSEmailAddress = newIncomingSmsAddress;
                    }

                    service.SendEmailNotificationBatch(_appID.ToString(), SMSEmailAddress, notificationLines.ToArray());
                }
                catch (SoapException soapEx)
                {
                   System.Diagnostics.Debug.WriteLine(soapEx.Detail?.ToString() + " " + soapEx.Message + " " + soapEx.Source);
                }
                catch (Exception ex)
                {
                   System.Diagnostics.Debug.WriteLine(ex.Message + " " + ex.StackTrace);
                }
            }

            if (ReceiveEmailNotifications)
            {
                CLNotifierWS webService = new CLNotifierWS();

                string emailMessage = String.Empty;

                HtmlHelper htmlFormatter = new HtmlHelper();

                foreach (AdMatch advertisement in matches)
                {
                    string baseCLUrl = null;
                    XmlNode node = XmlHelper.GetSingleNode(Resources.regions, "//Result/City[text()=\"" + advertisement.Location.Trim() + "\"]");

                    if (node == null)
                        baseCLUrl = advertisement.URL;
                    else
                        baseCLUrl = node.NextSibling.InnerText.EndsWith("/") ? node.NextSibling.InnerText.Substring(0, node.NextSibling.InnerText.Length - 1) : node.NextSibling.InnerText;

                    String url = advertisement.URL;

                    if (!advertisement.URL.Contains("http"))
                    {
                        url = baseCLUrl + advertisement.URL;
                    }

                    if (String.IsNullOrEmpty(advertisement.Price))
                    {
                        emailMessage = emailMessage + Environment.NewLine + "New CL Match Found (" + advertisement.Category + " - " + advertisement.Location + ") " + advertisement.Title
                            + Environment.NewLine + htmlFormatter.PatchUrl(url) + Environment.NewLine;
                    }
                    else
                    {
                        emailMessage = emailMessage + Environment.NewLine + "New CL Match Found (" + advertisement.Category + " - " + advertisement.Location + ") " + advertisement.Title + " " + advertisement.Price
                            + Environment.NewLine + htmlFormatter.PatchUrl(url) + Environment.NewLine;
                    }
                }

                try
                {
                    webService.SendEmailNotification(_appID.ToString(), EmailAddress, emailMessage);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message + " " + ex.StackTrace);
                }
            }

            // optionally write to file
            WriteMatchesToFile(matches);
        }

        private void WriteMatchesToFile(List<AdMatch> matches)
        {
            try
            {
                if (!String.IsNullOrEmpty(pathToTextFile) && File.Exists(pathToTextFile))
                {
                    string[] urls = File.ReadAllLines(pathToTextFile);

                    using StreamWriter sw = File.AppendText(pathToTextFile);

                    foreach (var ad in matches)
                    {
                        // don't dupe matches
                        if (DoesUrlExistsAlready(ad.URL, urls))
                        {
                            string baseCLUrl = null;
                            XmlNode node = XmlHelper.GetSingleNode(Resources.regions, "//Result/City[text()=\"" + ad.Location.Trim() + "\"]");

                            if (node == null)
                                baseCLUrl = ad.URL;
                            else
                                baseCLUrl = node.NextSibling.InnerText.EndsWith("/") ? node.NextSibling.InnerText.Substring(0, node.NextSibling.InnerText.Length - 1) : node.NextSibling.InnerText;

                            string url = ad.URL;

                            if (!ad.URL.Contains("http"))
                            {
                                url = baseCLUrl + ad.URL;
                            }

                            sw.WriteLine(url);
                        }
                    }

                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message + " " + ex.StackTrace);
            }
        }

        // check if a url has already exsists in the path to text file
        private bool DoesUrlExistsAlready(string url, string[] urls)
        {
            bool result = true; // assume it doesn't exists to begin with

            foreach(string path in urls)
            {
                if (string.Compare(path.Trim(), url.Trim(), true) == 0)
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        private void fetchInitalNotifications()
        {
            lblAlertsRemaining.Text = "Fetching intial matches...";
            pbAnimation.Visible = true;
        }

        private void RenderDemoExpiration()
        {
            RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier", true);

            rk.SetValue("Disabled", true);

            isDisabled = true;

            if (_monitor != null && _monitor.IsRunning)
            {
                _monitor.Stop();
            }

            if (!this.Text.Contains("Expired"))
            {
                this.Text = this.Text + " [Expired]";
            }

            System.Windows.Forms.MessageBox.Show("Demo limitations have been reached. To continue to use Craigslist Notifer you will need to purchase a license. To this simply navigate to the 'Help' menu and select register click the link 'Need a license? Click here to purchase' for details on obtaining a license", "Demo expired", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
        }

        private void _monitor_MatchesFound(List<AdMatch> matches)
        {
            lock (lockMatchStack)
            {
                _stackMatches.Push(matches);
            }
        }
        #region Initial Configuration

        private void SaveDefaultRegistrySettings()
        {
            Microsoft.Win32.RegistryKey ckey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Craigslist Notifier");

            ckey.SetValue("CheckInterval", 5);
            ckey.SetValue("ReceiveEmailNotifications", false);
            ckey.SetValue("EmailAddress", "");
            ckey.SetValue("ReceiveSMSNotifications", false);
            ckey.SetValue("SMSNumber", "");
            ckey.SetValue("SMSCarrier", "");
            ckey.SetValue("SMSAddress", "");
            ckey.SetValue("LoadAtStartup", true);
            ckey.SetValue("ReceiveLocalNotifications", true);
            ckey.SetValue("AutoSaveNotificationsState", true);
            ckey.SetValue("Disabled", false);
            ckey.SetValue("DemoAlertCount", 0);
            ckey.SetValue("AppID", Guid.NewGuid().ToString());
            ckey.SetValue("AutoCheckNewUpdate", true);

            if (File.Exists("C:\\Program Files\\Google\\Chrome\\Application\\chrome.exe"))
            {
                ckey.SetValue("Browser", "Chrome");
                ckey.SetValue("BrowserPath", "C:\\Program Files\\Google\\Chrome\\Application\\chrome.exe");
            }
            else
            {
                ckey.SetValue("Browser", "IE");
                ckey.SetValue("BrowserPath", "C:\\Program Files\\Internet Explorer\\iexplore.exe");
            }

            ckey.SetValue("IncludeUrlInSMSMessage", false);
            ckey.SetValue("PathToTextFile", "");
            ckey.SetValue("SMSCustomerProvider", "");

            Microsoft.Win32.RegistryKey runKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            runKey.SetValue("Craigslist Notifier", '"' + Application.ExecutablePath + '"' + " min");
        }

        // Get config info from registry
        private void LoadConfiguration()
        {
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier", true);

            // critial to track users and updates
            _appID = new Guid(regKey.GetValue("AppID").ToString());

            // mandatory
            selectedInterval = Convert.ToInt32(regKey.GetValue("CheckInterval"));

            // optional
            SMSNumber = regKey.GetValue("SMSNumber").ToString();
            ReceiveSMSNotifications = Convert.ToBoolean(regKey.GetValue("ReceiveSMSNotifications"));
            ReceiveEmailNotifications = Convert.ToBoolean(regKey.GetValue("ReceiveEmailNotifications"));
            EmailAddress = Convert.ToString(regKey.GetValue("EmailAddress"));
            SMSCarrier = Convert.ToString(regKey.GetValue("SMSCarrier"));
            SMSEmailAddress = Convert.ToString(regKey.GetValue("SMSAddress"));
            loadAtStartup = Convert.ToBoolean(regKey.GetValue("LoadAtStartup"));
            enableAlert = Convert.ToBoolean(regKey.GetValue("ReceiveLocalNotifications"));
            isCached = Convert.ToBoolean(regKey.GetValue("AutoSaveNotificationsState"));
            TrialVersion = !Convert.ToBoolean(regKey.GetValue("IsLicensed"));
            adsCountPostCheck = Convert.ToInt32(regKey.GetValue("DemoAlertCount"));
            isDisabled = Convert.ToBoolean(regKey.GetValue("Disabled"));
            this.newIncomingSmsAddress = regKey.GetValue("SMSCustomerProvider") == null ? "" : Convert.ToString(regKey.GetValue("SMSCustomerProvider"));

            if (regKey.GetValue("IncludeUrlInSMSMessage") == null)
            {
                Microsoft.Win32.RegistryKey ckey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Craigslist Notifier");
                ckey.SetValue("IncludeUrlInSMSMessage", false);
            }
            isIncludeUrlInSmsMessage = Convert.ToBoolean(regKey.GetValue("IncludeUrlInSMSMessage"));

            // optional config
            if (regKey.GetValue("PathToTextFile") == null)
            {
                Microsoft.Win32.RegistryKey ckey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Craigslist Notifier");
                ckey.SetValue("PathToTextFile", "");
            }
            this.pathToTextFile = regKey.GetValue("PathToTextFile").ToString();

            // add to or remove from startup
            if (loadAtStartup)
            {
                Microsoft.Win32.RegistryKey runKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                runKey.SetValue("Craigslist Notifier", '"' + Application.ExecutablePath + '"' + " min");
            }
            else
            {
                Microsoft.Win32.RegistryKey runKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                runKey.SetValue("Craigslist Notifier", "");
            }

            // check admin privs
            System.Security.Principal.WindowsIdentity currentUser = System.Security.Principal.WindowsIdentity.GetCurrent();
            System.Security.Principal.WindowsPrincipal currentPrincipal = new System.Security.Principal.WindowsPrincipal(currentUser);

            autoCheckNewVersion = currentPrincipal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator) && Convert.ToBoolean(regKey.GetValue("AutoCheckNewUpdate"));
            
            // client can still change this, but we need to set it correctly to begin with
            regKey.SetValue("AutoCheckNewUpdate", autoCheckNewVersion);
        }

        private void LoadLocationsList()
        {
            XmlNodeList countries = XmlHelper.GetNodeList(CLNotifier.Resources.regions, "//Result/Country[text()='US']");

            String prevCountry = String.Empty;

            List<String> sortedCities = new List<String>();

            foreach (XmlNode countryNode in countries)
            {
                if (String.IsNullOrEmpty(prevCountry) || prevCountry != countryNode.ParentNode.SelectSingleNode("Country").InnerText)
                {
                    if (sortedCities.Count > 0)
                    {
                        sortedCities.Sort();
                        foreach (String s in sortedCities)
                        {
                            cmbLocations.Items.Add(s);
                        }

                        sortedCities.Clear();
                    }

                    prevCountry = countryNode.ParentNode.SelectSingleNode("Country").InnerText;

                    cmbLocations.Items.Add(prevCountry);
                }

                sortedCities.Add("    " + countryNode.ParentNode.SelectSingleNode("City").InnerText);
            }

            if (sortedCities.Count > 0)
            {
                sortedCities.Sort();
                foreach (String s in sortedCities)
                {
                    cmbLocations.Items.Add(s);
                }

                sortedCities.Clear();
            }

            // load international 
            countries = XmlHelper.GetNodeList(Resources.regions, "//Result/Country[text() != 'US']");

            prevCountry = String.Empty;

            sortedCities = new List<String>();

            foreach (XmlNode countryNode in countries)
            {
                if (String.IsNullOrEmpty(prevCountry) || prevCountry != countryNode.ParentNode.SelectSingleNode("Country").InnerText)
                {
                    if (sortedCities.Count > 0)
                    {
                        sortedCities.Sort();
                        foreach (String s in sortedCities)
                        {
                            cmbLocations.Items.Add(s);
                        }

                        sortedCities.Clear();
                    }

                    prevCountry = countryNode.ParentNode.SelectSingleNode("Country").InnerText;

                    if(prevCountry != "vietnam")
                        cmbLocations.Items.Add(prevCountry.ToUpper());
                }

                sortedCities.Add("    " + countryNode.ParentNode.SelectSingleNode("City").InnerText);
            }

            if (sortedCities.Count > 0)
            {
                sortedCities.Sort();
                foreach (String s in sortedCities)
                {
                    cmbLocations.Items.Add(s);
                }

                sortedCities.Clear();
            }
        }

        private void LoadCategories()
        {
            XmlNodeList nodes = XmlHelper.GetNodeList(Resources.categories, "//CatResult");

            foreach (XmlNode node in nodes)
            {
                cmbCategories.Items.Add(node.SelectSingleNode("RootCategory").InnerText);

                XmlNodeList catNodes = node.SelectNodes("Categories/Category");

                foreach (XmlNode catNode in catNodes)
                {
                    cmbCategories.Items.Add("    " + catNode.SelectSingleNode("CategoryName").InnerText);
                }
            }
        }

        #endregion Intial Configuration

        #region Menu Events

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isDemo = TrialVersion;
            bool isOnline = TrialVersion;

            frmSettings formSettings = new frmSettings(!isDemo, !isOnline);
            formSettings.SettingsSaved += new EventHandler(Settings_SettingsSaved);

            if (formSettings.ShowDialog() == DialogResult.OK)
            {
            }
        }

        void Settings_SettingsSaved(object sender, EventArgs e)
        {
            LoadConfiguration();
            lock (lockMyStack)
            {
                StartMonitoring();
            }
            ResetAlertStartLables();
        }

        // close the damn application
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShutdownApp();
        }

        void ShutdownApp()
        {
            if (isCached)
            {
                PersistSearchState();
            }
            else
            {
                DeleteStateFile();
            }

            IncrementDemoAlertCount();

            //Remove Icon from Taskbar
            this.notifyIcon1.Dispose();

            if (_monitor != null)
            {
                _monitor.Stop();
            }

            //Close HTML Renderer in case its open            
            HtmlHelper.Dispose();
            // Application.Exit raises FormClosing again under Mono, unlike .NET, which ignores a nested Exit
            this.FormClosing -= frmMain_FormClosing;
            Application.Exit();
            Process.GetCurrentProcess().Kill();
        }

        private void notifyIconMenuItem1_Click(object sender, EventArgs e)
        {
            RestoreFromSystayTray();
        }

        private void notfiyIconMenuItem2_Click(object sender, EventArgs e)
        {
            ShutdownApp();
        }

        // persist the demo alert count if not registered
        private void IncrementDemoAlertCount()
        {
            if (TrialVersion)
            {
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier", true);
                regKey.SetValue("DemoAlertCount", adsCountPostCheck);
            }
        }

        private void DeleteStateFile()
        {
            string stateFilePath = Constants.STATE_FILE_PATH;

            if (File.Exists(stateFilePath))
            {
                File.Delete(stateFilePath);
            }
        }

        // serialize notification state to disk
        private void PersistSearchState()
        {
            // save to state format using binary formatter
            BinaryFormatter formatter = new BinaryFormatter();
            using (FileStream fs = new FileStream(Constants.STATE_FILE_PATH, FileMode.Create))
            {
                formatter.Serialize(fs, searchNotifications);
            }
        }

        private void PersistSearchState(string saveFileDirectory)
        {
            // save to state format using binary formatter
            BinaryFormatter formatter = new BinaryFormatter();
            using (FileStream fs = new FileStream(saveFileDirectory, FileMode.Create))
            {
                formatter.Serialize(fs, searchNotifications);
            }
        }

        private void viewAllMatches_Click(object sender, EventArgs e)
        {
            if (searchNotifications.Count > 0)
            {
                fetchInitalNotifications();

                // one-off monitor that fetches every current match once
                CLMonitor tempMonitor = new CLMonitor(searchNotifications, 1, chkExcludeAreas.Checked);
                tempMonitor.MatchesFound += new MatchesFoundEventHandler((List<AdMatch> matches) =>
                {
                    lock (lockMyStack)
                    {
                        adsFromProcessingNotiFormFirstTime.AddRange(matches.ToArray());
                    }
                    tempMonitor.Stop();
                });
                tempMonitor.NoMatchedFound += new NoMatchedFoundEventHandler(() =>
                {
                    fetchingFirstMatches = true;
                    tempMonitor.Stop();
                });
                tempMonitor.Start();
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShutdownApp();
        }

        #endregion Menu Events

        #region System Tray Events

        // restore from systemtray event
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            RestoreFromSystayTray();
        }

        // restore from systemtray event
        private void RestoreFromSystayTray()
        {
            // Show the form when the user double clicks on the notify icon.
            this.Visible = true;
            // Set the WindowState to normal if the form is minimized.
            this.Show();

            this.WindowState = FormWindowState.Normal;

            // Activate the form.
            this.notifyTimer.Stop();
            this.notifyIcon1.Icon = CLNotifier.Resources.transmit_blue;
            this.flashWindow = true;
            this.BringToFront();

            if (notificationForm.Visible)
            {
                notificationForm.BringToFront();
                notificationForm.Activate();
            }

            ProccessMatchStacks();
        }

        // show any queue matches
        private void ProccessMatchStacks()
        {
            foreach (List<AdMatch> matchList in _queuedMatches)
            {
                notificationForm.DisplayMatchs(matchList, null);
            }

            _queuedMatches.Clear();
        }

        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.notifyIcon1.Visible = true;
                this.Hide();
            }
        }

        private void notifyTimer_Tick(object sender, EventArgs e)
        {
            FlashTrayIcon();
        }

        // alternate the tray icon while matches are waiting
        private void FlashTrayIcon()
        {
            if (flashWindow)
            {
                this.notifyIcon1.Icon = CLNotifier.Resources.transmit_go;
                flashWindow = false;
            }
            else
            {
                this.notifyIcon1.Icon = CLNotifier.Resources.transmit_blue;
                flashWindow = true;
            }
        }

        #endregion System Tray Events

        #region Help Events

        private void mnuOnlineHelp_Click(object sender, EventArgs e)
        {
            BrowserHelper.Launch(Constants.SITE_URL);
        }

        private void reportABugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBugReport formBugReport = new frmBugReport();
            formBugReport.ShowDialog();
        }

        private void requestAFeatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmRequestFeature formFeature = new frmRequestFeature();
            formFeature.ShowDialog();
        }

        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmRegister formRegister = new frmRegister();
            formRegister.ActivationSucess += new EventHandler(Success);
            formRegister.ShowDialog();
        }

        void Success(object sender, EventArgs e)
        {
            ShutdownApp();
        }

        // mark the application as licensed
        private void IsLicensed()
        {
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier", true);

            bool isLicensed = true;

            // persist to registry aswell
            regKey.SetValue("IsLicensed", isLicensed);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout formAbout = new frmAbout();
            formAbout.ShowDialog();
        }

        #endregion Help Events

        #region Button Clicks

        // Add notification criteria button clicked
        private void btnAddNotification_Click(object sender, EventArgs e)
        {
            if (isDisabled)
            {
                MessageBox.Show("Sorry you have reached your notification limit for the demo version of Craigslist notifier. To continue using this software please purchase a license", "Demo expired", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            if (cmbCategories.SelectedIndex == -1 || cmbLocations.SelectedIndex == -1)
            {
                MessageBox.Show("Your must specifity a category and location to begin ad monitoring.", "Missing Required Fields", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!String.IsNullOrEmpty(txtMinPrice.Text) && !IsPrice(txtMinPrice.Text))
            {
                MessageBox.Show("You have entered an invalid value for min price.", "Invalid parameter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!String.IsNullOrEmpty(txtMaxPrice.Text) && !IsPrice(txtMaxPrice.Text))
            {
                MessageBox.Show("You have entered an invalid value for max price.", "Invalid parameter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // stop monitoring
            if (_monitor != null && _monitor.IsRunning)
            {
                _monitor.Stop();
            }
           
            firstRun = true;

            BO.Notification notification = new BO.Notification();

            string xpath = string.Empty;

            // get category base url
            string category = String.Empty;

            int current = cmbCategories.SelectedIndex;

            if (!cmbCategories.SelectedItem.ToString().StartsWith("    "))
            {
                category = cmbCategories.SelectedItem.ToString();
            }
            else
            {       
                while (current > 0)
                {
                    string item = cmbCategories.Items[current].ToString();

                    if (!item.StartsWith("    "))
                    {
                        category = item;
                        break;
                    }

                    current--;
                }
            }

            if (cmbCategories.SelectedItem.ToString().StartsWith("    "))
            {
                xpath = "//Category/CategoryName[text()='" + cmbCategories.SelectedItem.ToString().Trim() + "']";
            }
            else
            {
                xpath = "//CatResult/RootCategory[text()='" + cmbCategories.SelectedItem.ToString() + "']";
            }

            XmlNode node = null;

            node = XmlHelper.GetCategory(Resources.categories, category, cmbCategories.SelectedItem.ToString());

            if (node == null)
            {
                XmlNodeList nodes = XmlHelper.GetNodeList(Resources.categories, xpath);

                if (nodes != null)
                {
                    if (nodes.Count < 1)
                    {
                        node = nodes[0];
                    }
                    else
                    {
                        node = nodes[nodes.Count - 1];
                    }
                }
                else
                {
                    node = XmlHelper.GetSingleNode(Resources.categories, xpath);
                };
            }

            // get location base url
            XmlNode locNode = XmlHelper.GetSingleNode(Resources.regions, "//Result/City[text()=\"" + cmbLocations.SelectedItem.ToString().Trim() +"\"]");

            notification.ID = Guid.NewGuid();
            notification.Keywords = txtKeywordFilter.Text;
            notification.NegativeKeywords = txtExcludeKeywordFilter.Text;
            notification.MinPrice = (txtMinPrice.Text == "") ? 0 : Convert.ToDouble(txtMinPrice.Text);
            notification.MaxPrice = (txtMaxPrice.Text == "") ? 0 : Convert.ToDouble(txtMaxPrice.Text);
            notification.Category = cmbCategories.SelectedItem.ToString();
            notification.CategoryUrl = node.NextSibling.InnerText;
            notification.Location = cmbLocations.SelectedItem.ToString();
            notification.LocationUrl = locNode.NextSibling.InnerText.EndsWith("/") ? locNode.NextSibling.InnerText.Substring(0, locNode.NextSibling.InnerText.Length - 1) : locNode.NextSibling.InnerText;
            notification.HasImage = chkHasImage.Checked;
            notification.IsTitleOnlyKeywords = chkKeywordTitleOnly.Checked;

            string categoryBaseUrl = GetCategoryBaseUrl(notification.CategoryUrl);

            notification.URL = notification.LocationUrl + "/search/" + categoryBaseUrl + "?query=&minAsk=&maxAsk=&hasPic=&view=list";

            // apply keywords
            if (!String.IsNullOrEmpty(notification.Keywords))
            {
                notification.URL = notification.URL.Replace("query=", "query=" + notification.Keywords);
            }

            // set min price on query string
            if (notification.MinPrice > 0)
            {
                notification.URL = notification.URL.Replace("minAsk=", "minAsk=" + notification.MinPrice.ToString());
            }

            // set max price on query string
            if (notification.MaxPrice > 0)
            {
                notification.URL = notification.URL.Replace("maxAsk=", "maxAsk=" + notification.MaxPrice.ToString());
            }

            // set has Img on query string
            if (notification.HasImage)
            {
                notification.URL = notification.URL.Replace("hasPic=", "hasPic=" + Convert.ToInt32(notification.HasImage).ToString());
            }

            //set search type on query string
            if (chkKeywordTitleOnly.Checked)
            {
                notification.URL = notification.URL + "&srchType=T";
            }

            // finally replace whitespace with renderable character for web purposes
            notification.URL = notification.URL.Replace(" ", "%20");
            notification.URL = notification.URL.Replace("#", "%23");

            // check if critiria already exisits, don't want duplicates here...
            if (searchNotifications.Exists(match => match.MaxPrice == notification.MaxPrice && match.MinPrice == notification.MinPrice && match.IsTitleOnlyKeywords == notification.IsTitleOnlyKeywords && match.Keywords == notification.Keywords && match.NegativeKeywords == notification.NegativeKeywords && match.URL == notification.URL && match.Location == notification.Location && match.Category == notification.Category && match.HasImage == notification.HasImage))
            {
                MessageBox.Show("Can not add duplicate search critera.", "Invalid search critera", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // save search
                searchNotifications.Add(notification);

                // append Notification to gridview
                AppentNotification(notification);

                gridView.CurrentCell = null;

                ClearAddNotificationFormFields();

                btnDone.Enabled = true;
            }
        }

        // Add new notification to the grid
        private void AppentNotification(BO.Notification notification)
        {
            DataGridViewRow row = new DataGridViewRow();

            DataGridViewTextBoxCell idCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell urlCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell locationCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell categoryCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell keywordsCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell negativeKeywordsCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell minPriceCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell maxPriceCell = new DataGridViewTextBoxCell();


            idCell.Value = notification.ID;
            urlCell.Value = notification.URL;
            urlCell.ToolTipText = notification.URL;
            locationCell.Value = notification.Location;
            locationCell.ToolTipText = notification.Location;
            categoryCell.Value = notification.Category;
            categoryCell.ToolTipText = notification.Category;
            keywordsCell.Value = notification.Keywords;
            keywordsCell.ToolTipText = notification.Keywords;
            negativeKeywordsCell.Value = notification.NegativeKeywords;
            negativeKeywordsCell.ToolTipText = notification.NegativeKeywords;
            minPriceCell.Value = notification.MinPrice;
            minPriceCell.ToolTipText = notification.MinPrice.ToString();
            maxPriceCell.Value = notification.MaxPrice;
            maxPriceCell.ToolTipText = notification.MaxPrice.ToString();

           
            row.Cells.Add(idCell);
            row.Cells.Add(urlCell);
            row.Cells.Add(locationCell);
            row.Cells.Add(categoryCell);
            row.Cells.Add(keywordsCell);
            row.Cells.Add(negativeKeywordsCell);
            row.Cells.Add(minPriceCell);
            row.Cells.Add(maxPriceCell);

            gridView.Rows.Add(row);
        }

        // determine if number or not
        private bool IsPrice(string input)
        {
            double n = 0;

            return double.TryParse(input, out n);
        }

        // clear all fields after criteria has been saved
        private void ClearAddNotificationFormFields()
        {
            chkHasImage.Checked = false;
            txtExcludeKeywordFilter.Text = "";
            txtKeywordFilter.Text = "";
            txtMaxPrice.Text = "";
            txtMinPrice.Text = "";
            chkKeywordTitleOnly.Checked = false;
        }

        // pass back categoryUrl through the values of search url
        private string GetCategoryBaseUrl(string categoryFromCraigsListValue)
        {
            string categoryBaseUrl = String.Empty;

            // check if we need to verifiy category before sneding request to cl
            if (categoryFromCraigsListValue.Contains("category="))
            {
                categoryBaseUrl = categoryFromCraigsListValue.Substring(categoryFromCraigsListValue.Length - 3);
            }
            else
            {
                categoryBaseUrl = categoryFromCraigsListValue.Substring(categoryFromCraigsListValue.Length - 4).Replace("/", "");
            }

            return categoryBaseUrl;
        }

        // Continue searching and get out of config mode
        private void btnDone_Click(object sender, EventArgs e)
        {
            StartMonitoring();
        }

        // stop showing new notifications
        private void StopMonitoring()
        {
            if (_monitor != null)
            {
                _monitor.Stop();
                btnStartStop.Enabled = false;
                btnDone.Enabled = true;
                ResetAlertStartLables();
            }
        }

        // begin monitoring all search criteria
        private void StartMonitoring()
        {
            fetchInitalNotifications();

            btnStartStop.Enabled = true;
            btnDone.Enabled = false;

            if (_monitor != null)
            {
                _monitor.PollInterval = selectedInterval;
                _monitor.AddNotifications(searchNotifications);
                _monitor.Start();
            }
            else
            {
                _monitor = new CLMonitor(searchNotifications, selectedInterval, chkExcludeAreas.Checked);
                _monitor.MatchesFound += new MatchesFoundEventHandler(_monitor_MatchesFound);
                _monitor.NoMatchedFound += new NoMatchedFoundEventHandler(_monitor_NoMatchedFound);
                _monitor.Start();
                _monitor.AddNotifications(searchNotifications);
                notificationTimer.Start();
                gridView.CurrentCell = null;
            }
        }

        private void _monitor_NoMatchedFound()
        {
            lock (lockMyStack)
            {
                fetchedUniqueMatches = true;
            }
        }

        private void cntGridMenu_Opening(object sender, CancelEventArgs e)
        {
            if (gridView.SelectedCells.Count == 0)
            {
                e.Cancel = true;
            }
        }

        private void deleteItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridView.SelectedRows.Count == 0)
            {
                MessageBox.Show("You must select a row before attempting to remove it.", "Invalid Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("Are you sure you want to delete this item?", "Confirm Delete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                DataGridViewRow row = gridView.SelectedRows[0];

                string recordId = row.Cells["ID"].Value.ToString();

                RemoveSearchNotification(recordId, row);
            }
        }

        /// <summary>
        /// removes from the grid and deletes corresponding search screteria item from list
        /// </summary>
        /// <param name="row">Row to be removed from the grid view</param>
        /// <param name="id">id corresponding to the notifcation</param>
        private void RemoveSearchNotification(string id, DataGridViewRow row)
        {
            // remove from stored collection
            BO.Notification searchItem = searchNotifications.Find(match => match.ID.ToString() == id);
            searchNotifications.Remove(searchItem);

            // stop monitoring search critera
            if (_monitor != null)
            {
                _monitor.RemoveNotification(searchItem);
            }

            // remove from grid
            gridView.Rows.Remove(row);
        }

        private void openUrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // open URL with browser
            DataGridViewRow matchItem = gridView.SelectedRows[0];

            string url = matchItem.Cells["URL"].Value.ToString();

            BrowserHelper.Launch(url);
        }

        private void editItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // grab details of currently selected row,
            // populate configration form with details
            // and remove it from collection and grid
            DataGridViewRow row = gridView.SelectedRows[0];

            string recordId = row.Cells["ID"].Value.ToString();
            lock (lockMyStack)
            {
                BO.Notification searchItem = searchNotifications.Find(match => match.ID.ToString() == recordId);

                // open in edit mode 
                txtKeywordFilter.Text = (searchItem.Keywords == null) ? "" : searchItem.Keywords;
                txtExcludeKeywordFilter.Text = (searchItem.NegativeKeywords == null) ? "" : searchItem.NegativeKeywords;
                txtMinPrice.Text = (searchItem.MinPrice == 0) ? "" : searchItem.MinPrice.ToString();
                txtMaxPrice.Text = (searchItem.MaxPrice == 0) ? "" : searchItem.MaxPrice.ToString();
                cmbCategories.SelectedIndex = (cmbCategories.Items.IndexOf(searchItem.Category) == -1) ? cmbCategories.Items.IndexOf("    " + searchItem.Category) : cmbCategories.Items.IndexOf(searchItem.Category);
                cmbLocations.SelectedIndex = (cmbLocations.Items.IndexOf(searchItem.Location) == -1) ? cmbLocations.Items.IndexOf("    " + searchItem.Location) : cmbLocations.Items.IndexOf(searchItem.Location);
                chkHasImage.Checked = searchItem.HasImage;
                chkKeywordTitleOnly.Checked = searchItem.IsTitleOnlyKeywords;
            }

            // remove from stored collection and gridview
            RemoveSearchNotification(recordId, row);
        }

        private void cmbLocations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbLocations.SelectedIndex > -1 && !cmbLocations.SelectedItem.ToString().StartsWith("    "))
            {
                MessageBox.Show("You can not specify a country as a location please select a city or region as your target location.", "Invalid location selection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbLocations.SelectedIndex = -1;
            }
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridView.SelectedRows.Count == 0)
            {
                MessageBox.Show("You must select a row before attempting to clear it.", "Invalid Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (MessageBox.Show("Are you sure you want to delete ALL item(s)?", "Confirm Delete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                // remove from stored collection
                ClearState();

                lblAlertsRemaining.Text = String.Empty;

                // stop monitoring at this point..
                StopMonitoring();
            }
        }

        private void ClearState()
        {
            if (_monitor != null && _monitor.IsRunning)
            {
                _monitor.Stop();
            }

            searchNotifications.Clear();

            // remove from grid
            gridView.Rows.Clear();
        }

        private void saveSearchResults_Click(object sender, EventArgs e)
        {
            saveSearchCriteria.DefaultExt = ".bin";
            saveSearchCriteria.Filter = "Search Criteria (*.bin)|*.bin";

            if (saveSearchCriteria.ShowDialog() == DialogResult.OK)
            {
                PersistSearchState(saveSearchCriteria.FileName);
            }
        }

        private void loadSearchResults_Click(object sender, EventArgs e)
        {
            loadSearchCriteria.DefaultExt = ".bin";
            loadSearchCriteria.Filter = "Search Criteria (*.bin)|*.bin";
            loadSearchCriteria.FileName = "";

            if (loadSearchCriteria.ShowDialog() == DialogResult.OK)
            {
                LoadSearchState(loadSearchCriteria.FileName);

                if (searchNotifications.Count > 0 && !isDisabled)
                {
                    StartMonitoring();
                }
            }
        }

        private void btnStartStop_Click(object sender, EventArgs e)
        {
            if (btnStartStop.Text.Contains("Stop"))
            {
                StopMonitoring();
            }
            else
            {
                StartMonitoring();
            }
        }

        private void versionCheckMenuItem_Click(object sender, EventArgs e)
        {
            frmVersion formVersion = new frmVersion();
            formVersion.Show();
        }
        #endregion Button Clicks
    }
}
