/*
 * Gives a text box a grey prompt while it is empty and unfocused, by writing NoTextText into the
 * base Text and flagging it in showingNoText. The overridden Text getter hides the prompt from
 * callers, and OnTextChanged compares against lastText, so putting the prompt in or taking it out
 * raises no TextChanged. Entering the box removes the prompt; leaving puts it back when Text is
 * empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quavitix.Controls
{
    /// <summary>
    /// A text box that shows NoTextText greyed while it is empty and not focused. Text stays ""
    /// then, and TextChanged is raised only when Text itself changes.
    /// </summary>
    public class QuavitixSpecialTextBox : TextBox
    {
        private string noTextText = string.Empty;
        private bool showingNoText;
        private string lastText = string.Empty;

        public string NoTextText
        {
            get { return this.noTextText; }
            set
            {
                this.noTextText = value;
                this.ShowNoText(this.Text.Length == 0 && !this.Focused);
            }
        }

        public override string Text
        {
            // While the prompt is showing, callers read an empty string instead of the prompt.
            get { return this.showingNoText ? string.Empty : base.Text; }
            set
            {
                // Cleared before base.Text is set, so that OnTextChanged, which reads this.Text,
                // sees the new value instead of the empty string the getter returns while the flag
                // is on.
                this.showingNoText = false;
                base.Text = value;
                this.ShowNoText(string.IsNullOrEmpty(value) && !this.Focused);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            this.ShowNoText(false);
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.ShowNoText(this.Text.Length == 0);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Swapping the prompt in keeps Text at "", equal to lastText, so no event is raised;
            // only a real edit moves Text away from lastText.
            if (this.Text != this.lastText)
            {
                this.lastText = this.Text;
                base.OnTextChanged(e);
            }
        }

        private void ShowNoText(bool show)
        {
            if (show)
            {
                // Set before writing the prompt, so the OnTextChanged that write causes reads Text
                // as "".
                this.showingNoText = true;
                base.Text = this.noTextText;
                this.ForeColor = SystemColors.GrayText;
            }
            else
            {
                if (this.showingNoText)
                {
                    this.showingNoText = false;
                    base.Text = string.Empty;
                }

                // Always returns the box to the normal text colour when the prompt is not wanted,
                // even if it was not showing.
                this.ForeColor = SystemColors.WindowText;
            }
        }
    }
}
