/*
 * Shows the project's excluded URLs in a multiline box, one entry a line; URLs gives the edited
 * lines back trimmed, without blank lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Quavitix.Lib
{
    /// <summary>
    /// Edits the pages and folders that a crawl of the project skips, one a line.
    /// </summary>
    public class ExcludeURLDialog : QuavitixDialog
    {
        private readonly TextBox tbURLs = new TextBox();

        public ExcludeURLDialog(QuavitixProject project, QuavitixVersion version, bool hasAdvancedExclude)
            : base("Excluded Pages", 460, 300)
        {
            this.AddLabel("Pages and folders to skip, one a line: a full URL, or a path such as /private/", 12, 12, 436);

            this.tbURLs.Multiline = true;
            this.tbURLs.AcceptsReturn = true;
            this.tbURLs.ScrollBars = ScrollBars.Vertical;
            this.tbURLs.SetBounds(12, 36, 436, 215);
            // Joined with line breaks so that each entry fills one line of the box.
            this.tbURLs.Text = string.Join(Environment.NewLine, project.ExcludedURLs);
            this.Controls.Add(this.tbURLs);
        }

        public List<string> URLs
        {
            get
            {
                // For the lines "  /private/ ", "" and "/tmp", this gives "/private/" and "/tmp";
                // duplicates and order are kept.
                return this.tbURLs.Lines.Select(line => line.Trim()).Where(line => line.Length > 0).ToList();
            }
        }
    }
}
