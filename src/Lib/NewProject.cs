/*
 * Asks for the name and Root URL of the project passed in and writes them into that same object
 * only when OK is pressed with a valid name; Project hands the object back.
 */
using System.Windows.Forms;

namespace Quavitix.Lib
{
    /// <summary>
    /// Names a new project, made from the default settings, and sets its Root URL.
    /// </summary>
    public class NewProject : QuavitixDialog
    {
        private readonly QuavitixProject project;
        private readonly TextBox tbName;
        private readonly TextBox tbRootURL;

        public NewProject(QuavitixProject project) : base("New Project", 420, 115)
        {
            this.project = project;
            this.tbName = this.AddTextBox("Project Name:", 12, string.Empty);
            this.tbRootURL = this.AddTextBox("Root URL:", 42, project.RootURL);
        }

        public QuavitixProject Project
        {
            get { return this.project; }
        }

        protected override bool IsValid()
        {
            // Only the name is checked, for characters a file name cannot hold and for being
            // empty; the Root URL may be left empty.
            if (!this.RequireProjectName(this.tbName))
            {
                return false;
            }

            // The project is changed only here, after the checks pass; the RootURL setter marks
            // the project Modified when the URL differs.
            this.project.Name = this.tbName.Text.Trim();
            this.project.RootURL = this.tbRootURL.Text.Trim();

            return true;
        }
    }
}
