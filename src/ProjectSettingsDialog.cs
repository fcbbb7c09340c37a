/*
 * Adds a Log Level list holding Notice and Debug to the shared project settings dialog,
 * preselected from the project it is given. Its OK handler stores the chosen level in that same
 * project object and closes with OK, which MainForm takes as its cue to refresh the display. With
 * advanced set, it also calls the base's SetAdvancedProjectSettings.
 */
using System;
using System.Windows.Forms;
using Quavitix.Lib;

namespace ObneNex
{
    /// <summary>
    /// The settings of one project: the default settings for new projects, or with advanced
    /// set, the current project's own.
    /// </summary>
    public class ProjectSettingsDialog : QuavitixProjectSettingsDialog
    {
        private readonly QuavitixProject project;
        private readonly ComboBox cbLogLevel = new ComboBox();

        public ProjectSettingsDialog(QuavitixProject project, bool advanced)
        {
            this.project = project;

            Label lLogLevel = new Label();
            lLogLevel.Text = "Log Level:";
            lLogLevel.SetBounds(15, 18, 80, 20);

            this.cbLogLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLogLevel.Items.AddRange(new object[] { LogItem.LogLevel.Notice, LogItem.LogLevel.Debug });
            this.cbLogLevel.SelectedItem = project.LogLevel;
            this.cbLogLevel.SetBounds(100, 15, 150, 22);

            Label lLogLevelHint = new Label();
            lLogLevelHint.Text = "Debug adds the detail of each request to the crawl results.";
            lLogLevelHint.SetBounds(15, 48, 400, 20);

            this.pSettings.Controls.AddRange(new Control[] { lLogLevel, this.cbLogLevel, lLogLevelHint });
            this.bOK.Click += new EventHandler(this.bOK_Click);

            if (advanced)
            {
                this.SetAdvancedProjectSettings();
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // The list holds only LogLevel values, so the selection unboxes straight back to the
            // enum.
            this.project.LogLevel = (LogItem.LogLevel)this.cbLogLevel.SelectedItem;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
