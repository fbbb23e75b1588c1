/*
 * Loads web pages into HtmlAgilityPack documents and offers element lookups and date parsing over
 * them. The URL constructor drives one headless Chromium kept in static fields, starting it on
 * first use. It renders the page and parses the final HTML into the instance document that the
 * lookups and GetDate read. The static Download instead fetches raw HTML through a shared cookie
 * web client and returns a separate document. The static Dispose shuts the shared browser, so the
 * next URL constructor launches it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using HtmlAgilityPack;
using PuppeteerSharp;

namespace CLNotifier.Utils
{
    public class HtmlHelper
    {
        /// <summary>
        /// One web client serves every Download call, so the cookies it keeps carry over from one
        /// request to the next.
        /// </summary>
        private static CookieWebClient _wc = new CookieWebClient();
        private static readonly object _lock = new object();
        private static BrowserFetcher _browserFetcher = null;
        /// <summary>
        /// The browser is shared by all instances. The first URL constructor creates it, and each
        /// later page opens as a new tab in it.
        /// </summary>
        private static IBrowser _browser = null;

        /// <summary>
        /// This stays null after the parameterless constructor. The class-name lookup then returns
        /// null, while the tag-name lookup returns an empty list.
        /// </summary>
        private HtmlDocument doc = null;

        public HtmlHelper()
        {

        }

        public HtmlHelper(string url)
        {
            // The constructor blocks the calling thread until the page is rendered and parsed,
            // because it waits on the Task.Run. Any failure inside the task still leaves doc set,
            // to an empty html document.
            doc = null;

            try
            {
                Task.Run(async () =>
                {
                    try
                    {
                        // If either field is missing, the browser is downloaded and launched
                        // again. After Dispose clears the fetcher, this branch runs on the next
                        // construction.
                        if (_browserFetcher == null || _browser == null)
                        {
                            _browserFetcher = new BrowserFetcher();
                            // The browser build is fetched into the fetcher's default location,
                            // and the launch below runs the executable found there.
                            var installedBrowser = await _browserFetcher.DownloadAsync("126.0.6478.126");
                            var options = new LaunchOptions
                            {
                                ExecutablePath = installedBrowser.GetExecutablePath(),
                                Args = new string[] { "--no-sandbox" },
                                Headless = true // Set to true for headless mode
                            };
                            _browser = await Puppeteer.LaunchAsync(options);
                        }

                        string content = null;

                        // The page is disposed once the HTML is read, so each constructor leaves
                        // only the shared browser open.
                        using (var page = await _browser.NewPageAsync())
                        {
                            await page.GoToAsync(url);

                            // Wait for the .cl-search-results-container element
                            try
                            {
                                // The waits form a chain: up to 5 s for the container, then up to
                                // 3 s for a single result, then a fixed 2 s. A further 1 s follows
                                // in every case. A page matching neither selector therefore takes
                                // about 11 s (5 + 3 + 2 + 1) before its HTML is read.
                                await page.WaitForSelectorAsync(".cl-search-results-container", new WaitForSelectorOptions { Timeout = 5000 });
                            }
                            catch (Exception ex)
                            {
                                // Wait for the .cl-search-result element
                                try
                                {
                                    await page.WaitForSelectorAsync(".cl-search-result", new WaitForSelectorOptions { Timeout = 3000 });
                                }
                                catch (Exception)
                                {
                                    // Wait an additional 2 seconds if the .cl-search-result element is not found
                                    await Task.Delay(2000);
                                }
                            }

                            // Wait an extra second after ensuring content is available
                            await Task.Delay(1000);

                            // Get the final HTML content
                            content = await page.GetContentAsync();
                        }

                        System.Diagnostics.Debug.WriteLine(content);

                        // The document is built only after the whole HTML string is in hand, so
                        // doc is never left half loaded.
                        doc = new HtmlAgilityPack.HtmlDocument();

                        doc.LoadHtml(content);

                        content = null;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("MyHandler caught : " + ex.Message);
                        System.Diagnostics.Debug.WriteLine(ex);

                        // Callers cannot tell a failed load from a genuinely empty page. Both
                        // yield a document with no result elements.
                        doc = new HtmlAgilityPack.HtmlDocument();
                        doc.LoadHtml("<html></html>");
                    }
                }).Wait();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This path does no script rendering and does not touch the instance doc, so its result is
        /// used apart from the lookup methods.
        /// </summary>
        public static HtmlAgilityPack.HtmlDocument Download(string url)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();

            // Remove option and select tag from flags so it won't be considered as closed tag.
            HtmlNode.ElementsFlags.Remove("option");
            // ElementsFlags is a static map. Removing these entries affects every later parse in
            // the process, including the constructor's, and lets option and select hold child
            // nodes.
            HtmlNode.ElementsFlags.Remove("select");

            Stream data = null;
            try
            {
                data = _wc.OpenRead(url);
            }
            catch (ArgumentException ex)
            {
                // Only an ArgumentException triggers the retry with an escaped URL. Any other
                // failure, or a failure on the retry, propagates to the caller.
                data = _wc.OpenRead(Uri.EscapeUriString(url));
            }

            using (data)
            {
                // The true argument lets the loader pick the encoding from a byte order mark when
                // one is present.
                doc.Load(data, true);
            }

            return doc;
        }

        public string PatchUrl(string message)
        {
            string result = message;

            Regex rx = new Regex("http://");

            //if we have a second instance of http://
            if (rx.Matches(message).Count > 1)
            {
                string temp = message.Substring(message.IndexOf("http://"));
                string newUrl = temp.Remove(0, temp.LastIndexOf("http://"));

                // Replace also swaps any later repeat of temp in message, not just the first one.
                result = message.Replace(temp, newUrl);
            }

            return result;
        }

        public IEnumerable<HtmlNode> GetElementsByClassName(string tagName)
        {
            // This is a substring match on the raw class attribute. "result" matches class
            // "cl-search-result" and also "cl-search-results-container". The query is lazy, so
            // each enumeration scans the tree again.
            return this.doc?.DocumentNode.Descendants().Where(d => d.GetAttributeValue("class", "").Contains(tagName));
        }

        public List<HtmlNode> GetElementsByClassName(string tagName, HtmlNode startingNode)
        {
            List<HtmlNode> returnList = new List<HtmlNode>();

            if (startingNode == null || string.IsNullOrWhiteSpace(tagName))
                return returnList;

            if (startingNode.Attributes["class"] != null)
            {
                // Unlike the overload above, this one needs the whole class attribute to equal
                // tagName, ignoring case. Class "a b" does not match "a", and the subtree walk
                // starts at startingNode itself.
                if (String.Compare(startingNode.Attributes["class"].Value, tagName, true) == 0)
                {
                    returnList.Add(startingNode);
                }
            }

            for (int x = 0; x < startingNode.ChildNodes.Count; x++)
            {
                HtmlNode node = startingNode.ChildNodes[x];

                returnList.AddRange(GetElementsByClassName(tagName, node));
            }

            return returnList;
        }

        public List<HtmlNode> GetElementsByTagName(string tagName)
        {
            if (this.doc == null)
            {
                return new List<HtmlNode>();
            }

            // The results come in document order, because each node is added before its children
            // are walked.
            return GetElementsByTagName(tagName, doc.DocumentNode);
        }

        public List<HtmlNode> GetElementsByTagName(string tagName, HtmlNode startingNode)
        {
            List<HtmlNode> returnList = new List<HtmlNode>();

            System.Diagnostics.Debug.WriteLine(startingNode.Name);

            // The node name is uppercased but tagName is not, so callers must pass upper case.
            // "DIV" finds div elements, while "div" finds nothing.
            if (startingNode.Name.ToUpper() == tagName)
            {
                returnList.Add(startingNode);
            }

            for (int x = 0; x < startingNode.ChildNodes.Count; x++)
            {
                HtmlNode node = startingNode.ChildNodes[x];

                returnList.AddRange(GetElementsByTagName(tagName, node));
            }

            return returnList;
        }

        public static void Dispose()
        {
            // The close waits for the browser to shut down before Dispose releases it. A second
            // Dispose call then goes through this block again.
            if (_browser != null)
            {
                _browser.CloseAsync().Wait();
                _browser.Dispose();
            }

            _browserFetcher = null;
        }

        // Helper method to parse days old from date string
        public String GetDate(HtmlNode resultNode, ref String daysOld)
        {
            // Known layouts are tried in a fixed order: a span title containing GMT, then a time
            // tag's datetime, then earlier siblings, then an H4 heading. The first date that
            // parses wins. Anything unmatched, and any exception, ends with daysOld "0" and "N/A".
            if (resultNode == null)
            {
                daysOld = "0";
                return "N/A";
            }

            try
            {
                // Case 1: Search results page (gray text in <span> with 'GMT' in title)
                var gmtSpan = resultNode.Descendants().FirstOrDefault(d =>
                    d.Name == "span" &&
                    d.Attributes["title"] != null &&
                    d.Attributes["title"].Value.Contains("GMT"));
                if (gmtSpan != null)
                {
                    string fullDateString = gmtSpan.Attributes["title"].Value;
                    System.Diagnostics.Debug.WriteLine("Found GMT date string: " + fullDateString);
                    // Truncate at " GMT"
                    string[] timezoneSplit = fullDateString.Split(new[] { " GMT" }, StringSplitOptions.None);
                    // Split always returns at least one element, so the check that matters is the
                    // empty-string test. It rejects titles that begin with " GMT".
                    if (timezoneSplit.Length > 0 && !string.IsNullOrEmpty(timezoneSplit[0]))
                    {
                        string dateToConvert = timezoneSplit[0].Trim();
                        System.Diagnostics.Debug.WriteLine("Attempting to parse GMT format: " + dateToConvert);

                        DateTime parsedDate;
                        if (DateTime.TryParse(dateToConvert, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsedDate))
                        {
                            string formattedDate = parsedDate.ToShortDateString();
                            daysOld = CountDaysOld(formattedDate).ToString();
                            System.Diagnostics.Debug.WriteLine("Successfully parsed GMT date: " + formattedDate + ", DaysOld: " + daysOld);
                            return formattedDate;
                        }
                    }
                }

                // Case 2: Detail page (in <time datetime='...'>)
                var timeTag = resultNode.Descendants().FirstOrDefault(d =>
                    d.Name == "time" &&
                    d.Attributes["datetime"] != null);
                if (timeTag != null)
                {
                    string dateString = timeTag.Attributes["datetime"].Value;
                    System.Diagnostics.Debug.WriteLine("Found time tag datetime: " + dateString);
                    DateTime parsedDate;
                    if (DateTime.TryParse(dateString, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsedDate))
                    {
                        string formattedDate = parsedDate.ToShortDateString();
                        daysOld = CountDaysOld(formattedDate).ToString();
                        System.Diagnostics.Debug.WriteLine("Successfully parsed time tag: " + formattedDate + ", DaysOld: " + daysOld);
                        return formattedDate;
                    }
                }

                // Case 3 & 4: Fallback for sibling or heading-based date
                var siblingNode = resultNode.PreviousSibling;
                while (siblingNode != null)
                {
                    string text = siblingNode.InnerText?.Trim() ?? "";
                    // Only siblings containing a single dash pattern are tried, and every hyphen
                    // is stripped before parsing. A line made of "---" is skipped, and the walk
                    // moves on to earlier siblings.
                    if (text.Contains("-") && !text.Contains("---"))
                    {
                        string dateToConvert = text.Replace("-", "").Trim();
                        System.Diagnostics.Debug.WriteLine("Attempting to parse sibling format: " + dateToConvert);

                        DateTime parsedDate;
                        if (DateTime.TryParse(dateToConvert, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsedDate))
                        {
                            string formattedDate = parsedDate.ToShortDateString();
                            daysOld = CountDaysOld(formattedDate).ToString();
                            System.Diagnostics.Debug.WriteLine("Successfully parsed sibling date: " + formattedDate + ", DaysOld: " + daysOld);
                            return formattedDate;
                        }
                    }
                    siblingNode = siblingNode.PreviousSibling;
                }

                var parentNode = resultNode.ParentNode;
                if (parentNode != null)
                {
                    var currentNode = parentNode;
                    while (currentNode != null)
                    {
                        // The scan covers the parent and the parent's earlier siblings, not
                        // ancestors further up. Only the first two space-separated words of the
                        // heading are parsed.
                        if (currentNode.Name.ToUpper() == "H4")
                        {
                            string text = currentNode.InnerText?.Trim() ?? "";
                            var parts = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length >= 2)
                            {
                                string dateToConvert = parts[0] + " " + parts[1];
                                System.Diagnostics.Debug.WriteLine("Attempting to parse heading format: " + dateToConvert);

                                DateTime parsedDate;
                                if (DateTime.TryParse(dateToConvert, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsedDate))
                                {
                                    string formattedDate = parsedDate.ToShortDateString();
                                    daysOld = CountDaysOld(formattedDate).ToString();
                                    System.Diagnostics.Debug.WriteLine("Successfully parsed heading date: " + formattedDate + ", DaysOld: " + daysOld);
                                    return formattedDate;
                                }
                            }
                            // The scan stops at the first H4 it meets, whether or not that H4
                            // parsed, so older headings are never tried.
                            break;
                        }
                        currentNode = currentNode.PreviousSibling;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Error parsing date: " + ex.Message);
            }

            daysOld = "0";
            return "N/A";
        }

        /// <summary>
        /// The age is found by re-parsing the short date string, so the time of day is lost and the
        /// span counts from midnight of that date.
        /// </summary>
        private int CountDaysOld(string dt)
        {
            System.Diagnostics.Debug.WriteLine("Calculating days old for: " + dt);
            int days = 0;

            try
            {
                DateTime dt1 = Convert.ToDateTime(dt);
                TimeSpan span = DateTime.Now.Subtract(dt1);
                // Days truncates partial days. A span of 36 hours gives 1, and a date in the
                // future gives zero or a negative count.
                days = span.Days;
            }
            catch
            {
                days = 0;
            }

            return days;
        }
    }
}
