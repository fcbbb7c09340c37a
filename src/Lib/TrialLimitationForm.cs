/*
 * Shows a trial notice in a dialog whose OK button reads Buy Now and whose Cancel reads Close; by
 * default the notice names the product. Buy Now takes the purchase link from an open main window,
 * or keeps a built-in address when none is open, and opens it with URLStarter. If starting a
 * browser fails in any way, the address is shown in a warning instead.
 */
using System;
using System.Windows.Forms;

namespace Quavitix.Lib
{
    /// <summary>
    /// The trial notice: what the trial lacks, Buy Now (opens the buy page) and Close.
    /// </summary>
    public class TrialLimitationForm : QuavitixDialog
    {
        public TrialLimitationForm(QuavitixVersion version)
            : this(version, "Sorry, this feature is not available in the trial version of " + version.ProductName()
                + ". You can purchase the full version by clicking the \"Buy Now\" button below.")
        {
        }

        public TrialLimitationForm(QuavitixVersion version, string message) : base(version.ProductName() + " Trial", 420, 140)
        {
            this.AddLabel(message, 12, 12, 396).Height = 80;
            this.bOK.Text = "Buy Now";
            this.bOK.Click += new EventHandler(this.bBuyNow_Click);
            this.bCancel.Text = "Close";
        }

        private void bBuyNow_Click(object sender, EventArgs e)
        {
            string link = "http://www.sitecrawler.example";

            // With several main windows open, the last one the loop reaches supplies the link.
            foreach (Form form in Application.OpenForms)
            {
                if (form is ObneNex.QuavitixMainForm)
                {
                    link = ((ObneNex.QuavitixMainForm)form).BuyNowLink;
                }
            }

            try
            {
                URLStarter.RunURL(link);
            }
            catch
            {
                MessageBox.Show(this, "Unable to start the default browser. Please visit " + link, "Unable to Launch Browser", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
