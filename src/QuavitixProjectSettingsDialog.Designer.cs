using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ObneNex
{
    public class QuavitixProjectSettingsDialog
        : DevExpress.XtraEditors.XtraForm

    {
        private IContainer components;

        private DevExpress.XtraEditors.LabelControl lDefaultWarning;
        private Panel pBottomButtons;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        protected Panel pSettings;
        protected DevExpress.XtraEditors.SimpleButton bOK;
        private System.Windows.Forms.Label lOkCancelSpacer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuavitixProjectSettingsDialog));
            this.lDefaultWarning = new DevExpress.XtraEditors.LabelControl();
            this.pBottomButtons = new System.Windows.Forms.Panel();
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.lOkCancelSpacer = new System.Windows.Forms.Label();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pSettings = new System.Windows.Forms.Panel();
            this.pBottomButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lDefaultWarning
            // 
            this.lDefaultWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lDefaultWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this.lDefaultWarning.Location = new System.Drawing.Point(0, 0);
            this.lDefaultWarning.Name = "lDefaultWarning";
            this.lDefaultWarning.Padding = new System.Windows.Forms.Padding(15, 15, 15, 0);
            this.lDefaultWarning.Size = new System.Drawing.Size(445, 54);
            this.lDefaultWarning.TabIndex = 0;
            this.lDefaultWarning.Text = resources.GetString("lDefaultWarning.Text");
            // 
            // pBottomButtons
            // 
            this.pBottomButtons.Controls.Add(this.bOK);
            this.pBottomButtons.Controls.Add(this.lOkCancelSpacer);
            this.pBottomButtons.Controls.Add(this.bCancel);
            this.pBottomButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBottomButtons.Location = new System.Drawing.Point(0, 366);
            this.pBottomButtons.Name = "pBottomButtons";
            this.pBottomButtons.Padding = new System.Windows.Forms.Padding(12);
            this.pBottomButtons.Size = new System.Drawing.Size(445, 47);
            this.pBottomButtons.TabIndex = 1;
            // 
            // bOK
            // 
            this.bOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.bOK.Location = new System.Drawing.Point(278, 12);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "OK";
            // 
            // lOkCancelSpacer
            // 
            this.lOkCancelSpacer.Dock = System.Windows.Forms.DockStyle.Right;
            this.lOkCancelSpacer.Location = new System.Drawing.Point(353, 12);
            this.lOkCancelSpacer.Margin = new System.Windows.Forms.Padding(3);
            this.lOkCancelSpacer.Name = "lOkCancelSpacer";
            this.lOkCancelSpacer.Size = new System.Drawing.Size(5, 23);
            this.lOkCancelSpacer.TabIndex = 2;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.bCancel.Location = new System.Drawing.Point(358, 12);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 0;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // pSettings
            // 
            this.pSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSettings.Location = new System.Drawing.Point(0, 54);
            this.pSettings.Name = "pSettings";
            this.pSettings.Padding = new System.Windows.Forms.Padding(15, 15, 15, 3);
            this.pSettings.Size = new System.Drawing.Size(445, 312);
            this.pSettings.TabIndex = 2;
            // 
            // QuavitixProjectSettingsDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(445, 413);
            this.Controls.Add(this.pSettings);
            this.Controls.Add(this.pBottomButtons);
            this.Controls.Add(this.lDefaultWarning);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuavitixProjectSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Default Project Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.QuavitixProjectSettingsDialog_HelpButtonClicked);
            this.pBottomButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected QuavitixProjectSettingsDialog()
        {
            InitializeComponent();
        }

        protected void SetAdvancedProjectSettings()
        {
            Text = "Advanced Project Settings";
            lDefaultWarning.Visible = false;
            Height -= lDefaultWarning.Height;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void QuavitixProjectSettingsDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            SendKeys.Send("{F1}");
        }
    }
}
