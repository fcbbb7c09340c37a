/*
 * Runs end-to-end tests of the crawler's main window on the UI thread. Each test starts a
 * MainForm, types a root URL from a TestSite into the first QuavitixSpecialTextBox, clicks Go and
 * checks the result lines the form lists. Dialogs that a click opens are handled by the responders
 * passed to Answering: Reply, Fill, ChooseFile, or a lambda that fills the dialog and presses OK.
 * Each test instance gets its own TestSite, and the site's Requested list holds the paths the
 * crawler fetched. Two tests use reflection on members of QuavitixMainForm that the tests cannot
 * call directly, one to move the crawl start time back and one to send the Enter key.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quavitix.Controls;
using Quavitix.Lib;
using Xunit;

namespace ObneNex.Tests
{
    public class CrawlTests : UI
    {
        private readonly TestSite site = new TestSite();

        /// <summary>
        /// Go being enabled again is taken as the end of the crawl; StopEndsACrawlEarly shows that
        /// Go stays disabled while a crawl runs.
        /// </summary>
        private static void Crawl(MainForm form, string url)
        {
            All<QuavitixSpecialTextBox>(form).First().Text = url;
            Click(form, "Go");
            WaitFor(() => Item(form, "Go").Enabled);
        }

        [Fact]
        public void GoCrawlsTheSiteAndTheResultsCanBeReportedAndCleared()
        {
            OnUIThread(() =>
            {
                MainForm form = Start();
                Crawl(form, this.site.Root);

                string[] results = Results(form);
                Assert.Contains("OK 200 " + this.site.Root, results);
                Assert.Contains("OK 200 " + this.site.Root + "b.html", results);
                Assert.Contains("ERROR broken link " + this.site.Root + "missing.html (404 Not Found) on " + this.site.Root, results);
                Assert.Contains(results, r => r.StartsWith("ERROR broken link " + this.site.Root + "protected/page.html (401"));
                // 43 is exactly the length of the expected text, so whatever the summary line
                // carries after the two counts is ignored.
                Assert.Equal("Crawl finished: 4 page(s), 2 broken link(s)", results.Last().Substring(0, 43));
                Assert.DoesNotContain(results, r => r.StartsWith("Found"));
                Assert.Equal(1, this.site.Requested.Count(p => p == "/"));
                // The summary must also be the text of a control found on the form by that text,
                // not only a line in the results.
                Assert.Equal(results.Last(), Item(form, results.Last()).Text);
                Assert.True(Item(form, "Stop").Enabled == false && Item(form, "Report").Enabled);

                string report = Path.Combine(this.home, "report.txt");
                this.Answering(() => Click(form, "Report"), ChooseFile(report));
                Assert.Equal(results.Length + 1, File.ReadAllLines(report).Length);
                Assert.EndsWith("\t" + results.Last(), File.ReadAllLines(report).Last());

                Click(form, "Clear Results");
                Assert.Empty(Results(form));
                // After Clear Results the duration display must read 0:00:00 again.
                Assert.True(Item(form, "0:00:00").Visible);
                this.Answering(() => Click(form, "Project", "Generate Report"), Reply(DialogResult.OK));
                Assert.StartsWith("There are no results to report yet.", this.said.Last());
            });
        }

        [Fact]
        public void StopEndsACrawlEarly()
        {
            OnUIThread(() =>
            {
                MainForm form = Start();
                All<QuavitixSpecialTextBox>(form).First().Text = this.site.Root + "slow/0";
                Click(form, "Go");
                // Waiting for two result lines makes sure the crawl is under way before Stop is
                // clicked.
                WaitFor(() => Results(form).Length >= 2);
                Assert.False(Item(form, "Go").Enabled || Item(form, "New").Enabled);

                Click(form, "Stop");
                WaitFor(() => Item(form, "Go").Enabled);
                Assert.StartsWith("Crawl stopped:", Results(form).Last());
                // The bound of 10 checks that the stopped crawl did not go on to list many more
                // lines.
                Assert.True(Results(form).Length < 10);

                // Moves the private start time back 40 minutes and calls the timer handler
                // directly, passing null for its sender and event arguments, so the duration
                // display must read 0:40:00 without any waiting.
                typeof(QuavitixMainForm).GetField("workerStartTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, DateTime.Now.AddMinutes(-40));
                typeof(QuavitixMainForm).GetMethod("tDuration_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                Assert.True(Item(form, "0:40:00").Visible);
            });
        }

        [Fact]
        public void AnEmptyOrMalformedRootURLIsRefusedAndEnterAsksFirst()
        {
            OnUIThread(() =>
            {
                MainForm form = Start();
                this.Answering(() => Click(form, "Go"), Reply(DialogResult.OK));
                Assert.StartsWith("Please enter a valid Root URL", this.said.Last());

                QuavitixSpecialTextBox url = All<QuavitixSpecialTextBox>(form).First();
                url.Text = "www.example.invalid";
                // OnKeyDown is protected on Control, so it is invoked by reflection to deliver
                // Return as if it were typed into the URL box.
                MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);

                // Answering No to the question asked on Enter must leave two messages: the refusal
                // from the first click and the question itself.
                this.Answering(() => keyDown.Invoke(url, new object[] { new KeyEventArgs(Keys.Return) }), Reply(DialogResult.No));
                Assert.Equal(2, this.said.Count);

                this.Answering(() => keyDown.Invoke(url, new object[] { new KeyEventArgs(Keys.Return) }), Reply(DialogResult.Yes), Reply(DialogResult.OK));
                Assert.StartsWith("Please enter a valid Root URL", this.said.Last());
                Assert.Empty(Results(form));
            });
        }

        [Fact]
        public void ExcludedPagesAreSkippedAndDebugShowsThem()
        {
            OnUIThread(() =>
            {
                MainForm form = Start();
                // The excluded list has two lines, the path /private/ and the full URL of
                // missing.html, and the assertions below require that neither page is requested.
                this.Answering(() => Click(form, "Excluded Pages"), Fill("OK", "/private/\n" + this.site.Root + "missing.html"));
                this.Answering(() => Click(form, "Advanced"), form2 =>
                {
                    // At Debug level the Excluded, Skipped and Found lines appear; the first test
                    // checks that no Found line shows at the default level.
                    All<ComboBox>(form2).First().SelectedItem = LogItem.LogLevel.Debug;
                    Press(form2, "OK");
                });
                Crawl(form, this.site.Root);

                Assert.DoesNotContain("/private/secret.html", this.site.Requested);
                Assert.DoesNotContain("/missing.html", this.site.Requested);
                Assert.Contains("Excluded: " + this.site.Root + "private/secret.html", Results(form));
                Assert.Contains("Skipped (another site): http://other.invalid/x.html", Results(form));
                Assert.Contains(Results(form), r => r.StartsWith("Found 4 link(s) on " + this.site.Root));
            });
        }

        [Fact]
        public void PasswordsReachTheProtectedPage()
        {
            OnUIThread(() =>
            {
                MainForm form = Start();
                this.Answering(() => Click(form, "Passwords"), dialog =>
                {
                    // Adds a row with the protected folder's URL, a user name and a password, and
                    // ticks the first check box before pressing OK.
                    All<DataGridView>(dialog).First().Rows.Add(this.site.Root + "protected/", "user", "secret");
                    All<CheckBox>(dialog).First().Checked = true;
                    Press(dialog, "OK");
                });
                Crawl(form, this.site.Root);

                Assert.Contains("OK 200 " + this.site.Root + "protected/page.html", Results(form));

                // A row with an empty URL must be refused. The message asking for each URL is the
                // second to last one shown, answered with OK, and the message after it is answered
                // with Cancel.
                this.Answering(() => Click(form, "Project", "Passwords && Forms"), dialog =>
                {
                    All<DataGridView>(dialog).First().Rows.Add(string.Empty, "nobody", "x");
                    Press(dialog, "OK");
                }, Reply(DialogResult.OK), Reply(DialogResult.Cancel));
                Assert.Equal("Please enter the URL of each user name and password.", this.said[this.said.Count - 2]);
            });
        }
    }
}
