using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace CLNotifier.Utils
{
    public static class BrowserHelper
    {
        private const string CHROME_PATH = "C:\\Program Files\\Google\\Chrome\\Application\\chrome.exe";
        private const string IE_PATH = "C:\\Program Files\\Internet Explorer\\iexplore.exe";

        // open the url with the browser named in the settings
        public static void Launch(string url)
        {
            using RegistryKey regKey = Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier");
            // A missing key or a non-string value gives null, so Launch falls back to opening the
            // URL directly.
            string browserPath = regKey == null ? null : regKey.GetValue("BrowserPath") as string;

            if (!string.IsNullOrEmpty(browserPath) && File.Exists(browserPath))
            {
                Process.Start(browserPath, "\"" + url + "\"");
            }
            else
            {
                Process.Start(url);
            }
        }

        // a profile from an older version may lack the browser values, write them as a first run does
        public static void EnsureRegValues()
        {
            using RegistryKey softwareKey = Registry.CurrentUser.OpenSubKey("Software", true);
            using RegistryKey regKey = softwareKey.CreateSubKey("Craigslist Notifier");

            // Both values are rewritten when either one is missing. The IE path is written without
            // checking that it exists, and Launch checks before using it.
            if (regKey.GetValue("Browser") == null || regKey.GetValue("BrowserPath") == null)
            {
                bool hasChrome = File.Exists(CHROME_PATH);
                regKey.SetValue("Browser", hasChrome ? "Chrome" : "IE");
                regKey.SetValue("BrowserPath", hasChrome ? CHROME_PATH : IE_PATH);
            }
        }
    }
}
