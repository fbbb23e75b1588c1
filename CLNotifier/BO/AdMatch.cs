/*
 * Holds one ad found by a search, tied to its search by NotificationID; its text fields start
 * empty rather than null, and the hash loops and title length check rely on that.
 */
using System;

namespace CLNotifier.BO
{
    public class AdMatch
    {
        public Guid NotificationID;

        public string TitleShort
        {
            get
            {
                string title = this.Title;
                // A title over 100 characters is cut to its first 50 plus "...", so 120 characters
                // become 53.
                if (title.Length > 100)
                {
                    title = title.Substring(0, 50) + "...";
                }
                return title;
            }
        }

        public string URL = String.Empty;
        public string Title = String.Empty;
        public string Location = String.Empty;
        public string Category = String.Empty;
        public string PostedDate = String.Empty;
        public string Price = String.Empty;
        public string DaysOld = String.Empty;

        /// <summary>
        /// Folds each character of six fields into a base-31 running total that may wrap on
        /// overflow; Price and DaysOld are left out, so they never change the hash.
        /// </summary>
        public override int GetHashCode()
        {
            //For the check in CLMonitor to see if we've found this ad before we need to make
            //a hash of the entire object 
            int hash = 0;

            foreach (char c in NotificationID.ToString())
                hash = hash * 31 + c;
            foreach (char c in URL)
                hash = hash * 31 + c;
            foreach (char c in Title)
                hash = hash * 31 + c;
            foreach (char c in Location)
                hash = hash * 31 + c;
            foreach (char c in Category)
                hash = hash * 31 + c;
            foreach (char c in PostedDate)
                hash = hash * 31 + c;

            return hash;
        }

        public AdMatch()
        {
        }
    }
}
