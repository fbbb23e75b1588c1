using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace CLNotifier
{
    public static class Constants
    {
        // where the program keeps its files now
        public static readonly string APP_DATA_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Craigslist Notifier");
        public static readonly string STATE_FILE_PATH = Path.Combine(APP_DATA_PATH, "state.bin");
        public static readonly string LICENSE_FILE_PATH = Path.Combine(APP_DATA_PATH, "license.lic");

        // where an earlier version kept them: beside the program
        public static readonly string OLD_STATE_FILE_PATH = Path.Combine(Application.StartupPath, "state.bin");
        public static readonly string OLD_LICENSE_FILE_PATH = Path.Combine(Application.StartupPath, "license.lic");

        // downloaded updates are unzipped here
        public static readonly string UPDATE_SAVE_PATH = Path.Combine(Path.GetTempPath(), "CLNotifierUpdate");

        // the maker's services, set in App.config
        public static readonly string VERSION_CHECK_URL = ConfigurationManager.AppSettings["VersionCheckUrl"];
        /// <summary>
        /// AppSettings gives null for a missing key, so each of these stays null when App.config
        /// lacks it.
        /// </summary>
        public static readonly string SITE_URL = ConfigurationManager.AppSettings["SiteUrl"];
        public static readonly string WEB_SERVICE_URL = ConfigurationManager.AppSettings["WebServiceUrl"];
        public static readonly string SUPPORT_EMAIL = ConfigurationManager.AppSettings["SupportEmail"];

        public const string CELL_PROVIDER_LIST_WEBSITE = "http://www.emailtextmessages.com/";

        /// <summary>
        /// Runs on first use of Constants, after the field initializers, so the data folder exists
        /// before any path above is used. CreateDirectory does nothing when the folder already
        /// exists.
        /// </summary>
        static Constants()
        {
            Directory.CreateDirectory(APP_DATA_PATH);
        }
    }
}
