/*
 * Edits one Task Scheduler task through a project list built from the given names and a comment
 * box. SetTask must run before validation, since it stores the task and loads both the project
 * named in its first action's arguments and the task's description. IsValid refuses when no
 * project is chosen. Otherwise it writes the name back as a quoted argument and registers the
 * definition again under the task's own name in the root folder.
 */
using System.Windows.Forms;
using Quavitix.Lib;
using Quavitix.Lib.TaskScheduler;

namespace ObneNex.SchedulerEditor
{
    /// <summary>
    /// Edits a scheduled task: the project it crawls and its comment; OK saves the task.
    /// </summary>
    public class QuavitixSchedWizard : QuavitixDialog
    {
        private readonly ComboBox cbProject = new ComboBox();
        private readonly TextBox tbComment;
        private Task task;

        public QuavitixSchedWizard(string[] projectNames) : base("Scheduled Task", 420, 115)
        {
            this.AddLabel("Project:", 12, 15, 100);
            this.cbProject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProject.Items.AddRange(projectNames);
            this.cbProject.SetBounds(115, 12, 293, 22);
            this.Controls.Add(this.cbProject);

            this.tbComment = this.AddTextBox("Comment:", 42, string.Empty);
        }

        public void SetTask(Task task)
        {
            this.task = task;
            this.Text = "Scheduled Task: " + task.Name;
            // Trimming spaces and then quotes turns an argument such as "Shop" back into the bare
            // name the list holds.
            this.cbProject.SelectedItem = ((ExecAction)task.Definition.Actions[0]).Arguments.Trim().Trim('"');
            this.tbComment.Text = task.Definition.RegistrationInfo.Description;
        }

        protected override bool IsValid()
        {
            if (this.cbProject.SelectedItem == null)
            {
                return this.Refuse("Please choose the project that the task crawls.");
            }

            ((ExecAction)this.task.Definition.Actions[0]).Arguments = "\"" + this.cbProject.SelectedItem + "\"";
            this.task.Definition.RegistrationInfo.Description = this.tbComment.Text.Trim();
            new TaskService().RootFolder.RegisterTaskDefinition(this.task.Name, this.task.Definition);

            return true;
        }
    }
}
