/*
 * Crawls a site breadth-first from the project's Root URL. Run keeps a queue of address and
 * referrer pairs and a set of the absolute URLs already queued. Visit fetches each address with
 * the project's credentials and a cookie container shared by every request, counts pages and
 * broken links, and hands HTML from the same site to FindLinks; Run then queues the links not yet
 * seen. Every message goes to the main window's Log. Stop sets a volatile flag that Run checks
 * before each page, so a fetch already under way finishes first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using ObneNex;
using Quavitix.Lib;

namespace Quavitix.Crawler
{
    /// <summary>
    /// Crawls one project's site: from the Root URL it fetches each page of the same site once,
    /// follows its links, skips the excluded URLs, and logs each address with its status through
    /// the main window; broken links are logged as errors.
    /// </summary>
    public class QuavitixCrawler
    {
        /// <summary>
        /// Matches an href or src attribute whose value is double-quoted, single-quoted or bare;
        /// only one of groups 1 to 3 captures, so joining them gives the value: src='a.png' puts
        /// "a.png" in group 2, and href=b.html&gt; puts "b.html" in group 3.
        /// </summary>
        private static readonly Regex linkPattern = new Regex("(?:href|src)\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+))", RegexOptions.IgnoreCase);

        private readonly QuavitixMainForm form;
        private readonly QuavitixProject project;
        private readonly Uri root;
        private readonly CookieContainer cookies;
        /// <summary>
        /// Volatile, so a Stop call on another thread is seen by the loop in Run.
        /// </summary>
        private volatile bool stopping;

        public QuavitixCrawler(QuavitixMainForm form, QuavitixProject project)
        {
            this.form = form;
            this.project = project;
            this.root = new Uri(project.RootURL);
            // With cookie catching off, requests get no container, so no cookies are kept between
            // pages.
            this.cookies = project.UseCookieCatcher ? new CookieContainer() : null;
        }

        public int PagesCrawled { get; private set; }

        public int BrokenLinks { get; private set; }

        public bool Stopped
        {
            get { return this.stopping; }
        }

        public void Stop()
        {
            this.stopping = true;
        }

        /// <summary>
        /// Crawls until every page of the site is done or Stop is called; a fault goes to the
        /// main window's critical error, and the main window hears when the crawl ends.
        /// </summary>
        public void Run()
        {
            DateTime start = DateTime.Now;

            try
            {
                // Each entry pairs an address with the page that linked to it, which is null for
                // the root; the referrer appears only in broken-link messages.
                Queue<KeyValuePair<Uri, Uri>> queue = new Queue<KeyValuePair<Uri, Uri>>();
                HashSet<string> seen = new HashSet<string>();

                queue.Enqueue(new KeyValuePair<Uri, Uri>(this.root, null));
                // The root is marked seen before the loop, so links back to it are never queued
                // again.
                seen.Add(this.root.AbsoluteUri);

                while (queue.Count > 0 && !this.stopping)
                {
                    KeyValuePair<Uri, Uri> next = queue.Dequeue();

                    foreach (Uri link in this.Visit(next.Key, next.Value))
                    {
                        // HashSet.Add is false for a URL already seen, so each address is visited
                        // at most once however many pages link to it, and an excluded address is
                        // logged only once.
                        if (seen.Add(link.AbsoluteUri))
                        {
                            queue.Enqueue(new KeyValuePair<Uri, Uri>(link, next.Key));
                        }
                    }
                }

                // The elapsed TimeSpan is shown as hours, minutes and seconds; the word is
                // "stopped" whenever the flag was set by this point.
                this.Log(string.Format("Crawl {0}: {1} page(s), {2} broken link(s) in {3:hh\\:mm\\:ss}.",
                    this.stopping ? "stopped" : "finished", this.PagesCrawled, this.BrokenLinks, DateTime.Now - start),
                    LogItem.LogLevel.Notice, LogItem.LogType.Message | LogItem.LogType.Status);
            }
            catch (Exception ex)
            {
                // WebExceptions are handled inside Visit, so only other faults reach here, and
                // they end the whole crawl.
                this.form.ShowCritialCrawlerError(ex);
            }
            finally
            {
                // In finally, so the main window hears that the crawl ended after a normal end, a
                // Stop or a fault.
                this.form.WorkerFinished();
            }
        }

        /// <summary>
        /// True for an address on the Root URL's site: the same scheme, host and port.
        /// </summary>
        private bool IsSameSite(Uri address)
        {
            return Uri.Compare(address, this.root, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// True when an excluded URL starts the address, or an excluded path starts its path.
        /// </summary>
        private bool IsExcluded(Uri address)
        {
            foreach (string excluded in this.project.ExcludedURLs)
            {
                Uri absolute;
                // An entry that parses as an absolute, non-file URI must start the whole address;
                // any other entry is a path that must start the address's path after one leading
                // slash is forced, so "private/" and "/private/" both match /private/a.html.
                bool matches = Uri.TryCreate(excluded, UriKind.Absolute, out absolute) && !absolute.IsFile
                    ? address.AbsoluteUri.StartsWith(absolute.AbsoluteUri, StringComparison.OrdinalIgnoreCase)
                    : address.AbsolutePath.StartsWith("/" + excluded.TrimStart('/'), StringComparison.OrdinalIgnoreCase);

                if (matches)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The user name and password of the longest password URL that starts the address.
        /// </summary>
        private NetworkCredential GetCredentials(Uri address)
        {
            PasswordPage best = null;

            foreach (PasswordPage page in this.project.Passwords)
            {
                if (address.AbsoluteUri.StartsWith(page.URL, StringComparison.OrdinalIgnoreCase) && (best == null || page.URL.Length > best.URL.Length))
                {
                    best = page;
                }
            }

            // Null when no entry matches, and the request is then sent without credentials.
            return best == null ? null : new NetworkCredential(best.User, best.Password);
        }

        /// <summary>
        /// Fetches one address and logs its status; returns the links of a page of the site.
        /// </summary>
        private List<Uri> Visit(Uri address, Uri referrer)
        {
            // Stays empty for excluded addresses, failed requests and responses that are not HTML
            // from this site.
            List<Uri> links = new List<Uri>();

            if (this.IsExcluded(address))
            {
                this.Log("Excluded: " + address, LogItem.LogLevel.Debug, LogItem.LogType.Message);
                return links;
            }

            this.Log("Crawling " + address, LogItem.LogLevel.Notice, LogItem.LogType.Status);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
            request.UserAgent = "Quavitix Crawler";
            // Timeout is in milliseconds, so 15 seconds.
            request.Timeout = 15000;
            request.CookieContainer = this.cookies;
            request.Credentials = this.GetCredentials(address);

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Only a successful response counts as a crawled page.
                    this.PagesCrawled++;
                    this.Log(string.Format("OK {0} {1}", (int)response.StatusCode, address), LogItem.LogLevel.Notice, LogItem.LogType.Message);
                    this.Log(address + ": " + response.ContentType + (response.ContentLength >= 0 ? ", " + response.ContentLength + " byte(s)" : string.Empty),
                        LogItem.LogLevel.Debug, LogItem.LogType.Message);

                    // Uses ResponseUri rather than the requested address, so the body of a
                    // redirect that ends on another site is not parsed and links resolve against
                    // the final address.
                    if ((response.ContentType ?? string.Empty).StartsWith("text/html", StringComparison.OrdinalIgnoreCase) && this.IsSameSite(response.ResponseUri))
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            links = this.FindLinks(response.ResponseUri, reader.ReadToEnd());
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                // Response is null when no HTTP reply came, as with a timeout, and the exception
                // message is logged instead; for an HTTP error the code and description are
                // logged, such as "404 Not Found".
                HttpWebResponse response = ex.Response as HttpWebResponse;
                string status = response != null ? string.Format("{0} {1}", (int)response.StatusCode, response.StatusDescription) : ex.Message;

                // Every WebException counts as a broken link, including timeouts and failed name
                // lookups.
                this.BrokenLinks++;
                this.Log(string.Format("ERROR broken link {0} ({1}){2}", address, status, referrer != null ? " on " + referrer : string.Empty),
                    LogItem.LogLevel.Notice, LogItem.LogType.Message);
            }

            return links;
        }

        private List<Uri> FindLinks(Uri page, string html)
        {
            List<Uri> links = new List<Uri>();

            foreach (Match match in linkPattern.Matches(html))
            {
                // Decoded so that an entity such as &amp; in a query string becomes the & the
                // server expects.
                string href = WebUtility.HtmlDecode(match.Groups[1].Value + match.Groups[2].Value + match.Groups[3].Value);
                Uri link;

                // Relative values resolve against the page's address; schemes other than http and
                // https, such as mailto:, are dropped without a message.
                if (Uri.TryCreate(page, href, out link) && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                {
                    // GetLeftPart(Query) drops the fragment, so a.html#top and a.html share one
                    // entry in the seen set.
                    link = new Uri(link.GetLeftPart(UriPartial.Query));

                    if (this.IsSameSite(link))
                    {
                        links.Add(link);
                    }
                    else
                    {
                        this.Log("Skipped (another site): " + link, LogItem.LogLevel.Debug, LogItem.LogType.Message);
                    }
                }
            }

            this.Log(string.Format("Found {0} link(s) on {1}", links.Count, page), LogItem.LogLevel.Debug, LogItem.LogType.Message);

            return links;
        }

        /// <summary>
        /// Every crawler message goes through the main window's Log.
        /// </summary>
        private void Log(string message, LogItem.LogLevel level, LogItem.LogType type)
        {
            this.form.Log(message, level, type);
        }
    }
}
