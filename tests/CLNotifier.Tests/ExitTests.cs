using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using CLNotifier.BO;
using Xunit;

namespace CLNotifier.Tests
{
    public class ExitTests
    {
        public ExitTests()
        {
            StandIn.Start(MonitorTests.Listings);
        }

        /// <summary>
        /// Returns xdotool's trimmed output, which is empty when a search matches no window.
        /// </summary>
        public static string XDoTool(string args)
        {
            ProcessStartInfo start = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process xdotool = Process.Start(start))
            {
                // The output is read before waiting, so a full pipe cannot stall the wait.
                string output = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                return output.Trim();
            }
        }

        private static int Browsers()
        {
            // ProcessName throws for a process that exits meanwhile. Such a process counts as no
            // browser.
            return Process.GetProcesses().Count(p => { try { return p.ProcessName.StartsWith("chrom"); } catch (Exception) { return false; } });
        }

        // starts the program on the saved searches, waits for its first matches, then File > Exit
        private static void RunAndExit(string home)
        {
            using (Process program = Ui.StartProgram(home, Ui.ProgramFolder, "CLNotifier.exe"))
            {
                try
                {
                    Ui.WaitFor(() => XDoTool("search --name \"^Intial Matching Posts Found\"") != "", 90);
                    // Takes the first window id when several windows match.
                    string window = XDoTool("search --name \"^Craigslist Notifier 1.5.2.0\"").Split('\n')[0];
                    // The clicks are relative to the window: this one opens the File menu and the
                    // one below picks Exit. A layout change moves both points.
                    XDoTool("mousemove --window " + window + " 27 16 click 1");
                    // Gives the menu time to open before the second click.
                    Thread.Sleep(1000);
                    XDoTool("mousemove --window " + window + " 61 116 click 1");
                    Assert.True(program.WaitForExit(30000), "the program did not exit");
                }
                finally
                {
                    // Stops a run that did not exit, so it does not linger into the next test.
                    if (!program.HasExited)
                        program.Kill();
                }
            }
        }

        [Fact]
        public void ExitSavesTheSearchesWhenAutoSaveIsOnClosesTheBrowserAndDeletesTheStateWhenOff()
        {
            string home = Ui.NewHome();
            string state = Path.Combine(home, ".config", "Craigslist Notifier", "state.bin");
            frmMain main = Ui.StartMain();
            try
            {
                Ui.AddSearch(main, "    seattle", "    bikes", "trek");
                Ui.Call(main, "PersistSearchState", state);
            }
            finally
            {
                Ui.Close(main);
            }
            File.Delete(Constants.STATE_FILE_PATH);
            // Taken before the run, so the wait below can tell that the browsers the program
            // opened have closed again.
            int browsers = Browsers();

            RunAndExit(home);

            Ui.WaitFor(() => Browsers() == browsers, 15);
            using (FileStream saved = File.OpenRead(state))
            {
                Assert.Equal("trek", ((List<Notification>)new BinaryFormatter().Deserialize(saved)).Single().Keywords);
            }

            // with auto-save off, as frmSettings saves it
            string settings = Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "craigslist notifier", "values.xml");
            // Matches the file's exact layout, including the newline before type. If it does not
            // match, nothing changes and auto-save stays on.
            File.WriteAllText(settings, File.ReadAllText(settings).Replace("<value name=\"AutoSaveNotificationsState\"\ntype=\"string\">True", "<value name=\"AutoSaveNotificationsState\"\ntype=\"string\">False"));
            RunAndExit(home);
            Assert.False(File.Exists(state));
        }
    }
}
