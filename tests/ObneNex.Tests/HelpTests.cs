/*
 * Tests of the Help menu that each run on the UI thread, start the main form and click menu or
 * toolbar items. Some actions launch an outside program. For those, the test points
 * MONO_HELP_VIEWER or BROWSER at a shell script made by Recorder, then reads back what the script
 * was given with Recorded. Dialogs are answered with Reply actions passed to Answering, and the
 * message texts gathered in said are compared with the expected wording.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ObneNex.Tests
{
    public class HelpTests : UI
    {
        /// <summary>
        /// A program that writes its arguments to a file, for a help viewer or browser.
        /// </summary>
        private string Recorder(string name)
        {
            string script = Path.Combine(this.home, name);
            // The script overwrites name.out with all its arguments on one line, so each launch
            // replaces the previous record.
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > \"" + script + ".out\"\n");
            // The wait on chmod makes the script executable before anything can try to launch it.
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            return script;
        }

        private static string Recorded(string script)
        {
            // The launched script runs in its own process, so this polls until the output exists
            // and is non-empty, not merely created.
            WaitFor(() => File.Exists(script + ".out") && new FileInfo(script + ".out").Length > 0);
            string text = File.ReadAllText(script + ".out").Trim();
            // Deleting the record makes the next call wait for a fresh launch instead of reading a
            // stale line.
            File.Delete(script + ".out");
            return text;
        }

        [Fact]
        public void UserManualOpensTheManual()
        {
            OnUIThread(() =>
            {
                string viewer = this.Recorder("viewer");
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
                MainForm form = Start();

                Click(form, "Help", "User Manual");
                string manual = Recorded(viewer);
                Assert.EndsWith("Manual.htm", manual);
                // The viewer's argument is read as a file, so it must be a local path to the
                // manual page, not a URL.
                Assert.Contains("<h2>Crawling</h2>", File.ReadAllText(manual));

                // Clicking the Help item on its own must open the same manual path as the menu
                // entry.
                Click(form, "Help");
                Assert.Equal(manual, Recorded(viewer));
            });
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            OnUIThread(() =>
            {
                MainForm form = Start();
                this.Answering(() => Click(form, "Help", "About"), Reply(DialogResult.OK));
                Assert.Equal("About Quavitix InSite Quavitix InSite Version 1.0.0.0", this.said[0]);
            });
        }

        [Fact]
        public void BuyNowOpensTheBuyPageOrSaysToVisitIt()
        {
            OnUIThread(() =>
            {
                string browser = this.Recorder("browser");
                Environment.SetEnvironmentVariable("BROWSER", browser);
                MainForm form = Start();

                Click(form, "Help", "Buy Now");
                Assert.Equal("http://www.sitecrawler.example", Recorded(browser));

                // Nothing is created at this path, so starting the browser fails and the form must
                // fall back to the message naming the page.
                Environment.SetEnvironmentVariable("BROWSER", Path.Combine(this.home, "no-browser"));
                this.Answering(() => Click(form, "Help", "Buy Now"), Reply(DialogResult.OK));
                Assert.Equal("Unable to start the default browser. Please visit http://www.sitecrawler.example", this.said[0]);
            });
        }

        [Fact]
        public void CheckForUpdatesComparesTheLatestVersion()
        {
            OnUIThread(() =>
            {
                // The update check reads this file from the test's base directory; rewriting or
                // deleting it between clicks gives the three outcomes.
                string latest = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update-test.txt");
                MainForm form = Start();

                File.WriteAllText(latest, "# latest\n1.0.10\n");
                this.Answering(() => Click(form, "Help", "Check for Updates"), Reply(DialogResult.OK));
                File.WriteAllText(latest, "1.0.0");
                this.Answering(() => Click(form, "Help", "Check for Updates"), Reply(DialogResult.OK));
                // With the file gone, the check must report the update server as unreachable.
                File.Delete(latest);
                this.Answering(() => Click(form, "Help", "Check for Updates"), Reply(DialogResult.OK));

                Assert.Equal(new[]
                {
                    "A newer version of Quavitix InSite (1.0.10.0) is available. You are running version 1.0.0.0.",
                    "You are running the latest version of Quavitix InSite (1.0.0.0).",
                    "Unable to reach the update server. Please check your Internet connection and try again later."
                }, this.said);
            });
        }
    }
}
