using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace CLNotifier
{
    public class frmAbout : KryptonForm
    {
        private KryptonPanel kryptonPanel;
        private KryptonLabel lblName;
        private KryptonLabel lblVersion;
        private LinkLabel lnkSite;
        private KryptonButton btnOK;

        public frmAbout()
        {
            InitializeComponent();
        }

        private void lnkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.BrowserHelper.Launch(Constants.SITE_URL);
        }

        private void InitializeComponent()
        {
            this.kryptonPanel = new KryptonPanel();
            this.lblName = new KryptonLabel();
            this.lblVersion = new KryptonLabel();
            this.lnkSite = new LinkLabel();
            this.btnOK = new KryptonButton();

            this.lblName.LabelStyle = LabelStyle.BoldPanel;
            this.lblName.Location = new Point(12, 12);
            this.lblName.Values.Text = "Craigslist Notifier";

            this.lblVersion.Location = new Point(12, 38);
            this.lblVersion.Values.Text = "Version 1.5.2.0";

            this.lnkSite.AutoSize = true;
            this.lnkSite.Location = new Point(12, 64);
            this.lnkSite.Text = Constants.SITE_URL;
            this.lnkSite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkSite_LinkClicked);

            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(192, 96);
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.Values.Text = "OK";

            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Controls.Add(this.lblName);
            this.kryptonPanel.Controls.Add(this.lblVersion);
            this.kryptonPanel.Controls.Add(this.lnkSite);
            this.kryptonPanel.Controls.Add(this.btnOK);

            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(294, 133);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About Craigslist Notifier";
        }
    }
}
