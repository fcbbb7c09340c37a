/*
 * Lists project names with check boxes and asks for an existing folder, which Browse can fill in.
 * IsValid requires at least one checked project, a non-empty folder and a folder that exists;
 * ProjectsToExport and ExportFolder then give the choices back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quavitix.Lib
{
    /// <summary>
    /// Chooses the projects to export and the folder to export them to.
    /// </summary>
    public class ProjectExport : QuavitixDialog
    {
        private readonly CheckedListBox clbProjects = new CheckedListBox();
        private readonly TextBox tbFolder;

        public ProjectExport(string[] projects) : base("Export Project Files", 420, 300)
        {
            this.AddLabel("Projects to export:", 12, 12, 396);

            this.clbProjects.SetBounds(12, 34, 396, 170);
            // One click toggles a project's check, instead of one click to select and another to
            // check.
            this.clbProjects.CheckOnClick = true;
            this.clbProjects.Items.AddRange(projects);
            this.Controls.Add(this.clbProjects);

            this.tbFolder = this.AddTextBox("Export Folder:", 215, string.Empty);
            // The box starts at x 115 and is 420 - 127 = 293 wide, ending at 408; 85 narrower it
            // ends at 323, leaving 10 pixels before the Browse button at x 333.
            this.tbFolder.Width -= 85;

            SimpleButton bBrowse = new SimpleButton();
            bBrowse.Text = "Browse...";
            bBrowse.SetBounds(333, 214, 75, 23);
            bBrowse.Click += new EventHandler(this.bBrowse_Click);
            this.Controls.Add(bBrowse);
        }

        public string[] ProjectsToExport
        {
            get { return this.clbProjects.CheckedItems.Cast<string>().ToArray(); }
        }

        public string ExportFolder
        {
            get { return this.tbFolder.Text.Trim(); }
        }

        protected override bool IsValid()
        {
            if (this.clbProjects.CheckedItems.Count == 0)
            {
                return this.Refuse("Please check the projects to export.");
            }

            if (!this.Require(this.tbFolder, "the folder to export to"))
            {
                return false;
            }

            // Refuse always returns false, so this is true only when the folder exists.
            return Directory.Exists(this.ExportFolder) || this.Refuse("The folder " + this.ExportFolder + " does not exist.");
        }

        private void bBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The box changes only when the user confirms a folder.
                    this.tbFolder.Text = dialog.SelectedPath;
                }
            }
        }
    }
}
