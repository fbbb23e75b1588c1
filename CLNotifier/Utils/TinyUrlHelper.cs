using System;
using System.Net;

namespace CLNotifier.Utils
{
    public static class TinyUrlHelper
    {
        public static string GenerateUrl(string longUrl)
        {
            string shortUrl = longUrl;

            try
            {
                using WebClient wc = new WebClient();

                string tUrl = wc.DownloadString(string.Format("http://tinyurl.com/api-create.php?url={0}", Uri.EscapeDataString(longUrl)));
                if (tUrl.StartsWith("http://"))
                {
                    shortUrl = tUrl;
                }
            }
            catch (Exception ex)
            {
            }

            return shortUrl;
        }
    }
}
