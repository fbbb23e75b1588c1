/*
 * Shows a settings dialog that reads the current user's notifier values from the registry into its
 * controls when the form loads, and writes them back when Save is clicked. The two constructor
 * flags must be set before the form is shown, because the Load handler reads them to decide
 * whether the email and SMS sections are filled in or disabled. Checkbox and radio handlers keep
 * the group panels and the browser path in step with the user's choices. SaveSettings stops at the
 * first failed check, before anything is written. After the writes it raises SettingsSaved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;

namespace CLNotifier
{
    public class frmSettings : KryptonForm
    {
        /// <summary>
        /// Raised with a null sender and null event args, so handlers must not rely on either.
        /// </summary>
        public event EventHandler SettingsSaved;
        /// <summary>
        /// When false, Load leaves the SMS controls empty and disables the SMS checkbox, so its
        /// group panel stays disabled.
        /// </summary>
        private bool smsEnabled = true;
        private bool emailEnabled = true;
        private IContainer components = null;

        public frmSettings()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist first. Note the argument
        /// order is email first, then SMS.
        /// </summary>
        public frmSettings(bool emailEnabled, bool smsEnabled) : this()
        {
            this.smsEnabled = smsEnabled;
            this.emailEnabled = emailEnabled;
        }

        private void kryptonPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void chkNotificationsByEmail_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts both group panels disabled. Load setting Checked to true raises
            // this handler and unlocks the panel, while a stored false leaves it locked.
            this.grpNotificationsByEmail.Panel.Enabled = this.chkNotificationsByEmail.Checked;
        }

        private void chkReceiveBySMS_CheckedChanged(object sender, EventArgs e)
        {
            this.grpReceiveBySMS.Panel.Enabled = this.chkReceiveBySMS.Checked;
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            // Runs before any read. Several reads below call ToString() directly on GetValue
            // results, and OpenSubKey returns null for a missing key, so a missing key or missing
            // Browser or BrowserPath value would throw.
            Utils.BrowserHelper.EnsureRegValues();

            var settingsKey = Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier", true);

            // Save stores the decimal Value as a string, for example "5", which Convert.ToInt32
            // turns back into 5. A missing value gives 0. Values above the control's Maximum,
            // which is not set here, throw.
            this.numCheckInterval.Value = Convert.ToInt32(settingsKey.GetValue("CheckInterval"));
            // Booleans are stored as the strings "True" or "False", which Convert.ToBoolean
            // parses. A missing value reads as false.
            this.chkLoadAtStartup.Checked = Convert.ToBoolean(settingsKey.GetValue("LoadAtStartup"));
            this.chkShowNotificationsOnScreen.Checked = Convert.ToBoolean(settingsKey.GetValue("ReceiveLocalNotifications"));
            this.chkAutoSaveNotificationState.Checked = Convert.ToBoolean(settingsKey.GetValue("AutoSaveNotificationsState"));
            this.chkNewUpdates.Checked = Convert.ToBoolean(settingsKey.GetValue("AutoCheckNewUpdate"));
            this.chkIncludeUrlInSMSMessage.Checked = Convert.ToBoolean(settingsKey.GetValue("IncludeUrlInSMSMessage"));

            this.txtCustomSMSEmail.Text = settingsKey.GetValue("SMSCustomerProvider") == null ? string.Empty : Convert.ToString(settingsKey.GetValue("SMSCustomerProvider"));

            // Each check compares with one stored name, so at most one radio is checked. Checking
            // one fires its CheckedChanged handler.
            this.radIE.Checked = settingsKey.GetValue("Browser").ToString() == "IE";
            this.radFF.Checked = settingsKey.GetValue("Browser").ToString() == "FF";
            this.radChrome.Checked = settingsKey.GetValue("Browser").ToString() == "Chrome";
            // Must come after the radio buttons are set, because the IE and Firefox handlers
            // overwrite the path with a default. Swapping the order would lose the stored path.
            this.txtBrowserPath.Text = settingsKey.GetValue("BrowserPath").ToString();

            if (settingsKey.GetValue("PathToTextFile") != null)
            {
                this.txtPathToTextFile.Text = Convert.ToString(settingsKey.GetValue("PathToTextFile"));
            }

            // With email disabled, the address is not loaded and the checkbox is locked. The email
            // panel therefore stays at its designer default of disabled.
            if (emailEnabled)
            {
                this.txtEmailAddy.Text = Convert.ToString(settingsKey.GetValue("EmailAddress"));
                this.chkNotificationsByEmail.Checked = Convert.ToBoolean(settingsKey.GetValue("ReceiveEmailNotifications"));
            }
            else
            {
                this.chkNotificationsByEmail.Enabled = false;
            }

            if (smsEnabled)
            {
                this.chkReceiveBySMS.Checked = Convert.ToBoolean(settingsKey.GetValue("ReceiveSMSNotifications"));
                this.txtCellNumber.Text = Convert.ToString(settingsKey.GetValue("SMSNumber"));

                // Load a list of all SMS providers and their respective email gateways
                var smsProviders = Utils.EmailSMSHelper.GetSMSProviders();
                // Only carrier names, the dictionary keys, go into the combo box. SaveSettings
                // looks up the gateway value again by name.
                var carriers = new List<string>();

                foreach (var kvp in smsProviders)
                {
                    carriers.Add(kvp.Key);
                }

                carriers.Sort();

                this.cmbCarrier.Items.AddRange(carriers.ToArray());
                // The stored name has "&amp;" turned back into "&" so it matches a list entry, for
                // example "A&amp;B" becomes "A&B". IndexOf returns -1 for an unknown or empty
                // name, which leaves nothing selected.
                this.cmbCarrier.SelectedIndex = this.cmbCarrier.Items.IndexOf(Convert.ToString(settingsKey.GetValue("SMSCarrier")).Replace("&amp;", "&"));
            }
            else
            {
                this.chkReceiveBySMS.Enabled = false;
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Closes the form by disposing it. Nothing is saved here, so edits not stored with
            // Save are lost.
            this.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveSettings();
        }

        private void SaveSettings()
        {
            // The checks run in this order: carrier, cell number, email, browser. Each failure
            // shows an error, focuses the offending control and returns before any registry write.
            // A filled custom SMS address satisfies both SMS checks, even with no carrier and no
            // number.
            if (this.chkReceiveBySMS.Checked)
            {
                if (this.cmbCarrier.SelectedIndex == -1
                    && String.IsNullOrEmpty(this.txtCustomSMSEmail.Text))
                {
                    MessageBox.Show("You must select a valid carrier before attempting to save changes.", "Unable to save settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.cmbCarrier.Focus();
                    return;
                }

                if (String.IsNullOrEmpty(this.txtCellNumber.Text)
                    && String.IsNullOrEmpty(this.txtCustomSMSEmail.Text))
                {
                    MessageBox.Show("You must supply a valid cell number before attempting to save changes.", "Unable to save settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtCellNumber.Focus();
                    return;
                }
            }

            if (this.chkNotificationsByEmail.Checked)
            {
                if (string.IsNullOrEmpty(this.txtEmailAddy.Text))
                {
                    MessageBox.Show("You must supply a valid email address before attempting to save changes.", "Unable to save settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtEmailAddy.Focus();
                    return;
                }
            }

            // Internet Explorer skips the existence check. Firefox or Chrome need a file at
            // txtBrowserPath.
            if (!this.radIE.Checked)
            {
                if (!this.CheckIfBrowserExists())
                {
                    MessageBox.Show(
                        "Unable to locate the specified browser. Please provide the installation path to the browser you have selected or use Internet Explorer as your default browser.",
                        "Unable to save settings",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    this.txtBrowserPath.Focus();

                    return;
                }
            }

            // CreateSubKey opens the key or creates it. The values below are written one by one,
            // so an exception partway leaves earlier values already changed.
            RegistryKey settingsKey = Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Craigslist Notifier");
            settingsKey.SetValue("CheckInterval", this.numCheckInterval.Value);
            settingsKey.SetValue("ReceiveEmailNotifications", this.chkNotificationsByEmail.Checked);
            // The address is written even when email notifications are unchecked.
            settingsKey.SetValue("EmailAddress", this.txtEmailAddy.Text);
            settingsKey.SetValue("ReceiveSMSNotifications", this.chkReceiveBySMS.Checked);
            settingsKey.SetValue("LoadAtStartup", this.chkLoadAtStartup.Checked);
            settingsKey.SetValue("ReceiveLocalNotifications", this.chkShowNotificationsOnScreen.Checked);
            settingsKey.SetValue("AutoSaveNotificationsState", this.chkAutoSaveNotificationState.Checked);
            settingsKey.SetValue("BrowserPath", this.txtBrowserPath.Text);
            settingsKey.SetValue("IncludeUrlInSMSMessage", this.chkIncludeUrlInSMSMessage.Checked);

            // A missing output file is created empty and closed at once. If creation fails, an
            // error is shown but saving continues, and the path is still stored below.
            if (!string.IsNullOrEmpty(this.txtPathToTextFile.Text))
            {
                if (!System.IO.File.Exists(this.txtPathToTextFile.Text))
                {
                    System.IO.StreamWriter sw = null;
                    try
                    {
                        sw = System.IO.File.CreateText(this.txtPathToTextFile.Text);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("The following error occurred when trying to create the text output file: " + ex.Message);
                    }
                    finally
                    {
                        if (sw != null)
                        {
                            sw.Close();
                        }
                    }
                }
            }
            settingsKey.SetValue("PathToTextFile", this.txtPathToTextFile.Text);


            // If no radio is checked, the existing Browser value is left unchanged.
            if (this.radChrome.Checked)
            {
                settingsKey.SetValue("Browser", "Chrome");
            }

            if (this.radFF.Checked)
            {
                settingsKey.SetValue("Browser", "FF");
            }

            if (this.radIE.Checked)
            {
                settingsKey.SetValue("Browser", "IE");
            }

            // Only an Administrator can turn automatic updates on. For other users the box is
            // unchecked and AutoCheckNewUpdate is not written, so the previously stored value
            // remains.
            if (chkNewUpdates.Checked)
            {
                WindowsIdentity windowsIdentity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(windowsIdentity);

                if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    MessageBox.Show("You must have administrative privileges to perform automatic updates. Please contact your system adminstrator to get these permissions granted to your account", "Unable to save Auto Update setting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.chkNewUpdates.Checked = false;
                }
                else
                {
                    settingsKey.SetValue("AutoCheckNewUpdate", this.chkNewUpdates.Checked);
                }
            }
            else
            {
                settingsKey.SetValue("AutoCheckNewUpdate", false);
            }

            if (this.chkAutoSaveNotificationState.Checked)
            {
                settingsKey.SetValue("AutoSaveNotificationsState", this.chkAutoSaveNotificationState.Checked);
            }

            // SMS values are written only while SMS is checked. Otherwise the previously stored
            // number and carrier stay.
            if (this.chkReceiveBySMS.Checked)
            {
                settingsKey.SetValue("SMSNumber", this.txtCellNumber.Text);

                string key = this.cmbCarrier.SelectedItem == null ? string.Empty : this.cmbCarrier.SelectedItem.ToString();
                var smsProviders = Utils.EmailSMSHelper.GetSMSProviders();
                // A default KeyValuePair has a null Key and Value. If no carrier is selected or
                // matched, for example with only a custom address, the ?? operators below store
                // empty strings.
                var kvp = new KeyValuePair<string, string>();

                foreach (var item in smsProviders)
                {
                    if (item.Key == key)
                    {
                        kvp = item;
                        break;
                    }
                }

                settingsKey.SetValue("SMSCarrier", kvp.Key ?? string.Empty);
                settingsKey.SetValue("SMSAddress", kvp.Value ?? string.Empty);
                settingsKey.SetValue("SMSCustomerProvider", this.txtCustomSMSEmail.Text);
            }

            // Raised only after every write above has run, and before the success message.
            if (SettingsSaved != null)
            {
                SettingsSaved(null, null);
            }

            MessageBox.Show("Settings saved successfully!", "Settings saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void numCheckInterval_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the interval at least 1. Typing 0 snaps back to 1, because the control's
            // Minimum is left at its default of 0.
            if (this.numCheckInterval.Value <= 0)
            {
                this.numCheckInterval.Value = 1;
            }
        }

        private void btnOpenBrowserDialog_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtBrowserPath.Text = this.openFileDialog.FileName;
            }
        }

        private void radFF_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radFF.Checked)
            {
                // The folder comes from ProgramX86Directory, so on a 64-bit system this points
                // under "Program Files (x86)".
                this.txtBrowserPath.Text = this.ProgramX86Directory() + "\\Mozilla Firefox\\firefox.exe";
            }
        }

        private void radIE_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radIE.Checked)
            {
                this.txtBrowserPath.Text = this.ProgramX86Directory() + "\\Internet Explorer\\iexplore.exe";
            }
        }

        private void radChrome_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radChrome.Checked)
            {
                // The path is filled only if this fixed location exists. Otherwise txtBrowserPath
                // keeps whatever it held before.
                if (System.IO.File.Exists("C:\\Program Files\\Google\\Chrome\\Application\\chrome.exe"))
                {
                    this.txtBrowserPath.Text = "C:\\Program Files\\Google\\Chrome\\Application\\chrome.exe";
                }
            }

        }

        private bool CheckIfBrowserExists()
        {
            bool exists = false;

            // An empty path returns false, so the save is blocked.
            exists = System.IO.File.Exists(this.txtBrowserPath.Text);
            return exists;
        }

        private string ProgramX86Directory()
        {
            // Uses the x86 folder when the process is 64-bit (8-byte pointers), or when it is
            // 32-bit under WOW64, where PROCESSOR_ARCHITEW6432 is set. For example, a 32-bit
            // process on 64-bit Windows has 4-byte pointers but that variable set, so it gets
            // ProgramFiles(x86).
            String directory = Environment.GetEnvironmentVariable("ProgramFiles");

            // If a 64 bit OS
            if (8 == IntPtr.Size
                || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                directory = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }

            return directory;
        }

        private void chkNewUpdates_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void kryptonGroup2_Panel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btnOpenTextFileDialog_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtPathToTextFile.Text = this.saveFileDialog.FileName;
            }
        }

        private void lnkLookupEmailProvider_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the address held in the constant through the shared browser helper.
            Utils.BrowserHelper.Launch(Constants.CELL_PROVIDER_LIST_WEBSITE);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the KryptonManager created in InitializeComponent, so disposing it
            // releases that manager as well.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Both notification panels start disabled, and txtBrowserPath is
        /// read-only, so the browser path changes only through the radio handlers or the file
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDone = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.chkReceiveBySMS = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.grpReceiveBySMS = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.lnkLookupEmailProvider = new System.Windows.Forms.LinkLabel();
            this.lblCustomProvider = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtCustomSMSEmail = new System.Windows.Forms.TextBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkIncludeUrlInSMSMessage = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbCarrier = new System.Windows.Forms.ComboBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtCellNumber = new System.Windows.Forms.TextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkNotificationsByEmail = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.grpNotificationsByEmail = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.txtEmailAddy = new System.Windows.Forms.TextBox();
            this.lblEmail = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.grpDefault = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.btnOpenTextFileDialog = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtPathToTextFile = new System.Windows.Forms.TextBox();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.radChrome = new System.Windows.Forms.RadioButton();
            this.btnOpenBrowserDialog = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtBrowserPath = new System.Windows.Forms.TextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.radFF = new System.Windows.Forms.RadioButton();
            this.radIE = new System.Windows.Forms.RadioButton();
            this.chkNewUpdates = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkAutoSaveNotificationState = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkShowNotificationsOnScreen = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkLoadAtStartup = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numCheckInterval = new System.Windows.Forms.NumericUpDown();
            this.lblCheckInterval = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReceiveBySMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReceiveBySMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReceiveBySMS.Panel)).BeginInit();
            this.grpReceiveBySMS.Panel.SuspendLayout();
            this.grpReceiveBySMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeUrlInSMSMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotificationsByEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpNotificationsByEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpNotificationsByEmail.Panel)).BeginInit();
            this.grpNotificationsByEmail.Panel.SuspendLayout();
            this.grpNotificationsByEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDefault.Panel)).BeginInit();
            this.grpDefault.Panel.SuspendLayout();
            this.grpDefault.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenTextFileDialog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenBrowserDialog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNewUpdates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoSaveNotificationState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowNotificationsOnScreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoadAtStartup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCheckInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel7)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.btnSave);
            this.kryptonPanel.Controls.Add(this.btnDone);
            this.kryptonPanel.Controls.Add(this.chkReceiveBySMS);
            this.kryptonPanel.Controls.Add(this.grpReceiveBySMS);
            this.kryptonPanel.Controls.Add(this.chkNotificationsByEmail);
            this.kryptonPanel.Controls.Add(this.grpNotificationsByEmail);
            this.kryptonPanel.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel.Controls.Add(this.grpDefault);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(425, 522);
            this.kryptonPanel.TabIndex = 0;
            this.kryptonPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonPanel_Paint);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(224, 489);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.Values.ExtraText = "";
            this.btnSave.Values.Image = null;
            this.btnSave.Values.ImageStates.ImageCheckedNormal = null;
            this.btnSave.Values.ImageStates.ImageCheckedPressed = null;
            this.btnSave.Values.ImageStates.ImageCheckedTracking = null;
            this.btnSave.Values.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDone
            // 
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(329, 489);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(90, 25);
            this.btnDone.TabIndex = 7;
            this.btnDone.Text = "Done";
            this.btnDone.Values.ExtraText = "";
            this.btnDone.Values.Image = null;
            this.btnDone.Values.ImageStates.ImageCheckedNormal = null;
            this.btnDone.Values.ImageStates.ImageCheckedPressed = null;
            this.btnDone.Values.ImageStates.ImageCheckedTracking = null;
            this.btnDone.Values.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // chkReceiveBySMS
            // 
            this.chkReceiveBySMS.Checked = false;
            this.chkReceiveBySMS.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkReceiveBySMS.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.chkReceiveBySMS.Location = new System.Drawing.Point(31, 315);
            this.chkReceiveBySMS.Name = "chkReceiveBySMS";
            this.chkReceiveBySMS.Size = new System.Drawing.Size(195, 26);
            this.chkReceiveBySMS.TabIndex = 6;
            this.chkReceiveBySMS.Text = "Receive Notifications by SMS";
            this.chkReceiveBySMS.Values.ExtraText = "";
            this.chkReceiveBySMS.Values.Image = null;
            this.chkReceiveBySMS.Values.Text = "Receive Notifications by SMS";
            this.chkReceiveBySMS.CheckedChanged += new System.EventHandler(this.chkReceiveBySMS_CheckedChanged);
            // 
            // grpReceiveBySMS
            // 
            this.grpReceiveBySMS.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonCommand;
            this.grpReceiveBySMS.Location = new System.Drawing.Point(12, 327);
            this.grpReceiveBySMS.Name = "grpReceiveBySMS";
            // 
            // grpReceiveBySMS.Panel
            // 
            this.grpReceiveBySMS.Panel.Controls.Add(this.lnkLookupEmailProvider);
            this.grpReceiveBySMS.Panel.Controls.Add(this.lblCustomProvider);
            this.grpReceiveBySMS.Panel.Controls.Add(this.txtCustomSMSEmail);
            this.grpReceiveBySMS.Panel.Controls.Add(this.kryptonLabel7);
            this.grpReceiveBySMS.Panel.Controls.Add(this.chkIncludeUrlInSMSMessage);
            this.grpReceiveBySMS.Panel.Controls.Add(this.kryptonLabel6);
            this.grpReceiveBySMS.Panel.Controls.Add(this.kryptonLabel5);
            this.grpReceiveBySMS.Panel.Controls.Add(this.cmbCarrier);
            this.grpReceiveBySMS.Panel.Controls.Add(this.kryptonLabel4);
            this.grpReceiveBySMS.Panel.Controls.Add(this.txtCellNumber);
            this.grpReceiveBySMS.Panel.Controls.Add(this.kryptonLabel3);
            this.grpReceiveBySMS.Panel.Enabled = false;
            this.grpReceiveBySMS.Size = new System.Drawing.Size(401, 156);
            this.grpReceiveBySMS.TabIndex = 5;
            // 
            // lnkLookupEmailProvider
            // 
            this.lnkLookupEmailProvider.AutoSize = true;
            this.lnkLookupEmailProvider.BackColor = System.Drawing.Color.Transparent;
            this.lnkLookupEmailProvider.Location = new System.Drawing.Point(236, 112);
            this.lnkLookupEmailProvider.Name = "lnkLookupEmailProvider";
            this.lnkLookupEmailProvider.Size = new System.Drawing.Size(130, 13);
            this.lnkLookupEmailProvider.TabIndex = 14;
            this.lnkLookupEmailProvider.TabStop = true;
            this.lnkLookupEmailProvider.Text = "Lookup cell provider email";
            this.lnkLookupEmailProvider.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLookupEmailProvider_LinkClicked);
            // 
            // lblCustomProvider
            // 
            this.lblCustomProvider.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lblCustomProvider.Location = new System.Drawing.Point(51, 129);
            this.lblCustomProvider.Name = "lblCustomProvider";
            this.lblCustomProvider.Size = new System.Drawing.Size(360, 18);
            this.lblCustomProvider.StateCommon.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomProvider.TabIndex = 13;
            this.lblCustomProvider.Values.ExtraText = "Format = phoneNumber@providerEmal.com I.E 15551212@txt.att.net ";
            this.lblCustomProvider.Values.Image = null;
            this.lblCustomProvider.Values.Text = "";
            // 
            // txtCustomSMSEmail
            // 
            this.txtCustomSMSEmail.Location = new System.Drawing.Point(54, 107);
            this.txtCustomSMSEmail.Name = "txtCustomSMSEmail";
            this.txtCustomSMSEmail.Size = new System.Drawing.Size(181, 20);
            this.txtCustomSMSEmail.TabIndex = 12;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(4, 107);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(55, 20);
            this.kryptonLabel7.TabIndex = 11;
            this.kryptonLabel7.Text = "Custom:";
            this.kryptonLabel7.Values.ExtraText = "";
            this.kryptonLabel7.Values.Image = null;
            this.kryptonLabel7.Values.Text = "Custom:";
            // 
            // chkIncludeUrlInSMSMessage
            // 
            this.chkIncludeUrlInSMSMessage.Checked = false;
            this.chkIncludeUrlInSMSMessage.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkIncludeUrlInSMSMessage.Location = new System.Drawing.Point(257, 19);
            this.chkIncludeUrlInSMSMessage.Name = "chkIncludeUrlInSMSMessage";
            this.chkIncludeUrlInSMSMessage.Size = new System.Drawing.Size(129, 20);
            this.chkIncludeUrlInSMSMessage.TabIndex = 10;
            this.chkIncludeUrlInSMSMessage.Text = "Include URL in SMS";
            this.chkIncludeUrlInSMSMessage.Values.ExtraText = "";
            this.chkIncludeUrlInSMSMessage.Values.Image = null;
            this.chkIncludeUrlInSMSMessage.Values.Text = "Include URL in SMS";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel6.Location = new System.Drawing.Point(51, 40);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(290, 18);
            this.kryptonLabel6.StateCommon.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel6.TabIndex = 9;
            this.kryptonLabel6.Values.ExtraText = "Country code + Area code + digits only i.e 15555551212";
            this.kryptonLabel6.Values.Image = null;
            this.kryptonLabel6.Values.Text = "";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel5.Location = new System.Drawing.Point(49, 83);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(181, 18);
            this.kryptonLabel5.StateCommon.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel5.TabIndex = 8;
            this.kryptonLabel5.Values.ExtraText = "Your carrier\'s standard rates apply";
            this.kryptonLabel5.Values.Image = null;
            this.kryptonLabel5.Values.Text = "";
            // 
            // cmbCarrier
            // 
            this.cmbCarrier.FormattingEnabled = true;
            this.cmbCarrier.Location = new System.Drawing.Point(54, 62);
            this.cmbCarrier.Name = "cmbCarrier";
            this.cmbCarrier.Size = new System.Drawing.Size(276, 21);
            this.cmbCarrier.TabIndex = 3;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(4, 64);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(49, 20);
            this.kryptonLabel4.TabIndex = 2;
            this.kryptonLabel4.Text = "Carrier:";
            this.kryptonLabel4.Values.ExtraText = "";
            this.kryptonLabel4.Values.Image = null;
            this.kryptonLabel4.Values.Text = "Carrier:";
            // 
            // txtCellNumber
            // 
            this.txtCellNumber.Location = new System.Drawing.Point(54, 19);
            this.txtCellNumber.Name = "txtCellNumber";
            this.txtCellNumber.Size = new System.Drawing.Size(181, 20);
            this.txtCellNumber.TabIndex = 1;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(4, 19);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabel3.TabIndex = 0;
            this.kryptonLabel3.Text = "Cell #:";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Cell #:";
            // 
            // chkNotificationsByEmail
            // 
            this.chkNotificationsByEmail.Checked = false;
            this.chkNotificationsByEmail.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkNotificationsByEmail.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.chkNotificationsByEmail.Location = new System.Drawing.Point(31, 246);
            this.chkNotificationsByEmail.Name = "chkNotificationsByEmail";
            this.chkNotificationsByEmail.Size = new System.Drawing.Size(201, 26);
            this.chkNotificationsByEmail.TabIndex = 4;
            this.chkNotificationsByEmail.Text = "Receive Notifications by Email";
            this.chkNotificationsByEmail.Values.ExtraText = "";
            this.chkNotificationsByEmail.Values.Image = null;
            this.chkNotificationsByEmail.Values.Text = "Receive Notifications by Email";
            this.chkNotificationsByEmail.CheckedChanged += new System.EventHandler(this.chkNotificationsByEmail_CheckedChanged);
            // 
            // grpNotificationsByEmail
            // 
            this.grpNotificationsByEmail.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonCommand;
            this.grpNotificationsByEmail.Location = new System.Drawing.Point(12, 258);
            this.grpNotificationsByEmail.Name = "grpNotificationsByEmail";
            // 
            // grpNotificationsByEmail.Panel
            // 
            this.grpNotificationsByEmail.Panel.Controls.Add(this.txtEmailAddy);
            this.grpNotificationsByEmail.Panel.Controls.Add(this.lblEmail);
            this.grpNotificationsByEmail.Panel.Enabled = false;
            this.grpNotificationsByEmail.Size = new System.Drawing.Size(401, 53);
            this.grpNotificationsByEmail.TabIndex = 2;
            // 
            // txtEmailAddy
            // 
            this.txtEmailAddy.Location = new System.Drawing.Point(100, 19);
            this.txtEmailAddy.Name = "txtEmailAddy";
            this.txtEmailAddy.Size = new System.Drawing.Size(276, 20);
            this.txtEmailAddy.TabIndex = 1;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(4, 19);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(90, 20);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Email Address:";
            this.lblEmail.Values.ExtraText = "";
            this.lblEmail.Values.Image = null;
            this.lblEmail.Values.Text = "Email Address:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(31, 0);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(55, 26);
            this.kryptonLabel1.TabIndex = 1;
            this.kryptonLabel1.Text = "Default";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Default";
            // 
            // grpDefault
            // 
            this.grpDefault.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonCommand;
            this.grpDefault.Location = new System.Drawing.Point(12, 12);
            this.grpDefault.Name = "grpDefault";
            // 
            // grpDefault.Panel
            // 
            this.grpDefault.Panel.Controls.Add(this.btnOpenTextFileDialog);
            this.grpDefault.Panel.Controls.Add(this.txtPathToTextFile);
            this.grpDefault.Panel.Controls.Add(this.kryptonLabel8);
            this.grpDefault.Panel.Controls.Add(this.radChrome);
            this.grpDefault.Panel.Controls.Add(this.btnOpenBrowserDialog);
            this.grpDefault.Panel.Controls.Add(this.txtBrowserPath);
            this.grpDefault.Panel.Controls.Add(this.kryptonLabel2);
            this.grpDefault.Panel.Controls.Add(this.radFF);
            this.grpDefault.Panel.Controls.Add(this.radIE);
            this.grpDefault.Panel.Controls.Add(this.chkNewUpdates);
            this.grpDefault.Panel.Controls.Add(this.chkAutoSaveNotificationState);
            this.grpDefault.Panel.Controls.Add(this.chkShowNotificationsOnScreen);
            this.grpDefault.Panel.Controls.Add(this.chkLoadAtStartup);
            this.grpDefault.Panel.Controls.Add(this.numCheckInterval);
            this.grpDefault.Panel.Controls.Add(this.lblCheckInterval);
            this.grpDefault.Size = new System.Drawing.Size(401, 228);
            this.grpDefault.TabIndex = 0;
            // 
            // btnOpenTextFileDialog
            // 
            this.btnOpenTextFileDialog.Location = new System.Drawing.Point(330, 182);
            this.btnOpenTextFileDialog.Name = "btnOpenTextFileDialog";
            this.btnOpenTextFileDialog.Size = new System.Drawing.Size(30, 25);
            this.btnOpenTextFileDialog.TabIndex = 14;
            this.btnOpenTextFileDialog.Text = "...";
            this.btnOpenTextFileDialog.Values.ExtraText = "";
            this.btnOpenTextFileDialog.Values.Image = null;
            this.btnOpenTextFileDialog.Values.ImageStates.ImageCheckedNormal = null;
            this.btnOpenTextFileDialog.Values.ImageStates.ImageCheckedPressed = null;
            this.btnOpenTextFileDialog.Values.ImageStates.ImageCheckedTracking = null;
            this.btnOpenTextFileDialog.Values.Text = "...";
            this.btnOpenTextFileDialog.Click += new System.EventHandler(this.btnOpenTextFileDialog_Click);
            // 
            // txtPathToTextFile
            // 
            this.txtPathToTextFile.Location = new System.Drawing.Point(148, 187);
            this.txtPathToTextFile.Name = "txtPathToTextFile";
            this.txtPathToTextFile.Size = new System.Drawing.Size(176, 20);
            this.txtPathToTextFile.TabIndex = 13;
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(4, 188);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(151, 20);
            this.kryptonLabel8.TabIndex = 12;
            this.kryptonLabel8.Text = "Save Matches to Text File:";
            this.kryptonLabel8.Values.ExtraText = "";
            this.kryptonLabel8.Values.Image = null;
            this.kryptonLabel8.Values.Text = "Save Matches to Text File:";
            // 
            // radChrome
            // 
            this.radChrome.AutoSize = true;
            this.radChrome.BackColor = System.Drawing.Color.Transparent;
            this.radChrome.Location = new System.Drawing.Point(218, 133);
            this.radChrome.Name = "radChrome";
            this.radChrome.Size = new System.Drawing.Size(83, 17);
            this.radChrome.TabIndex = 11;
            this.radChrome.TabStop = true;
            this.radChrome.Text = "Use Chrome";
            this.radChrome.UseVisualStyleBackColor = false;
            this.radChrome.CheckedChanged += new System.EventHandler(this.radChrome_CheckedChanged);
            // 
            // btnOpenBrowserDialog
            // 
            this.btnOpenBrowserDialog.Location = new System.Drawing.Point(330, 151);
            this.btnOpenBrowserDialog.Name = "btnOpenBrowserDialog";
            this.btnOpenBrowserDialog.Size = new System.Drawing.Size(30, 25);
            this.btnOpenBrowserDialog.TabIndex = 10;
            this.btnOpenBrowserDialog.Text = "...";
            this.btnOpenBrowserDialog.Values.ExtraText = "";
            this.btnOpenBrowserDialog.Values.Image = null;
            this.btnOpenBrowserDialog.Values.ImageStates.ImageCheckedNormal = null;
            this.btnOpenBrowserDialog.Values.ImageStates.ImageCheckedPressed = null;
            this.btnOpenBrowserDialog.Values.ImageStates.ImageCheckedTracking = null;
            this.btnOpenBrowserDialog.Values.Text = "...";
            this.btnOpenBrowserDialog.Click += new System.EventHandler(this.btnOpenBrowserDialog_Click);
            // 
            // txtBrowserPath
            // 
            this.txtBrowserPath.Location = new System.Drawing.Point(48, 156);
            this.txtBrowserPath.Name = "txtBrowserPath";
            this.txtBrowserPath.ReadOnly = true;
            this.txtBrowserPath.Size = new System.Drawing.Size(276, 20);
            this.txtBrowserPath.TabIndex = 9;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(4, 157);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(38, 20);
            this.kryptonLabel2.TabIndex = 8;
            this.kryptonLabel2.Text = "Path:";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Path:";
            // 
            // radFF
            // 
            this.radFF.AutoSize = true;
            this.radFF.BackColor = System.Drawing.Color.Transparent;
            this.radFF.Location = new System.Drawing.Point(134, 133);
            this.radFF.Name = "radFF";
            this.radFF.Size = new System.Drawing.Size(78, 17);
            this.radFF.TabIndex = 7;
            this.radFF.TabStop = true;
            this.radFF.Text = "Use Firefox";
            this.radFF.UseVisualStyleBackColor = false;
            this.radFF.CheckedChanged += new System.EventHandler(this.radFF_CheckedChanged);
            // 
            // radIE
            // 
            this.radIE.AutoSize = true;
            this.radIE.BackColor = System.Drawing.Color.Transparent;
            this.radIE.Location = new System.Drawing.Point(4, 133);
            this.radIE.Name = "radIE";
            this.radIE.Size = new System.Drawing.Size(124, 17);
            this.radIE.TabIndex = 6;
            this.radIE.TabStop = true;
            this.radIE.Text = "Use Internet Explorer";
            this.radIE.UseVisualStyleBackColor = false;
            this.radIE.CheckedChanged += new System.EventHandler(this.radIE_CheckedChanged);
            // 
            // chkNewUpdates
            // 
            this.chkNewUpdates.Checked = false;
            this.chkNewUpdates.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkNewUpdates.Location = new System.Drawing.Point(4, 107);
            this.chkNewUpdates.Name = "chkNewUpdates";
            this.chkNewUpdates.Size = new System.Drawing.Size(224, 20);
            this.chkNewUpdates.TabIndex = 5;
            this.chkNewUpdates.Text = "Automatically check for new updates";
            this.chkNewUpdates.Values.ExtraText = "";
            this.chkNewUpdates.Values.Image = null;
            this.chkNewUpdates.Values.Text = "Automatically check for new updates";
            this.chkNewUpdates.CheckedChanged += new System.EventHandler(this.chkNewUpdates_CheckedChanged);
            // 
            // chkAutoSaveNotificationState
            // 
            this.chkAutoSaveNotificationState.Checked = false;
            this.chkAutoSaveNotificationState.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAutoSaveNotificationState.Location = new System.Drawing.Point(4, 30);
            this.chkAutoSaveNotificationState.Name = "chkAutoSaveNotificationState";
            this.chkAutoSaveNotificationState.Size = new System.Drawing.Size(201, 20);
            this.chkAutoSaveNotificationState.TabIndex = 4;
            this.chkAutoSaveNotificationState.Text = "Automatically save search critera";
            this.chkAutoSaveNotificationState.Values.ExtraText = "";
            this.chkAutoSaveNotificationState.Values.Image = null;
            this.chkAutoSaveNotificationState.Values.Text = "Automatically save search critera";
            // 
            // chkShowNotificationsOnScreen
            // 
            this.chkShowNotificationsOnScreen.Checked = false;
            this.chkShowNotificationsOnScreen.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkShowNotificationsOnScreen.Location = new System.Drawing.Point(4, 82);
            this.chkShowNotificationsOnScreen.Name = "chkShowNotificationsOnScreen";
            this.chkShowNotificationsOnScreen.Size = new System.Drawing.Size(180, 20);
            this.chkShowNotificationsOnScreen.TabIndex = 3;
            this.chkShowNotificationsOnScreen.Text = "Show notifications on screen";
            this.chkShowNotificationsOnScreen.Values.ExtraText = "";
            this.chkShowNotificationsOnScreen.Values.Image = null;
            this.chkShowNotificationsOnScreen.Values.Text = "Show notifications on screen";
            // 
            // chkLoadAtStartup
            // 
            this.chkLoadAtStartup.Checked = false;
            this.chkLoadAtStartup.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkLoadAtStartup.Location = new System.Drawing.Point(4, 56);
            this.chkLoadAtStartup.Name = "chkLoadAtStartup";
            this.chkLoadAtStartup.Size = new System.Drawing.Size(148, 20);
            this.chkLoadAtStartup.TabIndex = 2;
            this.chkLoadAtStartup.Text = "Load notifier at startup";
            this.chkLoadAtStartup.Values.ExtraText = "";
            this.chkLoadAtStartup.Values.Image = null;
            this.chkLoadAtStartup.Values.Text = "Load notifier at startup";
            // 
            // numCheckInterval
            // 
            this.numCheckInterval.Location = new System.Drawing.Point(148, 9);
            this.numCheckInterval.Name = "numCheckInterval";
            this.numCheckInterval.Size = new System.Drawing.Size(35, 20);
            this.numCheckInterval.TabIndex = 1;
            this.numCheckInterval.ValueChanged += new System.EventHandler(this.numCheckInterval_ValueChanged);
            // 
            // lblCheckInterval
            // 
            this.lblCheckInterval.Location = new System.Drawing.Point(4, 9);
            this.lblCheckInterval.Name = "lblCheckInterval";
            this.lblCheckInterval.Size = new System.Drawing.Size(144, 20);
            this.lblCheckInterval.TabIndex = 0;
            this.lblCheckInterval.Text = "Check Interval (minutes):";
            this.lblCheckInterval.Values.ExtraText = "";
            this.lblCheckInterval.Values.Image = null;
            this.lblCheckInterval.Values.Text = "Check Interval (minutes):";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "exe";
            this.openFileDialog.FileName = "iexplore.exe";
            this.openFileDialog.InitialDirectory = "C:\\Program Files\\Internet Explorer";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "txt";
            this.saveFileDialog.Filter = "Text Files|*.txt";
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 522);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReceiveBySMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReceiveBySMS.Panel)).EndInit();
            this.grpReceiveBySMS.Panel.ResumeLayout(false);
            this.grpReceiveBySMS.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpReceiveBySMS)).EndInit();
            this.grpReceiveBySMS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeUrlInSMSMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotificationsByEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpNotificationsByEmail.Panel)).EndInit();
            this.grpNotificationsByEmail.Panel.ResumeLayout(false);
            this.grpNotificationsByEmail.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpNotificationsByEmail)).EndInit();
            this.grpNotificationsByEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDefault.Panel)).EndInit();
            this.grpDefault.Panel.ResumeLayout(false);
            this.grpDefault.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDefault)).EndInit();
            this.grpDefault.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenTextFileDialog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenBrowserDialog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNewUpdates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoSaveNotificationState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowNotificationsOnScreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoadAtStartup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCheckInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel7)).EndInit();
            this.ResumeLayout(false);

        }

        private KryptonManager kryptonManager;
        private KryptonPanel kryptonPanel;
        private KryptonLabel kryptonLabel1;
        private KryptonGroup grpDefault;
        private System.Windows.Forms.NumericUpDown numCheckInterval;
        private KryptonLabel lblCheckInterval;
        private KryptonGroup grpNotificationsByEmail;
        private KryptonCheckBox chkShowNotificationsOnScreen;
        private KryptonCheckBox chkLoadAtStartup;
        private KryptonCheckBox chkAutoSaveNotificationState;
        private System.Windows.Forms.TextBox txtEmailAddy;
        private KryptonLabel kryptonLabel4;
        private KryptonCheckBox chkReceiveBySMS;
        private KryptonGroup grpReceiveBySMS;
        private System.Windows.Forms.TextBox txtCellNumber;
        private KryptonLabel kryptonLabel3;
        private System.Windows.Forms.ComboBox cmbCarrier;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel6;
        private KryptonButton btnSave;
        private KryptonButton btnDone;
        private KryptonCheckBox chkIncludeUrlInSMSMessage;
        private KryptonCheckBox chkNewUpdates;
        private System.Windows.Forms.RadioButton radFF;
        private System.Windows.Forms.RadioButton radIE;
        private System.Windows.Forms.TextBox txtBrowserPath;
        private KryptonLabel kryptonLabel2;
        private KryptonCheckBox chkNotificationsByEmail;
        private KryptonLabel lblEmail;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private KryptonButton btnOpenBrowserDialog;
        private System.Windows.Forms.RadioButton radChrome;
        private KryptonLabel kryptonLabel7;
        private System.Windows.Forms.TextBox txtCustomSMSEmail;
        private KryptonLabel lblCustomProvider;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private KryptonButton btnOpenTextFileDialog;
        private System.Windows.Forms.TextBox txtPathToTextFile;
        private KryptonLabel kryptonLabel8;
        private System.Windows.Forms.LinkLabel lnkLookupEmailProvider;
    }
}
