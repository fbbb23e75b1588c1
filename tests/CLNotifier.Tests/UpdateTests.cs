using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CLNotifier.Utils;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace CLNotifier.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with fresh listings, the
        /// default offer and an empty outbox.
        /// </summary>
        public UpdateTests()
        {
            StandIn.Start(MonitorTests.Listings);
        }

        private static string NewFolder(string name)
        {
            string folder = Path.Combine(StandIn.Data, name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // the programs running from a folder, by their command lines
        private static IEnumerable<int> StartedFrom(string folder)
        {
            // Reads Linux's /proc; cmdline separates arguments with NUL, which Contains ignores.
            foreach (string process in Directory.GetDirectories("/proc"))
            {
                int id;
                string commandLine = "";
                // A process may exit between the listing and the read.
                try { commandLine = File.ReadAllText(Path.Combine(process, "cmdline")); } catch (Exception) { }
                if (int.TryParse(Path.GetFileName(process), out id) && commandLine.Contains(Path.Combine(folder, "CLNotifier.exe")))
                    yield return id;
            }
        }

        [Fact]
        public void NewerVersionIsDownloadedAndInstalledByTheRestarterWhichStartsTheProgramAgain()
        {
            // the program installed in a folder of its own, offered 1.6.0.0 with one new file
            string installed = NewFolder("installed");
            // The update then overwrites a copy, never the build output.
            foreach (string file in Directory.GetFiles(Ui.ProgramFolder))
                File.Copy(file, Path.Combine(installed, Path.GetFileName(file)));
            // version.xml names update.zip as the file to fetch.
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(Path.Combine(StandIn.Data, "updates", "update.zip"))))
            {
                zip.PutNextEntry(new ZipEntry("whatsnew-1.6.0.0.txt"));
                byte[] text = System.Text.Encoding.UTF8.GetBytes("Version 1.6.0.0");
                zip.Write(text, 0, text.Length);
            }
            StandIn.OfferVersion("1.6.0.0");
            string home = Ui.NewHome();

            using (Process program = Ui.StartProgram(home, installed, "CLNotifier.exe"))
            {
                try
                {
                    Ui.WaitFor(() => ExitTests.XDoTool("search --name \"^New version available\"") != "", 60);
                    // Withdrawn before answering, so the program the restarter starts is not asked
                    // again.
                    StandIn.OfferVersion("1.5.2.0");
                    string question = ExitTests.XDoTool("search --name \"^New version available\"").Split('\n')[0];
                    ExitTests.XDoTool("mousemove --window " + question + " 188 69 click 1");
                    // The program must exit before the restarter can replace its files.
                    Assert.True(program.WaitForExit(60000), "the program did not exit for the update");

                    Ui.WaitFor(() => File.Exists(Path.Combine(installed, "whatsnew-1.6.0.0.txt")), 30);
                    Assert.Equal("Version 1.6.0.0", File.ReadAllText(Path.Combine(installed, "whatsnew-1.6.0.0.txt")));
                    Ui.WaitFor(() => !Directory.Exists(Constants.UPDATE_SAVE_PATH), 10);
                    Ui.WaitFor(() => StartedFrom(installed).Any(), 30);
                }
                finally
                {
                    // Neither the original nor a restarted program may outlive the test.
                    foreach (int started in StartedFrom(installed))
                        Process.GetProcessById(started).Kill();
                    if (!program.HasExited)
                        program.Kill();
                }
            }
        }

        [Fact]
        public void UpdateArchiveEntryOutsideTheUpdateFolderIsRefused()
        {
            string folder = NewFolder("unzip");
            string archive = Path.Combine(StandIn.Data, "entries.zip");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(archive)))
            {
                zip.PutNextEntry(new ZipEntry("lib/CLNotifier.dll"));
                // The entry before this one must still be extracted; only this one climbs out of
                // the folder.
                zip.PutNextEntry(new ZipEntry("../outside.txt"));
            }

            Assert.Throws<IOException>(() => new AutoUpdater().Unzip(archive, folder));
            Assert.True(File.Exists(Path.Combine(folder, "lib", "CLNotifier.dll")));
            // Searches all of Data, so a file written anywhere above the unzip folder is caught.
            Assert.Empty(Directory.GetFiles(StandIn.Data, "outside.txt", SearchOption.AllDirectories));
        }

        [Fact]
        public void CurrentVersionOrNoVersionFileAsksNothing()
        {
            frmMain main = Ui.StartMain();
            Ui.Close(main);
            Assert.Empty(Ui.Messages);

            File.Delete(Path.Combine(StandIn.Data, "updates", "version.xml"));
            main = Ui.StartMain();
            Ui.Close(main);
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void VersionWindowShowsTheOfferedVersion()
        {
            StandIn.OfferVersion("1.6.0.0");
            using (frmVersion version = new frmVersion())
            {
                version.Show();
                string[] texts = version.Controls[0].Controls.Cast<Control>().Select(c => c.Text).ToArray();
                Assert.Contains("Latest version: 1.6.0.0 (released 11/30/2026)", texts);
                Assert.Contains("A new version is available.", texts);
            }

            File.Delete(Path.Combine(StandIn.Data, "updates", "version.xml"));
            using (frmVersion version = new frmVersion())
            {
                version.Show();
                Assert.Contains(version.Controls[0].Controls.Cast<Control>(), c => c.Text == "Unable to check for the latest version.");
            }
        }

        [Fact]
        public void ManyVersionChecksLeaveTheWebServiceReachable()
        {
            // After fifteen checks in a row, a send must still finish within 20 seconds.
            for (int i = 0; i < 15; i++)
                new AutoUpdater().CheckUpdates();

            using (frmBugReport report = new frmBugReport())
            {
                report.Show();
                Ui.Get<TextBox>(report, "txtMessage").Text = "Sent after the version checks";
                Stopwatch sending = Stopwatch.StartNew();
                Ui.Click(report, "btnSend_Click");
                Assert.True(sending.Elapsed < TimeSpan.FromSeconds(20), "the report took " + sending.Elapsed);
                // Single: the report must arrive exactly once.
                Assert.EndsWith("Sent after the version checks", StandIn.Mail().Single());
            }
        }

        [Fact]
        public void RestarterWaitsForTheProgramThenCopiesDeletesAndStartsIt()
        {
            string update = NewFolder("update");
            string program = NewFolder("program");
            string marker = Path.Combine(program, "started");
            File.WriteAllText(Path.Combine(update, "new.dll"), "new");
            string restarter = Path.Combine(Ui.ProgramFolder, "CLNotifier.Restarter.exe");

            // fewer arguments: nothing happens
            Process.Start("mono", "\"" + restarter + "\" \"" + update + "\" \"" + program + "\"").WaitForExit();
            Assert.True(File.Exists(Path.Combine(update, "new.dll")));

            // Stands for the running program; "sleep" is passed as the name of the process to wait
            // for.
            using (Process running = Process.Start("sleep", "3"))
            {
                // Arguments: the update folder, the program folder, what to start afterwards, and
                // the process name.
                Process.Start("mono", "\"" + restarter + "\" \"" + update + "\" \"" + program + "\" \"" + Ui.Script(Path.Combine(program, "start.sh"), "touch " + marker) + "\" sleep").WaitForExit();
                // The restarter returned only after that process had ended.
                Assert.True(running.HasExited);
            }

            Assert.Equal("new", File.ReadAllText(Path.Combine(program, "new.dll")));
            Assert.False(Directory.Exists(update));
            // The script may run after the restarter has exited.
            Ui.WaitFor(() => File.Exists(marker), 10);
        }
    }
}
