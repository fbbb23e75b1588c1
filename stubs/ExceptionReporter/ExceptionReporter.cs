// Stand-in for ExceptionReporter (namespace ExceptionReporting), which no package registry here serves.
// Show() puts the exceptions' messages and stack traces before the user in a dialog.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ExceptionReporting
{
    public class ExceptionReporter
    {
        public void Show(params Exception[] exceptions)
        {
            StringBuilder report = new StringBuilder();
            foreach (Exception exception in exceptions)
            {
                report.AppendLine(exception.GetType().FullName + ": " + exception.Message);
                report.AppendLine(exception.StackTrace);
                report.AppendLine();
            }

            // Unlike the real ExceptionReporter, this stub also writes the report to standard
            // error.
            Console.Error.WriteLine("ExceptionReporter: " + report);

            using (Form dialog = new Form())
            {
                dialog.Text = "Exception Report";
                dialog.ClientSize = new Size(600, 340);
                dialog.StartPosition = FormStartPosition.CenterScreen;

                TextBox details = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = report.ToString() };
                Button close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

                dialog.Controls.Add(details);
                dialog.Controls.Add(close);
                dialog.AcceptButton = close;
                dialog.ShowDialog();
            }
        }
    }
}
