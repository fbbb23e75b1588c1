using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CLNotifier.BO;
using CLNotifier.Utils;
using Microsoft.Win32;
using Xunit;

namespace CLNotifier.Tests
{
    public class MonitorTests
    {
        public static readonly string[] Listings =
        {
            "nearby\tseattle\ttacoma",
            "seattle\tbia\tTrek road bike\tLight frame\t$450\t1\t1",
            "seattle\tbia\tKids bike\tTraining wheels\t$40\t3\t0",
            "seattle\tbia\tBroken bike for parts\tFrame cracked\t$25\t5\t1",
            "tacoma\tbia\tSpecialized mountain bike\tHardtail\t$600\t2\t1",
            "seattle\tbia\tSchwinn cruiser\tA red bike\t\t2\t1",
            "seattle\tfua\tOak table\tSeats six\t$150\t4\t1",
        };

        public MonitorTests()
        {
            StandIn.Start(Listings);
        }

        private static Notification Search(string keywords, string negativeKeywords = "")
        {
            // The search URL carries srchType=T, so only titles are searched. The Schwinn
            // cruiser's "bike" is in its description, so it never matches.
            return new Notification(Guid.NewGuid(), "http://seattle.craigslist.org/search/bia?query=" + keywords + "&minAsk=&maxAsk=&hasPic=&view=list&srchType=T",
                "", "    seattle", "http://seattle.craigslist.org", "    bikes", "http://www.craigslist.org/bia/", keywords, negativeKeywords, 0, 0, false, true);
        }

        // one poll after another of a monitor as frmMain runs it, each poll's matches in turn
        private static List<List<AdMatch>> Poll(CLMonitor monitor, int polls, Action betweenPolls = null)
        {
            List<List<AdMatch>> found = new List<List<AdMatch>>();
            // Matches arrive from the monitor's own thread, so the list is read and written only
            // under its lock. betweenPolls runs once, after the first poll, so whatever it adds
            // can appear only from the second poll on.
            monitor.MatchesFound += matches => { lock (found) { found.Add(matches); if (found.Count == 1) betweenPolls?.Invoke(); } };
            monitor.Start();
            try
            {
                // A wait that times out throws, and Stop in finally keeps the worker from polling
                // on into the next test.
                Ui.WaitFor(() => { lock (found) return found.Count >= polls; }, 90);
            }
            finally
            {
                monitor.Stop();
            }
            return found;
        }

        [Fact]
        public void PollReturnsTheMatchingPostsWithTheirFields()
        {
            // The third argument false keeps nearby areas, so the tacoma post is among the four.
            List<AdMatch> matches = Poll(new CLMonitor(new List<Notification> { Search("bike") }, 0, false), 1)[0];

            Assert.Equal(new[] { "Trek road bike", "Kids bike", "Broken bike for parts", "Specialized mountain bike" }, matches.Select(m => m.Title));
            AdMatch trek = matches[0];
            Assert.Equal("$450", trek.Price);
            Assert.Equal("seattle", trek.Location);
            Assert.Equal("bikes", trek.Category);
            Assert.StartsWith("http://seattle.craigslist.org/bia/d/trek-road-bike/", trek.URL);
            // The listing's day count of 1 yields both the posted date of yesterday and DaysOld
            // "1".
            Assert.Equal(DateTime.Now.AddDays(-1).ToShortDateString(), trek.PostedDate);
            Assert.Equal("1", trek.DaysOld);
            Assert.Equal("tacoma", matches[3].Location);
        }

        [Fact]
        public void ExcludedWordsAndNearbyAreasDropTheirPosts()
        {
            // The excluded words are compared regardless of case: "KIDS" drops "Kids bike" and
            // "broken" drops "Broken bike for parts". With true, the tacoma post is dropped as a
            // nearby area.
            List<AdMatch> matches = Poll(new CLMonitor(new List<Notification> { Search("bike", "broken,KIDS") }, 0, true), 1)[0];

            Assert.Equal(new[] { "Trek road bike" }, matches.Select(m => m.Title));

            // a post linked relative to the searched site is on that site
            HtmlAgilityPack.HtmlDocument page = new HtmlAgilityPack.HtmlDocument();
            page.LoadHtml("<li class=\"cl-search-result\"><a class=\"posting-title\" href=\"/bia/d/trek/1.html\"><span class=\"label\">Trek</span></a></li>");
            CLMonitor monitor = new CLMonitor(new List<Notification>(), 0, true);
            // Calling the private conversion directly checks the href as found, without a page
            // load.
            List<AdMatch> relative = (List<AdMatch>)Ui.Call(monitor, "ConvertHtmlNodesToAdMatches", page.DocumentNode.ChildNodes.ToList(), Search("trek"), true);
            Assert.Equal("/bia/d/trek/1.html", relative.Single().URL);
        }

        [Fact]
        public void LaterPollReturnsOnlyPostsNotSeenBefore()
        {
            // The appended line is the seventh entry from zero in listings.txt, so it is a post
            // the first poll cannot have seen.
            List<List<AdMatch>> polls = Poll(new CLMonitor(new List<Notification> { Search("trek") }, 0, false), 2,
                () => File.AppendAllText(Path.Combine(StandIn.Data, "listings.txt"), "seattle\tbia\tTrek mountain bike\tNew post\t$800\t0\t1\n"));

            Assert.Equal(new[] { "Trek road bike" }, polls[0].Select(m => m.Title));
            Assert.Equal(new[] { "Trek mountain bike" }, polls[1].Select(m => m.Title));

            // two posts whose title and address hold the same letters in another order (ids 7000000001 and 7000000010)
            string[] listings = Enumerable.Repeat("#", 11).ToArray();
            listings[1] = "seattle\tbia\tred bike\t\t$5\t1\t1";
            listings[10] = "seattle\tbia\tbike red\t\t$5\t1\t1";
            // This restarts with new listings inside the same test, replacing the ones the
            // constructor set.
            StandIn.Start(listings);
            Assert.Equal(2, Poll(new CLMonitor(new List<Notification> { Search("red") }, 0, false), 1)[0].Count);
        }

        [Fact]
        public void SearchRemovedDuringAPollLeavesTheNextOneInItAndARestartEndsTheFormerWorker()
        {
            Notification trek = Search("trek");
            CLMonitor monitor = new CLMonitor(new List<Notification> { trek, Search("kids") }, 0, false);
            List<AdMatch> first = null;
            int stopped = 0;
            monitor.MatchesFound += matches => first = first ?? matches;
            monitor.StopCompleted += () => stopped++;
            monitor.Start();
            try
            {
                // while the first search's page loads, which starts the browser
                System.Threading.Thread.Sleep(500);
                // Removing the first search while its page is loading still gives the second
                // search its turn in the same poll. Both titles arrive in one batch.
                monitor.RemoveNotification(trek);
                Ui.WaitFor(() => first != null, 90);
                Assert.Equal(new[] { "Trek road bike", "Kids bike" }, first.Select(m => m.Title));

                // Start on a running monitor ends the former worker once, raising StopCompleted,
                // and leaves the monitor running.
                monitor.Start();
                Ui.WaitFor(() => stopped == 1, 90);
                Assert.True(monitor.IsRunning);
            }
            finally
            {
                monitor.Stop();
            }
        }

        [Fact]
        public void PageLoadsAfterTheBrowserFailedToStart()
        {
            string url = "http://seattle.craigslist.org/search/bia?query=trek&srchType=T";
            // Single requires exactly one chrome file under the Chrome folder. It is moved aside
            // and a script that exits with 1 takes its place, so the browser fails to start.
            string chrome = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Chrome"), "chrome", SearchOption.AllDirectories).Single();
            File.Move(chrome, chrome + ".away");
            try
            {
                Ui.Script(chrome, "exit 1");
                Assert.Empty(new HtmlHelper(url).GetElementsByClassName("cl-search-result"));
            }
            finally
            {
                // The script is deleted first because File.Move throws when the destination
                // exists.
                File.Delete(chrome);
                File.Move(chrome + ".away", chrome);
            }
            // Once the real file is back, the page loads again, so the earlier start failure is
            // not kept.
            Assert.NotEmpty(new HtmlHelper(url).GetElementsByClassName("cl-search-result"));
        }

        [Fact]
        public void MonitorShowsInitialThenNewMatchesAndQueuesThemWhileHidden()
        {
            frmMain main = Ui.StartMain();
            try
            {
                frmNotifications matches = Ui.Get<frmNotifications>(main, "notificationForm");
                Ui.AddSearch(main, "    seattle", "    bikes", "trek");
                Ui.Click(main, "btnDone_Click");
                Ui.WaitFor(() => matches.Text == "Intial Matching Posts Found (1)", 90);
                DataGridViewRow row = Ui.Grid(matches, "grdMatches").Rows[0];
                Assert.Equal(new object[] { DateTime.Now.AddDays(-1).ToShortDateString(), "Trek road bike - $450", "seattle", "bikes", "1" },
                    new[] { "PostedDate", "MatchingPosts", "Location", "Category", "DaysOld" }.Select(c => row.Cells[c].FormattedValue));

                // hidden in the tray, a new post waits while the tray icon flashes
                main.Hide();
                // An interval of 0 only takes effect after Settings_SettingsSaved. Polls then
                // follow each other without waiting.
                Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier", true).SetValue("CheckInterval", 0);
                Ui.Click(main, "Settings_SettingsSaved");
                File.AppendAllText(Path.Combine(StandIn.Data, "listings.txt"), "seattle\tbia\tTrek mountain bike\tNew post\t$800\t0\t1\n");
                Ui.WaitFor(() => Ui.Get<System.Collections.ICollection>(main, "_queuedMatches").Count > 0, 90);
                Assert.True(Ui.Get<Timer>(main, "notifyTimer").Enabled);
                // While the window is hidden, the new post stays queued and the grid keeps its
                // single row.
                Assert.Equal(1, Ui.Grid(matches, "grdMatches").Rows.Count);

                // Showing the window stops the flashing and adds the queued post, so the count
                // becomes 2.
                Ui.Click(main, "notifyIcon1_DoubleClick");
                Assert.True(main.Visible);
                Assert.False(Ui.Get<Timer>(main, "notifyTimer").Enabled);
                Assert.Equal("New Matching Posts Found (2)", matches.Text);
                Assert.Equal("Trek mountain bike - $800", Ui.Grid(matches, "grdMatches").Rows[1].Cells["MatchingPosts"].Value);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void StopAndMonitorButtonsAndANewIntervalRestartTheMonitor()
        {
            frmMain main = Ui.StartMain();
            try
            {
                Ui.AddSearch(main, "    seattle", "    bikes", "trek");
                Ui.Click(main, "btnDone_Click");
                CLMonitor monitor = Ui.Get<CLMonitor>(main, "_monitor");
                Assert.True(monitor.IsRunning);

                Ui.Click(main, "btnStartStop_Click");
                Assert.False(monitor.IsRunning);
                Assert.False(Ui.Get<Control>(main, "btnStartStop").Enabled);
                Assert.True(Ui.Get<Control>(main, "btnDone").Enabled);

                Ui.Click(main, "btnDone_Click");
                Assert.True(monitor.IsRunning);

                Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier", true).SetValue("CheckInterval", 7);
                Ui.Click(main, "Settings_SettingsSaved");
                // A saved interval reaches the running monitor without stopping it.
                Assert.Equal(7, monitor.PollInterval);
                Assert.True(monitor.IsRunning);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void ViewAllMatchesFetchesEverySearchOnce()
        {
            frmMain main = Ui.StartMain();
            try
            {
                Ui.AddSearch(main, "    seattle", "    bikes", "trek");
                Ui.AddSearch(main, "    seattle", "    furniture", "table");
                Ui.Click(main, "btnDone_Click");
                frmNotifications matches = Ui.Get<frmNotifications>(main, "notificationForm");
                Ui.WaitFor(() => matches.Text.StartsWith("Intial Matching Posts Found"), 90);
                // The rows are cleared so the title counts only this fetch: one trek bike plus one
                // oak table gives 2, which shows each search was fetched once.
                Ui.Grid(matches, "grdMatches").Rows.Clear();

                Ui.Click(main, "viewAllMatches_Click");
                Ui.WaitFor(() => matches.Text == "All Matching Posts 2", 90);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void MatchesWindowOpensRemovesClearsAndSortsPosts()
        {
            string launched = Path.Combine(StandIn.Data, "launched.txt");
            string browser = Ui.Script(Path.Combine(StandIn.Data, "browser.sh"), "echo \"$@\" >> " + launched);

            frmMain main = Ui.StartMain();
            try
            {
                Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier", true).SetValue("BrowserPath", browser);
                frmNotifications form = Ui.Get<frmNotifications>(main, "notificationForm");
                form.DisplayIntialMatches(new List<AdMatch>
                {
                    new AdMatch { Title = "Older", URL = "http://seattle.craigslist.org/bia/d/older/1.html", PostedDate = new DateTime(2025, 12, 30).ToShortDateString(), DaysOld = "345" },
                    new AdMatch { Title = "Newer", URL = "http://seattle.craigslist.org/bia/d/newer/2.html", PostedDate = new DateTime(2026, 12, 9).ToShortDateString(), DaysOld = "1" },
                    new AdMatch { Title = "Middle", URL = "http://seattle.craigslist.org/bia/d/middle/3.html", PostedDate = new DateTime(2026, 1, 2).ToShortDateString(), DaysOld = "342" },
                });
                DataGridView grid = Ui.Grid(form, "grdMatches");
                Func<string[]> titles = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["MatchingPosts"].Value).ToArray();
                // The initial display puts the newest date first whatever order the list had.
                Assert.Equal(new[] { "Newer", "Middle", "Older" }, titles());

                Assert.Equal(new DateTime(2025, 12, 30).ToShortDateString(), grid.Rows[2].Cells["PostedDate"].FormattedValue);

                // sorted as a click on the Posted Date header sorts, across the turn of the year
                grid.Sort(grid.Columns["PostedDate"], ListSortDirection.Ascending);
                // Compared as month-first text, "12/30/2025" would sort after "1/2/2026". Here the
                // order follows the dates.
                Assert.Equal(new[] { "Older", "Middle", "Newer" }, titles());
                grid.Sort(grid.Columns["PostedDate"], ListSortDirection.Descending);
                Assert.Equal(new[] { "Newer", "Middle", "Older" }, titles());

                grid.Rows[0].Selected = true;
                Ui.Click(form, "viewItemToolStripMenuItem_Click");
                // Column 1 of row 2 is "Older". With row 0 ("Newer") opened from the menu, two
                // URLs are launched, in no fixed order.
                Ui.Call(form, "grdMatches_CellContentDoubleClick", null, new DataGridViewCellEventArgs(1, 2));
                Ui.WaitFor(() => File.Exists(launched) && File.ReadAllLines(launched).Length == 2, 10);
                Assert.Equal(new[] { "http://seattle.craigslist.org/bia/d/newer/2.html", "http://seattle.craigslist.org/bia/d/older/1.html" }, File.ReadAllLines(launched).OrderBy(l => l));

                grid.Rows[1].Selected = true;
                // This removes row 1, "Middle".
                Ui.Click(form, "removePostToolStripMenuItem_Click");
                Assert.Equal(new[] { "Newer", "Older" }, titles());
                Ui.Click(form, "clearAllPostsToolStripMenuItem_Click");
                Assert.Empty(titles());

                Ui.AddSearch(main, "    seattle", "    bikes", "trek");
                Ui.Grid(main, "gridView").Rows[0].Selected = true;
                Ui.Click(main, "openUrlToolStripMenuItem_Click");
                Ui.WaitFor(() => File.ReadAllLines(launched).Length == 3, 10);
                // The search URL had "&srchType=T" appended, and the opened one ends at
                // "&view=list".
                Assert.Equal("http://seattle.craigslist.org/search/bia?query=trek&minAsk=&maxAsk=&hasPic=&view=list", File.ReadAllLines(launched)[2]);

                // the user's close hides the window; the application's exit and Windows' shutdown close it
                foreach (CloseReason reason in new[] { CloseReason.UserClosing, CloseReason.ApplicationExitCall, CloseReason.WindowsShutDown })
                {
                    FormClosingEventArgs closing = new FormClosingEventArgs(reason, false);
                    Ui.Call(form, "frmNotifications_FormClosing", form, closing);
                    // Only the user's close is cancelled, so the window can still close on exit
                    // and shutdown.
                    Assert.Equal(reason == CloseReason.UserClosing, closing.Cancel);
                }
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
