using System;
using System.Net;

namespace CLNotifier.Utils
{
    /// <summary>
    /// A WebClient that keeps the cookies of its responses for its next requests
    /// </summary>
    public class CookieWebClient : WebClient
    {
        private readonly CookieContainer _cookies = new CookieContainer();

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);

            if (request is HttpWebRequest httpRequest)
            {
                // Every request shares this one container, so cookies set by any response are sent
                // with this client's later requests.
                httpRequest.CookieContainer = _cookies;
            }

            return request;
        }
    }
}
