/*
 * Shows the whole scheduler log from the given folder in a read-only, non-wrapping text box with
 * both scroll bars, or a note when no log file exists yet. Cancel is hidden, and OK, renamed
 * Close, moves into Cancel's place.
 */
using System.IO;
using System.Windows.Forms;
using Quavitix.Lib;

namespace ObneNex.SchedulerEditor
{
    /// <summary>
    /// Shows the log that scheduled runs append to, in the common application folder.
    /// </summary>
    public class QuavitixSchedLogViewer : QuavitixDialog
    {
        /// <summary>
        /// MainForm appends each scheduled run's line to a file of this name.
        /// </summary>
        public const string LogFileName = "Scheduler.log";

        public QuavitixSchedLogViewer(string commonAppDir) : base("Scheduler Log", 560, 320)
        {
            string file = Path.Combine(commonAppDir, LogFileName);

            TextBox tbLog = new TextBox();
            tbLog.Multiline = true;
            tbLog.ReadOnly = true;
            tbLog.ScrollBars = ScrollBars.Both;
            tbLog.WordWrap = false;
            tbLog.SetBounds(12, 12, 536, 261);
            tbLog.Text = File.Exists(file) ? File.ReadAllText(file) : "No scheduled task has run yet, so the scheduler log is empty.";
            this.Controls.Add(tbLog);

            this.bCancel.Visible = false;
            this.bOK.Text = "Close";
            this.bOK.Left = this.bCancel.Left;
        }
    }
}
