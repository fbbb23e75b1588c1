using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CLNotifier.BO;
using Microsoft.Win32;
using Xunit;

namespace CLNotifier.Tests
{
    public class NotificationTests
    {
        private const string NewPost = "seattle\tbia\tTrek mountain bike\tNew post\t$800\t0\t1";

        public NotificationTests()
        {
            // These tests use the same listings as MonitorTests, so "trek" first matches only
            // "Trek road bike".
            StandIn.Start(MonitorTests.Listings);
        }

        private static RegistryKey Settings
        {
            get { return Registry.CurrentUser.OpenSubKey("software\\Craigslist Notifier", true); }
        }

        // monitors a search for trek bikes until a post that came after the first ones has been handled
        private static void MonitorUntilNewPost(frmMain main, Func<bool> handled)
        {
            // The interval is saved before the search starts, so the post appended below is picked
            // up by the next poll.
            Settings.SetValue("CheckInterval", 0);
            Ui.Click(main, "Settings_SettingsSaved");
            Ui.AddSearch(main, "    seattle", "    bikes", "trek");
            Ui.Click(main, "btnDone_Click");
            frmNotifications matches = Ui.Get<frmNotifications>(main, "notificationForm");
            Ui.WaitFor(() => matches.Text == "Intial Matching Posts Found (1)", 90);
            // Initial matches send no mail; only posts found after them do.
            Assert.Empty(StandIn.Mail());
            File.AppendAllText(Path.Combine(StandIn.Data, "listings.txt"), NewPost + "\n");
            Ui.WaitFor(handled, 90);
        }

        [Fact]
        public void NewMatchesAreMailedAndAppendedToTheTextFileOnce()
        {
            string textFile = Path.Combine(StandIn.Data, "matches.txt");
            frmMain main = Ui.StartMain();
            try
            {
                Settings.SetValue("ReceiveEmailNotifications", true);
                Settings.SetValue("EmailAddress", "me@example.com");
                Settings.SetValue("PathToTextFile", textFile);
                // the post already in the file is not written again
                File.WriteAllText(textFile, "http://seattle.craigslist.org/bia/d/trek-mountain-bike/7000000007.html\n");

                MonitorUntilNewPost(main, () => StandIn.Mail().Length == 1);

                string mail = StandIn.Mail().Single();
                Assert.StartsWith("To: me@example.com", mail);
                Assert.Contains("New CL Match Found (bikes - seattle) Trek mountain bike $800" + Environment.NewLine + "http://seattle.craigslist.org/bia/d/trek-mountain-bike/7000000007.html", mail);
                Assert.DoesNotContain("Trek road bike", mail);
                Assert.Equal(new[] { "http://seattle.craigslist.org/bia/d/trek-mountain-bike/7000000007.html" }, File.ReadAllLines(textFile));

                // a new URL is appended
                Ui.Call(main, "WriteMatchesToFile", new List<AdMatch> { new AdMatch { URL = "http://seattle.craigslist.org/bia/d/other/1.html", Location = "seattle" } });
                // A URL not yet in the file is appended after the existing line.
                Assert.Equal(2, File.ReadAllLines(textFile).Length);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void NewMatchesAreTextedToTheCarrierGatewayWithTinyUrls()
        {
            frmMain main = Ui.StartMain();
            try
            {
                Settings.SetValue("ReceiveSMSNotifications", true);
                Settings.SetValue("SMSNumber", "15555551212");
                Settings.SetValue("SMSAddress", "number@vtext.com");
                Settings.SetValue("IncludeUrlInSMSMessage", true);

                MonitorUntilNewPost(main, () => StandIn.Mail().Length == 1);

                string sms = StandIn.Mail().Single();
                // "number" in SMSAddress is replaced by SMSNumber to form the recipient.
                Assert.StartsWith("To: 15555551212@vtext.com", sms);
                // The short URL is the text after the last " - ".
                string shortUrl = sms.Split(new[] { " - " }, StringSplitOptions.None).Last();
                Assert.EndsWith("Trek mountain bike ($800) - " + shortUrl, sms);
                Assert.StartsWith("http://tinyurl.com/", shortUrl);
                var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(shortUrl);
                // Without following the redirect, the Location header shows where the short URL
                // points.
                request.AllowAutoRedirect = false;
                using (var response = request.GetResponse())
                {
                    Assert.Equal("http://seattle.craigslist.org/bia/d/trek-mountain-bike/7000000007.html", response.Headers["Location"]);
                }
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void CustomProviderAddressTakesTheCarriersPlaceWithALineAPost()
        {
            frmMain main = Ui.StartMain();
            try
            {
                Settings.SetValue("ReceiveSMSNotifications", true);
                Settings.SetValue("SMSNumber", "15555551212");
                Settings.SetValue("SMSAddress", "number@vtext.com");
                Settings.SetValue("SMSCustomerProvider", "5551212@sms.example.org");
                Ui.Call(main, "LoadConfiguration");

                // Calling bgproc_DoWork directly sends one message per post. Without
                // IncludeUrlInSMSMessage the URL is left out, and a post with no price ends with a
                // space.
                Ui.Call(main, "bgproc_DoWork", null, new DoWorkEventArgs(new List<AdMatch>
                {
                    new AdMatch { Title = "Trek road bike", Price = "$450", URL = "http://seattle.craigslist.org/bia/d/trek/1.html", Location = "seattle" },
                    new AdMatch { Title = "Schwinn", URL = "http://seattle.craigslist.org/bia/d/schwinn/2.html", Location = "seattle" },
                }));

                string[] sms = StandIn.Mail();
                Assert.Equal(2, sms.Length);
                Assert.Equal("To: 5551212@sms.example.org" + Environment.NewLine + Environment.NewLine + "New CL Match Found Trek road bike $450", sms[0]);
                Assert.EndsWith("New CL Match Found Schwinn ", sms[1]);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void BugReportsAndFeatureRequestsReachSupportAndEmptyTextIsRefused()
        {
            frmMain main = Ui.StartMain();
            try
            {
                foreach (Form form in new Form[] { new frmBugReport(), new frmRequestFeature() })
                {
                    using (form)
                    {
                        form.Show();
                        Ui.Click(form, "btnSend_Click");
                        // An empty message gives this prompt and sends no mail.
                        Assert.Equal("Nothing to send: Please enter a message before sending.", Ui.Messages.Last());
                        Assert.Empty(StandIn.Mail());

                        Ui.Get<TextBox>(form, "txtMessage").Text = "The list is empty";
                        Ui.Click(form, "btnSend_Click");
                        Assert.Equal("Message sent: Thank you, your message has been sent.", Ui.Messages.Last());
                        string mail = StandIn.Mail().Single();
                        Assert.StartsWith("To: support@craigslistnotifier.com", mail);
                        Assert.Contains(form is frmRequestFeature ? "Feature request" : "Bug report", mail);
                        Assert.EndsWith("The list is empty", mail);
                        // The outbox is removed so Single sees only the next form's mail.
                        Directory.Delete(StandIn.Outbox, true);
                    }
                }
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void RegisterIsRefusedByTheLicenceServiceAndNothingIsSaved()
        {
            frmMain main = Ui.StartMain();
            // The licence file is deleted after the main form starts, so its absence afterwards
            // shows that the refused activation saved nothing.
            File.Delete(Constants.LICENSE_FILE_PATH);
            try
            {
                using (frmRegister register = new frmRegister())
                {
                    bool activated = false;
                    register.ActivationSucess += (s, e) => activated = true;
                    register.Show();
                    Ui.Get<TextBox>(register, "txtLicenseKey").Text = "ABCD-1234-EFGH-5678";
                    Ui.Click(register, "btnActivate_Click");

                    Assert.Equal("Activation failed: The license key could not be activated.", Ui.Messages.Last());
                    Assert.False(activated);
                    Assert.False(File.Exists(Constants.LICENSE_FILE_PATH));
                }
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void OnlineHelpAndProviderLookupOpenWithTheConfiguredBrowser()
        {
            string launched = Path.Combine(StandIn.Data, "launched-help.txt");
            string browser = Ui.Script(Path.Combine(StandIn.Data, "browser-help.sh"), "echo \"$@\" >> " + launched);

            frmMain main = Ui.StartMain();
            try
            {
                Settings.SetValue("BrowserPath", browser);
                Ui.Click(main, "mnuOnlineHelp_Click");
                using (frmSettings settings = new frmSettings(true, true))
                {
                    Ui.Call(settings, "lnkLookupEmailProvider_LinkClicked", null, null);
                }

                Ui.WaitFor(() => File.Exists(launched) && File.ReadAllLines(launched).Length == 2, 10);
                // The two launches may finish in either order, so both sides are sorted.
                Assert.Equal(new[] { Constants.SITE_URL, Constants.CELL_PROVIDER_LIST_WEBSITE }.OrderBy(u => u), File.ReadAllLines(launched).OrderBy(u => u));
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
