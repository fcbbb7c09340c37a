/*
 * Edits the project's password pages in a three-column grid filled from the project, and the
 * cookie setting in a check box. IsValid refuses any row with a user name or password but no URL;
 * Passwords then reads back the trimmed rows that have a URL.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quavitix.Lib
{
    /// <summary>
    /// Edits the user names and passwords sent to the pages under each URL, and whether cookies
    /// are kept between pages.
    /// </summary>
    public class PasswordPageDialog : QuavitixDialog
    {
        private readonly DataGridView dgvPasswords = new DataGridView();
        private readonly CheckBox cbCookieCatcher = new CheckBox();

        public PasswordPageDialog(QuavitixProject project, QuavitixVersion version)
            : base("Passwords & Forms", 520, 300)
        {
            this.AddLabel("Pages under each URL are requested with its user name and password.", 12, 12, 496);

            this.dgvPasswords.SetBounds(12, 36, 496, 180);
            this.dgvPasswords.Columns.Add("URL", "URL");
            this.dgvPasswords.Columns.Add("User", "User Name");
            this.dgvPasswords.Columns.Add("Password", "Password");
            this.dgvPasswords.Columns[0].Width = 240;
            this.Controls.Add(this.dgvPasswords);

            foreach (PasswordPage page in project.Passwords)
            {
                // Values go in column order: URL, user name, password.
                this.dgvPasswords.Rows.Add(page.URL, page.User, page.Password);
            }

            this.cbCookieCatcher.Text = "Keep cookies between pages (for sites that log in with a form)";
            this.cbCookieCatcher.SetBounds(12, 225, 496, 22);
            this.cbCookieCatcher.Checked = project.UseCookieCatcher;
            this.Controls.Add(this.cbCookieCatcher);
        }

        public List<PasswordPage> Passwords
        {
            get
            {
                List<PasswordPage> passwords = new List<PasswordPage>();

                foreach (DataGridViewRow row in this.dgvPasswords.Rows)
                {
                    // Skips the grid's empty new-row placeholder and any row without a URL;
                    // IsValid has already refused those that held a user name or password.
                    if (!row.IsNewRow && Cell(row, 0).Length > 0)
                    {
                        passwords.Add(new PasswordPage { URL = Cell(row, 0), User = Cell(row, 1), Password = Cell(row, 2) });
                    }
                }

                return passwords;
            }
        }

        public bool UseCookieCatcher
        {
            get { return this.cbCookieCatcher.Checked; }
        }

        protected override bool IsValid()
        {
            // Commits the cell being typed in, so its text counts in the checks below.
            this.dgvPasswords.EndEdit();

            foreach (DataGridViewRow row in this.dgvPasswords.Rows)
            {
                // A row with no URL and user name "bob" is refused; a fully blank row passes and
                // Passwords drops it.
                if (!row.IsNewRow && Cell(row, 0).Length == 0 && (Cell(row, 1).Length > 0 || Cell(row, 2).Length > 0))
                {
                    return this.Refuse("Please enter the URL of each user name and password.");
                }
            }

            return true;
        }

        private static string Cell(DataGridViewRow row, int column)
        {
            // An empty cell's Value is null and reads as an empty string.
            return ((string)row.Cells[column].Value ?? string.Empty).Trim();
        }
    }
}
