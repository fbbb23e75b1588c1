using System;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using CLNotifier.BO;
using System.Linq;

namespace CLNotifier.Utils
{
    /// <summary>
    /// Polls every notification's search page on one background thread. It reports ads not reported
    /// before through MatchesFound, or raises NoMatchedFound when a pass finds none. All events are
    /// raised on the worker thread.
    /// </summary>
    public class CLMonitor
    {
        public event StopCompletedEventHandler StopCompleted;
        public event MatchesFoundEventHandler MatchesFound;
        public event NoMatchedFoundEventHandler NoMatchedFound;

        private bool _excludeNearbyAreas;

        private int _pollInterval = 0;
        public int PollInterval
        {
            get { return _pollInterval; }
            set { _pollInterval = value; }
        }

        private bool _isRunning = false;
        private readonly object _locker = new object();
        private readonly object _lockerRunning = new object();
        /// <summary>
        /// Holds the hash strings of every ad already reported. Only Dispose removes them, so an ad
        /// is reported at most once while the monitor lives.
        /// </summary>
        private List<string> _adIDsFound = new List<string>();
        private List<Notification> _searchNotifications = new List<Notification>();
        private bool _busy = false;
        private Thread _worker = null;
        public bool Busy
        {
            get { return _busy; }
        }

        public bool IsRunning
        {
            get { return _isRunning; }
        }

        public CLMonitor(List<Notification> searchNotifications, int pollInterval, bool excludeNearbyAreas)
        {
            this._pollInterval = pollInterval;
            _excludeNearbyAreas = excludeNearbyAreas;
            lock (_locker)
            {
                // The caller's list is kept by reference, not copied, so later changes by either
                // side are seen by both, including the clear in Dispose.
                this._searchNotifications = searchNotifications;
            }
        }

        public void AddNotifications(List<Notification> notifications)
        {
            for (int i = 0; i < notifications.Count; i++)
            {
                Notification notification = notifications[i];
                if (!_searchNotifications.Contains(notification))
                    lock (_locker)
                        _searchNotifications.Add(notification);
            }
        }

        public void RemoveNotification(Notification notification)
        {
            for (int i = 0; i < _searchNotifications.Count; i++)
            {
                Notification n = _searchNotifications[i];
                if (n.ID == notification.ID)
                {
                    lock (_locker)
                        _searchNotifications.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Start the monitor in a seperate thread
        /// </summary>
        public void Start()
        {
            // Stop only clears the flag and does not wait. The replaced thread ends when it next
            // checks _worker, after its current sleep, and then raises StopCompleted for the old
            // run.
            if (_isRunning)
                Stop();

            this._isRunning = true;

            Thread thread = new Thread(new ParameterizedThreadStart(DoWork));
            thread.IsBackground = true;
            thread.Name = "Worker Thread";
            // This is set before the thread starts, so the new thread passes the _worker check on
            // its first loop.
            _worker = thread;
            thread.Start();
        }

        /// <summary>
        /// Do the actual worker thread creation
        /// </summary>
        private void DoWork(object data)
        {
            // The list is reused across passes; MatchesFound gets a copy, so handlers keep their
            // list after the next Clear.
            List<AdMatch> fAdsFound = new List<AdMatch>();
            // a worker that Start has replaced ends, even when the monitor runs again
            while (_isRunning && _worker == Thread.CurrentThread)
            {
                this._busy = true;

                //Perform a search for ads based on the given search notification
                fAdsFound.Clear();
                // The lock is held for the whole pass, so the locked parts of AddNotifications,
                // RemoveNotification and Dispose wait until every search is done.
                lock (_locker)
                {
                    for (int i = 0; i < _searchNotifications.Count; i++)
                    {
                        Notification notification = _searchNotifications[i];

                        var search = new HtmlHelper((notification.URL + "&#search=1~list~0~0"));
                        var results = search.GetElementsByClassName("cl-search-result");
                        List<HtmlNode> nodes = results?.ToList();

                        if (nodes?.Count > 0)
                        {
                            List<AdMatch> ads = ConvertHtmlNodesToAdMatches(nodes, notification, _excludeNearbyAreas);

                            foreach (AdMatch ad in ads)
                            {
                                // Two different ads with the same hash count as one, and the
                                // second is never reported.
                                string hashCode = ad.GetHashCode().ToString();
                                if (!(_adIDsFound.Contains(hashCode)))
                                {
                                    // check the ad vs the negative keywords
                                    bool notifyAd = true;
                                    //check to see if this has any of the negative keywords 
                                    if (!string.IsNullOrEmpty(notification.NegativeKeywords))
                                    {
                                        // Keywords are comma-separated and tested as
                                        // case-insensitive substrings of the title only. Spaces
                                        // are kept: with "car, truck" the second keyword is "
                                        // truck", so "Firetruck" passes.
                                        string[] nkw = notification.NegativeKeywords.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                        foreach (string nd in nkw)
                                        {
                                            if (ad.Title.ToUpper().Contains(nd.ToUpper()))
                                            {
                                                notifyAd = false;
                                                break;
                                            }
                                        }
                                    }

                                    if (notifyAd)
                                    {
                                        fAdsFound.Add(ad);
                                        // Only reported ads are remembered. One blocked by a
                                        // keyword is tested again each pass and is reported once
                                        // that keyword is removed.
                                        _adIDsFound.Add(hashCode);
                                    }
                                }
                            }
                        }
                    }
                }


                //If we found ads, return them to the UI. Ads not found will be used to
                //update the status if no new one are found
                if (fAdsFound.Count > 0)
                {
                    if (MatchesFound != null)
                    {
                        MatchesFound(new List<AdMatch>(fAdsFound));
                    }
                }
                else if (NoMatchedFound != null)
                {
                    NoMatchedFound();
                }

                // changing to only have this polling interval in minutes, not hours
                Thread.Sleep(_pollInterval * 60000);
            }

            // Reached once the loop ends through Stop or replacement by Start; StopCompleted is
            // raised on this worker thread.
            this._busy = false;

            if (StopCompleted != null)
            {
                StopCompleted();
            }
        }


        /// <summary>
        /// Returns true when any earlier sibling contains the marker text, so every result after
        /// the nearby heading counts as nearby. The text match is case-sensitive.
        /// </summary>
        private bool AdIsInNearbyCities(HtmlNode e)
        {
            bool result = false;

            if (e is not null)
            {
                for (var p = e.PreviousSibling; p is not null; p = p.PreviousSibling)
                {
                    if (p.InnerHtml.Contains("Here are some from NEARBY"))
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Turns result nodes into ads. It skips nodes without a usable link, navigation links,
        /// results after the nearby heading and, when excludeNearby is set, links to another host.
        /// Ads left without a title are dropped.
        /// </summary>
        List<AdMatch> ConvertHtmlNodesToAdMatches(IEnumerable<HtmlNode> nodes, Notification notification, bool excludeNearby)
        {
            List<AdMatch> ads = new List<AdMatch>();

            foreach (HtmlNode e in nodes)
            {
                if (e is null)
                    continue;

                HtmlHelper hh = new HtmlHelper();

                // Class tests are substring matches, so any class containing either name
                // qualifies.
                HtmlNode a = e.Descendants()
                              .FirstOrDefault(d =>
                                           d.Name == "a" &&
                                              (d.GetAttributeValue("class", "").Contains("posting-title")
                                              ||
                                              d.GetAttributeValue("class", "").Contains("search-anchor")));

                // we don't have href and text inside a a element.
                if (a is null)
                {
                    // Without such an anchor, the first A element HtmlHelper finds under the
                    // result is used.
                    var links = hh.GetElementsByTagName("A", e);
                    if (links.Count == 0)
                        continue;

                    a = links[0];
                }

                #region Validation
                if (a is null || string.IsNullOrEmpty(a.GetAttributeValue("href", "")))
                    continue;

                string url = a.GetAttributeValue("href", "");
                if (string.IsNullOrEmpty(url))
                    continue;

                // skip navigation links
                if ((a.InnerText.Equals("next 100 postings", StringComparison.OrdinalIgnoreCase)) ||
                    (a.InnerText.Equals("save this search", StringComparison.OrdinalIgnoreCase)))
                    continue;
                #endregion

                // check if this ad is in a NEARBY block cities block
                if (AdIsInNearbyCities(e))
                {
                    // This skip applies whether or not excludeNearby is set; the flag only adds
                    // the host check further down.
                    continue;
                }

                AdMatch match = new AdMatch();
                match.NotificationID = notification.ID;
                match.URL = url;

                if (match.URL.StartsWith("//"))
                    match.URL = "http:" + match.URL;

                //Get the Title for the ad 
                match.Title = GetTitleFromHtmlNode(e);

                if (string.IsNullOrEmpty(match.Title))
                {
                    match.Title = a.InnerText?.Trim() ?? string.Empty;
                }

                //The Category is based on the notification
                match.Category = notification.Category.TrimStart().TrimEnd();

                //What is the real Location this Ad was posted in?
                if (match.URL.StartsWith("http:"))
                {
                    //get the abb of the loc from the link  
                    string[] ctryComps = match.URL.Split(".".ToCharArray());
                    string location = ctryComps[0].Replace("http://", "");
                    match.Location = location;
                }
                else //use the one from the notification
                {
                    match.Location = notification.Location.TrimStart().TrimEnd();
                }

                string days = String.Empty;
                // GetDateFromHtmlNode sets days on every return path, and uses "0" when no date is
                // found.
                match.PostedDate = GetDateFromHtmlNode(e, ref days);
                match.Price = GetPriceFromHtmlNode(e);

                match.DaysOld = days;

                // also, exclude any ads that are in other cities that make up this urban area
                if (excludeNearby)
                {
                    string s1 = new Uri(notification.URL).Host;
                    // A relative href resolves to the notification's own host and is kept; an
                    // absolute one on another host is dropped.
                    string s2 = new Uri(new Uri(notification.URL), match.URL).Host;
                    if (s1 != s2)
                    {
                        System.Diagnostics.Debug.WriteLine(s1 + " " + s2);
                        continue;
                    }
                }


                if (!String.IsNullOrEmpty(match.URL) && !String.IsNullOrEmpty(match.Title)) //just to be sure
                    ads.Add(match);
            }

            return ads;
        }

        /// <summary>
        /// Tries the first span whose class contains "label", then the first "posting-title"
        /// anchor, and returns empty when neither gives text. When that first span is a "map view"
        /// or "show hidden" link, later label spans are not searched.
        /// </summary>
        private string GetTitleFromHtmlNode(HtmlNode e)
        {
            if (e is null) return String.Empty;

            var h = e.InnerHtml;

            if (!String.IsNullOrEmpty(h))
            {
                Debug.WriteLine(h);
            }


            //Look for title of the html posting in a label span
            HtmlNode n = e.Descendants()
                                .FirstOrDefault(d =>
                                    d.Name == "span" &&
                                    d.GetAttributeValue("class", "").Contains("label"));


            // this navigation links name may be in a span elem or a link, inconsistent
            if (n is not null && n.InnerHtml != "map view" && n.InnerHtml != "show hidden")
            {
                string linkText = n.InnerText?.Trim() ?? string.Empty;
                if (!string.IsNullOrEmpty(linkText))
                    return linkText;
            }


            //Look for a links title in the posting
            HtmlNode t = e.Descendants()
                          .FirstOrDefault(d =>
                                    d.Name == "a" &&
                                        d.GetAttributeValue("class", "").Contains("posting-title"));

            if (t is not null)
            {
                string linkText = t.InnerText?.Trim() ?? string.Empty;
                if (!string.IsNullOrEmpty(linkText))
                    return linkText;
            }

            return String.Empty;
        }

        /// <summary>
        /// Returns the trimmed text of the first span whose class contains "priceinfo", or empty
        /// when there is none.
        /// </summary>
        private string GetPriceFromHtmlNode(HtmlNode e)
        {
            if (e is null) return String.Empty;

            HtmlNode n = e.Descendants()
                            .FirstOrDefault(d =>
                                  d.Name == "span" &&
                                  d.GetAttributeValue("class", "").Contains("priceinfo"));


            if (n is not null)
                return n.InnerText?.Trim() ?? String.Empty;

            return String.Empty;
        }

        /// <summary>
        /// Tries in order: the "meta" div, a relative "N unit ago" in the text, month-name or m/d
        /// dates in the text, a span title containing GMT, then a time tag's datetime. Each later
        /// step runs only when earlier ones find nothing usable or throw. It returns a
        /// current-culture short date, or "N/A" with daysOld "0".
        /// </summary>
        private string GetDateFromHtmlNode(HtmlNode e, ref string daysOld)
        {
            if (e is null)
            {
                daysOld = "0";
                return "N/A";
            }

            try
            {
                // First try to find the meta div
                DateTime now = DateTime.Now;
                // Here the class must equal "meta" exactly, while the other lookups accept any
                // class containing the name.
                HtmlNode n = e.Descendants()
                              .FirstOrDefault(d => d.Attributes["class"]?.Value == "meta");

                if (n is not null)
                {
                    try
                    {
                        // Extract the date from the meta div
                        string dateText = n.InnerHtml
                            .IndexOf("<") > 0 ? n.InnerHtml.Substring(0, n.InnerHtml.IndexOf("<")) : n.InnerHtml;
                        if (dateText.StartsWith("<span"))
                        {
                            // If we got a span, extract just the date
                            dateText = dateText.Substring(dateText.IndexOf(">") + 1);
                            // With no closing tag, IndexOf gives -1 and Substring throws; the
                            // catch below then falls through to the other strategies.
                            dateText = dateText.Substring(0, dateText.IndexOf("<"));
                            Debug.WriteLine(dateText);
                        }

                        // Handle "X days ago" format
                        if (dateText.Contains("ago"))
                        {
                            // Only a number followed by "d" yields days: "3d ago" gives 3 and that
                            // many days back, while "5h ago" gives 0 and today.
                            Match daysAgo = Regex.Match(dateText, @"(\d+)\s*d");
                            daysOld = daysAgo.Success ? daysAgo.Groups[1].Value : "0";
                            return DateTime.Now.AddDays(-int.Parse(daysOld)).ToShortDateString();
                        }

                        // Text that is not month/day comes back unchanged as the posted date, with
                        // DaysOld 0 unless Convert.ToDateTime can read it.
                        string adDate = ParseNumericalDateToCalendarDate(dateText);
                        daysOld = this.GetCalendarDaysOld(adDate).ToString();

                        return adDate;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Error in fallback date parsing: " + ex.Message);
                    }
                }

                // Fallback to other methods if the meta div was not found or failed

                // Try to find date in the text of the first node
                // save the inner Html
                string nodeText = e.InnerText;
                if (!string.IsNullOrEmpty(nodeText))
                {
                    // Look for "Xh ago", "Xd ago" or similar patterns - more precise pattern
                    Match match = Regex.Match(nodeText, @"(\d+)\s*(h|hour|d|day|w|week|m|month|mins)\s*ago", RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        DateTime calculatedDate = now;
                        int daysDiff = 0;
                        string unitText = match.Groups[2].Value.ToLower();
                        // Minute and hour units mean the ad was posted today: the date is now and
                        // DaysOld is 0.
                        if (!match.Groups[0].Success ||
                            (unitText.StartsWith("min") || unitText.StartsWith("h")))
                        {
                            //Only minutes or hours...
                            daysOld = "0";
                            return now.ToShortDateString();
                        }

                        int number = int.Parse(match.Groups[1].Value);
                        // The unit's first letter picks the case, so "week" gives "w" and "month"
                        // gives "m". "mins" was handled above, so "m" here means months.
                        string unit = match.Groups[2].Value.ToLower()[0].ToString();

                        switch (unit)
                        {
                            case "h":
                                calculatedDate = now.AddHours(-number);
                                daysDiff = 0; // Hours ago is current day
                                break;
                            case "d":
                                calculatedDate = now.AddDays(-number);
                                daysDiff = number;
                                break;
                            case "w":
                                calculatedDate = now.AddDays(-number * 7);
                                daysDiff = number * 7;
                                break;
                            case "m":
                                calculatedDate = now.AddMonths(-number);
                                // DaysOld counts a month as 30 days while the date moves by
                                // calendar months, so "2m ago" gives 60.
                                daysDiff = number * 30; // Rough approximation
                                break;
                        }

                        string resultDate = calculatedDate.ToShortDateString();
                        daysOld = daysDiff.ToString();
                        Debug.WriteLine("Successfully parsed relative date: " + resultDate + ", DaysOld: " + daysOld);
                        return resultDate;
                    }

                    // Try to find date pattern like "Apr 21" or "12/25"
                    var dateMatches = Regex.Matches(nodeText,
                        @"\b(?:Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec)\s+\d{1,2}\b|\b\d{1,2}/\d{1,2}(?:/\d{2,4})?\b",
                        RegexOptions.IgnoreCase);

                    if (dateMatches.Count > 0)
                    {
                        foreach (Match dateMatch in dateMatches)
                        {
                            string dateText = dateMatch.Value.Trim();
                            Debug.WriteLine("Found potential date in text: " + dateText);

                            // Try to parse this date
                            DateTime parsedDate;
                            // Invariant culture reads "12/25" as month/day, and a date without a
                            // year takes the current year.
                            if (DateTime.TryParse(dateText, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
                            {
                                // Sanity check on the parsed date - must be in the past and not too far back
                                if (parsedDate > now) // If the date is in the future, it's probably last year
                                {
                                    // A date after now is moved back a year, so "Dec 28" read
                                    // early in January becomes last December.
                                    parsedDate = parsedDate.AddYears(-1);
                                }

                                // Additional sanity check: shouldn't be more than a year old
                                if (parsedDate >= now.AddYears(-1))
                                {
                                    string calendarDate = parsedDate.ToShortDateString();
                                    daysOld = GetCalendarDaysOld(calendarDate).ToString();
                                    Debug.WriteLine("Successfully parsed text date: " + calendarDate + ", DaysOld: " + daysOld);
                                    return calendarDate;
                                }
                            }
                        }
                    }
                }

                // Look for date in title attribute or span with title
                HtmlNode titleNode = e.Descendants()
                                      .FirstOrDefault(d =>
                                          d.Name == "span" &&
                                          d.Attributes["title"] is not null
                                          && d.Attributes["title"].Value.Contains("GMT"));

                if (titleNode is not null)
                {
                    string titleValue = titleNode.Attributes["title"].Value;
                    Debug.WriteLine("Found GMT date string: " + titleValue);

                    // Try to extract date from GMT format
                    string[] parts = titleValue.Split(new[] { " GMT" }, StringSplitOptions.None);
                    if (parts.Length > 0 && !string.IsNullOrEmpty(parts[0]))
                    {
                        string calendarDate = parts[0].Trim();
                        DateTime parsedDate;

                        // Sanity check that this isn't in the future
                        if (DateTime.TryParse(calendarDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
                        {
                            if (parsedDate <= now)
                            {
                                calendarDate = parsedDate.ToShortDateString();
                                daysOld = GetCalendarDaysOld(calendarDate).ToString();
                                Debug.WriteLine("Successfully parsed GMT date: " + calendarDate + ", DaysOld: " + daysOld);
                                return calendarDate;
                            }
                        }
                    }
                }

                // Look for date in time tag
                HtmlNode timeNode = e.Descendants()
                                     .FirstOrDefault(d =>
                                        d.Name == "time" &&
                                        d.Attributes["datetime"] is not null);

                if (timeNode is not null)
                {
                    string timeValue = timeNode.Attributes["datetime"].Value;
                    Debug.WriteLine("Found time tag datetime: " + timeValue);

                    // Sanity check that this isn't in the future
                    DateTime parsedDate;
                    if (DateTime.TryParse(timeValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
                    {
                        if (parsedDate <= now)
                        {
                            string calendarDate = parsedDate.ToShortDateString();
                            daysOld = GetCalendarDaysOld(calendarDate).ToString();
                            Debug.WriteLine("Successfully parsed time tag: " + calendarDate + ", DaysOld: " + daysOld);
                            return calendarDate;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error parsing date: " + ex.Message);
            }

            daysOld = "0";
            return "N/A";
        }

        /// <summary>
        /// Helper method to parse JavaScript dates in the format "Thu Apr 03 2025 16:43:44 GMT-0600 (Mountain Daylight Time)"
        /// </summary>
        /// <param name="input">The JavaScript date string</param>
        /// <returns>The DateTime representation</returns>
        public static DateTime ParseJsDate(string input)
        {
            // Remove the parentheses and timezone name
            string cleanedInput = Regex.Replace(input, @"\s*\(.*\)$", "");

            // Handle the timezone format which is GMT-0600 but needs to be GMT-06:00 for .NET
            cleanedInput = Regex.Replace(cleanedInput, @"GMT([+-]\d{2})(\d{2})", "GMT$1:$2");

            // ParseExact needs this exact layout and throws FormatException otherwise. The regex
            // above turned "+0530" into "+05:30" for zzz. .DateTime keeps the clock time as
            // written and drops the offset without converting to local time.
            return DateTimeOffset.ParseExact(cleanedInput,
                "ddd MMM dd yyyy HH:mm:ss 'GMT'zzz",
                CultureInfo.InvariantCulture,
                DateTimeStyles.None).DateTime;
        }

        /// <summary>
        /// Parse date strings from craigslist which come in this format: "Thu Apr 03 2025 16:43:44 GMT-0600 (Mountain Daylight Time)"
        /// </summary>
        /// <param name="dateText">The date string to parse</param>
        /// <returns>DateTime representation</returns>
        private DateTime ParseCraigslistDateString(string dateText)
        {
            try
            {
                // Extract the components of the date string
                string[] parts = dateText.Split(' ');
                // Needs at least five space-separated parts. A double space yields an empty part
                // that shifts the fields, so ParseExact fails. Any failure gives
                // DateTime.MinValue, and the offset is ignored.
                if (parts.Length < 5)
                {
                    return DateTime.MinValue;
                }

                // Format usually: "Thu Apr 03 2025 16:43:44 GMT-0600 (Mountain Daylight Time)"
                // We only need the date and time portion: "Thu Apr 03 2025 16:43:44"
                string dateStr = string.Join(" ", new[] { parts[0], parts[1], parts[2], parts[3], parts[4] });

                // Parse with a specific format
                DateTime parsedDate = DateTime.ParseExact(dateStr, "ddd MMM dd yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                return parsedDate;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error parsing date: " + ex.Message);
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Parses a numerical date format (likely month/day without year, i.e. {month}/{day}) and returns a Calendar date with
        /// the year closest to now.
        /// </summary>
        /// <param name="inputDate">The date to check, in the form of {zero-padded month}/{zero-padded day} i.e. "03/24"</param>
        /// <returns>The parsed input date in the {zero-padded month}/{zero-padded day}/{full year} format</returns>
        private string ParseNumericalDateToNowOrLastYear(string inputDate)
        {
            // Input comes back unchanged when it is empty, has other than one "/", or does not
            // parse. Of the same, previous and next year, the date nearest now wins; the previous
            // year counts only within 180 days back, the next within 180 days ahead. For example,
            // "12/30" read a few days into January resolves to the previous December.
            if (string.IsNullOrEmpty(inputDate))
            {
                return inputDate;
            }

            try
            {
                string[] parts = inputDate.Split(new char[] { '/' });
                if (parts.Length != 2)
                {
                    return inputDate;
                }

                int month = int.Parse(parts[0]);
                int day = int.Parse(parts[1]);

                DateTime now = DateTime.Now;

                // Consider possibilities:
                // 1. Same year as now
                // 2. Last year
                // 3a. Next year (shouldn't normally happen based on Craigslist's implementation)

                var yr = now.Year;

                // All three years are built, so "02/29" always throws here, because at least one
                // of them is not a leap year, and comes back unchanged.
                DateTime sameYear = new DateTime(yr, month, day);
                TimeSpan diffSameYear = sameYear - now;
                double daysDiffSameYear = diffSameYear.TotalDays;

                DateTime lastYear = new DateTime(yr - 1, month, day);
                TimeSpan diffLastYear = lastYear - now;
                double daysDiffLastYear = diffLastYear.TotalDays;

                DateTime nextYear = new DateTime(yr + 1, month, day);
                TimeSpan diffNextYear = nextYear - now;
                double daysDiffNextYear = diffNextYear.TotalDays;

                // Find the best match
                DateTime bestMatch = sameYear;
                double minAbsDiff = Math.Abs(daysDiffSameYear);

                // Check last year (will always be negative)
                if (Math.Abs(daysDiffLastYear) < minAbsDiff && daysDiffLastYear >= -180)
                {
                    // Only if reasonably close and in the past
                    bestMatch = lastYear;
                    minAbsDiff = Math.Abs(daysDiffLastYear);
                }

                // Check next year (could be positive)
                // This should only happen based on annual timezone differences (max two weeks in both directions), not actual posting date
                // thus the manual 180 day validation
                if (Math.Abs(daysDiffNextYear) < minAbsDiff && daysDiffNextYear <= 180)
                {
                    bestMatch = nextYear;
                    minAbsDiff = Math.Abs(daysDiffNextYear);
                }

                return bestMatch.ToShortDateString();
            }
            catch
            {
                return inputDate; // Return original if there's an error
            }
        }

        /// <summary>
        /// Simple function to parse the provided numerical date and return a Calendar date. Assumes ad was posted this year if the provided date
        /// is in the past for this year, but assumes was posted last year if the provided date is in future for this year.
        /// This is because CL doesn't include the year in the ad's posted value, only month & day.
        /// </summary>
        /// <param name="inputDate">Date to check in the format of {zero-padded month}/{zero-padded day} i.e. 03/21</param>
        /// <returns>The transform of the provided {zero-padded month}/{zero-padded day} to the format of {zero-padded month}/{zero-padded day}/{full year}</returns>
        /// <remarks>An alternative would be to fetch the ad's detail URL and extract and transform its full posted date</remarks>
        private string ParseNumericalDateToCalendarDate(string inputDate)
        {
            // Empty, malformed or impossible input, such as "02/29" in a year without it, comes
            // back unchanged. A month/day later than now belongs to last year, so "12/30" read in
            // June gives last year's December 30.
            if (string.IsNullOrEmpty(inputDate))
            {
                return inputDate;
            }

            try
            {
                string[] parts = inputDate.Split(new char[] { '/' });
                if (parts.Length != 2)
                {
                    return inputDate;
                }

                int month = int.Parse(parts[0]);
                int day = int.Parse(parts[1]);

                DateTime now = DateTime.Now;
                int currentYear = now.Year;

                // Craigslist typically assumes the date is from this year if it's in the past for this year,
                // but from last year if it's in the future for this year
                DateTime postDate = new DateTime(currentYear, month, day);

                // If the date would be in the future, it's likely from last year
                if (postDate > now)
                {
                    postDate = new DateTime(currentYear - 1, month, day);
                }

                return postDate.ToShortDateString();
            }
            catch
            {
                return inputDate; // Return original if there's an error
            }
        }
        
        /// <summary>
        /// Counts whole days since the date, read with the current culture and truncated, so a post
        /// dated yesterday gives 1 at any hour today. A date more than a day ahead gives a negative
        /// count, and an unreadable one gives 0.
        /// </summary>
        private int GetCalendarDaysOld(string calendarDate)
        {
            Debug.WriteLine(calendarDate);

            // 1. Try parsing the date (assuming a format like mm/dd/YY)

            int daysOld = 0;
            try
            {
                DateTime postDate = Convert.ToDateTime(calendarDate);
                TimeSpan timeDiff = DateTime.Now.Subtract(postDate);
                daysOld = timeDiff.Days;
            }
            catch
            {
                daysOld = 0;
            }

            return daysOld;
        }

        /// <summary>
        /// Stop the monitor 
        /// </summary>
        public void Stop()
        {
            // Only clears the flag: the worker finishes its current pass and sleep, then raises
            // StopCompleted itself. When already stopped, StopCompleted is raised at once on the
            // caller's thread.
            lock (_lockerRunning)
            {
                if (!(this._isRunning))
                {
                    if (StopCompleted != null)
                        StopCompleted();

                    return;
                }

                this._isRunning = false;
            }
        }

        public void Dispose()
        {
            // Takes _locker first, so it waits for a running pass to finish. Clearing
            // _searchNotifications also empties the list passed to the constructor, and clearing
            // the seen hashes lets a later Start report old ads again.
            lock (_locker)
            {
                Stop();
                _adIDsFound.Clear();
                _searchNotifications.Clear();
            }
        }
    }
}
