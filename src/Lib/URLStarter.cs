using System;
using System.Diagnostics;

namespace Quavitix.Lib
{
    public static class URLStarter
    {
        /// <summary>
        /// Opens the address in the browser named by BROWSER, else in the system's default one;
        /// throws when neither can be started.
        /// </summary>
        public static void RunURL(string url)
        {
            string browser = Environment.GetEnvironmentVariable("BROWSER");

            if (!string.IsNullOrEmpty(browser))
            {
                Process.Start(browser, url);
            }
            else
            {
                Process.Start(url);
            }
        }
    }
}
