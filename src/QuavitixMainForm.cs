/*
 * Main window of a site-crawling desktop app. It lists saved project files from a project
 * directory and loads the selected one into currentProject. Changes are written back on save,
 * rename, new, import and export. Go copies the Root URL from the text box, validates it, locks
 * the editing controls through WorkerStarted, and runs a QuavitixCrawler on a background thread.
 * Log, ShowCritialCrawlerError, WorkerFinished and the one-second duration timer each re-invoke
 * themselves on the UI thread when called from another thread. Window bounds are restored from
 * quavitixConfig in OnLoad and saved in FormClosed; directories, help file and log view are
 * virtual members that throw or return null here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Timers;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

using Quavitix.Controls;
using Quavitix.Crawler;
using Quavitix.Lib;

using Ionic.Zip;

namespace ObneNex
{
    public partial class QuavitixMainForm : XtraForm
    {
        #region Delegates

        /// <summary>
        /// These four delegate types match the signatures of Log, ShowCritialCrawlerError,
        /// WorkerFinished and tDuration_Elapsed. Each of those methods can then pass itself to
        /// Control.Invoke and rerun on the UI thread when it is entered from a worker or timer
        /// thread.
        /// </summary>
        private delegate void LogDelegate(string message, LogItem.LogLevel logLevel, LogItem.LogType logType);
        private delegate void ShowCritialCrawlerErrorDelegate(Exception ex);
        private delegate void WorkerFinishedDelegate();
        private delegate void tDuration_ElapsedDelegate(object sender, ElapsedEventArgs e);

        #endregion Delegates

        #region Attributes

        /// <summary>
        /// File name, without extension, of the default-settings project under CommonAPPDir.
        /// GetNewProject reads it and bEditMasterProject_Click writes it, so both must build the
        /// path the same way.
        /// </summary>
        protected const string PROJ_DEFAULT = "Default";
        /// <summary>
        /// Joins directory and file name by plain string concatenation in most path building here;
        /// the import and export code uses Path.Combine instead.
        /// </summary>
        protected const char PATH_SEPERATOR = '\\';
        /// <summary>
        /// Caps the project count in three places: LoadProjects stops listing at this many files,
        /// NewProj_Click refuses at this count, and import stops before each file once reached.
        /// With 2 and five files on disk, only the first two returned by GetFiles are listed.
        /// </summary>
        private const int DEMO_PROJ_LIMIT = 2;

        /// <summary>
        /// Project whose settings the UI shows and edits. It is replaced by SelectedProjectChanged
        /// and NewProj_Click, and nulled by DeleteProject. Most handlers dereference it without a
        /// null check, so LoadProjects must have selected a list entry (which loads it) before they
        /// run.
        /// </summary>
        protected QuavitixProject currentProject;
        /// <summary>
        /// Holds saved window bounds and state. Nothing in this class assigns it, yet RestoreWindow
        /// dereferences it from OnLoad, so it has to be set before the form loads.
        /// </summary>
        protected QuavitixConfig quavitixConfig;
        protected QuavitixVersion version;
        /// <summary>
        /// Created anew on every Go. bStop is enabled only by WorkerStarted, and bGo_Click assigns
        /// the crawler before returning to the message loop, so bStop_Click finds it set.
        /// </summary>
        protected QuavitixCrawler crawler;

        /// <summary>
        /// Passed straight to ExcludeURLDialog; nothing here sets it, so it stays false unless a
        /// derived form changes it.
        /// </summary>
        protected bool hasAdvancedExclude;

        /// <summary>
        /// When false, CheckModifiedProject skips its save prompt and returns true, and Quit_Click
        /// closes without asking.
        /// </summary>
        protected bool interactive = true;

        /// <summary>
        /// Set by WorkerStarted; tDuration_Elapsed subtracts it from the current time to show the
        /// elapsed crawl time.
        /// </summary>
        DateTime workerStartTime;

        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, which
        /// is why tDuration_Elapsed marshals with Invoke.
        /// </summary>
        private System.Timers.Timer tDuration;

        #endregion Attributes

        #region Constructor

        public QuavitixMainForm()
        {
            InitializeComponent();

            // Initialize Timer
            this.tDuration = new System.Timers.Timer();
            // Elapsed fires every Interval once Start is called in WorkerStarted, until
            // WorkerFinished stops it.
            this.tDuration.Elapsed += new ElapsedEventHandler(tDuration_Elapsed);
            // 1000 ms, so the elapsed-time caption advances once per second.
            this.tDuration.Interval = 1000;

            // Built once so Log can hand the same delegate to Invoke on every cross-thread call.
            this.myLogDelegate = new LogDelegate(Log);            

            // Bonus skins must be registered before the loop below enumerates
            // SkinManager.Default.Skins, or they would not get menu entries.
            DevExpress.UserSkins.BonusSkins.Register();
            defaultLookAndFeel1.LookAndFeel.SkinName = "Seven";

            // The bar manager is initialized here, before the loop adds new check items to it and
            // links them into bsiSkin.
            barManager1.ForceInitialize();

            var first = true;

            foreach (SkinContainer skin in SkinManager.Default.Skins)
            {
                DevExpress.XtraBars.BarCheckItem chkSkin = new DevExpress.XtraBars.BarCheckItem(barManager1, false);
                chkSkin.Caption = skin.SkinName;

                // The second argument starts a new group, so only the first skin gets a separator,
                // splitting the skin list from bciThemeWindowFrame.
                bsiSkin.ItemLinks.Add(chkSkin, first);

                first = false;
                chkSkin.ItemClick += ProcessSelectedSkin;

                // Pre-checks the entry whose name matches the skin set just above, "Seven".
                if(skin.SkinName == this.defaultLookAndFeel1.LookAndFeel.SkinName)
                {
                    chkSkin.Checked = true;
                }
            }

            SkinManager.EnableFormSkinsIfNotVista();
            LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
            // The frame toggle shows whatever SkinManager.AllowFormSkins ends up as after the call
            // above.
            bciThemeWindowFrame.Checked = SkinManager.AllowFormSkins;

            //Now that the Windows like FormSkins are working correctly no need to show the toggle.
            this.bsiSkin.Visibility = BarItemVisibility.Never;

            // Empty text lets the text box show its NoTextText placeholder.
            this.tbURL.Text = string.Empty;
        }

        private void ProcessSelectedSkin(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BarCheckItem chkSkin = (BarCheckItem)e.Item;

            // Acts like a radio group: every skin entry is unchecked before the clicked one is
            // checked. The theme-frame toggle lives in the same submenu but is an independent
            // setting, so it is skipped.
            foreach (BarCheckItemLink link in bsiSkin.ItemLinks)
            {
                //Make sure that bciThemeWindowFrame's state is not changed.
                if (link.Item != bciThemeWindowFrame)
                {
                    ((BarCheckItem)link.Item).Checked = false;
                }
            }

            chkSkin.Checked = true;

            // The caption was set from SkinContainer.SkinName in the constructor, so it can be
            // used as the skin name directly.
            defaultLookAndFeel1.LookAndFeel.SkinName = chkSkin.Caption;
            LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
        }

        private void bciThemeWindowFrame_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Turns skinned window frames on or off to match the toggle, then forces a repaint
            // with the default look and feel.
            if (((BarCheckItem)e.Item).Checked)
            {
                SkinManager.EnableFormSkins();
            }
            else
            {
                SkinManager.DisableFormSkins();
            }

            LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer, RestoreWindow would dereference quavitixConfig, which is not set
            // there.
            if (this.DesignMode)
                return;

            // Removes the Help link and re-adds it at the end, so it sits after any links present
            // on bar1 at load time. The break matters: the collection changes, so enumeration must
            // not continue.
            foreach (BarItemLink container in bar1.ItemLinks)
            {
                if (container.Item == this.blbHelp)
                {
                    bar1.ItemLinks.Remove(container);
                    break;
                }
            }

            // Inserting at Count appends the link as the last one on the bar.
            bar1.ItemLinks.Insert(bar1.ItemLinks.Count, this.blbHelp);

            RestoreWindow();
        }

        /// <summary>
        /// Virtual address opened by bBuyNow_Click; derived forms can return their own.
        /// </summary>
        public virtual string BuyNowLink
        {
            get
            {
                return "http://www.sitecrawler.example";
            }
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Shows or hides both the Project-menu entry and the toolbar button for reports; the
        /// backing field starts true.
        /// </summary>
        public bool HasExport
        {
            get { return hasExport; }
            set
            {
                hasExport = value;

                if (value)
                {
                    this.cbbiExport.Visibility = BarItemVisibility.Always;
                    this.bExport.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    this.cbbiExport.Visibility = BarItemVisibility.Never;
                    this.bExport.Visibility = BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// Same pattern for the excluded-pages menu entry and toolbar button; hasExclude starts
        /// true.
        /// </summary>
        public bool HasExclude
        {
            get { return hasExclude; }
            set
            {
                hasExclude = value;

                if (hasExclude)
                {
                    this.blbExcludedPages.Visibility = BarItemVisibility.Always;
                    this.bbiExclude.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    this.blbExcludedPages.Visibility = BarItemVisibility.Never;
                    this.bbiExclude.Visibility = BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// Same pattern for the passwords-and-forms menu entry and toolbar button; hasPassword
        /// starts true.
        /// </summary>
        public bool HasPassword
        {
            get { return hasPassword; }
            set
            {
                hasPassword = value;

                if (hasPassword)
                {
                    this.blbPasswords.Visibility = BarItemVisibility.Always;
                    this.bbiPasswordsAndForms.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    this.blbPasswords.Visibility = BarItemVisibility.Never;
                    this.bbiPasswordsAndForms.Visibility = BarItemVisibility.Never;
                }
            }
        }
        /// <summary>
        /// Has no backing field: the getter reads the menu item's visibility, so the property and
        /// the menu cannot disagree.
        /// </summary>
        public bool HasScheduler
        {
            get
            {
                return this.cbbiScheduler.Visibility == BarItemVisibility.Always;
            }
            set
            {
                if (value)
                {
                    this.cbbiScheduler.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    this.cbbiScheduler.Visibility = BarItemVisibility.Never;
                }
            }
        }

        #endregion Properties

        #region Designer Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        { 
            // Designer disposal of the components container that owns the timers, tooltips and bar
            // manager created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);        
        }

        /// <summary>
        /// Designer layout. bar2 is the main menu, bar1 the large-button toolbar and bar3 the
        /// status bar with lStatus, the marquee pbRunning, bsiTimer and Clear. Toolbar buttons and
        /// menu entries often share one handler: bNew and msiNewProject both go to NewProj_Click.
        /// bGo2.Click calls bGo_Click directly, while bGo goes through bGo_ItemClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuavitixMainForm));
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
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            this.cmProjectMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.miRename = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteProject = new System.Windows.Forms.ToolStripMenuItem();
            this.ttButtons = new System.Windows.Forms.ToolTip(this.components);
            this.ofdImportProjects = new System.Windows.Forms.OpenFileDialog();
            this.panel2 = new System.Windows.Forms.Panel();
            this.scMainContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.scSettingsAndProjects = new DevExpress.XtraEditors.SplitContainerControl();
            this.lbProjects = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gbProjectSettings = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.bGo2 = new DevExpress.XtraEditors.SimpleButton();
            this.tbURL = new Quavitix.Controls.QuavitixSpecialTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbResults = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.miFileMenu = new DevExpress.XtraBars.BarSubItem();
            this.msiNewProject = new DevExpress.XtraBars.BarButtonItem();
            this.msiSaveProject = new DevExpress.XtraBars.BarButtonItem();
            this.msiSaveProjectAs = new DevExpress.XtraBars.BarButtonItem();
            this.msiDeleteCurrentProject = new DevExpress.XtraBars.BarButtonItem();
            this.msiImportProjectFile = new DevExpress.XtraBars.BarButtonItem();
            this.msiExportProjectFile = new DevExpress.XtraBars.BarButtonItem();
            this.msiExit = new DevExpress.XtraBars.BarButtonItem();
            this.miProjectMenu = new DevExpress.XtraBars.BarSubItem();
            this.cbbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAdvancedProjectSettings = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPasswordsAndForms = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExclude = new DevExpress.XtraBars.BarButtonItem();
            this.miSettingsMenu = new DevExpress.XtraBars.BarSubItem();
            this.cbbiDefaultProjectSettings = new DevExpress.XtraBars.BarButtonItem();
            this.cbbiScheduler = new DevExpress.XtraBars.BarButtonItem();
            this.bsiSkin = new DevExpress.XtraBars.BarSubItem();
            this.bciThemeWindowFrame = new DevExpress.XtraBars.BarCheckItem();
            this.miHelpMenu = new DevExpress.XtraBars.BarSubItem();
            this.bbiUserManual = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAbout = new DevExpress.XtraBars.BarButtonItem();
            this.cbbiBuyNow = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCheckForUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bNew = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bSave = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bAdvancedProjectSettings = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbExcludedPages = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbPasswords = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bGo = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bStop = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bExport = new DevExpress.XtraBars.BarLargeButtonItem();
            this.blbHelp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.lStatus = new DevExpress.XtraBars.BarStaticItem();
            this.pbRunning = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.bsiTimer = new DevExpress.XtraBars.BarStaticItem();
            this.bbiClear = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiSkin = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.cmProjectMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMainContainer)).BeginInit();
            this.scMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSettingsAndProjects)).BeginInit();
            this.scSettingsAndProjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbProjectSettings)).BeginInit();
            this.gbProjectSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbResults)).BeginInit();
            this.gbResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            this.SuspendLayout();
            // 
            // cmProjectMenu
            // 
            this.cmProjectMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewProject,
            this.miRename,
            this.miDeleteProject});
            this.cmProjectMenu.Name = "cmProjectMenu";
            this.cmProjectMenu.Size = new System.Drawing.Size(201, 70);
            // 
            // miNewProject
            // 
            this.miNewProject.Image = global::ObneNex.Properties.Resources.filenew1;
            this.miNewProject.Name = "miNewProject";
            this.miNewProject.Size = new System.Drawing.Size(200, 22);
            this.miNewProject.Text = "New Project";
            this.miNewProject.Click += new System.EventHandler(this.miNewProject_Click);
            // 
            // miRename
            // 
            this.miRename.Image = global::ObneNex.Properties.Resources.filesaveas;
            this.miRename.Name = "miRename";
            this.miRename.Size = new System.Drawing.Size(200, 22);
            this.miRename.Text = "Rename Current Project";
            this.miRename.Click += new System.EventHandler(this.miRename_Click);
            // 
            // miDeleteProject
            // 
            this.miDeleteProject.Image = global::ObneNex.Properties.Resources.Trash;
            this.miDeleteProject.Name = "miDeleteProject";
            this.miDeleteProject.Size = new System.Drawing.Size(200, 22);
            this.miDeleteProject.Text = "Delete Current Project";
            this.miDeleteProject.Click += new System.EventHandler(this.miDeleteProject_Click);
            // 
            // ofdImportProjects
            // 
            this.ofdImportProjects.Filter = "Quavitix Projects (*.proj, *.projx)|*.proj; *.projx|All Files (*.*)|*.*";
            this.ofdImportProjects.Multiselect = true;
            this.ofdImportProjects.Title = "Select Project Files to Import";
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.scMainContainer);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new System.Drawing.Point(0, 83);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(768, 573);
            this.panel2.TabIndex = 22;
            // 
            // scMainContainer
            // 
            this.scMainContainer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.scMainContainer.Appearance.Options.UseBackColor = true;
            this.scMainContainer.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.scMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMainContainer.Horizontal = false;
            this.scMainContainer.Location = new System.Drawing.Point(0, 0);
            this.scMainContainer.Name = "scMainContainer";
            this.scMainContainer.Panel1.Controls.Add(this.scSettingsAndProjects);
            this.scMainContainer.Panel1.Padding = new System.Windows.Forms.Padding(3);
            this.scMainContainer.Panel2.Controls.Add(this.gbResults);
            this.scMainContainer.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.scMainContainer.Size = new System.Drawing.Size(768, 573);
            this.scMainContainer.SplitterPosition = 264;
            this.scMainContainer.TabIndex = 36;
            // 
            // scSettingsAndProjects
            // 
            this.scSettingsAndProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSettingsAndProjects.Location = new System.Drawing.Point(3, 3);
            this.scSettingsAndProjects.Name = "scSettingsAndProjects";
            this.scSettingsAndProjects.Panel1.Controls.Add(this.lbProjects);
            this.scSettingsAndProjects.Panel1.Controls.Add(this.labelControl1);
            this.scSettingsAndProjects.Panel1.MinSize = 200;
            this.scSettingsAndProjects.Panel2.Controls.Add(this.gbProjectSettings);
            this.scSettingsAndProjects.Panel2.MinSize = 400;
            this.scSettingsAndProjects.Size = new System.Drawing.Size(762, 258);
            this.scSettingsAndProjects.SplitterPosition = 198;
            this.scSettingsAndProjects.TabIndex = 62;
            // 
            // lbProjects
            // 
            this.lbProjects.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbProjects.Appearance.Options.UseFont = true;
            this.lbProjects.ContextMenuStrip = this.cmProjectMenu;
            this.lbProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbProjects.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.lbProjects.ItemHeight = 16;
            this.lbProjects.Location = new System.Drawing.Point(0, 24);
            this.lbProjects.Margin = new System.Windows.Forms.Padding(0);
            this.lbProjects.Name = "lbProjects";
            this.lbProjects.Size = new System.Drawing.Size(200, 234);
            this.lbProjects.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.lbProjects.TabIndex = 10;
            this.lbProjects.DoubleClick += new System.EventHandler(this.lbProjects_DoubleClick);
            this.lbProjects.SelectedIndexChanged += new System.EventHandler(this.lbProjects_SelectedIndexChanged);
            this.lbProjects.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbProjects_KeyDown);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.labelControl1.Size = new System.Drawing.Size(200, 24);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "Saved Projects";
            // 
            // gbProjectSettings
            // 
            this.gbProjectSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gbProjectSettings.Controls.Add(this.labelControl2);
            this.gbProjectSettings.Controls.Add(this.bGo2);
            this.gbProjectSettings.Controls.Add(this.tbURL);
            this.gbProjectSettings.Controls.Add(this.label1);
            this.gbProjectSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProjectSettings.Location = new System.Drawing.Point(0, 0);
            this.gbProjectSettings.Name = "gbProjectSettings";
            this.gbProjectSettings.Size = new System.Drawing.Size(557, 258);
            this.gbProjectSettings.TabIndex = 32;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(3);
            this.labelControl2.Size = new System.Drawing.Size(557, 27);
            this.labelControl2.TabIndex = 17;
            this.labelControl2.Text = "Project Settings";
            // 
            // bGo2
            // 
            this.bGo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bGo2.Image = ((System.Drawing.Image)(resources.GetObject("bGo2.Image")));
            this.bGo2.Location = new System.Drawing.Point(497, 29);
            this.bGo2.Name = "bGo2";
            this.bGo2.Size = new System.Drawing.Size(48, 23);
            this.bGo2.TabIndex = 12;
            this.bGo2.Text = "Go";
            this.bGo2.Click += new System.EventHandler(this.bGo_Click);
            // 
            // tbURL
            // 
            this.tbURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbURL.ForeColor = System.Drawing.Color.Silver;
            this.tbURL.Location = new System.Drawing.Point(75, 30);
            this.tbURL.Name = "tbURL";
            this.tbURL.NoTextText = "Type your URL here";
            this.tbURL.Size = new System.Drawing.Size(417, 22);
            this.tbURL.TabIndex = 11;
            this.tbURL.TextChanged += new System.EventHandler(this.tbURL_TextChanged);
            this.tbURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbURL_KeyDown);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 26);
            this.label1.TabIndex = 1;
            this.label1.Text = "Root URL:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbResults
            // 
            this.gbResults.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gbResults.Controls.Add(this.labelControl3);
            this.gbResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbResults.Location = new System.Drawing.Point(3, 3);
            this.gbResults.Name = "gbResults";
            this.gbResults.Padding = new System.Windows.Forms.Padding(3);
            this.gbResults.Size = new System.Drawing.Size(762, 298);
            this.gbResults.TabIndex = 31;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl3.LineVisible = true;
            this.labelControl3.Location = new System.Drawing.Point(3, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Padding = new System.Windows.Forms.Padding(3);
            this.labelControl3.Size = new System.Drawing.Size(756, 22);
            this.labelControl3.TabIndex = 62;
            this.labelControl3.Text = "Crawl Results";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar1,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.miFileMenu,
            this.miProjectMenu,
            this.miSettingsMenu,
            this.miHelpMenu,
            this.bNew,
            this.bSave,
            this.bbiClear,
            this.lStatus,
            this.pbRunning,
            this.bAdvancedProjectSettings,
            this.cbbiExport,
            this.bbiAdvancedProjectSettings,
            this.cbbiDefaultProjectSettings,
            this.cbbiScheduler,
            this.bbiUserManual,
            this.bbiAbout,
            this.msiNewProject,
            this.msiSaveProject,
            this.msiSaveProjectAs,
            this.msiDeleteCurrentProject,
            this.msiImportProjectFile,
            this.msiExportProjectFile,
            this.msiExit,
            this.bGo,
            this.bStop,
            this.bExport,
            this.bbiPasswordsAndForms,
            this.cbbiBuyNow,
            this.bbiExclude,
            this.blbExcludedPages,
            this.blbPasswords,
            this.blbHelp,
            this.bbiCheckForUpdates,
            this.bsiTimer,
            this.bbiSkin,
            this.bsiSkin,
            this.barButtonItem1,
            this.bciThemeWindowFrame,
            this.barButtonItem2,
            this.barCheckItem1});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 55;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemMarqueeProgressBar1,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miFileMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.miProjectMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.miSettingsMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.miHelpMenu)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // miFileMenu
            // 
            this.miFileMenu.Caption = "File";
            this.miFileMenu.Id = 0;
            this.miFileMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.msiNewProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.msiSaveProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.msiSaveProjectAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.msiDeleteCurrentProject, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.msiImportProjectFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.msiExportProjectFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.msiExit, true)});
            this.miFileMenu.Name = "miFileMenu";
            // 
            // msiNewProject
            // 
            this.msiNewProject.Caption = "New Project";
            this.msiNewProject.Glyph = global::ObneNex.Properties.Resources.filenew1;
            this.msiNewProject.Id = 20;
            this.msiNewProject.ImageIndex = 0;
            this.msiNewProject.Name = "msiNewProject";
            this.msiNewProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NewProj_Click);
            // 
            // msiSaveProject
            // 
            this.msiSaveProject.Caption = "Save Project";
            this.msiSaveProject.Glyph = ((System.Drawing.Image)(resources.GetObject("msiSaveProject.Glyph")));
            this.msiSaveProject.Id = 21;
            this.msiSaveProject.ImageIndex = 2;
            this.msiSaveProject.Name = "msiSaveProject";
            this.msiSaveProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Save_Click);
            // 
            // msiSaveProjectAs
            // 
            this.msiSaveProjectAs.Caption = "Save Project As...";
            this.msiSaveProjectAs.Glyph = ((System.Drawing.Image)(resources.GetObject("msiSaveProjectAs.Glyph")));
            this.msiSaveProjectAs.Id = 22;
            this.msiSaveProjectAs.Name = "msiSaveProjectAs";
            this.msiSaveProjectAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveAs_Click);
            // 
            // msiDeleteCurrentProject
            // 
            this.msiDeleteCurrentProject.Caption = "Delete Current Project";
            this.msiDeleteCurrentProject.Glyph = global::ObneNex.Properties.Resources.Trash;
            this.msiDeleteCurrentProject.Id = 25;
            this.msiDeleteCurrentProject.Name = "msiDeleteCurrentProject";
            this.msiDeleteCurrentProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bDeleteProject_Click);
            // 
            // msiImportProjectFile
            // 
            this.msiImportProjectFile.Caption = "Import Project Files";
            this.msiImportProjectFile.Id = 26;
            this.msiImportProjectFile.Name = "msiImportProjectFile";
            this.msiImportProjectFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bImportProjects_Click);
            // 
            // msiExportProjectFile
            // 
            this.msiExportProjectFile.Caption = "Export Project Files";
            this.msiExportProjectFile.Id = 27;
            this.msiExportProjectFile.Name = "msiExportProjectFile";
            this.msiExportProjectFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bExportProjects_Click);
            // 
            // msiExit
            // 
            this.msiExit.Caption = "Exit";
            this.msiExit.Glyph = ((System.Drawing.Image)(resources.GetObject("msiExit.Glyph")));
            this.msiExit.Id = 28;
            this.msiExit.Name = "msiExit";
            this.msiExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Quit_Click);
            // 
            // miProjectMenu
            // 
            this.miProjectMenu.Caption = "Project";
            this.miProjectMenu.Id = 1;
            this.miProjectMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cbbiExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAdvancedProjectSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPasswordsAndForms),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExclude)});
            this.miProjectMenu.Name = "miProjectMenu";
            // 
            // cbbiExport
            // 
            this.cbbiExport.Caption = "Generate Report";
            this.cbbiExport.Glyph = ((System.Drawing.Image)(resources.GetObject("cbbiExport.Glyph")));
            this.cbbiExport.Id = 14;
            this.cbbiExport.Name = "cbbiExport";
            this.cbbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bExport_Click);
            // 
            // bbiAdvancedProjectSettings
            // 
            this.bbiAdvancedProjectSettings.Caption = "Advanced Project Settings";
            this.bbiAdvancedProjectSettings.Glyph = ((System.Drawing.Image)(resources.GetObject("bbiAdvancedProjectSettings.Glyph")));
            this.bbiAdvancedProjectSettings.Id = 15;
            this.bbiAdvancedProjectSettings.Name = "bbiAdvancedProjectSettings";
            this.bbiAdvancedProjectSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bAdvancedProjectSettings_Click);
            // 
            // bbiPasswordsAndForms
            // 
            this.bbiPasswordsAndForms.Caption = "Passwords && Forms";
            this.bbiPasswordsAndForms.Glyph = ((System.Drawing.Image)(resources.GetObject("bbiPasswordsAndForms.Glyph")));
            this.bbiPasswordsAndForms.Id = 32;
            this.bbiPasswordsAndForms.Name = "bbiPasswordsAndForms";
            this.bbiPasswordsAndForms.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bPasswordPages_Click);
            // 
            // bbiExclude
            // 
            this.bbiExclude.Caption = "Edit Excluded Pages";
            this.bbiExclude.Glyph = ((System.Drawing.Image)(resources.GetObject("bbiExclude.Glyph")));
            this.bbiExclude.Id = 37;
            this.bbiExclude.Name = "bbiExclude";
            this.bbiExclude.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bEditExclude_Click);
            // 
            // miSettingsMenu
            // 
            this.miSettingsMenu.Caption = "Settings";
            this.miSettingsMenu.Id = 2;
            this.miSettingsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cbbiDefaultProjectSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbbiScheduler, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiSkin)});
            this.miSettingsMenu.Name = "miSettingsMenu";
            // 
            // cbbiDefaultProjectSettings
            // 
            this.cbbiDefaultProjectSettings.Caption = "Default Project Settings";
            this.cbbiDefaultProjectSettings.Glyph = ((System.Drawing.Image)(resources.GetObject("cbbiDefaultProjectSettings.Glyph")));
            this.cbbiDefaultProjectSettings.Id = 16;
            this.cbbiDefaultProjectSettings.ImageIndex = 4;
            this.cbbiDefaultProjectSettings.Name = "cbbiDefaultProjectSettings";
            this.cbbiDefaultProjectSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bEditMasterProject_Click);
            // 
            // cbbiScheduler
            // 
            this.cbbiScheduler.Caption = "Scheduler";
            this.cbbiScheduler.Glyph = ((System.Drawing.Image)(resources.GetObject("cbbiScheduler.Glyph")));
            this.cbbiScheduler.Id = 17;
            this.cbbiScheduler.Name = "cbbiScheduler";
            this.cbbiScheduler.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bScheduler_Click);
            // 
            // bsiSkin
            // 
            this.bsiSkin.Caption = "Look and Feel";
            this.bsiSkin.Id = 50;
            this.bsiSkin.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bciThemeWindowFrame)});
            this.bsiSkin.Name = "bsiSkin";
            // 
            // bciThemeWindowFrame
            // 
            this.bciThemeWindowFrame.Caption = "Theme Window Frame";
            this.bciThemeWindowFrame.Id = 52;
            this.bciThemeWindowFrame.Name = "bciThemeWindowFrame";
            this.bciThemeWindowFrame.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciThemeWindowFrame_CheckedChanged);
            // 
            // miHelpMenu
            // 
            this.miHelpMenu.Caption = "Help";
            this.miHelpMenu.Id = 3;
            this.miHelpMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUserManual),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAbout),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbbiBuyNow),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCheckForUpdates, true)});
            this.miHelpMenu.Name = "miHelpMenu";
            // 
            // bbiUserManual
            // 
            this.bbiUserManual.Caption = "User Manual";
            this.bbiUserManual.Glyph = ((System.Drawing.Image)(resources.GetObject("bbiUserManual.Glyph")));
            this.bbiUserManual.Id = 18;
            this.bbiUserManual.Name = "bbiUserManual";
            this.bbiUserManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bManual_Click);
            // 
            // bbiAbout
            // 
            this.bbiAbout.Caption = "About";
            this.bbiAbout.Id = 19;
            this.bbiAbout.Name = "bbiAbout";
            this.bbiAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bAbout_Click);
            // 
            // cbbiBuyNow
            // 
            this.cbbiBuyNow.Caption = "Buy Now";
            this.cbbiBuyNow.Glyph = global::ObneNex.Properties.Resources.buynow;
            this.cbbiBuyNow.Id = 33;
            this.cbbiBuyNow.Name = "cbbiBuyNow";
            this.cbbiBuyNow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bBuyNow_Click);
            // 
            // bbiCheckForUpdates
            // 
            this.bbiCheckForUpdates.Caption = "Check for Updates";
            this.bbiCheckForUpdates.Glyph = ((System.Drawing.Image)(resources.GetObject("bbiCheckForUpdates.Glyph")));
            this.bbiCheckForUpdates.Id = 46;
            this.bbiCheckForUpdates.Name = "bbiCheckForUpdates";
            this.bbiCheckForUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCheckForUpdates_ItemClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "ButtonBar";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bNew, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bAdvancedProjectSettings, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbExcludedPages),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbPasswords),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bGo, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bStop, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bExport, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.blbHelp)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "ButtonBar";
            // 
            // bNew
            // 
            this.bNew.Caption = "New";
            this.bNew.Id = 4;
            this.bNew.ImageIndex = 9;
            this.bNew.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bNew.LargeGlyph")));
            this.bNew.LargeImageIndex = 11;
            this.bNew.MinSize = new System.Drawing.Size(48, 0);
            this.bNew.Name = "bNew";
            toolTipTitleItem1.Text = "New Project";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Create a new (blank) Project.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.bNew.SuperTip = superToolTip1;
            this.bNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NewProj_Click);
            // 
            // bSave
            // 
            this.bSave.AllowAllUp = true;
            this.bSave.Appearance.Options.UseImage = true;
            this.bSave.Caption = "Save";
            this.bSave.Id = 5;
            this.bSave.ImageIndex = 54;
            this.bSave.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bSave.LargeGlyph")));
            this.bSave.LargeImageIndex = 12;
            this.bSave.MinSize = new System.Drawing.Size(48, 0);
            this.bSave.Name = "bSave";
            toolTipTitleItem2.Text = "Save Project";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Save your current Project settings.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.bSave.SuperTip = superToolTip2;
            this.bSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Save_Click);
            // 
            // bAdvancedProjectSettings
            // 
            this.bAdvancedProjectSettings.Caption = "Advanced";
            this.bAdvancedProjectSettings.Hint = "Advanced Project Settings";
            this.bAdvancedProjectSettings.Id = 13;
            this.bAdvancedProjectSettings.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bAdvancedProjectSettings.LargeGlyph")));
            this.bAdvancedProjectSettings.LargeImageIndex = 22;
            this.bAdvancedProjectSettings.MinSize = new System.Drawing.Size(48, 0);
            this.bAdvancedProjectSettings.Name = "bAdvancedProjectSettings";
            toolTipTitleItem3.Text = "Advanced Project Settings";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Fine tune how your website is crawled and adjust other detailed options.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.bAdvancedProjectSettings.SuperTip = superToolTip3;
            this.bAdvancedProjectSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bAdvancedProjectSettings_Click);
            // 
            // blbExcludedPages
            // 
            this.blbExcludedPages.Caption = "Excluded Pages";
            this.blbExcludedPages.Id = 40;
            this.blbExcludedPages.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbExcludedPages.LargeGlyph")));
            this.blbExcludedPages.MinSize = new System.Drawing.Size(48, 0);
            this.blbExcludedPages.Name = "blbExcludedPages";
            toolTipTitleItem4.Text = "Excluded Pages and Paths";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Exclude files and folders from crawling.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.blbExcludedPages.SuperTip = superToolTip4;
            this.blbExcludedPages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bEditExclude_Click);
            // 
            // blbPasswords
            // 
            this.blbPasswords.Caption = "Passwords";
            this.blbPasswords.Id = 42;
            this.blbPasswords.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbPasswords.LargeGlyph")));
            this.blbPasswords.MinSize = new System.Drawing.Size(48, 0);
            this.blbPasswords.Name = "blbPasswords";
            toolTipTitleItem5.Text = "Passwords and Forms";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Configure your website login information and/or form submissions.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.blbPasswords.SuperTip = superToolTip5;
            this.blbPasswords.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bPasswordPages_Click);
            // 
            // bGo
            // 
            this.bGo.Caption = "Go";
            this.bGo.Id = 29;
            this.bGo.ImageIndex = 2;
            this.bGo.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bGo.LargeGlyph")));
            this.bGo.LargeImageIndex = 2;
            this.bGo.MinSize = new System.Drawing.Size(48, 0);
            this.bGo.Name = "bGo";
            toolTipTitleItem6.Text = "Go";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Start crawing your website beginning with the Root URL.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.bGo.SuperTip = superToolTip6;
            this.bGo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bGo_ItemClick);
            // 
            // bStop
            // 
            this.bStop.Caption = "Stop";
            this.bStop.Enabled = false;
            this.bStop.Id = 30;
            this.bStop.ImageIndex = 1;
            this.bStop.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bStop.LargeGlyph")));
            this.bStop.LargeImageIndex = 1;
            this.bStop.MinSize = new System.Drawing.Size(48, 0);
            this.bStop.Name = "bStop";
            toolTipTitleItem7.Text = "Stop";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Stop the crawler.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.bStop.SuperTip = superToolTip7;
            this.bStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bStop_Click);
            // 
            // bExport
            // 
            this.bExport.Caption = "Report";
            this.bExport.Id = 31;
            this.bExport.ImageIndex = 8;
            this.bExport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bExport.LargeGlyph")));
            this.bExport.LargeImageIndex = 9;
            this.bExport.MinSize = new System.Drawing.Size(48, 0);
            this.bExport.Name = "bExport";
            this.bExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bExport_Click);
            // 
            // blbHelp
            // 
            this.blbHelp.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.blbHelp.Caption = "Help";
            this.blbHelp.Id = 45;
            this.blbHelp.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("blbHelp.LargeGlyph")));
            this.blbHelp.MinSize = new System.Drawing.Size(48, 0);
            this.blbHelp.Name = "blbHelp";
            toolTipTitleItem8.Text = "Help";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Open the user manual.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.blbHelp.SuperTip = superToolTip8;
            this.blbHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bManual_Click);
            // 
            // bar3
            // 
            this.bar3.BarName = "FooterBar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.lStatus),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.pbRunning, "", false, true, true, 75),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiTimer, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiClear, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.AllowRename = true;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "FooterBar";
            // 
            // lStatus
            // 
            this.lStatus.Appearance.Options.UseTextOptions = true;
            this.lStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.lStatus.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lStatus.Id = 11;
            this.lStatus.Name = "lStatus";
            this.lStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            this.lStatus.Width = 32;
            // 
            // pbRunning
            // 
            this.pbRunning.Edit = this.repositoryItemMarqueeProgressBar1;
            this.pbRunning.Enabled = false;
            this.pbRunning.Id = 12;
            this.pbRunning.Name = "pbRunning";
            this.pbRunning.Width = 75;
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.MarqueeAnimationSpeed = 175;
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            this.repositoryItemMarqueeProgressBar1.Stopped = true;
            // 
            // bsiTimer
            // 
            this.bsiTimer.Caption = "0:00:00";
            this.bsiTimer.Id = 48;
            this.bsiTimer.Name = "bsiTimer";
            this.bsiTimer.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bbiClear
            // 
            this.bbiClear.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbiClear.Caption = "Clear Results";
            this.bbiClear.Glyph = global::ObneNex.Properties.Resources.Trash;
            this.bbiClear.Id = 10;
            this.bbiClear.ImageIndex = 30;
            this.bbiClear.Name = "bbiClear";
            this.bbiClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bClear_Click);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(768, 83);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 656);
            this.barDockControlBottom.Size = new System.Drawing.Size(768, 29);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 83);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 573);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(768, 83);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 573);
            // 
            // bbiSkin
            // 
            this.bbiSkin.Caption = "Look and Feel";
            this.bbiSkin.Id = 49;
            this.bbiSkin.Name = "bbiSkin";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 51;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 53;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "test";
            this.barCheckItem1.Id = 54;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Seven";
            // 
            // QuavitixMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(768, 685);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(750, 650);
            this.Name = "QuavitixMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quavitix InSite";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QuavitixMainForm_FormClosed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.QuavitixMainForm_Closing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.QuavitixMainForm_HelpRequested);
            this.cmProjectMenu.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMainContainer)).EndInit();
            this.scMainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSettingsAndProjects)).EndInit();
            this.scSettingsAndProjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbProjectSettings)).EndInit();
            this.gbProjectSettings.ResumeLayout(false);
            this.gbProjectSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbResults)).EndInit();
            this.gbResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            this.ResumeLayout(false);

        }

        protected System.Windows.Forms.ContextMenuStrip cmProjectMenu;
        protected System.Windows.Forms.ToolStripMenuItem miNewProject;
        protected System.Windows.Forms.ToolStripMenuItem miDeleteProject;
        protected System.Windows.Forms.ToolStripMenuItem miRename;
        protected System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Source of currentProject.RootURL, both through ReadUIValues (trimmed) and
        /// tbURL_TextChanged (as typed).
        /// </summary>
        protected Quavitix.Controls.QuavitixSpecialTextBox tbURL;
        protected System.Windows.Forms.Label label1;
        protected DevExpress.XtraEditors.PanelControl gbResults;
        protected DevExpress.XtraEditors.PanelControl gbProjectSettings;
        protected System.Windows.Forms.ToolTip ttButtons;
        protected DevExpress.XtraEditors.ListBoxControl lbProjects;
        protected DevExpress.XtraEditors.SimpleButton bGo2;
        private System.Windows.Forms.OpenFileDialog ofdImportProjects;
        public DevExpress.XtraEditors.SplitContainerControl scSettingsAndProjects;
        public DevExpress.XtraEditors.SplitContainerControl scMainContainer;
        protected DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        public DevExpress.XtraBars.BarManager barManager1;
        protected DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        protected DevExpress.XtraBars.BarSubItem miFileMenu;
        protected DevExpress.XtraBars.BarSubItem miProjectMenu;
        protected DevExpress.XtraBars.BarSubItem miSettingsMenu;
        protected DevExpress.XtraBars.BarSubItem miHelpMenu;
        protected DevExpress.XtraBars.Bar bar1;
        protected DevExpress.XtraBars.BarLargeButtonItem bNew;
        protected DevExpress.XtraBars.BarLargeButtonItem bSave;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        protected DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem bbiClear;
        private DevExpress.XtraBars.BarStaticItem lStatus;
        private DevExpress.XtraBars.BarEditItem pbRunning;
        /// <summary>
        /// Backs pbRunning; setting Stopped to false or true starts or halts the marquee, which
        /// WorkerStarted and WorkerFinished do.
        /// </summary>
        protected DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        protected DevExpress.XtraBars.BarLargeButtonItem bAdvancedProjectSettings;
        private DevExpress.XtraBars.BarButtonItem msiNewProject;
        private DevExpress.XtraBars.BarButtonItem msiSaveProject;
        private DevExpress.XtraBars.BarButtonItem msiSaveProjectAs;
        private DevExpress.XtraBars.BarButtonItem msiDeleteCurrentProject;
        private DevExpress.XtraBars.BarButtonItem msiImportProjectFile;
        private DevExpress.XtraBars.BarButtonItem msiExportProjectFile;
        private DevExpress.XtraBars.BarButtonItem msiExit;
        protected DevExpress.XtraBars.BarButtonItem cbbiExport;
        private DevExpress.XtraBars.BarButtonItem bbiAdvancedProjectSettings;
        private DevExpress.XtraBars.BarButtonItem cbbiDefaultProjectSettings;
        private DevExpress.XtraBars.BarButtonItem cbbiScheduler;
        private DevExpress.XtraBars.BarButtonItem bbiUserManual;
        private DevExpress.XtraBars.BarButtonItem bbiAbout;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        protected DevExpress.XtraBars.BarLargeButtonItem bGo;
        protected DevExpress.XtraBars.BarLargeButtonItem bStop;
        protected DevExpress.XtraBars.BarLargeButtonItem bExport;
        private DevExpress.XtraBars.BarButtonItem bbiPasswordsAndForms;
        private DevExpress.XtraBars.BarButtonItem cbbiBuyNow;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraBars.BarButtonItem bbiExclude;
        protected DevExpress.XtraBars.BarLargeButtonItem blbExcludedPages;
        protected DevExpress.XtraBars.BarLargeButtonItem blbPasswords;
        protected DevExpress.XtraBars.BarLargeButtonItem blbHelp;
        private DevExpress.XtraBars.BarButtonItem bbiCheckForUpdates;
        /// <summary>
        /// Shows the elapsed crawl time as hours:minutes:seconds; written by tDuration_Elapsed and
        /// ResetTimer.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem bsiTimer;
        private DevExpress.XtraBars.BarSubItem bsiSkin;
        private DevExpress.XtraBars.BarButtonItem bbiSkin;
        private DevExpress.XtraBars.BarCheckItem bciThemeWindowFrame;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private System.ComponentModel.IContainer components;

        #endregion Designer Generated Code

        #region Properties
        /// <summary>
        /// Plain wrapper over interactive; set it false to suppress the unsaved-changes prompts.
        /// </summary>
        public bool Interactive
        {
            get { return interactive; }
            set { interactive = value; }
        }
        #endregion Properties

        #region Methods

        protected virtual void bStop_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Disabled at once so a second click cannot call Stop again. The other controls come
            // back only when WorkerFinished runs.
            this.bStop.Enabled = false;
            this.crawler.Stop();

            // Status plus Message puts the text both in the status bar and, when the log level
            // allows, in the log list.
            this.Log("Stopping...please wait.", LogItem.LogLevel.Notice, LogItem.LogType.Status | LogItem.LogType.Message);
        }

        protected virtual void WorkerStarted()
        {
            // Locks every control that could change currentProject or the project list while a
            // crawl runs, and starts the clock. WorkerFinished reverses each of these, so a
            // control added here must also be re-enabled there.
            workerStartTime = System.DateTime.Now;
            tDuration.Start();

            this.bNew.Enabled = false;
            this.bStop.Enabled = true;
            this.bGo.Enabled = false;
            this.bGo2.Enabled = false;

            this.msiNewProject.Enabled = false;
            this.bExport.Enabled = false;
            this.cbbiExport.Enabled = false;
            this.msiDeleteCurrentProject.Enabled = false;

            this.bExport.Enabled = false;
            this.repositoryItemMarqueeProgressBar1.Stopped = false;
            this.bbiClear.Enabled = false;
            this.lbProjects.Enabled = false;

            this.bAdvancedProjectSettings.Enabled = false;
            this.bbiAdvancedProjectSettings.Enabled = false;

            this.bbiExclude.Enabled = this.blbExcludedPages.Enabled = false;
            this.bbiPasswordsAndForms.Enabled = this.blbPasswords.Enabled = false;

            this.gbProjectSettings.Enabled = false;
        }

        public QuavitixVersion Version
        {
            get { return version; }
        }

        public virtual void WorkerFinished()
        {
            // Public and callable from the crawl thread. Invoke is synchronous, so the caller
            // waits until the controls are re-enabled on the UI thread.
            if (InvokeRequired)
            {
                this.Invoke(new WorkerFinishedDelegate(WorkerFinished));

                return;
            }

            // The timer stops but bsiTimer keeps its last value until bClear_Click resets it.
            tDuration.Stop();

            this.bGo.Enabled = true;
            this.bGo2.Enabled = true;
            this.bNew.Enabled = true;
            this.msiNewProject.Enabled = true;
            this.bExport.Enabled = true;
            this.cbbiExport.Enabled = true;
            this.msiDeleteCurrentProject.Enabled = true;
            this.bExport.Enabled = true;
            this.lbProjects.Enabled = true;
            this.repositoryItemMarqueeProgressBar1.Stopped = true;
            this.bbiClear.Enabled = true;
            this.bStop.Enabled = false;
            this.bAdvancedProjectSettings.Enabled = true;
            this.bbiAdvancedProjectSettings.Enabled = true;

            this.bbiExclude.Enabled = this.blbExcludedPages.Enabled = true;
            this.bbiPasswordsAndForms.Enabled = this.blbPasswords.Enabled = true;

            this.gbProjectSettings.Enabled = true;
        }

        /// <summary>
        /// Crawls the current project's site on a worker thread; an empty or malformed Root URL
        /// is refused.
        /// </summary>
        protected virtual void bGo_Click(object sender, EventArgs e)
        {
            // Copies the trimmed URL text into the project, so validation sees what the user
            // typed.
            ReadUIValues();

            if (!IsValidRootURL(currentProject.RootURL))
            {
                RaiseErrorBox("Please enter a valid Root URL, such as http://www.example.com/", "Invalid Root URL");
                return;
            }

            // Controls are locked before the thread starts, so no UI event can alter the project
            // while the crawler reads it.
            WorkerStarted();

            this.crawler = new QuavitixCrawler(this, currentProject);
            System.Threading.Thread worker = new System.Threading.Thread(this.crawler.Run);
            // A background thread does not keep the process alive, so closing the window ends the
            // app even mid-crawl.
            worker.IsBackground = true;
            worker.Start();
        }

        protected static bool IsValidRootURL(string url)
        {
            Uri root;
            return Uri.TryCreate(url, UriKind.Absolute, out root) && (root.Scheme == Uri.UriSchemeHttp || root.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Writes the crawl results to a file the user picks.
        /// </summary>
        protected virtual void bExport_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // In this class LogListView is always null, so the report runs only where a derived
            // form supplies a list.
            if (this.LogListView == null || this.LogListView.Items.Count == 0)
            {
                MessageBox.Show("There are no results to report yet. Crawl a site first.", "Generate Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            SaveFileDialog sfdReport = new SaveFileDialog();
            sfdReport.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            sfdReport.FileName = currentProject.Name + " Report.txt";

            if (sfdReport.ShowDialog(this) == DialogResult.OK)
            {
                using (StreamWriter writer = new StreamWriter(sfdReport.FileName))
                {
                    // The first line names the product, project and Root URL; one tab-separated
                    // row per log entry follows.
                    writer.WriteLine(version.ProductName() + " report: " + currentProject.Name + " (" + currentProject.RootURL + ")");

                    foreach (ListViewItem item in this.LogListView.Items)
                    {
                        // Reads the row text plus its second column; a row with fewer than two
                        // subitems throws ArgumentOutOfRangeException.
                        writer.WriteLine(item.Text + "\t" + item.SubItems[1].Text);
                    }
                }
            }
        }

        protected virtual void bClear_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.LogListView != null)
            {
                this.LogListView.Clear();
            }

            // Resets only the caption; workerStartTime is overwritten on the next Go anyway.
            ResetTimer();
            this.lStatus.Caption = string.Empty;
        }

        private void bManual_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // HelpFile throws in this class, so this opens help only where a derived form
            // overrides it.
            Help.ShowHelp(this, HelpFile);
        }

        private void bAbout_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new About(version).ShowDialog(this);
        }

        /// <summary>
        /// Edits the default settings that new projects start from.
        /// </summary>
        private void bEditMasterProject_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Starts from the current defaults, since GetNewProject reads the defaults file when
            // it exists. On OK it writes to the same path, so later new projects inherit the
            // edited settings.
            QuavitixProject master = GetNewProject();

            if (new ProjectSettingsDialog(master, false).ShowDialog(this) == DialogResult.OK)
            {
                master.WriteProject(this.CommonAPPDir + PATH_SEPERATOR + PROJ_DEFAULT + this.ProjectExt, version);
            }
        }

        #region Project Methods

        /// <summary>
        /// loads projects from directory into listbox
        /// </summary>
        protected virtual void LoadProjects()
        {
            // Creates the project directory on first run so GetFiles below cannot fail on a
            // missing folder.
            if (!Directory.Exists(this.ProjectDir))
                Directory.CreateDirectory(this.ProjectDir);

            int projectCounter = 0;
            DirectoryInfo projDir = new DirectoryInfo(ProjectDir);

            // Every file counts, whatever its extension, and the list shows names without
            // extension. Listing stops at DEMO_PROJ_LIMIT; the list box then sorts the entries
            // ascending.
            foreach (FileInfo file in projDir.GetFiles())
            {
                string f = Path.GetFileNameWithoutExtension(file.Name);

                lbProjects.Items.Add(f);
                projectCounter++;

                if (projectCounter >= DEMO_PROJ_LIMIT)
                    break;
            }

            // Setting SelectedIndex fires SelectedIndexChanged, and SelectedProjectChanged then
            // loads the chosen file into currentProject.
            if (lbProjects.Items.Count > 0)
                lbProjects.SelectedIndex = 0;
            else
            {
                // Empty directory: writes a default-named project from the saved defaults, so the
                // list never starts empty.
                QuavitixProject proj = GetNewProject();
                proj.Name = QuavitixProject.DefaultName;
                proj.WriteProject(ProjectDir + PATH_SEPERATOR + QuavitixProject.DefaultName + this.ProjectExt, version);
                lbProjects.Items.Add(QuavitixProject.DefaultName);
                lbProjects.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Adapter from the bar-item event signature to the EventArgs overload below.
        /// </summary>
        protected void bEditExclude_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bEditExclude_Click(sender, new EventArgs());
        }

        protected virtual void bEditExclude_Click(object sender, EventArgs e)
        {
            // Saves the typed URL into the project first, so the dialog and the later UpdateUI do
            // not lose it.
            ReadUIValues();

            ExcludeURLDialog myExcludeURLDialog = new ExcludeURLDialog(currentProject, version, hasAdvancedExclude);

            if (System.Windows.Forms.DialogResult.OK == myExcludeURLDialog.ShowDialog())
            {
                // Only on OK are the dialog's URLs copied back; Cancel leaves the project as it
                // was.
                currentProject.ExcludedURLs = myExcludeURLDialog.URLs;
                UpdateUI();
            }
        }

        /// <summary>
        /// called when crawl completes or exits, display warning if necessary
        /// </summary>
        protected bool CheckModifiedProject()
        {
            // Returns true when the caller may go on. Yes saves, No discards silently, and Cancel
            // returns false. Non-interactive mode and unmodified or missing projects return true
            // without asking.
            if (currentProject != null && currentProject.Modified &&
                this.interactive)
            {
                DialogResult result = MessageBox.Show("The current project has unsaved changes. Would you like to save?", "Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    Save_Click(this, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
                }
                else if (result == DialogResult.Cancel)
                {
                    // Puts the selection back on the current project. The resulting
                    // SelectedIndexChanged reaches SelectedProjectChanged, which returns early
                    // because the names match.
                    lbProjects.SelectedIndex = lbProjects.Items.IndexOf(this.currentProject.Name);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// called when selected index in lbProjects changes
        /// </summary>
        protected virtual void lbProjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1, as while items are removed or cleared, is ignored.
            if (lbProjects.SelectedIndex >= 0)
            {
                SelectedProjectChanged();
            }
        }

        /// <summary>
        /// Project Selected in ListBox has changed, update UI
        /// </summary>
        protected bool SelectedProjectChanged()
        {
            // The name comparison makes reselecting the current project a no-op. This matters when
            // NewProj_Click or CheckModifiedProject select the current name programmatically.
            Cursor.Current = Cursors.WaitCursor;

            // no need to change
            if (currentProject != null && currentProject.Name == (string)lbProjects.SelectedItem)
                return false;
            else if (currentProject != null)
            {
                // Captures unsaved URL edits before CheckModifiedProject decides whether to
                // prompt.
                ReadUIValues();

                if (!CheckModifiedProject())
                    return false;
            }

            // A fresh project object is built for the selected file at ProjectDir + name +
            // ProjectExt; the previous object is dropped.
            currentProject = GetNewProject();
            currentProject.ReadProject(ProjectDir + PATH_SEPERATOR + (string)lbProjects.SelectedItem + this.ProjectExt);

            // Setting tbURL.Text fires tbURL_TextChanged, which writes the same URL back into the
            // new currentProject.
            UpdateUI();

            Cursor.Current = Cursors.Default;
            return true;
        }

        /// <summary>
        /// Updates UI with values of current project
        /// </summary>
        protected virtual void UpdateUI()
        {
            this.tbURL.Text = currentProject.RootURL;
        }


        private void bDeleteProject_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Deletion needs a selection and at least two projects, so one always remains. One
            // project gives an error box; an empty list does nothing.
            if (lbProjects.SelectedIndex != -1 && lbProjects.Items.Count > 1)
            {
                if (MessageBox.Show(this, "Are you sure you want to delete this project?", "Confirm Delete",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DeleteProject();
                    // Called explicitly so the new selection is loaded into currentProject, which
                    // DeleteProject left null.
                    lbProjects_SelectedIndexChanged(sender, e);
                }
            }
            else if (lbProjects.Items.Count == 1)
            {
                MessageBox.Show(this, "There must be at least one project.", "Cannot Delete",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the project
        /// </summary>
        protected virtual bool DeleteProject()
        {
            // With currentProject null, selection changes below skip both the name comparison and
            // the save prompt for the deleted project.
            currentProject = null; // don't save it.

            // The file name comes from the selected list entry, so the entry must still be present
            // here, before RemoveAt.
            File.Delete(ProjectDir + PATH_SEPERATOR + lbProjects.Items[lbProjects.SelectedIndex] + this.ProjectExt);
            
            lbProjects.Items.RemoveAt(lbProjects.SelectedIndex);

            // Index 0 exists because bDeleteProject_Click only gets here with at least two
            // projects.
            lbProjects.SelectedIndex = 0;

            return true;
        }

        private void bRename_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RenameDialog myRenameDialog = new RenameDialog();

            // The current settings are saved under the old name first, so the renamed file carries
            // them.
            if (lbProjects.SelectedIndex != -1 && myRenameDialog.ShowDialog() != DialogResult.Cancel)
            {
                this.Save_Click(sender, e);

                this.RenameProject(myRenameDialog.NewName);
            }
        }

        protected virtual bool RenameProject(string newName)
        {
            // ProjExists compares case-insensitively and shows its own message, so "Site" blocks
            // "site" and nothing is moved.
            if (ProjExists(newName))
                return false;

            string sourceFile = ProjectDir + PATH_SEPERATOR
                + lbProjects.Items[lbProjects.SelectedIndex] + ProjectExt;

            string destFile = ProjectDir + PATH_SEPERATOR
                + newName + this.ProjectExt;

            // The file is moved on disk before the list changes, so list and directory agree if
            // the move succeeds.
            File.Move(sourceFile, destFile);

            lbProjects.Items.RemoveAt(lbProjects.SelectedIndex);
            lbProjects.Items.Add(newName);
            // Selecting the new entry fires SelectedIndexChanged, which loads the project from the
            // moved file.
            lbProjects.SelectedItem = newName;

            return true;
        }

        protected void NewProj_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReadUIValues();
            // At the cap the limit form is shown and nothing is created; with a cap of 2, a third
            // project is refused.
            if (lbProjects.Items.Count >= DEMO_PROJ_LIMIT)
            {
                TrialLimitationForm trialLimitWarning = new TrialLimitationForm(this.version, "Sorry, this trial copy of " +
                    version.ProductName() + " is limited to " + DEMO_PROJ_LIMIT
                    + " projects. You can purchase the full version by clicking the \"Buy Now\" button below, and create as many projects as you need!");

                trialLimitWarning.ShowDialog();
            }
            else if (currentProject.Modified && !CheckModifiedProject())
                return;
            else
            {
                NewProject newProjDialog = GetNewProjectDialog();

                if (DialogResult.OK == newProjDialog.ShowDialog())
                {
                    // A duplicate name ends here after ProjExists' message; no file is written and
                    // the list is unchanged.
                    if (ProjExists(newProjDialog.Project.Name))
                        return;

                    currentProject = newProjDialog.Project;

                    lbProjects.Items.Add(currentProject.Name);
                    lbProjects.SortOrder = SortOrder.Ascending;

                    // The file is written before the entry is selected. SelectedProjectChanged
                    // then finds currentProject already carrying that name and returns without
                    // reloading.
                    currentProject.WriteProject(ProjectDir + PATH_SEPERATOR + currentProject.Name + this.ProjectExt, version);
                    lbProjects.SelectedIndex = lbProjects.Items.IndexOf(currentProject.Name);

                    UpdateUI();
                }
            }
        }

        protected virtual NewProject GetNewProjectDialog()
        {
            // Virtual factory: the dialog is seeded with a project that already has the saved
            // defaults.
            return new NewProject(GetNewProject());
        }

        /// <summary>
        /// A new project with the default settings, if they were saved.
        /// </summary>
        protected virtual QuavitixProject GetNewProject()
        {
            QuavitixProject project = new QuavitixProject();
            string defaults = this.CommonAPPDir + PATH_SEPERATOR + PROJ_DEFAULT + this.ProjectExt;

            // Without a defaults file the project keeps its constructor values.
            if (File.Exists(defaults))
            {
                project.ReadProject(defaults);
            }

            return project;
        }

        protected bool ProjExists(string name)
        {
            // Lower-casing both sides makes the match case-insensitive. Finding a match also shows
            // a message box, so callers only need to return.
            name = name.ToLower();

            foreach (string proj in lbProjects.Items)
            {
                if (proj.ToLower() == name)
                {
                    MessageBox.Show(this, "A project with this name already exists. Please try again with a different name.",
                        "Project Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
            }
            return false;
        }

        protected string[] CopyProjects()
        {
            // Snapshot of the list entries as strings, independent of later list changes.
            string[] projs = new string[lbProjects.Items.Count];

            for (int i = 0; i < projs.Length; i++)
            {
                projs[i] = lbProjects.Items[i].ToString();
            }

            return projs;
        }

        #endregion Project Methods

        /// <summary>
        /// shows error box
        /// </summary>
        protected void RaiseErrorBox(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected virtual void Save_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Used both by the Save buttons and by CheckModifiedProject, which passes an
            // event-args object with null members.
            this.ReadUIValues();
            currentProject.WriteProject(ProjectDir + PATH_SEPERATOR + currentProject.Name + this.ProjectExt, version);
        }

        protected virtual void SaveAs_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RenameDialog saveAsDialog = new RenameDialog("Project Save As");

            if (saveAsDialog.ShowDialog() != DialogResult.Cancel)
            {
                if (ProjExists(saveAsDialog.NewName))
                    return;

                // Writes the current settings under the new name; currentProject.Name stays the
                // old one in memory.
                currentProject.WriteProject(ProjectDir + PATH_SEPERATOR + saveAsDialog.NewName + this.ProjectExt, version);
                this.lbProjects.Items.Add(saveAsDialog.NewName);
                // Because the names differ, SelectedProjectChanged runs CheckModifiedProject and
                // then reloads the project from the new file.
                this.lbProjects.SelectedItem = saveAsDialog.NewName;
            }
        }

        protected virtual void Quit_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReadUIValues();
            // A Cancel in the save prompt aborts the quit.
            if (this.Interactive && !CheckModifiedProject()) // user hit cancel
                return;

            // QuavitixMainForm_Closing cancels every close and calls back here, so it must be
            // detached before Close or closing would loop forever.
            this.Closing -= this.QuavitixMainForm_Closing;
            // Posted rather than called, so Close runs after the current Closing or click handler
            // has returned.
            this.BeginInvoke(new MethodInvoker(this.Close));
        }

        protected virtual void bPasswordPages_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Adapter from the bar-item signature to the EventArgs overload.
            bPasswordPages_Click(sender, new EventArgs());
        }

        protected virtual void bPasswordPages_Click(object sender, EventArgs e)
        {
            ReadUIValues();

            PasswordPageDialog dialog = new PasswordPageDialog(currentProject, version);

            if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(this))
            {
                // Passwords and the cookie setting are copied back only on OK.
                this.currentProject.Passwords = dialog.Passwords;
                this.currentProject.UseCookieCatcher = dialog.UseCookieCatcher;
                this.UpdateUI();
            }
        }

        protected virtual void ReadUIValues()
        {
            currentProject.RootURL = this.tbURL.Text.Trim();
        }

        private void QuavitixMainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels every close request, including the title-bar button, and routes it through
            // Quit_Click. That method asks about unsaved changes and closes with this handler
            // detached.
            e.Cancel = true;
            Quit_Click(sender, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
        }

        protected void tbURL_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter starts a crawl only when Go is enabled, that is, no crawl is running, and only
            // after a Yes confirmation.
            if (e.KeyCode == Keys.Return && bGo.Enabled)
            {
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(
                    "Do you want to crawl this site now?", "Site Crawl", MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    ReadUIValues();
                    bGo_Click(sender, e);
                }
            }
        }


        protected void lbProjects_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Reuses the menu handler, so the Delete key obeys the same at-least-one-project
                // rule.
                bDeleteProject_Click(sender, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
            }
        }

        private void bBuyNow_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Any failure to launch the browser shows a warning instead of an exception.
            try
            {
                URLStarter.RunURL(this.BuyNowLink);
            }
            catch
            {
                MessageBox.Show("Unable to start the default browser. Please visit http://www.sitecrawler.example", "Unable to Launch Browser", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected virtual void bAdvancedProjectSettings_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Throws in this class. Both Advanced items and lbProjects_DoubleClick route here, so
            // they work only where a derived form overrides it.
            throw new Exception("Method not implemented.");
        }

        private void lbProjects_DoubleClick(object sender, EventArgs e)
        {
            bAdvancedProjectSettings_Click(sender, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
        }

        protected virtual void bScheduler_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Throws in this class; the Scheduler menu entry needs an override to work.
            throw new Exception("Method not implemented.");
        }

        protected bool ShowAdvancedProjectSettings
        {
            // Covers only the Project-menu entry, not the large toolbar button.
            get { return bbiAdvancedProjectSettings.Visibility == DevExpress.XtraBars.BarItemVisibility.Always; }
            set
            {
                if (value)
                {
                    bbiAdvancedProjectSettings.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    bbiAdvancedProjectSettings.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// Hook with no body here. Import calls it with the open archive, the name the project gets
        /// and the name of the project file inside the archive.
        /// </summary>
        protected virtual void ExtractImportFiles(Ionic.Zip.ZipFile zip, string newProjectName, string oldProjectName, bool overwrite)
        {
        }

        private void bImportProjects_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ofdImportProjects.ShowDialog() == DialogResult.OK)
            {
                bool overwrite = false;

                int numFilesImported = 0;

                string destFile = "";

                // Asked once for the whole batch. No keeps existing projects, and Cancel aborts
                // before any file is touched.
                DialogResult result = MessageBox.Show("Would you like to overwrite existing projects when importing projects with the same name?",
                    "Overwrite", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Cancel)
                {
                    return;
                }
                else if (result == DialogResult.Yes)
                {
                    overwrite = true;
                }

                foreach (string file in ofdImportProjects.FileNames)
                {
                    // Cleared only when an archive cannot be read, so such files are left out of
                    // the final total.
                    bool count = true;

                    QuavitixProject proj = this.GetNewProject();

                    // Checked before each file. Once the list reaches the cap, the warning shows
                    // and the remaining files are skipped.
                    if (lbProjects.Items.Count >= DEMO_PROJ_LIMIT)
                    {
                        TrialLimitationForm trialLimitWarning = new TrialLimitationForm(this.version, "This trial version is limited to "
                            + DEMO_PROJ_LIMIT + " Projects. Please delete some existing Projects before importing. To remove this limitation today click the \"Buy Now\" below.");

                        trialLimitWarning.ShowDialog();
                        break;
                    }
                    else if (Path.GetExtension(file).Equals(".proj", StringComparison.OrdinalIgnoreCase))
                    {
                        proj.ReadProject(file);

                        string fileName = Path.GetFileName(file);

                        // Strips the export suffix from the name; with a suffix "_exp",
                        // "Site_exp.proj" becomes "Site.proj".
                        if (fileName.IndexOf(ProjectExportSuffix) != -1)
                            fileName = fileName.Remove(fileName.IndexOf(ProjectExportSuffix), ProjectExportSuffix.Length);

                        destFile = Path.Combine(ProjectDir, Path.ChangeExtension(fileName, ProjectExt));

                        // An existing project is rewritten only when overwriting; the list gets a
                        // new entry only when the file did not exist.
                        if (!File.Exists(destFile) || overwrite)
                        {
                            if (!File.Exists(destFile))
                                lbProjects.Items.Add(Path.GetFileNameWithoutExtension(destFile));

                            proj.WriteProject(destFile, version);
                        }
                    }
                    else
                    {
                        // Every other extension, such as the .projx files export produces, is
                        // treated as a zip archive.
                        string projName = Path.GetFileNameWithoutExtension(file);
                        string tempFile = Path.Combine(Path.GetTempPath(), projName + ".zip");
                        string rawProjFile = "";

                        // Copied to a temp .zip so the archive is opened from a file with a zip
                        // extension; the finally block deletes the copy.
                        File.Copy(file, tempFile, true);
                        Ionic.Zip.ZipFile zip = null;

                        try
                        {
                            zip = new Ionic.Zip.ZipFile(tempFile);

                            foreach (Ionic.Zip.ZipEntry entry in zip)
                            {
                                // Takes the first entry with the project extension
                                // (case-sensitive) and extracts it under the temp folder, keeping
                                // its folder. A "Projects/Old.proj" entry lands in
                                // temp\Projects\Old.proj.
                                if (Path.GetExtension(entry.FileName).Equals(ProjectExt))
                                {
                                    rawProjFile = entry.FileName;
                                    entry.Extract(Path.GetTempPath(), ExtractExistingFileAction.OverwriteSilently);
                                    break;
                                }
                            }

                            // An archive without a project file is reported like a corrupt one,
                            // through the ZipException handler.
                            if (rawProjFile.Length == 0)
                                throw new Ionic.Zip.ZipException("The archive holds no project file.");

                            // The project is named after the archive, not the inner file.
                            // "Site.projx" holding "Projects/Old.proj" becomes
                            // ProjectDir\Site.proj, and ExtractImportFiles receives "Site" and
                            // "Old".
                            destFile = Path.Combine(ProjectDir, projName + ProjectExt);

                            MoveFile(Path.Combine(Path.GetTempPath(), rawProjFile), destFile, overwrite);
                            this.ExtractImportFiles(zip, projName, Path.GetFileNameWithoutExtension(rawProjFile), overwrite);

                            // Contains is case-sensitive, so the guard only prevents adding the
                            // exact same name twice.
                            if (!lbProjects.Items.Contains(projName))
                            {
                                lbProjects.Items.Add(projName);
                            }

                            proj.ReadProject(destFile);
                        }
                        catch (Ionic.Zip.ZipException)
                        {
                            MessageBox.Show("The following project file could not be opened: \n" + projName, "Import Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            count = false;
                        }
                        finally
                        {
                            if (zip != null)
                                zip.Dispose();
                            File.Delete(tempFile);
                        }
                    }

                    if (count)
                        numFilesImported++;
                }

                
                // The count includes .proj files skipped because they existed and overwrite was
                // off.
                MessageBox.Show(string.Format("{0} Project(s) imported successfully.", numFilesImported), "Import Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Refreshes the URL box from currentProject, which import itself does not replace.
                this.UpdateUI();
            }
        }

        public static void MoveFile(string sourceFile, string destinationFile, bool overwrite)
        {
            // Overwrite deletes an existing target, then moves. Without overwrite, an existing
            // target leaves both files where they are.
            if (overwrite)
            {
                if (File.Exists(destinationFile))
                {
                    File.Delete(destinationFile);
                }

                File.Move(sourceFile, destinationFile);
            }
            else if (!File.Exists(destinationFile))
            {
                File.Move(sourceFile, destinationFile);
            }
        }

        public static void MoveFolder(string sourceFile, string destinationFile, bool overwrite)
        {
            // Folder version of MoveFile; an existing target folder is deleted recursively when
            // overwriting.
            if (overwrite)
            {
                if (Directory.Exists(destinationFile))
                {
                    Directory.Delete(destinationFile, true);
                }

                Directory.Move(sourceFile, destinationFile);
            }
            else if (!Directory.Exists(destinationFile))
            {
                Directory.Move(sourceFile, destinationFile);
            }
        }

        protected virtual string CommonAPPDir
        {
            get
            {
                // Throws in this class. GetNewProject, the defaults dialog and everything that
                // creates projects depend on a derived form supplying the directory.
                throw new MissingMethodException();
            }
        }

        protected virtual string ProjectDir
        {
            get
            {
                // Throws in this class. LoadProjects, save, rename, delete, import and export all
                // build paths from it.
                throw new MissingMethodException();
            }
        }

        protected virtual string ProjectExt
        {
            get
            {
                // Extension of saved project files inside ProjectDir.
                return ".proj";
            }
        }

        protected virtual string ProjectExtNew
        {
            get
            {
                // Extension of the zip archives written by export and read by the archive branch
                // of import.
                return ".projx";
            }
        }

        protected virtual string ProjectExportSuffix
        {
            get
            {
                // Text removed from imported .proj names; this class returns an empty one.
                return "";
            }
        }

        protected void bExportProjects_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Every listed project is offered; the dialog returns the chosen subset and the target
            // folder.
            string[] projsForExport = new string[lbProjects.Items.Count];

            for (int i = 0; i < projsForExport.Length; i++)
            {
                projsForExport[i] = (string)lbProjects.Items[i];
            }

            ProjectExport exportDialog = new ProjectExport(projsForExport);

            if (exportDialog.ShowDialog() == DialogResult.OK)
            {
                bool overwrite = false;

                string[] projects = exportDialog.ProjectsToExport;
                string uniqueFile;

                // Asked once for the whole export; Cancel ends it before any archive is built.
                DialogResult result = MessageBox.Show("Would you like to overwrite existing files when exporting projects with the same name?",
                    "Overwrite", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Cancel)
                {
                    return;
                }
                else if (result == DialogResult.Yes)
                {
                    overwrite = true;
                }

                int numFilesExported = 0;

                foreach (string project in projects)
                {
                    uniqueFile = Path.Combine(Path.GetTempPath(), project + ".zip");

                    // An existing archive in the export folder is skipped unless overwriting, and
                    // skipped projects are not counted.
                    if (!File.Exists(Path.Combine(exportDialog.ExportFolder, project + this.ProjectExtNew)) || overwrite)
                    {
                        // Clears any leftover temp archive of the same name, so the zip below
                        // starts empty.
                        File.Delete(uniqueFile);

                        ZipFile zip = new ZipFile(uniqueFile);

                        // The project file goes into a "Projects" folder inside the archive;
                        // import later finds it by extension in any folder.
                        zip.AddFile(Path.Combine(ProjectDir, project + this.ProjectExt), "Projects");
                        AddExtraItemsToExportFile(zip);

                        zip.Save();

                        // The archive is built in the temp folder, then moved to ExportFolder as
                        // name + ProjectExtNew.
                        MoveFile(uniqueFile, Path.Combine(exportDialog.ExportFolder, project + this.ProjectExtNew), overwrite);
                        numFilesExported++;
                    }
                }

                MessageBox.Show(string.Format("{0} Project(s) exported successfully.", numFilesExported), "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        protected virtual void AddExtraItemsToExportFile(Ionic.Zip.ZipFile zip)
        {
        }

        private void bGo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Bar-item adapter so bGo and bGo2 share bGo_Click.
            this.bGo_Click(sender, new EventArgs());
        }

        /// <summary>
        /// Handles miNewProject_Click for the project context menu.
        /// </summary>
        private void miNewProject_Click(object sender, EventArgs e)
        {
            NewProj_Click(sender, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
        }

        /// <summary>
        /// Handles miRename_Click for the project context menu.
        /// </summary>
        private void miRename_Click(object sender, EventArgs e)
        {
            bRename_Click(sender, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
        }

        /// <summary>
        /// Handles miDeleteProject_Click for the project context menu.
        /// </summary>
        private void miDeleteProject_Click(object sender, EventArgs e)
        {
            bDeleteProject_Click(sender, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
        }

        private void bbiCheckForUpdates_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passes this form's version to the update check.
            About.CheckForUpdates(Version);
        }

        private void RestoreWindow()
        {
            Size windowSize = new Size(quavitixConfig.WindowWidth, quavitixConfig.WindowHeight);
            Point windowLocation = new Point(quavitixConfig.WindowLocationX, quavitixConfig.WindowLocationY);

            FormWindowState windowState = FormWindowState.Normal;

            try
            {
                // Case-insensitive parse of the saved state. A null or unparsable string hits the
                // empty catch and leaves Normal.
                windowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), quavitixConfig.WindowState, true);
            }
            catch { }

            // A saved Minimized state is restored as Normal, so the window never opens minimized.
            if (windowState == FormWindowState.Normal || windowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;

                // Saved bounds are applied only if they fit a screen; otherwise the form is
                // centred at its designer size.
                if (IsValidWindowLocation(windowLocation, windowSize))
                {
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = windowLocation;
                    this.Size = windowSize;
                }
                else
                {
                    this.StartPosition = FormStartPosition.CenterScreen;
                }
            }
            else if (windowState == FormWindowState.Maximized)
            {
                // The saved location is applied before maximizing; the saved size is not used for
                // this state.
                this.Location = windowLocation;
                this.WindowState = windowState;
            }
            else
            {
                // Reached for a defined-but-unexpected value. Enum.Parse accepts "7" as
                // FormWindowState 7, which matches none of the three states above.
                this.WindowState = FormWindowState.Normal;
                this.StartPosition = FormStartPosition.CenterScreen;
            }
        }

        /// <summary>
        /// Saves last window location, size, and state to the custom config.
        /// </summary>
        public void SaveWindowInfo()
        {
            // Records the current bounds; when maximized, these are the maximized bounds, of which
            // RestoreWindow reuses only the location.
            quavitixConfig.WindowWidth = this.Width;
            quavitixConfig.WindowHeight = this.Height;
            quavitixConfig.WindowLocationX = this.Location.X;
            quavitixConfig.WindowLocationY = this.Location.Y;

            quavitixConfig.WindowState = this.WindowState.ToString();
            quavitixConfig.Save();
        }

        private static bool IsValidWindowLocation(Point coordinate, Size size)
        {
            // Zero or negative coordinates are rejected outright, so a window saved at X = 0 is
            // recentred.
            if (coordinate.X <= 0 || coordinate.Y <= 0)
                return false;

            // True only if the whole rectangle fits inside one screen's working area. On a
            // 1920x1040 area, (100,100) with 768x685 ends at 868,785 and fits; at (1500,100) the
            // right edge 2268 does not.
            foreach (Screen s in Screen.AllScreens)
            {
                if (s.WorkingArea.Left <= coordinate.X &&
                    s.WorkingArea.Right >= coordinate.X + size.Width &&
                    s.WorkingArea.Top <= coordinate.Y &&
                    s.WorkingArea.Bottom >= coordinate.Y + size.Height)
                {
                    return true;
                }
            }

            return false;
        }

        private void QuavitixMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs once the close has gone through, so cancelled closes do not save window info.
            SaveWindowInfo();
        }

        private void tbURL_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke and each UpdateUI write the untrimmed text into the project.
            currentProject.RootURL = this.tbURL.Text;
        }

        protected virtual string HelpFile
        {
            get
            {
                // Throws in this class; bManual_Click and F1 help need a derived form to supply
                // the file.
                throw new Exception("Help File property is not set.");
            }
        }

        private void QuavitixMainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // mark as handled - this allows us to remove the helpbutton
            // from the title bar and the associated wtf? tooltip.
            hlpevent.Handled = true;

            // The topic name comes from the active form's caption. "Project Settings Trial" loses
            // " Trial" and then every non-alphanumeric character, becoming "ProjectSettings.htm";
            // any "History Browser..." caption becomes "HistoryBrowser.htm".
            if (Form.ActiveForm != null)
            {
                // get the captions and adjust as necessary
                string windowName = Form.ActiveForm.Text;
                windowName = windowName.StartsWith("History Browser") ? "History Browser" : windowName;
                windowName = windowName.EndsWith("Scheduled Tasks") ? "Scheduled Tasks" : windowName;
                windowName = windowName.EndsWith(" Trial") ? windowName.Substring(0, windowName.Length - " Trial".Length) : windowName;
                
                // finally strip out any additional whitespace and punctuation
                // caution this is locale sensitive
                windowName = System.Text.RegularExpressions.Regex.Replace(windowName, "[^A-Za-z0-9]", string.Empty) + ".htm";
                // Writes the computed topic name to the console output.
                Console.WriteLine(windowName);

                Help.ShowHelp(Form.ActiveForm, HelpFile, windowName);
            }
        }

        #endregion Methods
        #region Log Stuff

        /// <summary>
        /// Backing fields for HasExport, HasExclude and HasPassword; the items start visible,
        /// matching these true values.
        /// </summary>
        private bool hasExport = true;
        private bool hasExclude = true;
        private bool hasPassword = true;


        public bool IsLog(LogItem.LogLevel messageLevel, LogItem.LogLevel projectLevel)
        {
            // A Debug project level logs every message, and a Notice level logs only Notice
            // messages. Any other level logs nothing: a Debug message under a Notice project
            // returns false.
            if (projectLevel == Quavitix.Lib.LogItem.LogLevel.Debug)
                return true;
            else if (projectLevel == Quavitix.Lib.LogItem.LogLevel.Notice &&
                messageLevel == Quavitix.Lib.LogItem.LogLevel.Notice)
                return true;

            return false;
        }

        protected virtual QuavitixListView LogListView
        {
            get
            {
                // Null in this class; Log, bExport_Click and bClear_Click all check for null
                // before using it.
                return null;
            }
        }

        /// <summary>
        /// Thread Safe method for logging messages to the listview and updating UI.
        /// </summary>
        public virtual void Log(string message, LogItem.LogLevel logLevel, LogItem.LogType logType)
        {
            // Notice messages always pass this first test, so their status text shows even when
            // IsLog would reject them. Under a project level that is neither Debug nor Notice,
            // they update the status bar but are not listed.
            if (logLevel == LogItem.LogLevel.Notice || IsLog(logLevel, this.currentProject.LogLevel))
            {
                if (InvokeRequired)
                {
                    // Synchronous hop to the UI thread using the delegate cached in the
                    // constructor; the calling thread waits until the entry is shown.
                    this.Invoke(this.myLogDelegate, new object[] { message, logLevel, logType });
                    return;
                }

                // log to listview
                if (LogItem.LogType.Message == (logType & LogItem.LogType.Message) &&
                        IsLog(logLevel, this.currentProject.LogLevel) &&
                        this.LogListView != null)
                {
                    LogItem l = new LogItem(message);
                    this.LogListView.Add(l);
                }

                // update status
                if (LogItem.LogType.Status == (logType & LogItem.LogType.Status))
                {
                    // A single ampersand in a bar caption is taken as a mnemonic marker, so
                    // doubling it shows a literal "&".
                    this.lStatus.Caption = message.Replace("&", "&&");
                }
            }
        }

        /// <summary>
        /// Created in the constructor and reused by every cross-thread Log call.
        /// </summary>
        private LogDelegate myLogDelegate;

        #endregion Log Stuff

        #region Critical Crawler Error

        /// <summary>
        /// UI Update thread that shows critial error on crawling. Invokes if necessary
        /// </summary>
        public void ShowCritialCrawlerError(Exception ex)
        {
            // Invoke blocks the calling thread while the modal box is open, so a crawl thread that
            // calls this pauses until the user dismisses it.
            if (InvokeRequired)
            {
                this.Invoke(new ShowCritialCrawlerErrorDelegate(ShowCritialCrawlerError), new object[] { ex });
                return;
            }

            MessageBox.Show("The following error occurred while trying to crawl: " + ex.Message,
                "Crawling Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion Critical Crawler Error



        #region Timer Stuff

        /* Timer Stuff */

        private void tDuration_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed arrives on a thread-pool thread, so the handler re-enters itself on the UI
            // thread before touching bsiTimer.
            if (InvokeRequired)
            {
                this.Invoke(new tDuration_ElapsedDelegate(tDuration_Elapsed), new object[] { sender, e });
                return;
            }

            TimeSpan duration = System.DateTime.Now.Subtract(workerStartTime);
            // Hours are total hours, floored and not wrapped at 24: 1 day, 2 h, 5 min, 7 s gives
            // 26.085 hours and the caption "26:05:07".
            this.bsiTimer.Caption = string.Format("{0}:{1}:{2}", Math.Floor(duration.TotalHours).ToString("0"), duration.Minutes.ToString("00"), duration.Seconds.ToString("00"));

        }

        protected void ResetTimer()
        {
            // Only the caption is reset; the timer itself and workerStartTime are left as they
            // are.
            this.bsiTimer.Caption = "0:00:00";
        }
        #endregion Timer Stuff
    }
}
