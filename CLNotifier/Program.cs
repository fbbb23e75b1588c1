/*
 * Starts the Windows Forms application. Main installs exception and exit handlers, then runs a
 * frmMain, passing it the first command-line argument when there is one. Exceptions on the UI
 * thread open an ExceptionReporter. Other unhandled exceptions show a message box first and then
 * the reporter. Application exit calls HtmlHelper.Dispose.
 */
using System;

using System.Security.Principal;

using System.Threading;

using System.Windows.Forms;


using ExceptionReporting;

using CLNotifier.Utils;



namespace CLNotifier
{
    internal static class Program
    {

        /// <summary>
        /// Returns true only when the current Windows identity is in the built-in Administrators
        /// role.
        /// </summary>
        public static bool IsAdministrator()
        {
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
            return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        [STAThread]
        private static void Main(string[] args)
        {
            Application.ApplicationExit += Application_ApplicationExit;
            Application.ThreadException += Application_ThreadException;
            // CatchException sends UI-thread exceptions to the ThreadException handler instead of
            // the AppDomain one. Windows Forms requires this mode to be set before any window is
            // created, so it must stay ahead of Application.Run.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length != 0)
            {
                Application.Run(new frmMain(args[0]));
            }
            else
            {
                Application.Run(new frmMain());
            }
        }

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            CLNotifier.Utils.HtmlHelper.Dispose();
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ExceptionReporter exceptionReporter = new ExceptionReporter();
            exceptionReporter.Show(e.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show("Exception occurred " + ((Exception)e.ExceptionObject).Message + " " + ((Exception)e.ExceptionObject).StackTrace + " " + ((Exception)e.ExceptionObject).Source);
            // This handler runs on whichever thread threw, which need not be STA, so the reporter
            // dialog is shown on a new STA thread. Join keeps the handler from returning until
            // that dialog closes.
            Thread thread = new Thread(() =>
            {
                ExceptionReporter exceptionReporter = new ExceptionReporter();
                exceptionReporter.Show((Exception)e.ExceptionObject);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
        }
    }
}
