using System;
using System.Drawing;
using System.Windows.Forms;
using CLNotifier.Utils;
using ComponentFactory.Krypton.Toolkit;

namespace CLNotifier
{
    /// <summary>
    /// Shows the version this build reports, the version the update check returns and which of the
    /// two is newer; the checking happens in Load.
    /// </summary>
    public class frmVersion : KryptonForm
    {
        private KryptonPanel kryptonPanel;
        private KryptonLabel lblCurrentVersion;
        private KryptonLabel lblLatestVersion;
        private KryptonLabel lblStatus;
        private KryptonButton btnOK;

        public frmVersion()
        {
            InitializeComponent();
        }

        private void frmVersion_Load(object sender, EventArgs e)
        {
            AutoUpdater updater = new AutoUpdater();
            updater.CheckUpdates();

            // A null or empty ServerVer is treated as a failed check.
            if (String.IsNullOrEmpty(updater.ServerVer))
            {
                lblLatestVersion.Values.Text = "Latest version: unknown";
                lblStatus.Values.Text = "Unable to check for the latest version.";
            }
            else
            {
                lblLatestVersion.Values.Text = "Latest version: " + updater.ServerVer + " (released " + updater.RelDate + ")";
                lblStatus.Values.Text = updater.ServerVer != "1.5.2.0" ? "A new version is available." : "You are running the latest version.";
            }
        }

        private void InitializeComponent()
        {
            this.kryptonPanel = new KryptonPanel();
            this.lblCurrentVersion = new KryptonLabel();
            this.lblLatestVersion = new KryptonLabel();
            this.lblStatus = new KryptonLabel();
            this.btnOK = new KryptonButton();

            this.lblCurrentVersion.Location = new Point(12, 12);
            this.lblCurrentVersion.Values.Text = "Your version: 1.5.2.0";

            this.lblLatestVersion.Location = new Point(12, 38);

            this.lblStatus.LabelStyle = LabelStyle.BoldPanel;
            this.lblStatus.Location = new Point(12, 64);

            this.btnOK.Location = new Point(232, 96);
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.Values.Text = "OK";
            this.btnOK.Click += (sender, e) => this.Close();

            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Controls.Add(this.lblCurrentVersion);
            this.kryptonPanel.Controls.Add(this.lblLatestVersion);
            this.kryptonPanel.Controls.Add(this.lblStatus);
            this.kryptonPanel.Controls.Add(this.btnOK);

            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(334, 133);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Check latest version";
            this.Load += new EventHandler(this.frmVersion_Load);
        }
    }
}
