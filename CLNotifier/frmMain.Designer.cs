namespace CLNotifier
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.cntGridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openUrlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.cntIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.notificationTimer = new System.Windows.Forms.Timer(this.components);
            this.notifyTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSearchResults = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSearchResults = new System.Windows.Forms.ToolStripMenuItem();
            this.viewAllMatches = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.reportABugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.requestAFeatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.versionCheckMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnStartStop = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDone = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.chkHasImage = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkKeywordTitleOnly = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.btnAddNotification = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtMaxPrice = new System.Windows.Forms.TextBox();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtMinPrice = new System.Windows.Forms.TextBox();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtExcludeKeywordFilter = new System.Windows.Forms.TextBox();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtKeywordFilter = new System.Windows.Forms.TextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbCategories = new System.Windows.Forms.ComboBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbLocations = new System.Windows.Forms.ComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colURL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeywords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNegativeKeywords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblAlertsRemaining = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pbAnimation = new System.Windows.Forms.PictureBox();
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.saveSearchCriteria = new System.Windows.Forms.SaveFileDialog();
            this.loadSearchCriteria = new System.Windows.Forms.OpenFileDialog();
            this.chkExcludeAreas = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.cntGridMenu.SuspendLayout();
            this.cntIconMenu.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeywordTitleOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAlertsRemaining)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnimation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeAreas)).BeginInit();
            this.SuspendLayout();
            // 
            // cntGridMenu
            // 
            this.cntGridMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cntGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openUrlToolStripMenuItem,
            this.editItemToolStripMenuItem,
            this.deleteItemToolStripMenuItem,
            this.clearAllToolStripMenuItem});
            this.cntGridMenu.Name = "cntGridMenu";
            this.cntGridMenu.Size = new System.Drawing.Size(135, 92);
            this.cntGridMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cntGridMenu_Opening);
            // 
            // openUrlToolStripMenuItem
            // 
            this.openUrlToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.openUrlToolStripMenuItem.Name = "openUrlToolStripMenuItem";
            this.openUrlToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.openUrlToolStripMenuItem.Text = "Open Url";
            this.openUrlToolStripMenuItem.Click += new System.EventHandler(this.openUrlToolStripMenuItem_Click);
            // 
            // editItemToolStripMenuItem
            // 
            this.editItemToolStripMenuItem.Name = "editItemToolStripMenuItem";
            this.editItemToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.editItemToolStripMenuItem.Text = "Edit Item";
            this.editItemToolStripMenuItem.Click += new System.EventHandler(this.editItemToolStripMenuItem_Click);
            // 
            // deleteItemToolStripMenuItem
            // 
            this.deleteItemToolStripMenuItem.Name = "deleteItemToolStripMenuItem";
            this.deleteItemToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.deleteItemToolStripMenuItem.Text = "Delete Item";
            this.deleteItemToolStripMenuItem.Click += new System.EventHandler(this.deleteItemToolStripMenuItem_Click);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.clearAllToolStripMenuItem.Text = "Clear All";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.cntIconMenu;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "CraigsList Notifier";
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // cntIconMenu
            // 
            this.cntIconMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cntIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem1});
            this.cntIconMenu.Name = "cntIconMenu";
            this.cntIconMenu.Size = new System.Drawing.Size(119, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem1.Text = "&Restore";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.notifyIconMenuItem1_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.notfiyIconMenuItem2_Click);
            // 
            // notifyTimer
            // 
            this.notifyTimer.Interval = 500;
            this.notifyTimer.Tick += new System.EventHandler(this.notifyTimer_Tick);
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(738, 24);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveSearchResults,
            this.loadSearchResults,
            this.viewAllMatches,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // saveSearchResults
            // 
            this.saveSearchResults.Name = "saveSearchResults";
            this.saveSearchResults.Size = new System.Drawing.Size(179, 22);
            this.saveSearchResults.Text = "Save Search Criteria";
            this.saveSearchResults.Click += new System.EventHandler(this.saveSearchResults_Click);
            // 
            // loadSearchResults
            // 
            this.loadSearchResults.Name = "loadSearchResults";
            this.loadSearchResults.Size = new System.Drawing.Size(179, 22);
            this.loadSearchResults.Text = "Load Search Criteria";
            this.loadSearchResults.Click += new System.EventHandler(this.loadSearchResults_Click);
            // 
            // viewAllMatches
            // 
            this.viewAllMatches.Name = "viewAllMatches";
            this.viewAllMatches.Size = new System.Drawing.Size(179, 22);
            this.viewAllMatches.Text = "View all matches";
            this.viewAllMatches.Click += new System.EventHandler(this.viewAllMatches_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::CLNotifier.Resources.x;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.toolsToolStripMenuItem.Text = "&Options";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.settingsToolStripMenuItem.Text = "S&ettings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOnlineHelp,
            this.toolStripSeparator4,
            this.reportABugToolStripMenuItem,
            this.toolStripSeparator1,
            this.requestAFeatureToolStripMenuItem,
            this.toolStripSeparator2,
            this.versionCheckMenuItem,
            this.registerToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // mnuOnlineHelp
            // 
            this.mnuOnlineHelp.Name = "mnuOnlineHelp";
            this.mnuOnlineHelp.Size = new System.Drawing.Size(179, 22);
            this.mnuOnlineHelp.Text = "Online Help";
            this.mnuOnlineHelp.Click += new System.EventHandler(this.mnuOnlineHelp_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(176, 6);
            // 
            // reportABugToolStripMenuItem
            // 
            this.reportABugToolStripMenuItem.Name = "reportABugToolStripMenuItem";
            this.reportABugToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.reportABugToolStripMenuItem.Text = "Report a bug";
            this.reportABugToolStripMenuItem.Click += new System.EventHandler(this.reportABugToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // requestAFeatureToolStripMenuItem
            // 
            this.requestAFeatureToolStripMenuItem.Name = "requestAFeatureToolStripMenuItem";
            this.requestAFeatureToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.requestAFeatureToolStripMenuItem.Text = "Request a feature";
            this.requestAFeatureToolStripMenuItem.Click += new System.EventHandler(this.requestAFeatureToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(176, 6);
            // 
            // versionCheckMenuItem
            // 
            this.versionCheckMenuItem.Name = "versionCheckMenuItem";
            this.versionCheckMenuItem.Size = new System.Drawing.Size(179, 22);
            this.versionCheckMenuItem.Text = "Check latest version";
            this.versionCheckMenuItem.Click += new System.EventHandler(this.versionCheckMenuItem_Click);
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.registerToolStripMenuItem.Text = "Activate";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.chkExcludeAreas);
            this.groupBox1.Controls.Add(this.btnStartStop);
            this.groupBox1.Controls.Add(this.btnDone);
            this.groupBox1.Controls.Add(this.chkHasImage);
            this.groupBox1.Controls.Add(this.chkKeywordTitleOnly);
            this.groupBox1.Controls.Add(this.btnAddNotification);
            this.groupBox1.Controls.Add(this.kryptonLabel11);
            this.groupBox1.Controls.Add(this.txtMaxPrice);
            this.groupBox1.Controls.Add(this.kryptonLabel10);
            this.groupBox1.Controls.Add(this.txtMinPrice);
            this.groupBox1.Controls.Add(this.kryptonLabel9);
            this.groupBox1.Controls.Add(this.kryptonLabel7);
            this.groupBox1.Controls.Add(this.txtExcludeKeywordFilter);
            this.groupBox1.Controls.Add(this.kryptonLabel8);
            this.groupBox1.Controls.Add(this.kryptonLabel4);
            this.groupBox1.Controls.Add(this.txtKeywordFilter);
            this.groupBox1.Controls.Add(this.kryptonLabel3);
            this.groupBox1.Controls.Add(this.cmbCategories);
            this.groupBox1.Controls.Add(this.kryptonLabel2);
            this.groupBox1.Controls.Add(this.cmbLocations);
            this.groupBox1.Controls.Add(this.kryptonLabel1);
            this.groupBox1.Location = new System.Drawing.Point(9, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(717, 150);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // btnStartStop
            // 
            this.btnStartStop.Enabled = false;
            this.btnStartStop.Location = new System.Drawing.Point(341, 119);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.Size = new System.Drawing.Size(90, 25);
            this.btnStartStop.TabIndex = 25;
            this.btnStartStop.Text = "   Stop";
            this.btnStartStop.Values.ExtraText = "";
            this.btnStartStop.Values.Image = global::CLNotifier.Resources.stop;
            this.btnStartStop.Values.ImageStates.ImageCheckedNormal = null;
            this.btnStartStop.Values.ImageStates.ImageCheckedPressed = null;
            this.btnStartStop.Values.ImageStates.ImageCheckedTracking = null;
            this.btnStartStop.Values.Text = "   Stop";
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            // 
            // btnDone
            // 
            this.btnDone.Enabled = false;
            this.btnDone.Location = new System.Drawing.Point(619, 118);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(90, 25);
            this.btnDone.TabIndex = 24;
            this.btnDone.Text = "Monitor";
            this.btnDone.Values.ExtraText = "";
            this.btnDone.Values.Image = null;
            this.btnDone.Values.ImageStates.ImageCheckedNormal = null;
            this.btnDone.Values.ImageStates.ImageCheckedPressed = null;
            this.btnDone.Values.ImageStates.ImageCheckedTracking = null;
            this.btnDone.Values.Text = "Monitor";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // chkHasImage
            // 
            this.chkHasImage.Checked = false;
            this.chkHasImage.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkHasImage.Location = new System.Drawing.Point(73, 121);
            this.chkHasImage.Name = "chkHasImage";
            this.chkHasImage.Size = new System.Drawing.Size(19, 13);
            this.chkHasImage.TabIndex = 23;
            this.chkHasImage.Values.ExtraText = "";
            this.chkHasImage.Values.Image = null;
            this.chkHasImage.Values.Text = "";
            // 
            // chkKeywordTitleOnly
            // 
            this.chkKeywordTitleOnly.Checked = false;
            this.chkKeywordTitleOnly.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkKeywordTitleOnly.Location = new System.Drawing.Point(636, 15);
            this.chkKeywordTitleOnly.Name = "chkKeywordTitleOnly";
            this.chkKeywordTitleOnly.Size = new System.Drawing.Size(75, 20);
            this.chkKeywordTitleOnly.TabIndex = 21;
            this.chkKeywordTitleOnly.Text = "Title Only";
            this.chkKeywordTitleOnly.Values.ExtraText = "";
            this.chkKeywordTitleOnly.Values.Image = null;
            this.chkKeywordTitleOnly.Values.Text = "Title Only";
            // 
            // btnAddNotification
            // 
            this.btnAddNotification.Location = new System.Drawing.Point(508, 118);
            this.btnAddNotification.Name = "btnAddNotification";
            this.btnAddNotification.Size = new System.Drawing.Size(90, 25);
            this.btnAddNotification.TabIndex = 20;
            this.btnAddNotification.Text = "Add";
            this.btnAddNotification.Values.ExtraText = "";
            this.btnAddNotification.Values.Image = null;
            this.btnAddNotification.Values.ImageStates.ImageCheckedNormal = null;
            this.btnAddNotification.Values.ImageStates.ImageCheckedPressed = null;
            this.btnAddNotification.Values.ImageStates.ImageCheckedTracking = null;
            this.btnAddNotification.Values.Text = "Add";
            this.btnAddNotification.Click += new System.EventHandler(this.btnAddNotification_Click);
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(7, 118);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(71, 20);
            this.kryptonLabel11.TabIndex = 19;
            this.kryptonLabel11.Text = "Has Image:";
            this.kryptonLabel11.Values.ExtraText = "";
            this.kryptonLabel11.Values.Image = null;
            this.kryptonLabel11.Values.Text = "Has Image:";
            // 
            // txtMaxPrice
            // 
            this.txtMaxPrice.Location = new System.Drawing.Point(73, 93);
            this.txtMaxPrice.Name = "txtMaxPrice";
            this.txtMaxPrice.Size = new System.Drawing.Size(181, 20);
            this.txtMaxPrice.TabIndex = 17;
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(7, 92);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(66, 20);
            this.kryptonLabel10.TabIndex = 16;
            this.kryptonLabel10.Text = "Max Price:";
            this.kryptonLabel10.Values.ExtraText = "";
            this.kryptonLabel10.Values.Image = null;
            this.kryptonLabel10.Values.Text = "Max Price:";
            // 
            // txtMinPrice
            // 
            this.txtMinPrice.Location = new System.Drawing.Point(73, 67);
            this.txtMinPrice.Name = "txtMinPrice";
            this.txtMinPrice.Size = new System.Drawing.Size(181, 20);
            this.txtMinPrice.TabIndex = 15;
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(7, 66);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(64, 20);
            this.kryptonLabel9.TabIndex = 14;
            this.kryptonLabel9.Text = "Min Price:";
            this.kryptonLabel9.Values.ExtraText = "";
            this.kryptonLabel9.Values.Image = null;
            this.kryptonLabel9.Values.Text = "Min Price:";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.kryptonLabel7.Location = new System.Drawing.Point(433, 79);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(172, 18);
            this.kryptonLabel7.StateCommon.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel7.TabIndex = 12;
            this.kryptonLabel7.Values.ExtraText = "example: 500000 miles, restored";
            this.kryptonLabel7.Values.Image = null;
            this.kryptonLabel7.Values.Text = "";
            // 
            // txtExcludeKeywordFilter
            // 
            this.txtExcludeKeywordFilter.Location = new System.Drawing.Point(433, 56);
            this.txtExcludeKeywordFilter.Name = "txtExcludeKeywordFilter";
            this.txtExcludeKeywordFilter.Size = new System.Drawing.Size(195, 20);
            this.txtExcludeKeywordFilter.TabIndex = 10;
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(259, 59);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(172, 20);
            this.kryptonLabel8.TabIndex = 9;
            this.kryptonLabel8.Text = "Excluded Keyword Filter (opt):";
            this.kryptonLabel8.Values.ExtraText = "";
            this.kryptonLabel8.Values.Image = null;
            this.kryptonLabel8.Values.Text = "Excluded Keyword Filter (opt):";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.kryptonLabel4.Location = new System.Drawing.Point(433, 35);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(116, 18);
            this.kryptonLabel4.StateCommon.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel4.TabIndex = 7;
            this.kryptonLabel4.Values.ExtraText = "example: 2001, BMW";
            this.kryptonLabel4.Values.Image = null;
            this.kryptonLabel4.Values.Text = "";
            // 
            // txtKeywordFilter
            // 
            this.txtKeywordFilter.Location = new System.Drawing.Point(433, 14);
            this.txtKeywordFilter.Name = "txtKeywordFilter";
            this.txtKeywordFilter.Size = new System.Drawing.Size(195, 20);
            this.txtKeywordFilter.TabIndex = 5;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(307, 17);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(120, 20);
            this.kryptonLabel3.TabIndex = 4;
            this.kryptonLabel3.Text = "Keyword Filter (opt):";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Keyword Filter (opt):";
            // 
            // cmbCategories
            // 
            this.cmbCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategories.FormattingEnabled = true;
            this.cmbCategories.Location = new System.Drawing.Point(73, 40);
            this.cmbCategories.Name = "cmbCategories";
            this.cmbCategories.Size = new System.Drawing.Size(181, 21);
            this.cmbCategories.TabIndex = 3;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(7, 40);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(63, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Text = "Category:";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Category:";
            // 
            // cmbLocations
            // 
            this.cmbLocations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocations.FormattingEnabled = true;
            this.cmbLocations.Location = new System.Drawing.Point(73, 14);
            this.cmbLocations.Name = "cmbLocations";
            this.cmbLocations.Size = new System.Drawing.Size(181, 21);
            this.cmbLocations.TabIndex = 1;
            this.cmbLocations.SelectedIndexChanged += new System.EventHandler(this.cmbLocations_SelectedIndexChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(7, 14);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "Location:";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Location:";
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            this.gridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.ColumnHeadersHeight = 20;
            this.gridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colURL,
            this.colLocation,
            this.colCategory,
            this.colKeywords,
            this.colNegativeKeywords,
            this.colMin,
            this.colMax});
            this.gridView.ContextMenuStrip = this.cntGridMenu;
            this.gridView.Location = new System.Drawing.Point(12, 194);
            this.gridView.MultiSelect = false;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowTemplate.Height = 5;
            this.gridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Size = new System.Drawing.Size(714, 240);
            this.gridView.StateCommon.BackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(19));
            this.gridView.TabIndex = 4;
            // 
            // colID
            // 
            this.colID.HeaderText = "ID";
            this.colID.Name = "ID";
            this.colID.ReadOnly = true;
            this.colID.Visible = false;
            // 
            // colURL
            // 
            this.colURL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colURL.HeaderText = "URL";
            this.colURL.Name = "URL";
            this.colURL.ReadOnly = true;
            // 
            // colLocation
            // 
            this.colLocation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLocation.HeaderText = "Location";
            this.colLocation.Name = "Location";
            this.colLocation.ReadOnly = true;
            // 
            // colCategory
            // 
            this.colCategory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCategory.HeaderText = "Category";
            this.colCategory.Name = "Category";
            this.colCategory.ReadOnly = true;
            // 
            // colKeywords
            // 
            this.colKeywords.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colKeywords.HeaderText = "Keywords";
            this.colKeywords.Name = "Keywords";
            this.colKeywords.ReadOnly = true;
            // 
            // colNegativeKeywords
            // 
            this.colNegativeKeywords.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNegativeKeywords.HeaderText = "Negative Keywords";
            this.colNegativeKeywords.Name = "NegativeKeywords";
            this.colNegativeKeywords.ReadOnly = true;
            // 
            // colMin
            // 
            this.colMin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colMin.HeaderText = "Min";
            this.colMin.Name = "Min";
            this.colMin.ReadOnly = true;
            this.colMin.Width = 57;
            // 
            // colMax
            // 
            this.colMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colMax.HeaderText = "Max";
            this.colMax.Name = "Max";
            this.colMax.ReadOnly = true;
            this.colMax.Width = 59;
            // 
            // lblAlertsRemaining
            // 
            this.lblAlertsRemaining.Location = new System.Drawing.Point(12, 437);
            this.lblAlertsRemaining.Name = "lblAlertsRemaining";
            this.lblAlertsRemaining.Size = new System.Drawing.Size(6, 2);
            this.lblAlertsRemaining.TabIndex = 5;
            this.lblAlertsRemaining.Values.ExtraText = "";
            this.lblAlertsRemaining.Values.Image = null;
            this.lblAlertsRemaining.Values.Text = "";
            // 
            // pbAnimation
            // 
            this.pbAnimation.BackColor = System.Drawing.Color.Transparent;
            this.pbAnimation.Location = new System.Drawing.Point(165, 437);
            this.pbAnimation.Name = "pbAnimation";
            this.pbAnimation.Size = new System.Drawing.Size(30, 19);
            this.pbAnimation.TabIndex = 6;
            this.pbAnimation.TabStop = false;
            this.pbAnimation.Visible = false;
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.pbAnimation);
            this.kryptonPanel.Controls.Add(this.lblAlertsRemaining);
            this.kryptonPanel.Controls.Add(this.gridView);
            this.kryptonPanel.Controls.Add(this.groupBox1);
            this.kryptonPanel.Controls.Add(this.menuStrip);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.PanelBackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(28));
            this.kryptonPanel.Size = new System.Drawing.Size(738, 457);
            this.kryptonPanel.TabIndex = 0;
            // 
            // loadSearchCriteria
            // 
            this.loadSearchCriteria.FileName = "openFileDialog1";
            // 
            // chkExcludeAreas
            // 
            this.chkExcludeAreas.Checked = false;
            this.chkExcludeAreas.CheckPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
            this.chkExcludeAreas.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkExcludeAreas.Location = new System.Drawing.Point(98, 118);
            this.chkExcludeAreas.Name = "chkExcludeAreas";
            this.chkExcludeAreas.Size = new System.Drawing.Size(137, 20);
            this.chkExcludeAreas.TabIndex = 26;
            this.chkExcludeAreas.Text = "Exclude nearby areas";
            this.chkExcludeAreas.Values.ExtraText = "";
            this.chkExcludeAreas.Values.Image = null;
            this.chkExcludeAreas.Values.Text = "Exclude nearby areas";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 457);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "CraigsList Notifier ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.cntGridMenu.ResumeLayout(false);
            this.cntIconMenu.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeywordTitleOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAlertsRemaining)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnimation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeAreas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip cntGridMenu;
        private System.Windows.Forms.ToolStripMenuItem openUrlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteItemToolStripMenuItem;
        private System.Windows.Forms.Timer notificationTimer;
        private System.Windows.Forms.ContextMenuStrip cntIconMenu;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.Timer notifyTimer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportABugToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem requestAFeatureToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnDone;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkHasImage;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkKeywordTitleOnly;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAddNotification;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private System.Windows.Forms.TextBox txtMaxPrice;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private System.Windows.Forms.TextBox txtMinPrice;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private System.Windows.Forms.TextBox txtExcludeKeywordFilter;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private System.Windows.Forms.TextBox txtKeywordFilter;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private System.Windows.Forms.ComboBox cmbCategories;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.ComboBox cmbLocations;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colURL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeywords;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNegativeKeywords;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMax;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblAlertsRemaining;
        private System.Windows.Forms.PictureBox pbAnimation;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private System.Windows.Forms.ToolStripMenuItem viewAllMatches;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuOnlineHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSearchResults;
        private System.Windows.Forms.ToolStripMenuItem loadSearchResults;
        private System.Windows.Forms.SaveFileDialog saveSearchCriteria;
        private System.Windows.Forms.OpenFileDialog loadSearchCriteria;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStartStop;
        private System.Windows.Forms.ToolStripMenuItem versionCheckMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkExcludeAreas;
    }
}
