/*
 * Carries one saved search: the URL the monitor fetches, location and category labels, keyword
 * filters, a price range and two flags. It is marked serializable; the parameterless constructor
 * leaves empty strings, zero prices and false flags, while the full one copies each argument as
 * given.
 */
using System;

namespace CLNotifier.BO
{
    /// <summary>
    /// Notification object containing all the information required to setup a monitor
    /// </summary>
    [Serializable]
    public sealed class Notification
    {
        public Guid ID;    
        public string URL = String.Empty;
        public string BaseURL = String.Empty;
        public string Location = String.Empty;
        public string LocationUrl = String.Empty;
        public string Category = String.Empty;
        public string CategoryUrl = String.Empty;
        public string Keywords = String.Empty;
        /// <summary>
        /// Comma-separated terms; CLMonitor drops any ad whose title contains one of them, ignoring
        /// case.
        /// </summary>
        public string NegativeKeywords = String.Empty;
        public double MinPrice = 0;
        public double MaxPrice = 0;
        public bool HasImage = false;
        public bool IsTitleOnlyKeywords = false;

        public Notification()
        {
        }

        /// <summary>
        /// Assigns without checks, so a null string argument replaces the empty default.
        /// </summary>
        public Notification(Guid id, string url, string baseUrl, string location, string locationUrl, string category, string categoryUrl, string keywords, string negativeKeywords, double minPrice, double maxPrice, bool hasImage, bool isTitleOnlyKeywords)
        {
            this.ID = id;
            this.URL = url;
            this.BaseURL = baseUrl;
            this.Location = location;
            this.LocationUrl = locationUrl;
            this.Category = category;
            this.CategoryUrl = categoryUrl;
            this.Keywords = keywords;
            this.NegativeKeywords = negativeKeywords;
            this.MinPrice = minPrice;
            this.MaxPrice = maxPrice;
            this.HasImage = hasImage;
            this.IsTitleOnlyKeywords = isTitleOnlyKeywords;
        }
    }
}
