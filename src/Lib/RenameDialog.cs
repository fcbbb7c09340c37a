/*
 * Builds a dialog with one labelled text box, empty at first, and reports its trimmed content as
 * NewName. Its validity check is the base dialog's RequireProjectName run on that box.
 */
using System.Windows.Forms;

namespace Quavitix.Lib
{
    /// <summary>
    /// Asks for a new project name.
    /// </summary>
    public class RenameDialog : QuavitixDialog
    {
        private readonly TextBox tbNewName;

        public RenameDialog() : this("Rename Project")
        {
        }

        public RenameDialog(string title) : base(title, 420, 85)
        {
            this.tbNewName = this.AddTextBox("New Name:", 12, string.Empty);
        }

        public string NewName
        {
            get { return this.tbNewName.Text.Trim(); }
        }

        protected override bool IsValid()
        {
            return this.RequireProjectName(this.tbNewName);
        }
    }
}
