using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CLNotifier.WSProxy;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;

namespace CLNotifier
{
    public class frmRegister : KryptonForm
    {
        /// <summary>
        /// Raised only after the key is accepted and saved. The form never closes itself, so the
        /// subscriber decides what follows.
        /// </summary>
        public event EventHandler ActivationSucess;

        private KryptonPanel kryptonPanel;
        private KryptonLabel lblKey;
        private TextBox txtLicenseKey;
        private KryptonButton btnActivate;

        public frmRegister()
        {
            InitializeComponent();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            string licenseKey = txtLicenseKey.Text.Trim();

            if (String.IsNullOrEmpty(licenseKey))
            {
                MessageBox.Show("Please enter your license key.", "License key missing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool activated = false;

            // A missing registry key, or a failing service call, throws into the catch and leaves
            // activated false. It is reported like a rejected key.
            try
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier");
                string appId = Convert.ToString(regKey.GetValue("AppID"));

                // only the licence service can say yes
                activated = new CLNotifierWS().ActivateLicense(appId, licenseKey);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message + " " + ex.StackTrace);
            }

            if (!activated)
            {
                MessageBox.Show("The license key could not be activated.", "Activation failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The key is written to disk only after the service accepted it.
            File.WriteAllText(Constants.LICENSE_FILE_PATH, licenseKey);

            MessageBox.Show("Thank you, Craigslist Notifier has been activated. The application will now close.", "Activated", MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (ActivationSucess != null)
            {
                ActivationSucess(this, EventArgs.Empty);
            }
        }

        private void InitializeComponent()
        {
            this.kryptonPanel = new KryptonPanel();
            this.lblKey = new KryptonLabel();
            this.txtLicenseKey = new TextBox();
            this.btnActivate = new KryptonButton();

            this.lblKey.Location = new Point(12, 12);
            this.lblKey.Values.Text = "License key:";

            this.txtLicenseKey.Location = new Point(12, 38);
            this.txtLicenseKey.Size = new Size(310, 20);

            this.btnActivate.Location = new Point(232, 68);
            this.btnActivate.Size = new Size(90, 25);
            this.btnActivate.Values.Text = "Activate";
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);

            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Controls.Add(this.lblKey);
            this.kryptonPanel.Controls.Add(this.txtLicenseKey);
            this.kryptonPanel.Controls.Add(this.btnActivate);

            this.AcceptButton = this.btnActivate;
            this.ClientSize = new Size(334, 105);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Activate Craigslist Notifier";
        }
    }
}
