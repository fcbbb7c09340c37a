/*
 * Supplies what the shared QuavitixMainForm asks for: paths, the results list and the settings
 * dialog. It also sends F1 from any window of the program to help. Given a project name, the
 * window is not interactive: once shown, it selects that project and either ends at once on a bad
 * name or Root URL, or starts a crawl whose end WorkerFinished reports. EndScheduledRun closes
 * each such run by appending a tab-separated line to the scheduler log and quitting.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ObneNex.SchedulerEditor;
using Quavitix.Controls;
using Quavitix.Lib;

namespace ObneNex
{
    /// <summary>
    /// The program's main window: its data folder, results list, help, settings and scheduler.
    /// Given a project name it is a scheduled run: it crawls that project, logs the outcome and exits.
    /// </summary>
    public class MainForm : QuavitixMainForm, IMessageFilter
    {
        private readonly QuavitixListView lvResults = new QuavitixListView();
        private readonly string scheduledProject;

        public MainForm(string scheduledProject)
        {
            this.scheduledProject = scheduledProject;
            // Interactive is false just when a project name was given; WorkerFinished uses it to
            // spot a scheduled run.
            this.Interactive = scheduledProject == null;
            this.version = new QuavitixVersion();
            this.quavitixConfig = new QuavitixConfig(Path.Combine(this.CommonAPPDir, "Config.xml"));

            this.lvResults.Columns.Add("Time", 80);
            this.lvResults.Columns.Add("Message", 640);
            this.lvResults.Dock = DockStyle.Fill;
            this.lvResults.NoItemText = "No results yet: press Go to crawl the site.";
            this.lvResults.ShowNoItemText = true;
            this.gbResults.Controls.Add(this.lvResults);
            // At the front of the z-order the list docks last, so it fills only the room that
            // other docked controls in gbResults leave.
            this.lvResults.BringToFront();

            this.LoadProjects();
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Mono turns no F1 into WM_HELP: F1 in any window of the program asks the main window for
        /// help, as WM_HELP does on Windows.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // 0x100 is WM_KEYDOWN, whose WParam holds the key code; returning true consumes the
            // F1, so the focused control never sees it.
            if (m.Msg == 0x100 && (Keys)m.WParam.ToInt32() == Keys.F1)
            {
                this.OnHelpRequested(new HelpEventArgs(Control.MousePosition));
                return true;
            }

            return false;
        }

        protected override QuavitixListView LogListView
        {
            get { return this.lvResults; }
        }

        protected override string CommonAPPDir
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Quavitix InSite"); }
        }

        protected override string ProjectDir
        {
            get { return this.CommonAPPDir + PATH_SEPERATOR + "Projects"; }
        }

        protected override string HelpFile
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help"), "Manual.htm"); }
        }

        protected override void bAdvancedProjectSettings_Click(object sender, ItemClickEventArgs e)
        {
            this.ReadUIValues();

            if (new ProjectSettingsDialog(this.currentProject, true).ShowDialog(this) == DialogResult.OK)
            {
                this.UpdateUI();
            }
        }

        protected override void bScheduler_Click(object sender, ItemClickEventArgs e)
        {
            new SchedViewer(this.CommonAPPDir, this.CopyProjects(), this.currentProject.Name, this.version).ShowDialog(this);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (this.scheduledProject == null)
            {
                return;
            }

            this.lbProjects.SelectedItem = this.scheduledProject;

            // Example: started with Shop while no project is named Shop, the names differ, a
            // failed line is logged and the exit code becomes 1.
            if (this.currentProject.Name != this.scheduledProject)
            {
                this.EndScheduledRun("failed: no such project");
            }
            else if (!IsValidRootURL(this.currentProject.RootURL))
            {
                this.EndScheduledRun("failed: the Root URL is not valid");
            }
            else
            {
                this.bGo_Click(this, EventArgs.Empty);
            }
        }

        public override void WorkerFinished()
        {
            base.WorkerFinished();

            // Skipped for interactive use and for calls made off the form's thread, so only a call
            // on the UI thread ends a scheduled run.
            if (!this.InvokeRequired && !this.Interactive)
            {
                // Example: a crawl stopped after 12 pages with 3 broken links logs "stopped: 12
                // page(s), 3 broken link(s)".
                this.EndScheduledRun(string.Format("{0}: {1} page(s), {2} broken link(s)",
                    this.crawler.Stopped ? "stopped" : "finished", this.crawler.PagesCrawled, this.crawler.BrokenLinks));
            }
        }

        /// <summary>
        /// Appends the scheduled run's outcome to the scheduler log and exits.
        /// </summary>
        private void EndScheduledRun(string outcome)
        {
            // Only failures set exit code 1; finished and stopped crawls leave it unchanged.
            if (outcome.StartsWith("failed"))
            {
                Environment.ExitCode = 1;
            }

            // AppendAllText creates the file on the first run; QuavitixSchedLogViewer reads the
            // same file through LogFileName.
            File.AppendAllText(Path.Combine(this.CommonAPPDir, QuavitixSchedLogViewer.LogFileName),
                string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}{3}", DateTime.Now, this.scheduledProject, outcome, Environment.NewLine));

            this.Quit_Click(this, new ItemClickEventArgs(null, null));
        }
    }
}
