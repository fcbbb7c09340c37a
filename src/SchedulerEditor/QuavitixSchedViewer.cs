/*
 * Lists the Windows Task Scheduler tasks in the root folder whose first action starts this
 * executable, and lets the user delete, run, edit, refresh or enable and disable them. Each change
 * uses a new TaskService and is followed by ReloadTasks, which rebuilds the whole list. The
 * selected task's state decides which toolbar buttons and context menu items are enabled, and the
 * context menu items call the toolbar handlers. Editing goes through GetWizard, while the New
 * button shows a TrialLimitationForm built from the stored version.
 */
namespace ObneNex.SchedulerEditor
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraBars;
    using DevExpress.Utils;
    using System.IO;
    using Quavitix.Lib;
    using Quavitix.Controls;
    using Quavitix.Lib.TaskScheduler;
    using System.Threading;
    using TaskScheduler = Quavitix.Lib.TaskScheduler;


    public partial class QuavitixSchedViewer : XtraForm
    {
        protected string[] projectNames;
        protected string currentProj;
        /// <summary>
        /// Used for the window title and passed to TrialLimitationForm.
        /// </summary>
        protected QuavitixVersion ver;
        /// <summary>
        /// Passed to the log viewer when the log is opened.
        /// </summary>
        protected string commonAppDir;

        /// <summary>
        /// Only builds the controls; the public constructor chains here so the controls exist
        /// before the title is formatted and the list is filled.
        /// </summary>
        private QuavitixSchedViewer() : base()
        {
            this.InitializeComponent();
        }

        public QuavitixSchedViewer(string commonAppDir, string[] projects, string currentProj,
            QuavitixVersion version) : this()
        {
            this.projectNames = projects;
            this.currentProj = currentProj;
            this.ver = version;
            this.commonAppDir = commonAppDir;
            // The designer title holds a {0} placeholder that is filled with the product name
            // here, so a title like "{0} Scheduled Tasks" gets its first word.
            this.Text = string.Format(this.Text, version.ProductName());            
            ReloadTasks();
        }

        /// <summary>
        /// Empties the list and re-reads tasks from the scheduler's root folder only; tasks in
        /// subfolders are not looked at.
        /// </summary>
        private void ReloadTasks()
        {
            this.ilvTasks.Clear();
            TaskScheduler.TaskService ts = new TaskScheduler.TaskService();
            foreach (TaskScheduler.Task t in ts.RootFolder.Tasks)
            {
                if (t != null)
                {
                    // Only tasks whose first action launches this executable are listed; the path
                    // test ignores case, as Windows paths do. A task with no actions, or whose
                    // first action is not an ExecAction, is passed over.
                    if (t.Definition.Actions.Count > 0 && t.Definition.Actions[0] is ExecAction && String.Compare(((ExecAction)t.Definition.Actions[0]).Path, Application.ExecutablePath, true) == 0)
                    {
                        this.ilvTasks.Add(t);
                    }
                }

            }
        }

        /// <summary>
        /// Derived forms supply the wizard; this one returns null, which makes the edit handler
        /// return without doing anything.
        /// </summary>
        protected virtual QuavitixSchedWizard GetWizard()
        {
            return null;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Ready tasks enable run, edit and delete; Disabled tasks enable edit and delete but not
        /// run; any other state, such as a running task, or no selection, leaves all six disabled.
        /// </summary>
        private void ilvTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool run = false;
            bool select = false;
            if (this.ilvTasks.SelectedIndex >= 0)
            {
                TaskScheduler.Task t = (TaskScheduler.Task)this.ilvTasks.SelectedItem;
                if (t.State == TaskState.Ready)
                {
                    run = true;
                    select = true;
                }
                else if (t.State == TaskState.Disabled)
                {
                    select = true;
                }
            }
            this.blbDeleteTask.Enabled = select;
            this.blbRunNow.Enabled = run;
            this.blbEditTask.Enabled = select;
            this.tsmiDeleteTask.Enabled = select;
            this.tsmiEditTask.Enabled = select;
            this.tsmiRunTask.Enabled = run;

        }

        private void blbDeleteTask_ItemClick(object sender, ItemClickEventArgs e)
        {
           if(this.ilvTasks.SelectedItem != null)
           {
               this.DeleteScheduledTask();
           }
        }

        /// <summary>
        /// The task is deleted by its name from the root folder, the same folder ReloadTasks reads,
        /// and the list is rebuilt only if the user answers Yes.
        /// </summary>
        private void DeleteScheduledTask()
        {
            TaskScheduler.Task t = (TaskScheduler.Task)this.ilvTasks.SelectedItem;
            if (MessageBox.Show(string.Format(
                "Are you sure you want to delete \"{0}\" from the Scheduled Tasks?", t.Name),
                "Confirm Delete", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TaskScheduler.TaskService ts = new TaskScheduler.TaskService();
                ts.RootFolder.DeleteTask(t.Name);
                this.ReloadTasks();
            }
        }

        private void blbNewTask_ItemClick(object sender, ItemClickEventArgs e)
        {

            TrialLimitationForm f = new TrialLimitationForm(this.ver);
            f.ShowDialog();
        }

        private void blbRunNow_ItemClick(object sender, ItemClickEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ((TaskScheduler.Task)this.ilvTasks.SelectedItem).Run(new string[0]);
            // Blocks the UI thread for two seconds after starting the task so the reload that
            // follows can pick up its changed state.
            Thread.Sleep(2000);
            this.ReloadTasks();
            Cursor.Current = Cursors.Default;
        }

        private void blbViewLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            new QuavitixSchedLogViewer(this.commonAppDir).ShowDialog();
        }

        private void blbEditTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            QuavitixSchedWizard sw = this.GetWizard();
            if (sw == null)
            {
                return;
            }
            sw.SetTask((TaskScheduler.Task)this.ilvTasks.SelectedItem);
            if (sw.ShowDialog() == DialogResult.OK)
            {
                this.ReloadTasks();
            }            
        }

        private void blbRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ReloadTasks();
        }

        private void ilvTasks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (this.ilvTasks.SelectedItem != null)
                {
                    this.DeleteScheduledTask();
                }
            }
        }

        private void tsmiDeleteTask_Click(object sender, EventArgs e)
        {
            // The toolbar handlers never read their event arguments, so an empty
            // ItemClickEventArgs is enough to reuse them from the context menu.
            this.blbDeleteTask_ItemClick(sender, new ItemClickEventArgs(null, null));
        }

        private void tsmiEditTask_Click(object sender, EventArgs e)
        {
            this.blbEditTask_ItemClick(sender, new ItemClickEventArgs(null, null));
        }

        private void tsmiRunTask_Click(object sender, EventArgs e)
        {
            this.blbRunNow_ItemClick(sender, new ItemClickEventArgs(null, null));
        }

        /// <summary>
        /// Flips the selected task's Enabled flag, shows the new value as the check mark, then
        /// rebuilds the list; the menu is disabled when nothing is selected.
        /// </summary>
        private void tsmiTaskActive_Click(object sender, EventArgs e)
        {
            ((TaskScheduler.Task)this.ilvTasks.SelectedItem).Enabled = !(((TaskScheduler.Task)this.ilvTasks.SelectedItem).Enabled);
            this.tsmiTaskActive.Checked = ((TaskScheduler.Task)this.ilvTasks.SelectedItem).Enabled;
            this.ReloadTasks();
        }

        /// <summary>
        /// The menu still opens without a selection but is disabled, and its check mark follows the
        /// selected task's Enabled flag.
        /// </summary>
        private void cmsTask_Opening(object sender, CancelEventArgs e)
        {
            if (this.ilvTasks.SelectedItem != null)
            {
                this.cmsTask.Enabled = true;
                this.tsmiTaskActive.Checked = ((TaskScheduler.Task)this.ilvTasks.SelectedItem).Enabled;
            }
            else
            {
                this.cmsTask.Enabled = false;
                this.tsmiTaskActive.Checked = false;
            }
        }

        private void QuavitixSchedViewer_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling the help button's default behavior and sending F1 instead routes the
            // request to whatever handles the F1 key.
            e.Cancel = true;
            SendKeys.Send("{F1}");
        }
     }
}
