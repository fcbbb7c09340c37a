namespace ObneNex.SchedulerEditor
{
    
partial class QuavitixSchedViewer
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
        if( disposing && (components != null) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuavitixSchedViewer));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            this.bClose = new DevExpress.XtraEditors.SimpleButton();
            this.ilvTasks = new Quavitix.Controls.QuavitixListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.cmsTask = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDeleteTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRunTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTaskActive = new System.Windows.Forms.ToolStripMenuItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.blbNewTask = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbEditTask = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbDeleteTask = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbRunNow = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbViewLog = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbRefresh = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmsTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bClose
            // 
            this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Location = new System.Drawing.Point(481, 200);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 4;
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // ilvTasks
            // 
            this.ilvTasks.AllowColumnReorder = false;
            this.ilvTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ilvTasks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ilvTasks.CheckBoxes = false;
            this.ilvTasks.CheckedStrikeout = false;
            this.ilvTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.ilvTasks.Comparer = null;
            this.ilvTasks.ContextMenuStrip = this.cmsTask;
            this.ilvTasks.HideSelection = false;
            this.ilvTasks.Location = new System.Drawing.Point(12, 6);
            this.ilvTasks.MultiSelect = false;
            this.ilvTasks.Name = "ilvTasks";
            this.ilvTasks.NoItemText = "No scheduled tasks";
            this.ilvTasks.SelectedItem = null;
            this.ilvTasks.ShowNoItemText = true;
            this.ilvTasks.Size = new System.Drawing.Size(544, 188);
            this.ilvTasks.TabIndex = 2;
            this.ilvTasks.SelectedIndexChanged += new System.EventHandler(this.ilvTasks_SelectedIndexChanged);
            this.ilvTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ilvTasks_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 125;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Comment";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Next Run";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Last Run";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Status";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Last Result";
            this.columnHeader6.Width = 100;
            // 
            // cmsTask
            // 
            this.cmsTask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeleteTask,
            this.tsmiEditTask,
            this.tsmiRunTask,
            this.tsmiTaskActive});
            this.cmsTask.Name = "cmsTask";
            this.cmsTask.Size = new System.Drawing.Size(151, 92);
            this.cmsTask.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTask_Opening);
            // 
            // tsmiDeleteTask
            // 
            this.tsmiDeleteTask.Name = "tsmiDeleteTask";
            this.tsmiDeleteTask.Size = new System.Drawing.Size(150, 22);
            this.tsmiDeleteTask.Text = "Delete Task";
            this.tsmiDeleteTask.Click += new System.EventHandler(this.tsmiDeleteTask_Click);
            // 
            // tsmiEditTask
            // 
            this.tsmiEditTask.Name = "tsmiEditTask";
            this.tsmiEditTask.Size = new System.Drawing.Size(150, 22);
            this.tsmiEditTask.Text = "Edit Task";
            this.tsmiEditTask.Click += new System.EventHandler(this.tsmiEditTask_Click);
            // 
            // tsmiRunTask
            // 
            this.tsmiRunTask.Name = "tsmiRunTask";
            this.tsmiRunTask.Size = new System.Drawing.Size(150, 22);
            this.tsmiRunTask.Text = "Run Task Now";
            this.tsmiRunTask.Click += new System.EventHandler(this.tsmiRunTask_Click);
            // 
            // tsmiTaskActive
            // 
            this.tsmiTaskActive.Checked = true;
            this.tsmiTaskActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiTaskActive.Name = "tsmiTaskActive";
            this.tsmiTaskActive.Size = new System.Drawing.Size(150, 22);
            this.tsmiTaskActive.Text = "Task Active";
            this.tsmiTaskActive.Click += new System.EventHandler(this.tsmiTaskActive_Click);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barLargeButtonItem1,
            this.blbNewTask,
            this.blbEditTask,
            this.blbDeleteTask,
            this.blbRunNow,
            this.blbViewLog,
            this.blbRefresh});
            this.barManager1.MaxItemId = 7;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.blbNewTask),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbEditTask),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbDeleteTask),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbRunNow, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbViewLog, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbRefresh)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 2";
            // 
            // blbNewTask
            // 
            this.blbNewTask.Caption = "New";
            this.blbNewTask.Id = 1;
            this.blbNewTask.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbNewTask.LargeGlyph")));
            this.blbNewTask.MinSize = new System.Drawing.Size(48, 0);
            this.blbNewTask.Name = "blbNewTask";
            toolTipTitleItem1.Text = "New Scheduled Task";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Add a new Scheduled Task to the Scheduler.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.blbNewTask.SuperTip = superToolTip1;
            this.blbNewTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbNewTask_ItemClick);
            // 
            // blbEditTask
            // 
            this.blbEditTask.Caption = "Edit";
            this.blbEditTask.Enabled = false;
            this.blbEditTask.Id = 2;
            this.blbEditTask.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbEditTask.LargeGlyph")));
            this.blbEditTask.MinSize = new System.Drawing.Size(48, 0);
            this.blbEditTask.Name = "blbEditTask";
            toolTipTitleItem2.Text = "Edit Task";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Edit the settings of the selected Scheduled Task.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.blbEditTask.SuperTip = superToolTip2;
            this.blbEditTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbEditTask_ItemClick);
            // 
            // blbDeleteTask
            // 
            this.blbDeleteTask.Caption = "Delete";
            this.blbDeleteTask.Enabled = false;
            this.blbDeleteTask.Id = 3;
            this.blbDeleteTask.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbDeleteTask.LargeGlyph")));
            this.blbDeleteTask.MinSize = new System.Drawing.Size(48, 0);
            this.blbDeleteTask.Name = "blbDeleteTask";
            toolTipTitleItem3.Text = "Delete Task";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Remove the selected Scheduled Task from the Scheduler.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.blbDeleteTask.SuperTip = superToolTip3;
            this.blbDeleteTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbDeleteTask_ItemClick);
            // 
            // blbRunNow
            // 
            this.blbRunNow.Caption = "Run Now";
            this.blbRunNow.Enabled = false;
            this.blbRunNow.Id = 4;
            this.blbRunNow.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbRunNow.LargeGlyph")));
            this.blbRunNow.MinSize = new System.Drawing.Size(48, 0);
            this.blbRunNow.Name = "blbRunNow";
            toolTipTitleItem4.Text = "Run Scheduled Task Now";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Run the selected Scheduled Task immediately.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.blbRunNow.SuperTip = superToolTip4;
            this.blbRunNow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbRunNow_ItemClick);
            // 
            // blbViewLog
            // 
            this.blbViewLog.Caption = "View Log";
            this.blbViewLog.Id = 5;
            this.blbViewLog.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbViewLog.LargeGlyph")));
            this.blbViewLog.MinSize = new System.Drawing.Size(48, 0);
            this.blbViewLog.Name = "blbViewLog";
            toolTipTitleItem5.Text = "View Scheduler Log";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "View the Scheduler log file.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.blbViewLog.SuperTip = superToolTip5;
            this.blbViewLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbViewLog_ItemClick);
            // 
            // blbRefresh
            // 
            this.blbRefresh.Caption = "Refresh";
            this.blbRefresh.Id = 6;
            this.blbRefresh.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbRefresh.LargeGlyph")));
            this.blbRefresh.MinSize = new System.Drawing.Size(48, 0);
            this.blbRefresh.Name = "blbRefresh";
            toolTipTitleItem6.Text = "Refresh Scheduler";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Refresh the Scheduler status (updates the status of currently running Scheduled T" +
                "asks).";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.blbRefresh.SuperTip = superToolTip6;
            this.blbRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.blbRefresh_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(568, 63);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 298);
            this.barDockControlBottom.Size = new System.Drawing.Size(568, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 63);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 235);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(568, 63);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 235);
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "Test";
            this.barLargeButtonItem1.Id = 0;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bClose);
            this.panel1.Controls.Add(this.ilvTasks);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(568, 235);
            this.panel1.TabIndex = 5;
            // 
            // QuavitixSchedViewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.bClose;
            this.ClientSize = new System.Drawing.Size(568, 298);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuavitixSchedViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "{0} Scheduled Tasks";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.QuavitixSchedViewer_HelpButtonClicked);
            this.cmsTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    #endregion

    private Quavitix.Controls.QuavitixListView ilvTasks;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private DevExpress.XtraEditors.SimpleButton bClose;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarLargeButtonItem blbNewTask;
    private DevExpress.XtraBars.BarLargeButtonItem blbEditTask;
    private DevExpress.XtraBars.BarLargeButtonItem blbDeleteTask;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
    private DevExpress.XtraBars.BarLargeButtonItem blbRunNow;
    private DevExpress.XtraBars.BarLargeButtonItem blbViewLog;
    private DevExpress.XtraBars.BarLargeButtonItem blbRefresh;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.ContextMenuStrip cmsTask;
    private System.Windows.Forms.ToolStripMenuItem tsmiDeleteTask;
    private System.Windows.Forms.ToolStripMenuItem tsmiEditTask;
    private System.Windows.Forms.ToolStripMenuItem tsmiRunTask;
    private System.Windows.Forms.ToolStripMenuItem tsmiTaskActive;
    private System.Windows.Forms.Panel panel1;

}
}
