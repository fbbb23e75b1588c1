/*
 * Checks a remote XML feed for an update, downloads and unpacks update archives, and hands off to
 * a separate restarter program. CheckUpdates fills the public Filename, Url, ServerVer and RelDate
 * fields from the feed. It raises UpdateAvailable with Url when the version text differs.
 * DownloadFile, Unzip and ReloadApp are separate steps a caller chains; ReloadApp starts the
 * restarter and then runs the supplied exit callback.
 */
using System;

using System.Windows.Forms;

using System.Xml;

using System.IO;

using System.Net;

using System.Diagnostics;

using ICSharpCode.SharpZipLib.Zip;

namespace CLNotifier.Utils
{

    public class AutoUpdater
    {

        public event UpdateAvailableEventHandler UpdateAvailable;

        public string Filename = string.Empty;

        public string Url = string.Empty;

        public string ServerVer = string.Empty;

        public string RelDate = string.Empty;

        /// <summary>
        /// Passes the four values to CLNotifier.Restarter.exe in the startup folder, each wrapped
        /// in double quotes so values with spaces arrive as single arguments. The exit callback
        /// runs after the process starts and is skipped when null.
        /// </summary>
        public void ReloadApp(ApplicationExitEventHandler exitMethod, string updateDir, string destinationDir, string destinationAppExe, string processName)
        {
            Process.Start(Path.Combine(Application.StartupPath, "CLNotifier.Restarter.exe"), " \"" + updateDir + "\"  \"" + destinationDir + "\" \"" + destinationAppExe + "\" \"" + processName + "\" ");
            if (exitMethod != null)
            {
                exitMethod();
            }
        }

        public void Unzip(string stZipPath, string stDestPath)
        {
            this.Unzip(stZipPath, stDestPath, false);
        }

        public void Unzip(string stZipPath, string stDestPath, bool deleteArchive)
        {
            using ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(stZipPath));
            ZipEntry nextEntry;
            string destinationFolder = Path.GetFullPath(stDestPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            while ((nextEntry = zipInputStream.GetNextEntry()) != null)
            {
                string entryPath = Path.GetFullPath(Path.Combine(stDestPath, nextEntry.Name));
                if (!entryPath.StartsWith(destinationFolder))
                {
                    zipInputStream.Close();
                    throw new IOException("The update archive entry " + nextEntry.Name + " lies outside " + stDestPath);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                if (!nextEntry.IsDirectory)
                {
                    using FileStream fileStream = File.Create(entryPath);
                    int size = 2048;
                    byte[] buffer = new byte[size];
                    while (true)
                    {
                        // Read returns 0 at the end of the current entry, not the whole archive,
                        // so each entry gets its own file.
                        size = zipInputStream.Read(buffer, 0, buffer.Length);
                        if (size <= 0)
                        {
                            break;
                        }
                        fileStream.Write(buffer, 0, size);
                    }
                    fileStream.Close();
                }
            }
            zipInputStream.Close();

            if (deleteArchive)
            {
                File.Delete(stZipPath);
            }
            
        }

        public void CheckUpdates()
        {
            try
            {
                using XmlTextReader xmlTextReader = new XmlTextReader(Constants.VERSION_CHECK_URL);
                xmlTextReader.DtdProcessing = DtdProcessing.Ignore;
                int textNodeCount = 0;
                while (xmlTextReader.Read())
                {
                    if (xmlTextReader.NodeType == XmlNodeType.Text)
                    {
                        textNodeCount++;
                        switch (textNodeCount)
                        {
                            case 1:
                                Filename = xmlTextReader.Value;
                                break;
                            case 2:
                                Url = xmlTextReader.Value;
                                break;
                            case 3:
                                ServerVer = xmlTextReader.Value;
                                break;
                            case 4:
                                RelDate = xmlTextReader.Value;
                                break;
                        }
                    }
                }
                xmlTextReader.Close();
                // Any difference from the fixed string raises the event, not only a higher
                // version. Nothing fires when there are no subscribers.
                if (ServerVer != "1.5.2.0" && UpdateAvailable != null)
                {
                    UpdateAvailable(Url);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Streams rfn to localFilename in 1024-byte blocks and returns the number of bytes
        /// written. After an exception it returns the count reached so far, or 0 if the request
        /// itself failed. The finally block closes whatever was opened.
        /// </summary>
        public int DownloadFile(string rfn, string localFilename)
        {
            int bytesDownloaded = 0;
            Stream responseStream = null;
            Stream fileStream = null;
            WebResponse webResponse = null;
            try
            {
                WebRequest webRequest = WebRequest.Create(rfn);
                if (webRequest != null)
                {
                    webResponse = webRequest.GetResponse();
                    if (webResponse != null)
                    {
                        responseStream = webResponse.GetResponseStream();
                        fileStream = File.Create(localFilename);
                        byte[] buffer = new byte[1024];
                        int bytesRead;
                        do
                        {
                            bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                            fileStream.Write(buffer, 0, bytesRead);
                            bytesDownloaded += bytesRead;
                        }
                        while (bytesRead > 0);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (webResponse != null)
                {
                    webResponse.Close();
                }
                if (responseStream != null)
                {
                    responseStream.Close();
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            return bytesDownloaded;
        }
    }
}
