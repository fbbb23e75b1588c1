using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CLNotifier.Utils;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CLNotifier.Tests
{
    // Drives the program's forms as a user would: clicks through their event handlers,
    // answers the message boxes they show, and waits while their timers run.
    static class Ui
    {
        /// <summary>
        /// Private and static members too, so the forms' private handlers and fields can be
        /// reached.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Collects across every Answering call and is cleared only by Show, so a test sees all
        /// boxes since its last start.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        public static object Call(object target, string method, params object[] args)
        {
            // Walks from the runtime type to its bases with DeclaredOnly, so private members of
            // base classes are found. Methods match on name and parameter count only, and the
            // first match wins.
            MethodInfo m = Members(target).SelectMany(t => t.GetMethods(Any | BindingFlags.DeclaredOnly)).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception so tests can assert on its type instead of
                // the reflection wrapper.
                throw ex.InnerException;
            }
        }

        public static void Click(object form, string handler)
        {
            // Handlers take (sender, EventArgs). It runs under Answering because a handler showing
            // a message box would otherwise block the test.
            Answering(() => Call(form, handler, null, EventArgs.Empty));
        }

        public static T Get<T>(object target, string field)
        {
            // The most derived type declaring the field wins. First throws when no type in the
            // chain declares it.
            return (T)Members(target).Select(t => t.GetField(field, Any | BindingFlags.DeclaredOnly)).First(f => f != null).GetValue(target);
        }

        private static IEnumerable<Type> Members(object target)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
                yield return type;
        }

        // runs the action while a timer answers each message box (Yes, else OK) and keeps "caption: text"
        public static void Answering(Action action)
        {
            // A forms timer ticks on this thread's message loop, and a modal box keeps pumping
            // that loop, so ticks still arrive while the box is open.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a copy, because setting DialogResult closes the box and changes
                // OpenForms during the loop. The box is found by type name and read through
                // private fields, since it exposes neither its text nor its buttons.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add(box.Text + ": " + Get<string>(box, "msgbox_text"));
                    MessageBoxButtons buttons = Get<MessageBoxButtons>(box, "msgbox_buttons");
                    // Every question is accepted, and any other button set (OKCancel included)
                    // gets OK.
                    box.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Boxes shown after the action returns are no longer answered.
                timer.Dispose();
            }
        }

        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                // Checked only while the condition is still false, so a condition met at the
                // deadline still passes.
                Assert.True(DateTime.Now < end, "timed out waiting");
                // Lets forms timers and work posted to this thread run; without it nothing the UI
                // thread owes would happen while waiting.
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        // the program's start with no settings or saved searches yet
        public static frmMain StartMain(string arg = null)
        {
            // false: no error when the key is already gone.
            Registry.CurrentUser.DeleteSubKeyTree("software\\Craigslist Notifier", false);
            File.Delete(Constants.STATE_FILE_PATH);
            return Show(arg == null ? new frmMain() : new frmMain(arg));
        }

        public static frmMain Show(frmMain main)
        {
            // Clearing here leaves only the boxes raised from this start on.
            Messages.Clear();
            // Loading may already show boxes, such as an update offer.
            Answering(() => main.Show());
            return main;
        }

        // closes the window without ShutdownApp, which ends the process
        public static void Close(frmMain main)
        {
            // A delegate built from the same target and method compares equal, so -= removes the
            // form's own subscription.
            main.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), main, "frmMain_FormClosing");
            // _monitor may not have been created yet.
            Get<CLMonitor>(main, "_monitor")?.Dispose();
            Get<frmNotifications>(main, "notificationForm").Dispose();
            Get<NotifyIcon>(main, "notifyIcon1").Dispose();
            main.Dispose();
        }

        public static void AddSearch(frmMain main, string location, string category, string keywords = "", string excluded = "",
            string minPrice = "", string maxPrice = "", bool hasPic = false, bool titleOnly = false)
        {
            Get<ComboBox>(main, "cmbLocations").SelectedItem = location;
            Get<ComboBox>(main, "cmbCategories").SelectedItem = category;
            Get<TextBox>(main, "txtKeywordFilter").Text = keywords;
            Get<TextBox>(main, "txtExcludeKeywordFilter").Text = excluded;
            Get<TextBox>(main, "txtMinPrice").Text = minPrice;
            Get<TextBox>(main, "txtMaxPrice").Text = maxPrice;
            Get<CheckBox>(main, "chkHasImage").Checked = hasPic;
            Get<CheckBox>(main, "chkKeywordTitleOnly").Checked = titleOnly;
            Click(main, "btnAddNotification_Click");
        }

        public static DataGridView Grid(Form form, string name)
        {
            return Get<DataGridView>(form, name);
        }

        // a shell script standing for a program that the tested code starts
        public static string Script(string path, string command)
        {
            // The shebang must be the first line, and "\n" keeps CR characters out of the shell's
            // commands.
            File.WriteAllText(path, "#!/bin/sh\n" + command + "\n");
            // Waits for chmod so the script can run as soon as this returns.
            Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        // a home of its own for the programs a test starts: the registry of this process is written to disk only later
        public static string NewHome()
        {
            string home = Path.Combine(StandIn.Data, "home-" + Guid.NewGuid().ToString("N"));
            // These folders exist before the child starts, for its registry and settings under the
            // HOME it is given.
            Directory.CreateDirectory(Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "microsoft", "windows", "currentversion", "run"));
            Directory.CreateDirectory(Path.Combine(home, ".config", "Craigslist Notifier"));
            return home;
        }

        // the built program, run as the user starts it
        public static Process StartProgram(string home, string folder, string exe, string args = "")
        {
            // The exe path is quoted for spaces; args are appended as given.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, exe) + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                WorkingDirectory = folder,
            };
            // The child uses this HOME in place of the test run's own.
            start.EnvironmentVariables["HOME"] = home;
            return Process.Start(start);
        }

        public static string ProgramFolder
        {
            get
            {
                // tests/CLNotifier.Tests/bin/<configuration>/net48 -> CLNotifier/bin/<configuration>/net48
                DirectoryInfo bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
                // TrimEnd keeps DirectoryInfo from naming an empty last segment, so bin.Name is
                // "net48" and bin.Parent.Name is the configuration, e.g. "Debug".
                return Path.Combine(bin.Parent.Parent.Parent.Parent.Parent.FullName, "CLNotifier", "bin", bin.Parent.Name, "net48");
            }
        }
    }

    // The stand-in server of stubs/, reached through the run's http_proxy setting, on a scratch data folder
    static class StandIn
    {
        /// <summary>
        /// One folder per test process; every test shares it.
        /// </summary>
        public static readonly string Data = Path.Combine(Path.GetTempPath(), "clnotifier-tests-" + Guid.NewGuid().ToString("N"));
        private static StubServer.StubServer _server;

        static StandIn()
        {
            AppDomain.CurrentDomain.DomainUnload += (s, e) => HtmlHelper.Dispose();
            // the program's polls block pool threads while the browser loads; the server here must not wait behind them
            ThreadPool.SetMinThreads(32, 32);
        }

        public static string Outbox
        {
            get { return Path.Combine(Data, "outbox"); }
        }

        public static void Start(params string[] listings)
        {
            // The server starts once per process; later calls only reset its data.
            if (_server == null)
            {
                Directory.CreateDirectory(Path.Combine(Data, "updates"));
                // The port comes from http_proxy, so it must be set to a URI; new Uri throws
                // otherwise.
                _server = new StubServer.StubServer(new Uri(Environment.GetEnvironmentVariable("http_proxy")).Port, Data);
                _server.Start();
            }

            File.WriteAllLines(Path.Combine(Data, "listings.txt"), listings);
            // Resets any offer a previous test raised; with this version the program asks nothing
            // on start.
            OfferVersion("1.5.2.0");
            if (Directory.Exists(Outbox))
                Directory.Delete(Outbox, true);
        }

        public static void OfferVersion(string version)
        {
            File.WriteAllText(Path.Combine(Data, "updates", "version.xml"), "<update><filename>update.zip</filename><url>http://www.craigslistnotifier.com/update.zip</url><version>"
                + version + "</version><released>11/30/2026</released></update>");
        }

        public static string[] Mail()
        {
            // Sorted by file name; an empty array when nothing was sent.
            return Directory.Exists(Outbox) ? Directory.GetFiles(Outbox).OrderBy(f => f).Select(File.ReadAllText).ToArray() : new string[0];
        }
    }
}
