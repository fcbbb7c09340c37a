/*
 * Tests of the Scheduled Tasks window opened from Settings > Scheduler. Tasks are XML files in the
 * home's tasks folder, written by WriteTask or by hand with odd shapes. The helpers find the task
 * list view, read a row's cell texts by task name, select a row and close the window. Each test
 * passes InScheduler a chain of dialog answers, the first one for the window itself. Rows have six
 * cells: name, description, two times, status and a hex result.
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
    public class SchedulerTests : UI
    {
        private void WriteTask(string name, string command, bool enabled, int processId = 0)
        {
            // The task name serves both as the file name and as the start of the description "name
            // crawl". The arguments always name the Default project, and a non-zero processId
            // marks the task as running.
            File.WriteAllText(Path.Combine(this.home, "tasks", name + ".xml"),
                "<Task><RegistrationInfo><Description>" + name + " crawl</Description></RegistrationInfo><Settings><Enabled>"
                + (enabled ? "true" : "false") + "</Enabled></Settings><Actions><Exec><Command>" + command
                + "</Command><Arguments>\"Default\"</Arguments></Exec></Actions><ProcessId>" + processId + "</ProcessId></Task>");
        }

        private static ListView Tasks(Form viewer)
        {
            return All<QuavitixListView>(viewer).First();
        }

        private static string[] Row(Form viewer, string task)
        {
            // The row is found by its first cell. A null result lets tests assert that a task is
            // not listed.
            ListViewItem row = Tasks(viewer).Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == task);
            return row == null ? null : row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        private static void Select(Form viewer, string task)
        {
            Tasks(viewer).Items.Cast<ListViewItem>().First(i => i.Text == task).Selected = true;
        }

        /// <summary>
        /// Opens the Scheduled Tasks window; the first answer is the window's.
        /// </summary>
        private void InScheduler(params Action<Form>[] answers)
        {
            MainForm form = Start();
            this.Answering(() => Click(form, "Settings", "Scheduler"), answers);
        }

        private static void Close(Form viewer)
        {
            Press(viewer, "Close");
        }

        [Fact]
        public void TheListShowsThisProgramsTasksAndTheButtonsFollowTheirState()
        {
            OnUIThread(() =>
            {
                // Three tasks run this test's own executable, "Other" runs a different command,
                // "Empty" has no actions, and "Mail" puts a SendEmail action before its Exec.
                this.WriteTask("Nightly", Application.ExecutablePath, true);
                this.WriteTask("Paused", Application.ExecutablePath, false);
                this.WriteTask("Other", "/usr/bin/true", true);
                this.WriteTask("Busy", Application.ExecutablePath, false, System.Diagnostics.Process.GetCurrentProcess().Id);
                File.WriteAllText(Path.Combine(this.home, "tasks", "Empty.xml"), "<Task />");
                File.WriteAllText(Path.Combine(this.home, "tasks", "Mail.xml"), "<Task><Actions><SendEmail /><Exec><Command>" + Application.ExecutablePath + "</Command></Exec></Actions></Task>");

                this.InScheduler(viewer =>
                {
                    Assert.Equal("Quavitix InSite Scheduled Tasks", viewer.Text);
                    // An enabled task that has never run shows Never in both time cells, Ready,
                    // and result 0x0.
                    Assert.Equal(new[] { "Nightly", "Nightly crawl", "Never", "Never", "Ready", "0x0" }, Row(viewer, "Nightly"));
                    Assert.Equal("Disabled", Row(viewer, "Paused")[4]);
                    // Tasks that run another program, or have no actions, or have the Mail shape,
                    // must not appear.
                    Assert.Null(Row(viewer, "Other"));
                    Assert.Null(Row(viewer, "Empty") ?? Row(viewer, "Mail"));
                    Assert.False(Item(viewer, "Edit").Enabled);

                    Select(viewer, "Paused");
                    // A disabled task can be edited and deleted but not run.
                    Assert.True(Item(viewer, "Edit").Enabled && Item(viewer, "Delete").Enabled && !Item(viewer, "Run Now").Enabled);
                    Select(viewer, "Nightly");
                    Assert.True(Item(viewer, "Run Now").Enabled);
                    Select(viewer, "Busy");
                    // Busy is marked disabled, yet its process id is this process, so it must show
                    // Running and lock all three buttons.
                    Assert.Equal("Running", Row(viewer, "Busy")[4]);
                    Assert.False(Item(viewer, "Edit").Enabled || Item(viewer, "Delete").Enabled || Item(viewer, "Run Now").Enabled);

                    File.Delete(Path.Combine(this.home, "tasks", "Busy.xml"));
                    File.Delete(Path.Combine(this.home, "tasks", "Nightly.xml"));
                    File.Delete(Path.Combine(this.home, "tasks", "Paused.xml"));
                    Click(viewer, "Refresh");
                    // After the files are removed and the list refreshed, the view keeps its six
                    // columns and shows the empty-list label.
                    Assert.Empty(Tasks(viewer).Items);
                    Assert.Equal(6, Tasks(viewer).Columns.Count);
                    Assert.True(All<Label>(viewer).First(l => l.Text == "No scheduled tasks").Visible);
                    Close(viewer);
                });
            });
        }

        [Fact]
        public void NewShowsOnlyTheTrialNotice()
        {
            OnUIThread(() =>
            {
                // New must show only the trial notice, expected as said[1], and create no task
                // file.
                this.InScheduler(Later(viewer => Click(viewer, "New")), Reply(DialogResult.Cancel), Close);
                Assert.StartsWith("Quavitix InSite Trial Sorry, this feature is not available", this.said[1]);
                Assert.Empty(Directory.GetFiles(Path.Combine(this.home, "tasks")));
            });
        }

        [Fact]
        public void EditChangesTheTasksProjectAndComment()
        {
            OnUIThread(() =>
            {
                // Two projects exist so the edit wizard has Site to switch to.
                Directory.CreateDirectory(Path.Combine(this.AppDir, "Projects"));
                new QuavitixProject().WriteProject(this.ProjectFile("Site"), new QuavitixVersion());
                new QuavitixProject().WriteProject(this.ProjectFile("Default"), new QuavitixVersion());
                this.WriteTask("Nightly", Application.ExecutablePath, true);

                this.InScheduler(Later(viewer =>
                {
                    Select(viewer, "Nightly");
                    Click(viewer, "Edit");
                }), wizard =>
                {
                    // The wizard must preselect the project named in the task's Arguments, here
                    // Default.
                    Assert.Equal("Default", All<ComboBox>(wizard).First().SelectedItem);
                    All<ComboBox>(wizard).First().SelectedItem = "Site";
                    Fill("OK", "Weekly crawl")(wizard);
                }, viewer =>
                {
                    Assert.Equal("Weekly crawl", Row(viewer, "Nightly")[1]);
                    Close(viewer);
                });

                // The chosen project is written back into the task file as a quoted argument.
                Assert.Contains("<Arguments>\"Site\"</Arguments>", File.ReadAllText(Path.Combine(this.home, "tasks", "Nightly.xml")));
            });
        }

        [Fact]
        public void DeleteActiveAndRunNowChangeTheTask()
        {
            OnUIThread(() =>
            {
                this.WriteTask("Nightly", Application.ExecutablePath, true);
                this.WriteTask("Paused", Application.ExecutablePath, false);
                // OnKeyDown is protected, so it is fetched by reflection to send a Delete key
                // press to the list.
                MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);

                this.InScheduler(Later(viewer =>
                {
                    Select(viewer, "Paused");
                    // The Delete key asks first and is answered No. The Delete button then asks
                    // again and is answered Yes. The question text is checked below as said[1].
                    keyDown.Invoke(Tasks(viewer), new object[] { new KeyEventArgs(Keys.Delete) });
                }), Reply(DialogResult.No), Later(viewer => Click(viewer, "Delete")), Reply(DialogResult.Yes), viewer =>
                {
                    Assert.Null(Row(viewer, "Paused"));
                    Assert.False(File.Exists(Path.Combine(this.home, "tasks", "Paused.xml")));

                    Select(viewer, "Nightly");
                    // Task Active toggles the selected task: Ready becomes Disabled, and a second
                    // click turns it back to Ready. The row is selected again before each click.
                    ToolStripItem active = Tasks(viewer).ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Task Active");
                    active.PerformClick();
                    Assert.Equal("Disabled", Row(viewer, "Nightly")[4]);
                    Select(viewer, "Nightly");
                    active.PerformClick();
                    Assert.Equal("Ready", Row(viewer, "Nightly")[4]);

                    Select(viewer, "Nightly");
                    Click(viewer, "Run Now");
                    // && binds tighter than ||, so ClickRefresh runs only while the row does not
                    // yet show Ready with a non-zero result. Each such poll refreshes the list and
                    // keeps waiting.
                    WaitFor(() => Row(viewer, "Nightly")[4] == "Ready" && Row(viewer, "Nightly")[5] != "0x0" || ClickRefresh(viewer));
                    Assert.NotEqual("Never", Row(viewer, "Nightly")[3]);
                    // The finished run must set a last-run time and a result of 0x1.
                    Assert.Equal("0x1", Row(viewer, "Nightly")[5]);
                    Close(viewer);
                });
                Assert.Equal("Are you sure you want to delete \"Paused\" from the Scheduled Tasks?", this.said[1]);
            });
        }

        /// <summary>
        /// It always returns false, so it never ends a wait by itself.
        /// </summary>
        private static bool ClickRefresh(Form viewer)
        {
            Click(viewer, "Refresh");
            return false;
        }

        [Fact]
        public void AScheduledRunCrawlsWithoutQuestionsAndViewLogShowsIt()
        {
            OnUIThread(() =>
            {
                using (TestSite site = new TestSite())
                {
                    Directory.CreateDirectory(Path.Combine(this.AppDir, "Projects"));
                    new QuavitixProject { RootURL = site.Root }.WriteProject(this.ProjectFile("Site"), new QuavitixVersion());

                    // A form built with a project name crawls and closes by itself. Waiting for
                    // disposal lets each run finish before the next starts.
                    MainForm run = new MainForm("Site");
                    run.Show();
                    WaitFor(() => run.IsDisposed);
                    run = new MainForm("Missing");
                    run.Show();
                    WaitFor(() => run.IsDisposed);
                    // The missing project must set the process exit code to 1. It is reset because
                    // Environment.ExitCode applies to the whole test process.
                    Assert.Equal(1, Environment.ExitCode);
                    Environment.ExitCode = 0;
                }

                this.InScheduler(Later(viewer => Click(viewer, "View Log")), log =>
                {
                    string[] lines = All<TextBox>(log).First().Lines;
                    // Each log line ends with tab-separated project and result. Four pages matches
                    // the site's 200 responses: "/", a.html, b.html and private/secret.html. Two
                    // broken links matches missing.html (404) and the protected page (401).
                    Assert.EndsWith("\tSite\tfinished: 4 page(s), 2 broken link(s)", lines[0]);
                    Assert.EndsWith("\tMissing\tfailed: no such project", lines[1]);
                    Press(log, "Close");
                }, Close);
            });
        }
    }
}
