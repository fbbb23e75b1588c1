// Stand-in server for the outside hosts Craigslist Notifier talks to, none of which can be reached here.
// Runs reach it through the proxy setting http_proxy=http://127.0.0.1:PORT, so the program's own
// addresses stay as they are. It answers:
//   *.craigslist.org  search list pages built from data/listings.txt, and the posts' pages
//   tinyurl.com       api-create.php short addresses and their redirects
//   any other host    the maker's services: /CLNotifierWS.asmx (SOAP: mail into the outbox folder,
//                     licence always refused), the files of data/updates (version file, update zip),
//                     and a plain page for anything else (web site, help pages)
// Usage: mono CLNotifier.StubServer.exe PORT DATA_FOLDER
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

namespace CLNotifier.StubServer
{
    public class StubServer
    {
        private const string SoapNamespace = "http://tempuri.org/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _dataFolder;
        private readonly Dictionary<string, string> _shortUrls = new Dictionary<string, string>();
        private int _mailCount;

        public StubServer(int port, string dataFolder)
        {
            _dataFolder = Path.GetFullPath(dataFolder);
            _listener.Prefixes.Add("http://+:" + port + "/");
        }

        public string OutboxFolder
        {
            get { return Path.Combine(_dataFolder, "outbox"); }
        }

        public static void Main(string[] args)
        {
            StubServer server = new StubServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("Stand-in server listening on port " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                new Thread(() => Answer(context)) { IsBackground = true }.Start();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                // one request a connection: Mono's listener doesn't always read the next one of a kept-alive connection
                context.Response.KeepAlive = false;
                Uri url = context.Request.Url;
                string host = url.Host.ToLowerInvariant();

                if (host.EndsWith("craigslist.org"))
                    AnswerCraigslist(context, host.Split('.')[0], url);
                else if (host.EndsWith("tinyurl.com"))
                    AnswerTinyUrl(context, url);
                else if (url.AbsolutePath.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
                    AnswerSoap(context);
                else if (File.Exists(UpdateFile(url)))
                    Send(context, "application/octet-stream", File.ReadAllBytes(UpdateFile(url)));
                else if (Path.HasExtension(url.AbsolutePath))
                {
                    context.Response.StatusCode = 404;
                    SendText(context, "text/plain", "Not found");
                }
                else
                    SendText(context, "text/html", "<html><head><title>Craigslist Notifier</title></head><body><h1>Craigslist Notifier</h1><p>" + HttpUtility.HtmlEncode(url.ToString()) + "</p></body></html>");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try
                {
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        private string UpdateFile(Uri url)
        {
            return Path.Combine(_dataFolder, "updates", Path.GetFileName(url.AbsolutePath));
        }

        #region Craigslist

        private class Listing
        {
            public string Area, Category, Title, Body, Price, Posted, Id;
            public bool HasPic;
        }

        private void AnswerCraigslist(HttpListenerContext context, string area, Uri url)
        {
            string[] parts = url.AbsolutePath.Trim('/').Split('/');
            List<string> nearby;
            List<Listing> listings = ReadListings(out nearby);

            if (parts.Length == 2 && parts[0] == "search")
            {
                var query = HttpUtility.ParseQueryString(url.Query);
                bool titleOnly = query["srchType"] == "T";
                string[] keywords = (query["query"] ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                double minAsk = ParsePrice(query["minAsk"], double.MinValue);
                double maxAsk = ParsePrice(query["maxAsk"], double.MaxValue);
                bool hasPic = query["hasPic"] == "1";
                List<string> areas = nearby.Contains(area) ? nearby : new List<string> { area };

                var found = listings.Where(l => (l.Area == area || areas.Contains(l.Area))
                    && l.Category == parts[1]
                    && keywords.All(k => l.Title.IndexOf(k, StringComparison.OrdinalIgnoreCase) >= 0
                        || (!titleOnly && l.Body.IndexOf(k, StringComparison.OrdinalIgnoreCase) >= 0))
                    && ParsePrice(l.Price, 0) >= minAsk && ParsePrice(l.Price, 0) <= maxAsk
                    && (!hasPic || l.HasPic));

                StringBuilder html = new StringBuilder("<html><head><title>craigslist</title></head><body><ol class=\"cl-search-results-container\">");
                foreach (Listing l in found)
                {
                    html.Append("<li class=\"cl-search-result\"><a class=\"posting-title\" href=\"" + PostUrl(l) + "\"><span class=\"label\">"
                        + HttpUtility.HtmlEncode(l.Title) + "</span></a>");
                    if (l.Price != "")
                        html.Append("<span class=\"priceinfo\">" + HttpUtility.HtmlEncode(l.Price) + "</span>");
                    html.Append("<div class=\"meta\">" + l.Posted + "<span class=\"separator\">&middot;</span>" + l.Area + "</div></li>");
                }
                html.Append("</ol></body></html>");
                SendText(context, "text/html", html.ToString());
                return;
            }

            Listing post = listings.FirstOrDefault(l => l.Area == area && PostUrl(l) == "http://" + url.Host + url.AbsolutePath);
            if (post == null)
            {
                context.Response.StatusCode = 404;
                SendText(context, "text/html", "<html><body>This posting has been deleted.</body></html>");
                return;
            }

            SendText(context, "text/html", "<html><head><title>" + HttpUtility.HtmlEncode(post.Title) + "</title></head><body><h1>"
                + HttpUtility.HtmlEncode(post.Title + " " + post.Price) + "</h1><p>" + HttpUtility.HtmlEncode(post.Body) + "</p></body></html>");
        }

        private List<Listing> ReadListings(out List<string> nearby)
        {
            List<Listing> listings = new List<Listing>();
            nearby = new List<string>();
            string[] lines = File.ReadAllLines(Path.Combine(_dataFolder, "listings.txt"));

            for (int i = 0; i < lines.Length; i++)
            {
                string[] f = lines[i].Split('\t');
                if (lines[i].StartsWith("#") || f.Length < 2)
                    continue;

                if (f[0] == "nearby")
                {
                    nearby.AddRange(f.Skip(1));
                    continue;
                }

                int daysAgo;
                string posted = int.TryParse(f[5], out daysAgo) ? DateTime.Now.AddDays(-daysAgo).ToString("MM/dd") : f[5];
                listings.Add(new Listing { Area = f[0], Category = f[1], Title = f[2], Body = f[3], Price = f[4], Posted = posted, HasPic = f[6] == "1", Id = (7000000000 + i).ToString() });
            }

            return listings;
        }

        private static string PostUrl(Listing l)
        {
            string slug = new string(l.Title.ToLowerInvariant().Select(c => char.IsLetterOrDigit(c) ? c : '-').ToArray());
            return "http://" + l.Area + ".craigslist.org/" + l.Category + "/d/" + slug + "/" + l.Id + ".html";
        }

        private static double ParsePrice(string price, double otherwise)
        {
            double value;
            return double.TryParse((price ?? "").Replace("$", "").Replace(",", ""), NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : otherwise;
        }

        #endregion

        private void AnswerTinyUrl(HttpListenerContext context, Uri url)
        {
            lock (_shortUrls)
            {
                if (url.AbsolutePath == "/api-create.php")
                {
                    string longUrl = HttpUtility.ParseQueryString(url.Query)["url"];
                    string id = _shortUrls.FirstOrDefault(p => p.Value == longUrl).Key;
                    if (id == null)
                    {
                        id = "cl" + (_shortUrls.Count + 1);
                        _shortUrls[id] = longUrl;
                    }
                    SendText(context, "text/plain", "http://tinyurl.com/" + id);
                    return;
                }

                string target;
                if (_shortUrls.TryGetValue(url.AbsolutePath.Trim('/'), out target))
                {
                    context.Response.Redirect(target);
                    context.Response.Close();
                    return;
                }
            }

            context.Response.StatusCode = 404;
            SendText(context, "text/plain", "Error");
        }

        // The notification web service: mail goes to the outbox, one file per message
        private void AnswerSoap(HttpListenerContext context)
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
            ns.AddNamespace("t", SoapNamespace);
            XmlNode call = request.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
            string result;

            switch (call.LocalName)
            {
                case "SendEmailNotification":
                    result = "<SendEmailNotificationResult>" + Deliver(call["emailAddress", SoapNamespace].InnerText, call["message", SoapNamespace].InnerText) + "</SendEmailNotificationResult>";
                    break;
                case "SendEmailNotificationBatch":
                    StringBuilder results = new StringBuilder();
                    foreach (XmlNode message in call.SelectNodes("t:messages/t:string", ns))
                        results.Append("<string>" + Deliver(call["smsAddress", SoapNamespace].InnerText, message.InnerText) + "</string>");
                    result = "<SendEmailNotificationBatchResult>" + results + "</SendEmailNotificationBatchResult>";
                    break;
                case "ActivateLicense":
                    // the licence service of this stand-in refuses every key
                    result = "<ActivateLicenseResult>false</ActivateLicenseResult>";
                    break;
                default:
                    context.Response.StatusCode = 500;
                    SendText(context, "text/plain", "Unknown method " + call.LocalName);
                    return;
            }

            SendText(context, "text/xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
                + call.LocalName + "Response xmlns=\"" + SoapNamespace + "\">" + result + "</" + call.LocalName + "Response></soap:Body></soap:Envelope>");
        }

        private string Deliver(string address, string message)
        {
            Directory.CreateDirectory(OutboxFolder);
            int number = Interlocked.Increment(ref _mailCount);
            string file = Path.Combine(OutboxFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + number + ".txt");
            File.WriteAllText(file, "To: " + address + Environment.NewLine + Environment.NewLine + message);
            return "Sent";
        }

        private static void SendText(HttpListenerContext context, string contentType, string text)
        {
            Send(context, contentType + "; charset=utf-8", Encoding.UTF8.GetBytes(text));
        }

        private static void Send(HttpListenerContext context, string contentType, byte[] body)
        {
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
