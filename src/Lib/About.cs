/*
 * Shows the product's name and version with a single OK button. CheckForUpdates, which needs no
 * dialog, downloads a text file, reads its last line as a Version, fills any missing parts with 0,
 * and reports in a message box whether that version is newer than the running one.
 */
using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;

namespace Quavitix.Lib
{
    /// <summary>
    /// Shows the product's name and version; checks for a newer version.
    /// </summary>
    public class About : QuavitixDialog
    {
        public About(QuavitixVersion version) : base("About " + version.ProductName(), 360, 120)
        {
            // The product name gets a larger, 12-point font.
            this.AddLabel(version.ProductName(), 12, 15, 336).Font = new System.Drawing.Font(this.Font.FontFamily, 12F);
            this.AddLabel("Version " + version.Number, 12, 45, 336);
            this.bCancel.Visible = false;
            // Cancel is hidden and OK moves into its place, so the single button sits at the
            // bottom right.
            this.bOK.Left = this.bCancel.Left;
        }

        /// <summary>
        /// Reads the latest version number, the last line at the address in the UpdateURL setting
        /// (relative to the program's folder), and says whether it is newer than the running one.
        /// </summary>
        public static void CheckForUpdates(QuavitixVersion version)
        {
            Version latest;

            try
            {
                // The base folder gets exactly one trailing slash, so a relative UpdateURL
                // resolves inside the program's folder instead of replacing its last segment; an
                // absolute UpdateURL replaces the base entirely.
                Uri address = new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/"), ConfigurationManager.AppSettings["UpdateURL"]);

                using (WebClient client = new WebClient())
                {
                    // Trimmed before splitting, so a trailing newline leaves no empty last line; a
                    // leftover carriage return is removed by the Trim on the next line.
                    string[] lines = client.DownloadString(address).Trim().Split('\n');
                    // Text that is not a version throws FormatException or ArgumentException,
                    // which the catch below reports as an unreachable server.
                    latest = new Version(lines[lines.Length - 1].Trim());
                }
            }
            catch (Exception ex) when (ex is WebException || ex is ArgumentException || ex is FormatException)
            {
                MessageBox.Show("Unable to reach the update server. Please check your Internet connection and try again later.",
                    "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            latest = new Version(latest.Major, latest.Minor, Math.Max(latest.Build, 0), Math.Max(latest.Revision, 0));

            if (latest > version.Number)
            {
                MessageBox.Show(string.Format("A newer version of {0} ({1}) is available. You are running version {2}.", version.ProductName(), latest, version.Number),
                    "Update Available", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(string.Format("You are running the latest version of {0} ({1}).", version.ProductName(), version.Number),
                    "No Update Available", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
