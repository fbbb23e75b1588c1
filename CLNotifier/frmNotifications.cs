/*
 * Shows matched posts in a read-only grid that callers fill through DisplayMatchs or
 * DisplayIntialMatches. Each call appends rows, sets the caption to the total row count and brings
 * the window forward. A close by the user hides the form and empties the grid, so the same
 * instance can be shown again. The hidden URL column feeds the double-click and View Post actions.
 * A custom SortCompare orders the date and age columns by value.
 */
using System;

using System.ComponentModel;

using System.Windows.Forms;

using System.Collections.Generic;

using CLNotifier.BO;

using System.Linq;

using CLNotifier.Utils;

using ComponentFactory.Krypton.Toolkit;

namespace CLNotifier
{

    public class frmNotifications : KryptonForm
    {

        private KryptonManager kryptonManager;

        private KryptonPanel kryptonPanel;

        private KryptonDataGridView grdMatches;

        private ContextMenuStrip cntNotificationGridMenu;

        private ToolStripMenuItem viewItemToolStripMenuItem;

        private ToolStripMenuItem removePostToolStripMenuItem;

        private ToolStripMenuItem clearAllPostsToolStripMenuItem;

        /// <summary>
        /// The column order set in InitializeComponent must match the order in which DisplayMatchs
        /// adds cells. Handlers look columns up by their Name values (URL, PostedDate, DaysOld),
        /// not by these field names.
        /// </summary>
        private DataGridViewTextBoxColumn colNotificationID;

        private DataGridViewTextBoxColumn colPostedDate;

        private DataGridViewTextBoxColumn colMatchingPosts;

        private DataGridViewTextBoxColumn colLocation;

        private DataGridViewTextBoxColumn colCategory;

        private DataGridViewTextBoxColumn colURL;

        private DataGridViewTextBoxColumn colDaysOld;

        private IContainer components = null;

        public frmNotifications()
        {
            InitializeComponent();
        }

        public void DisplayIntialMatches(List<AdMatch> matches)
        {
            DisplayMatchs(matches, "Intial Matching Posts Found ({0})");
        }

        public void DisplayMatchs(List<AdMatch> matches, string formCaption)
        {
            // Rows are added youngest first: DaysOld values 3, 0, 12 give rows in the order 0, 3,
            // 12. A DaysOld that cannot convert to int throws here, before any row is added.
            matches = matches.OrderBy(a => Convert.ToInt32(a.DaysOld)).ToList();
            foreach (AdMatch match in matches)
            {
                DataGridViewRow row = new DataGridViewRow();
                DataGridViewTextBoxCell idCell = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell postedDateCell = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell postCell = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell locationCell = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell categoryCell = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell urlCell = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell daysOldCell = new DataGridViewTextBoxCell();
                // Any &amp; in the title is decoded and a price is appended, so the title Bike
                // &amp; lock with price $40 shows as Bike & lock - $40.
                string post = match.Title.Replace("&amp;", "&");
                if (!string.IsNullOrEmpty(match.Price))
                {
                    post = post + " - " + match.Price;
                }
                idCell.Value = match.NotificationID;
                postedDateCell.ValueType = typeof(DateTime);
                // Storing a DateTime lets the column's d format and the sort handler work on a
                // real date, while the tooltip keeps the original text. An unparsable PostedDate
                // throws here, after earlier rows were already added.
                postedDateCell.Value = Convert.ToDateTime(match.PostedDate);
                postedDateCell.ToolTipText = match.PostedDate;
                postCell.Value = post;
                postCell.ToolTipText = post;
                locationCell.Value = match.Location;
                locationCell.ToolTipText = match.Location;
                categoryCell.Value = match.Category;
                categoryCell.ToolTipText = match.Category;
                urlCell.Value = match.URL;
                urlCell.ToolTipText = match.URL;
                daysOldCell.Value = match.DaysOld;
                daysOldCell.ValueType = typeof(int);
                row.Cells.Add(idCell);
                row.Cells.Add(postedDateCell);
                row.Cells.Add(postCell);
                row.Cells.Add(locationCell);
                row.Cells.Add(categoryCell);
                row.Cells.Add(urlCell);
                row.Cells.Add(daysOldCell);
                grdMatches.Rows.Add(row);
            }
            // A null or empty caption falls back to the default. Because rows accumulate, a grid
            // already holding 3 rows plus 2 new matches reads (5).
            formCaption = !string.IsNullOrEmpty(formCaption) ? formCaption : "New Matching Posts Found ({0})";
            Text = string.Format(formCaption, grdMatches.Rows.Count);
            if (!Visible)
            {
                Show();
                WindowState = FormWindowState.Normal;
                Activate();
                Focus();
            }
            BringToFront();
            grdMatches.CurrentCell = null;
        }

        private void frmNotifications_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The grid is emptied for every close reason, so the next display after a hide starts
            // with no old rows.
            grdMatches.Rows.Clear();
            // Only a user close is turned into a hide. Closes for other reasons, such as
            // application exit, proceed and dispose the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void viewItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Index 0 exists because the menu's Opening handler cancels when no cell is selected,
            // and FullRowSelect makes any selected cell part of a selected row.
            DataGridViewRow row = grdMatches.SelectedRows[0];
            string url = row.Cells["URL"].Value.ToString();
            url = new HtmlHelper().PatchUrl(url);
            BrowserHelper.Launch(url);
        }

        private void frmNotifications_Load(object sender, EventArgs e)
        {
            // Columns other than PostedDate and DaysOld fall through to the grid's default
            // comparison, because Handled stays false for them.
            grdMatches.SortCompare += grdMatches_SortCompare;
        }

        private void grdMatches_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name == "PostedDate")
            {
                DateTime date1 = Convert.ToDateTime(e.CellValue1);
                DateTime date2 = Convert.ToDateTime(e.CellValue2);
                e.SortResult = DateTime.Compare(date1, date2);
                e.Handled = true;
            }
            // Ages compare as integers, so 9 sorts before 10 rather than after it as text would.
            if (e.Column.Name == "DaysOld")
            {
                int daysOld1 = Convert.ToInt32(e.CellValue1);
                int daysOld2 = Convert.ToInt32(e.CellValue2);
                if (daysOld1 > daysOld2)
                {
                    e.SortResult = 1;
                }
                else if (daysOld2 > daysOld1)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }

                e.Handled = true;
            }
        }

        private void removePostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only Yes deletes; No and Cancel both leave the grid unchanged. Only the first
            // selected row is removed.
            if (MessageBox.Show("Are you sure you want to delete this post?", "Confirm Delete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DataGridViewRow row = grdMatches.SelectedRows[0];
                grdMatches.Rows.Remove(row);
            }
        }

        private void clearAllPostsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete ALL posts?", "Confirm Delete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                grdMatches.Rows.Clear();
            }
        }

        private void cntNotificationGridMenu_Opening(object sender, CancelEventArgs e)
        {
            if (grdMatches.SelectedCells.Count == 0)
            {
                e.Cancel = true;
            }
        }

        private void grdMatches_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, which has no post behind it.
            if (e.RowIndex > -1)
            {
                DataGridViewRow row = grdMatches.Rows[e.RowIndex];
                if (row != null)
                {
                    string url = row.Cells["URL"].Value.ToString();
                    url = new HtmlHelper().PatchUrl(url);
                    BrowserHelper.Launch(url);
                }
            }
        }

        private void grdMatches_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components!=null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The column Name values set here are the keys the handlers use, and
        /// the AddRange order defines the cell positions DisplayMatchs must follow.
        /// </summary>
        private void InitializeComponent()
        {
            
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNotifications));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.grdMatches = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.cntNotificationGridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removePostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllPostsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colNotificationID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPostedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMatchingPosts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colURL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDaysOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMatches)).BeginInit();
            this.cntNotificationGridMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.grdMatches);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(875, 447);
            this.kryptonPanel.TabIndex = 0;
            // 
            // grdMatches
            // 
            this.grdMatches.AllowUserToAddRows = false;
            this.grdMatches.AllowUserToDeleteRows = false;
            this.grdMatches.AllowUserToOrderColumns = true;
            this.grdMatches.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNotificationID,
            this.colPostedDate,
            this.colMatchingPosts,
            this.colLocation,
            this.colCategory,
            this.colURL,
            this.colDaysOld});
            this.grdMatches.ContextMenuStrip = this.cntNotificationGridMenu;
            this.grdMatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMatches.Location = new System.Drawing.Point(0, 0);
            this.grdMatches.Name = "grdMatches";
            this.grdMatches.ReadOnly = true;
            this.grdMatches.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdMatches.Size = new System.Drawing.Size(875, 447);
            this.grdMatches.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.grdMatches.TabIndex = 0;
            this.grdMatches.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMatches_CellContentClick);
            this.grdMatches.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMatches_CellContentDoubleClick);
            // 
            // cntNotificationGridMenu
            // 
            this.cntNotificationGridMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cntNotificationGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewItemToolStripMenuItem,
            this.removePostToolStripMenuItem,
            this.clearAllPostsToolStripMenuItem});
            this.cntNotificationGridMenu.Name = "cntNotificationGridMenu";
            this.cntNotificationGridMenu.Size = new System.Drawing.Size(150, 70);
            this.cntNotificationGridMenu.Text = "View Post";
            this.cntNotificationGridMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cntNotificationGridMenu_Opening);
            // 
            // viewItemToolStripMenuItem
            // 
            this.viewItemToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.viewItemToolStripMenuItem.Name = "viewItemToolStripMenuItem";
            this.viewItemToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.viewItemToolStripMenuItem.Text = "View Post";
            this.viewItemToolStripMenuItem.Click += new System.EventHandler(this.viewItemToolStripMenuItem_Click);
            // 
            // removePostToolStripMenuItem
            // 
            this.removePostToolStripMenuItem.Name = "removePostToolStripMenuItem";
            this.removePostToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.removePostToolStripMenuItem.Text = "Remove Post";
            this.removePostToolStripMenuItem.Click += new System.EventHandler(this.removePostToolStripMenuItem_Click);
            // 
            // clearAllPostsToolStripMenuItem
            // 
            this.clearAllPostsToolStripMenuItem.Name = "clearAllPostsToolStripMenuItem";
            this.clearAllPostsToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.clearAllPostsToolStripMenuItem.Text = "Clear All Posts";
            this.clearAllPostsToolStripMenuItem.Click += new System.EventHandler(this.clearAllPostsToolStripMenuItem_Click);
            // 
            // NotificationID
            // 
            this.colNotificationID.HeaderText = "NotificationID";
            this.colNotificationID.Name = "NotificationID";
            this.colNotificationID.ReadOnly = true;
            this.colNotificationID.Visible = false;
            // 
            // PostedDate
            // 
            this.colPostedDate.DefaultCellStyle.Format = "d";
            this.colPostedDate.HeaderText = "Posted Date";
            this.colPostedDate.Name = "PostedDate";
            this.colPostedDate.ReadOnly = true;
            // 
            // MatchingPosts
            // 
            this.colMatchingPosts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMatchingPosts.HeaderText = "Matching Post(s)";
            this.colMatchingPosts.Name = "MatchingPosts";
            this.colMatchingPosts.ReadOnly = true;
            // 
            // Location
            // 
            this.colLocation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colLocation.HeaderText = "Location";
            this.colLocation.Name = "Location";
            this.colLocation.ReadOnly = true;
            this.colLocation.Width = 82;
            // 
            // Category
            // 
            this.colCategory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colCategory.HeaderText = "Category";
            this.colCategory.Name = "Category";
            this.colCategory.ReadOnly = true;
            this.colCategory.Width = 84;
            // 
            // URL
            // 
            this.colURL.HeaderText = "URL";
            this.colURL.Name = "URL";
            this.colURL.ReadOnly = true;
            this.colURL.Visible = false;
            // 
            // DaysOld
            // 
            this.colDaysOld.HeaderText = "Day(s) Old";
            this.colDaysOld.Name = "DaysOld";
            this.colDaysOld.ReadOnly = true;
            // 
            // frmNotifications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 447);
            this.Controls.Add(this.kryptonPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmNotifications";
            this.ShowInTaskbar = false;
            this.Text = "Matching Posts Found";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNotifications_FormClosing);
            this.Load += new System.EventHandler(this.frmNotifications_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMatches)).EndInit();
            this.cntNotificationGridMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

}
