using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quavitix.Lib
{
    /// <summary>
    /// A fixed dialog with OK and Cancel at the bottom right, after its fields in the tab order;
    /// OK closes it only when IsValid.
    /// </summary>
    public class QuavitixDialog : XtraForm
    {
        protected readonly SimpleButton bOK = new SimpleButton();
        protected readonly SimpleButton bCancel = new SimpleButton();

        protected QuavitixDialog(string title, int width, int height)
        {
            this.Text = title;
            this.ClientSize = new Size(width, height);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;

            this.bOK.Text = "OK";
            this.bOK.TabIndex = 100;
            this.bOK.SetBounds(width - 168, height - 35, 75, 23);
            this.bOK.Click += new EventHandler(this.bOK_Click);

            this.bCancel.Text = "Cancel";
            this.bCancel.TabIndex = 101;
            this.bCancel.SetBounds(width - 87, height - 35, 75, 23);
            this.bCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
        }

        /// <summary>
        /// Adds a label and, beside it, a text box holding text.
        /// </summary>
        protected TextBox AddTextBox(string label, int top, string text)
        {
            this.AddLabel(label, 12, top + 3, 100);

            TextBox box = new TextBox();
            box.SetBounds(115, top, this.ClientSize.Width - 127, 22);
            box.Text = text;
            this.Controls.Add(box);

            return box;
        }

        protected Label AddLabel(string text, int left, int top, int width)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(left, top, width, 20);
            this.Controls.Add(label);

            return label;
        }

        /// <summary>
        /// False, after saying so, when the box is empty.
        /// </summary>
        protected bool Require(TextBox box, string what)
        {
            if (box.Text.Trim().Length == 0)
            {
                box.Focus();
                return this.Refuse("Please enter " + what + ".");
            }

            return true;
        }

        /// <summary>
        /// False, after saying so, when the box holds no project name or one that cannot be a file name.
        /// </summary>
        protected bool RequireProjectName(TextBox box)
        {
            if (box.Text.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0)
            {
                return this.Refuse("A project name cannot contain any of \\ / : * ? \" < > |");
            }

            return this.Require(box, "a project name");
        }

        /// <summary>
        /// Says why the input is refused; returns false.
        /// </summary>
        protected bool Refuse(string message)
        {
            MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        protected virtual bool IsValid()
        {
            return true;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            if (this.IsValid())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
