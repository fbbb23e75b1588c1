using System;
using System.Drawing;
using System.Windows.Forms;
using CLNotifier.WSProxy;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;

namespace CLNotifier
{
    public class frmBugReport : KryptonForm
    {
        private readonly string subject;
        private KryptonPanel kryptonPanel;
        private KryptonLabel lblDescription;
        private TextBox txtMessage;
        private KryptonButton btnSend;

        public frmBugReport()
            : this("Report a bug", "Bug report", "Describe the problem you found:")
        {
        }

        protected frmBugReport(string caption, string subject, string description)
        {
            this.subject = subject;
            InitializeComponent();
            this.Text = caption;
            this.lblDescription.Values.Text = description;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtMessage.Text.Trim()))
            {
                MessageBox.Show("Please enter a message before sending.", "Nothing to send", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier");
                string appId = Convert.ToString(regKey.GetValue("AppID"));

                CLNotifierWS service = new CLNotifierWS();
                service.SendEmailNotification(appId, Constants.SUPPORT_EMAIL, subject + " (" + appId + ")" + Environment.NewLine + txtMessage.Text);

                MessageBox.Show("Thank you, your message has been sent.", "Message sent", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to send your message: " + ex.Message, "Message not sent", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.kryptonPanel = new KryptonPanel();
            this.lblDescription = new KryptonLabel();
            this.txtMessage = new TextBox();
            this.btnSend = new KryptonButton();

            this.lblDescription.Location = new Point(12, 12);

            this.txtMessage.Location = new Point(12, 38);
            this.txtMessage.Multiline = true;
            this.txtMessage.ScrollBars = ScrollBars.Vertical;
            this.txtMessage.Size = new Size(410, 180);

            this.btnSend.Location = new Point(332, 226);
            this.btnSend.Size = new Size(90, 25);
            this.btnSend.Values.Text = "Send";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);

            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Controls.Add(this.lblDescription);
            this.kryptonPanel.Controls.Add(this.txtMessage);
            this.kryptonPanel.Controls.Add(this.btnSend);

            this.ClientSize = new Size(434, 263);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
