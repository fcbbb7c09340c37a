/*
 * Serves a fixed set of HTML pages through HttpListener on a free loopback port, giving crawling
 * tests a known site. The constructor picks the port, starts the listener and starts a background
 * thread running Serve. Serve accepts requests and hands each one to the thread pool, where Answer
 * records the path in Requested and writes the response. Dispose closes the listener, which makes
 * the blocked GetContext throw and ends Serve.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ObneNex.Tests
{
    /// <summary>
    /// A small site on 127.0.0.1: linked pages, a broken link, a folder to exclude, a page behind
    /// basic authentication (user / secret), a link to another site, and an endless slow chain.
    /// </summary>
    public sealed class TestSite : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public TestSite()
        {
            // Binding a probe to port 0 makes the OS pick a free port. Root is then the loopback
            // address with that port and a trailing slash, as HttpListener prefixes require.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            this.Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();

            this.listener.Prefixes.Add(this.Root);
            this.listener.Start();
            // A background thread does not keep the test process alive after the tests end.
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public string Root { get; private set; }

        /// <summary>
        /// Answer runs on pool threads at the same time, so a concurrent bag collects the paths.
        /// Order is not kept, and repeated requests appear more than once.
        /// </summary>
        public ConcurrentBag<string> Requested { get; } = new ConcurrentBag<string>();

        public void Dispose()
        {
            this.listener.Close();
        }

        private void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;

                try
                {
                    // GetContext blocks until a request arrives. Once Dispose closes the listener,
                    // it throws one of the exceptions caught below, which ends the loop.
                    context = this.listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                // Each request is answered on the pool so that slow pages do not hold up others.
                ThreadPool.QueueUserWorkItem(_ => this.Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string body = null;
            // The path is recorded before any response, so 404 and 401 requests are counted too.
            this.Requested.Add(path);

            if (path == "/")
            {
                body = "<a href=\"a.html\">A</a> <a href='/private/secret.html'>secret</a> <a href=missing.html>gone</a>"
                    + "<a href=\"/protected/page.html\">members</a> <a href=\"http://other.invalid/x.html\">elsewhere</a>";
            }
            else if (path == "/a.html")
            {
                body = "<a href=\"/\">home</a> <img src=\"b.html\">";
            }
            else if (path == "/b.html" || path == "/private/secret.html")
            {
                body = "<p>page</p>";
            }
            else if (path == "/protected/page.html")
            {
                // The whole Authorization header must equal the Basic value built from the fixed
                // credentials. A missing or different header gets 401 and a challenge.
                string expected = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("user:secret"));

                if (context.Request.Headers["Authorization"] == expected)
                {
                    body = "<p>members only</p>";
                }
                else
                {
                    context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"members\"");
                    context.Response.StatusCode = 401;
                }
            }
            else if (path.StartsWith("/slow/"))
            {
                // Each slow page waits 200 ms and links to the next number, so /slow/3 links to
                // /slow/4 without end.
                Thread.Sleep(200);
                body = "<a href=\"/slow/" + (int.Parse(path.Substring(6)) + 1) + "\">next</a>";
            }
            else
            {
                context.Response.StatusCode = 404;
            }

            // Error responses still get a small HTML body. Closing the response sends it and frees
            // the request.
            byte[] bytes = Encoding.UTF8.GetBytes(body ?? "<p>error</p>");
            context.Response.ContentType = "text/html";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
