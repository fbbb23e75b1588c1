using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace CLNotifier.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Expected URL for the seattle/bikes search added below. "road bike" becomes
        /// query=road%20bike, 100 and 500 become minAsk and maxAsk, hasPic gives 1 and titleOnly
        /// gives srchType=T. The negative keyword "broken" is not in the URL.
        /// </summary>
        private const string SeattleBikes = "http://seattle.craigslist.org/search/bia?query=road%20bike&minAsk=100&maxAsk=500&hasPic=1&view=list&srchType=T";

        public MainWindowTests()
        {
            StandIn.Start();
        }

        [Fact]
        public void FirstStartShowsTheListsAndWritesTheDefaultSettings()
        {
            frmMain main = Ui.StartMain();
            try
            {
                Assert.Equal("Craigslist Notifier 1.5.2.0", main.Text);
                var locations = Ui.Get<ComboBox>(main, "cmbLocations").Items.Cast<string>().ToList();
                // Entries indented by four spaces sit under an unindented heading such as "US".
                Assert.Equal(new[] { "US", "    austin" }, locations.Take(2));
                Assert.Contains("    seattle", locations);
                Assert.Equal("    vietnam", locations.Last());
                // A country heading comes before its cities.
                Assert.True(locations.IndexOf("CANADA") < locations.IndexOf("    toronto"));
                var categories = Ui.Get<ComboBox>(main, "cmbCategories").Items.Cast<string>().ToList();
                Assert.Equal(new[] { "for sale", "    antiques" }, categories.Take(2));

                RegistryKey settings = Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier");
                Assert.Equal("5", settings.GetValue("CheckInterval").ToString());
                Assert.Equal("IE", settings.GetValue("Browser"));
                // Guid.Parse throws on a value that is not a GUID, so this line is the check.
                Guid.Parse(settings.GetValue("AppID").ToString());
                string run = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run").GetValue("Craigslist Notifier").ToString();
                // The autostart entry ends in the quoted path followed by " min", the hidden start
                // tested below.
                Assert.EndsWith("\" min", run);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void MinArgumentStartsHiddenInTheTray()
        {
            frmMain main = Ui.StartMain("min");
            try
            {
                Assert.False(main.Visible);
                Assert.True(Ui.Get<NotifyIcon>(main, "notifyIcon1").Visible);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void AddedSearchShowsInTheGridWithItsCraigslistUrl()
        {
            frmMain main = Ui.StartMain();
            try
            {
                Ui.AddSearch(main, "    seattle", "    bikes", "road bike", "broken", "100", "500", hasPic: true, titleOnly: true);

                DataGridViewRow row = Ui.Grid(main, "gridView").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal(SeattleBikes, row.Cells["URL"].Value);
                Assert.Equal("    seattle", row.Cells["Location"].Value);
                Assert.Equal("    bikes", row.Cells["Category"].Value);
                Assert.Equal("broken", row.Cells["NegativeKeywords"].Value);
                Assert.Equal(500.0, row.Cells["Max"].Value);
                Assert.Empty(Ui.Messages);

                // "computer" is both a services and a gigs category: the gigs one is chosen
                Ui.Get<ComboBox>(main, "cmbLocations").SelectedItem = "    seattle";
                ComboBox categories = Ui.Get<ComboBox>(main, "cmbCategories");
                // LastIndexOf picks the later of the two "    computer" entries, so the URL has
                // cpg.
                categories.SelectedIndex = categories.Items.Cast<string>().ToList().LastIndexOf("    computer");
                Ui.Click(main, "btnAddNotification_Click");
                // Rows[1] is the second search. The first stays in Rows[0].
                Assert.StartsWith("http://seattle.craigslist.org/search/cpg?", (string)Ui.Grid(main, "gridView").Rows[1].Cells["URL"].Value);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void AddSearchRefusesMissingFieldsBadPricesCountriesAndDuplicates()
        {
            frmMain main = Ui.StartMain();
            try
            {
                Ui.Click(main, "btnAddNotification_Click");
                Assert.StartsWith("Missing Required Fields", Ui.Messages.Last());

                Ui.AddSearch(main, "    seattle", "for sale", minPrice: "cheap");
                Assert.Equal("Invalid parameter: You have entered an invalid value for min price.", Ui.Messages.Last());

                Ui.Answering(() => Ui.Get<ComboBox>(main, "cmbLocations").SelectedItem = "CANADA");
                Assert.StartsWith("Invalid location selection", Ui.Messages.Last());
                // Picking a heading is refused, and the selection is cleared to nothing.
                Assert.Equal(-1, Ui.Get<ComboBox>(main, "cmbLocations").SelectedIndex);

                Ui.AddSearch(main, "    seattle", "for sale", "desk");
                Ui.AddSearch(main, "    seattle", "for sale", "desk");
                Assert.StartsWith("Invalid search critera: Can not add duplicate", Ui.Messages.Last());
                // The second "desk" is not added. A search with no prices and no picture keeps
                // empty minAsk=, maxAsk= and hasPic=, and has no srchType.
                Assert.Equal("http://seattle.craigslist.org/search/sss?query=desk&minAsk=&maxAsk=&hasPic=&view=list", Ui.Grid(main, "gridView").Rows.Cast<DataGridViewRow>().Single().Cells["URL"].Value);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void GridMenuEditsDeletesAndClearsSearches()
        {
            frmMain main = Ui.StartMain();
            try
            {
                DataGridView grid = Ui.Grid(main, "gridView");
                Ui.AddSearch(main, "    seattle", "    bikes", "road bike", "broken", "100", "500", hasPic: true, titleOnly: true);
                Ui.AddSearch(main, "    portland", "    books", "atlas");

                // Editing loads the selected search back into the fields and removes its row, so
                // only portland is left.
                grid.Rows[0].Selected = true;
                Ui.Click(main, "editItemToolStripMenuItem_Click");
                Assert.Equal("road bike", Ui.Get<TextBox>(main, "txtKeywordFilter").Text);
                Assert.Equal("100", Ui.Get<TextBox>(main, "txtMinPrice").Text);
                Assert.Equal("    seattle", Ui.Get<ComboBox>(main, "cmbLocations").SelectedItem);
                Assert.Equal("    bikes", Ui.Get<ComboBox>(main, "cmbCategories").SelectedItem);
                Assert.True(Ui.Get<CheckBox>(main, "chkKeywordTitleOnly").Checked);
                Assert.Equal("    portland", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Location"].Value);

                grid.Rows[0].Selected = true;
                Ui.Click(main, "deleteItemToolStripMenuItem_Click");
                Assert.Equal(0, grid.Rows.Count);
                // Deleting also empties the list behind the grid, not only the grid.
                Assert.Empty(Ui.Get<System.Collections.IList>(main, "searchNotifications"));

                Ui.AddSearch(main, "    portland", "    books", "atlas");
                Ui.AddSearch(main, "    portland", "    books", "maps");
                // Clear all removes every row, not just the selected one.
                grid.Rows[1].Selected = true;
                Ui.Click(main, "clearAllToolStripMenuItem_Click");
                Assert.Equal(0, grid.Rows.Count);
                Assert.Empty(Ui.Get<System.Collections.IList>(main, "searchNotifications"));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void SavedSearchCriteriaLoadBack()
        {
            string file = Path.Combine(StandIn.Data, "criteria.bin");
            frmMain main = Ui.StartMain();
            try
            {
                Ui.AddSearch(main, "    seattle", "    bikes", "road bike", "broken", "100", "500", hasPic: true, titleOnly: true);
                Ui.Call(main, "PersistSearchState", file);
                Ui.Call(main, "ClearState");
                Assert.Equal(0, Ui.Grid(main, "gridView").Rows.Count);

                Ui.Call(main, "LoadSearchState", file);
                Assert.Equal(SeattleBikes, Ui.Grid(main, "gridView").Rows.Cast<DataGridViewRow>().Single().Cells["URL"].Value);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void SettingsOpenWithSavedValuesCheckTheirFieldsAndSaveForTheMainWindow()
        {
            frmMain main = Ui.StartMain();
            frmSettings settings = new frmSettings(true, true);
            try
            {
                // frmSettings is built here, not by the main window, so main's private handler is
                // attached by name. Without it, the fields of main checked below would not change.
                settings.SettingsSaved += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "Settings_SettingsSaved");
                Ui.Answering(() => settings.Show());
                Assert.Equal(5, Ui.Get<NumericUpDown>(settings, "numCheckInterval").Value);
                ComboBox carriers = Ui.Get<ComboBox>(settings, "cmbCarrier");
                Assert.Equal("AT&T", carriers.Items[0]);
                Assert.True(Ui.Get<RadioButton>(settings, "radIE").Checked);

                Ui.Get<CheckBox>(settings, "chkReceiveBySMS").Checked = true;
                Ui.Click(settings, "btnSave_Click");
                // The checks run in order: carrier, cell number, email, browser. Each save reports
                // only the first failure, so the fields are filled in one at a time.
                Assert.Equal("Unable to save settings: You must select a valid carrier before attempting to save changes.", Ui.Messages.Last());

                carriers.SelectedItem = "Verizon";
                Ui.Click(settings, "btnSave_Click");
                Assert.Equal("Unable to save settings: You must supply a valid cell number before attempting to save changes.", Ui.Messages.Last());

                Ui.Get<TextBox>(settings, "txtCellNumber").Text = "15555551212";
                Ui.Get<CheckBox>(settings, "chkNotificationsByEmail").Checked = true;
                Ui.Click(settings, "btnSave_Click");
                Assert.Equal("Unable to save settings: You must supply a valid email address before attempting to save changes.", Ui.Messages.Last());

                Ui.Get<TextBox>(settings, "txtEmailAddy").Text = "me@example.com";
                Ui.Get<RadioButton>(settings, "radFF").Checked = true;
                Ui.Click(settings, "btnSave_Click");
                Assert.StartsWith("Unable to save settings: Unable to locate the specified browser.", Ui.Messages.Last());

                // Any existing file passes the browser check.
                Ui.Get<TextBox>(settings, "txtBrowserPath").Text = "/bin/true";
                Ui.Get<NumericUpDown>(settings, "numCheckInterval").Value = 2;
                Ui.Click(settings, "btnSave_Click");
                Assert.Equal("Settings saved: Settings saved successfully!", Ui.Messages.Last());

                RegistryKey saved = Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier");
                Assert.Equal("FF", saved.GetValue("Browser"));
                Assert.Equal("number@vtext.com", saved.GetValue("SMSAddress"));
                Assert.Equal(2, Ui.Get<int>(main, "selectedInterval"));
                Assert.Equal("me@example.com", Ui.Get<string>(main, "EmailAddress"));
                Assert.True(Ui.Get<bool>(main, "ReceiveSMSNotifications"));

                // The flag is stored as the string "True" or "False".
                Assert.Equal("True", saved.GetValue("AutoCheckNewUpdate"));
                Ui.Get<CheckBox>(settings, "chkNewUpdates").Checked = false;
                Ui.Click(settings, "btnSave_Click");
                Assert.Equal("False", Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier").GetValue("AutoCheckNewUpdate"));
            }
            finally
            {
                settings.Dispose();
                Ui.Close(main);
            }
        }

        [Fact]
        public void AboutAndVersionWindowsOpen()
        {
            using (frmAbout about = new frmAbout())
            {
                about.Show();
                Assert.Contains(about.Controls[0].Controls.Cast<Control>(), c => c.Text == "Version 1.5.2.0");
            }

            using (frmVersion version = new frmVersion())
            {
                version.Show();
                // Controls[0] is the panel that holds the labels.
                string[] texts = version.Controls[0].Controls.Cast<Control>().Select(c => c.Text).ToArray();
                Assert.Contains("Latest version: 1.5.2.0 (released 11/30/2026)", texts);
                Assert.Contains("You are running the latest version.", texts);
            }
        }

        [Fact]
        public void UnhandledExceptionReachesTheExceptionReporter()
        {
            // a corrupt saved state makes the main window's Load throw
            string home = Ui.NewHome();
            File.WriteAllText(Path.Combine(home, ".config", "Craigslist Notifier", "state.bin"), "not a saved state");
            using (Process program = Ui.StartProgram(home, Ui.ProgramFolder, "CLNotifier.exe"))
            {
                try
                {
                    // past what else the process writes there, such as Xlib's locale warnings
                    string line;
                    // Skips other output. If the stream ends first, line is null and the assert
                    // below fails.
                    while ((line = program.StandardError.ReadLine()) != null && !line.Contains("ExceptionReporter:"))
                    {
                    }
                    Assert.Contains("ExceptionReporter: System.Runtime.Serialization.SerializationException", line);
                }
                finally
                {
                    // The reporter's dialog waits for a click, so the process is stopped here.
                    program.Kill();
                }
            }
        }
    }
}
