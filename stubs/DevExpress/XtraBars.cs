// Stand-in for the DevExpress bars (no registry serves them). BarManager turns its Bars into a
// menu strip (MainMenu), tool strips and a status strip (StatusBar) inside the BarDockControls;
// each link of a bar or sub menu becomes one ToolStripItem, and later changes to an item's
// Caption, Enabled, Visibility or Checked, or to a link collection, show at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    public enum BarItemLinkAlignment
    {
        Default,
        Left,
        Right
    }

    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph
    }

    public enum BarLinkUserDefines
    {
        None,
        Caption,
        PaintStyle,
        Width
    }

    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Standalone
    }

    public enum BarCanDockStyle
    {
        All,
        Floating,
        Left,
        Top,
        Right,
        Bottom
    }

    public enum BarStaticItemSize
    {
        None,
        Content,
        Spring
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            this.Item = item;
            this.Link = link;
        }

        public BarItem Item { get; private set; }

        public BarItemLink Link { get; private set; }
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item)
        {
            this.Item = item;
        }

        public BarItem Item { get; private set; }

        public bool BeginGroup { get; set; }

        public int Width { get; set; }

        internal ToolStripItem View { get; set; }
    }

    public class BarCheckItemLink : BarItemLink
    {
        public BarCheckItemLink(BarItem item) : base(item)
        {
        }
    }

    /// <summary>
    /// The links of a bar or sub menu, in order; a change rebuilds what shows them.
    /// </summary>
    public class BarItemLinkCollection : IEnumerable
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        private readonly Action changed;

        public BarItemLinkCollection(Action changed)
        {
            this.changed = changed;
        }

        public int Count
        {
            get { return this.links.Count; }
        }

        public BarItemLink this[int index]
        {
            get { return this.links[index]; }
        }

        public BarItemLink Add(BarItem item)
        {
            return this.Add(item, false);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            return this.Insert(this.links.Count, item, beginGroup);
        }

        public BarItemLink Insert(int index, BarItem item)
        {
            return this.Insert(index, item, false);
        }

        private BarItemLink Insert(int index, BarItem item, bool beginGroup)
        {
            BarItemLink link = item.CreateLink();
            link.BeginGroup = beginGroup;
            item.Links.Add(link);
            this.links.Insert(index, link);
            this.changed();
            return link;
        }

        public void Remove(BarItemLink link)
        {
            link.Item.Links.Remove(link);
            this.links.Remove(link);
            this.changed();
        }

        public IEnumerator GetEnumerator()
        {
            return new List<BarItemLink>(this.links).GetEnumerator();
        }

        /// <summary>
        /// Puts one item a link into the target, with a separator where a link begins a group.
        /// </summary>
        internal void Fill(ToolStripItemCollection target, bool inMenu)
        {
            target.Clear();

            foreach (BarItemLink link in this.links)
            {
                if (link.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }

                BarItemLink clicked = link;
                link.View = link.Item.CreateView(link, inMenu);
                link.View.Click += delegate { clicked.Item.PerformClick(clicked); };
                link.Item.Apply(link.View);
                target.Add(link.View);
            }
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            this.Item = item;
            this.BeginGroup = beginGroup;
        }

        /// <summary>
        /// The user defines and paint style are dropped, so the link keeps the item's own look,
        /// unlike DevExpress.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item, false)
        {
        }

        /// <summary>
        /// The caption, visible and most-recently-used values are ignored: only the group start and
        /// width reach the link, whereas DevExpress applies a caption or visibility that the
        /// designer stored.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width)
            : this(item, beginGroup)
        {
            this.Width = width;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, string keyTip, BarItemPaintStyle paintStyle)
            : this(userDefines, item, caption, beginGroup, mostRecentlyUsed, visible, width)
        {
        }

        public BarItem Item { get; private set; }

        public bool BeginGroup { get; private set; }

        public int Width { get; private set; }
    }

    /// <summary>
    /// The designer's list of links: each one is added to the owner's ItemLinks.
    /// </summary>
    public class LinksInfo
    {
        private readonly BarItemLinkCollection links;

        public LinksInfo(BarItemLinkCollection links)
        {
            this.links = links;
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo info in infos)
            {
                this.links.Add(info.Item, info.BeginGroup).Width = info.Width;
            }
        }
    }

    /// <summary>
    /// These options are only stored; none of them changes how the stub builds its strips, unlike
    /// in DevExpress.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }

        public bool AllowRename { get; set; }

        public bool DisableClose { get; set; }

        public bool DisableCustomization { get; set; }

        public bool DrawDragBorder { get; set; }

        public bool MultiLine { get; set; }

        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        private readonly BarItemLinkCollection itemLinks;
        private readonly BarOptions optionsBar = new BarOptions();

        public Bar()
        {
            this.itemLinks = new BarItemLinkCollection(this.Refill);
            this.LinksPersistInfo = new LinksInfo(this.itemLinks);
        }

        public BarItemLinkCollection ItemLinks
        {
            get { return this.itemLinks; }
        }

        public LinksInfo LinksPersistInfo { get; private set; }

        public BarOptions OptionsBar
        {
            get { return this.optionsBar; }
        }

        public string BarName { get; set; }

        public string Text { get; set; }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; }

        internal ToolStrip Strip { get; set; }

        internal void Refill()
        {
            if (this.Strip != null)
            {
                // Each change to a bar's links clears and rebuilds all its strip items, so
                // ToolStripItems taken from an earlier build no longer show.
                this.itemLinks.Fill(this.Strip.Items, this.Strip is MenuStrip);

                if (this.Strip.Parent is BarDockControl)
                {
                    ((BarDockControl)this.Strip.Parent).FitToStrips();
                }
            }
        }
    }

    /// <summary>
    /// The edge of the form that holds the strips of the bars docked there.
    /// </summary>
    public class BarDockControl : Panel
    {
        internal void FitToStrips()
        {
            int size = 0;

            foreach (Control strip in this.Controls)
            {
                size += strip.PreferredSize.Height;
            }

            if (this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom)
            {
                this.Height = size;
            }
            else
            {
                this.Width = size;
            }
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private readonly List<Bar> bars = new List<Bar>();
        private readonly List<BarDockControl> dockControls = new List<BarDockControl>();
        private readonly List<BarItem> items = new List<BarItem>();
        private readonly List<DevExpress.XtraEditors.Repository.RepositoryItem> repositoryItems = new List<DevExpress.XtraEditors.Repository.RepositoryItem>();
        private bool built;

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<Bar> Bars
        {
            get { return this.bars; }
        }

        public List<BarDockControl> DockControls
        {
            get { return this.dockControls; }
        }

        public List<BarItem> Items
        {
            get { return this.items; }
        }

        public List<DevExpress.XtraEditors.Repository.RepositoryItem> RepositoryItems
        {
            get { return this.repositoryItems; }
        }

        public Control Form { get; set; }

        public Bar MainMenu { get; set; }

        public Bar StatusBar { get; set; }

        public int MaxItemId { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.ForceInitialize();
        }

        /// <summary>
        /// Builds the strips once: the bars of a dock control stack by DockRow, row 0 outermost.
        /// </summary>
        public void ForceInitialize()
        {
            // Strips are built only once, at EndInit or an earlier ForceInitialize. A bar added to
            // Bars afterwards never gets a strip, unlike in DevExpress.
            if (this.built)
            {
                return;
            }

            this.built = true;

            List<Bar> ordered = new List<Bar>(this.bars);
            // DockCol is ignored, so bars sharing a row are stacked one above another rather than
            // placed side by side as DevExpress does.
            ordered.Sort(delegate(Bar a, Bar b) { return b.DockRow.CompareTo(a.DockRow); });

            foreach (Bar bar in ordered)
            {
                ToolStrip strip = bar == this.MainMenu ? new MenuStrip() : bar == this.StatusBar ? new StatusStrip() : new ToolStrip();
                // Every strip docks Top within its dock control, so a bar on the left or right
                // edge still lays out horizontally, unlike the vertical bars DevExpress draws
                // there.
                strip.Dock = DockStyle.Top;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Text = bar.Text;
                bar.Strip = strip;

                DockStyle edge = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom
                    : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                    : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;

                BarDockControl dock = this.dockControls.Find(delegate(BarDockControl d) { return d.Dock == edge; });

                if (dock != null)
                {
                    dock.Controls.Add(strip);
                }
                else
                {
                    this.Form.Controls.Add(strip);
                }

                bar.Refill();
            }

            if (this.MainMenu != null && this.Form is Form)
            {
                ((Form)this.Form).MainMenuStrip = (MenuStrip)this.MainMenu.Strip;
            }
        }
    }

    public class BarItem : Component
    {
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        /// <summary>
        /// The item appearance has no owner, so colours and fonts set on it are dropped, unlike
        /// DevExpress, which draws the item with them.
        /// </summary>
        private readonly DevExpress.Utils.AppearanceObject appearance = new DevExpress.Utils.AppearanceObject(null);

        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return this.caption; }
            set
            {
                this.caption = value;
                this.UpdateViews();
            }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set
            {
                this.enabled = value;
                this.UpdateViews();
            }
        }

        public BarItemVisibility Visibility
        {
            get { return this.visibility; }
            set
            {
                this.visibility = value;
                this.UpdateViews();
            }
        }

        public DevExpress.Utils.AppearanceObject Appearance
        {
            get { return this.appearance; }
        }

        public Image Glyph { get; set; }

        public string Hint { get; set; }

        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }

        public BarItemLinkAlignment Alignment { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Stored only: the stub has no image list, so only Glyph or LargeGlyph shows an image.
        /// </summary>
        public int ImageIndex { get; set; }

        public int Width { get; set; }

        internal List<BarItemLink> Links = new List<BarItemLink>();

        internal virtual BarItemLink CreateLink()
        {
            return new BarItemLink(this);
        }

        internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            return inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
        }

        /// <summary>
        /// Shows the item's current state on one of its views.
        /// </summary>
        internal virtual void Apply(ToolStripItem view)
        {
            view.Text = this.caption;
            view.Enabled = this.enabled;
            view.Visible = this.visibility == BarItemVisibility.Always || this.visibility == BarItemVisibility.OnlyInRuntime;
            view.Image = this.Glyph;
            // A plain Hint wins. A super tip shows only as its item texts joined by line breaks,
            // without the formatted layout DevExpress gives it.
            view.ToolTipText = this.Hint ?? (this.SuperTip != null ? this.SuperTip.ToString() : null);
            view.Alignment = this.Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }

        internal void UpdateViews()
        {
            foreach (BarItemLink link in this.Links)
            {
                if (link.View != null)
                {
                    this.Apply(link.View);
                }
            }
        }

        internal virtual void PerformClick(BarItemLink link)
        {
            if (this.ItemClick != null)
            {
                this.ItemClick(this, new ItemClickEventArgs(this, link));
            }
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarLargeButtonItem : BarButtonItem
    {
        public Image LargeGlyph { get; set; }

        public int LargeImageIndex { get; set; }

        public Size MinSize { get; set; }

        public bool AllowAllUp { get; set; }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripItem view = base.CreateView(link, inMenu);

            if (!inMenu)
            {
                view.TextImageRelation = TextImageRelation.ImageAboveText;
            }

            return view;
        }

        internal override void Apply(ToolStripItem view)
        {
            base.Apply(view);
            view.Image = this.LargeGlyph ?? this.Glyph;
        }
    }

    public class BarSubItem : BarItem
    {
        private readonly BarItemLinkCollection itemLinks;

        public BarSubItem()
        {
            this.itemLinks = new BarItemLinkCollection(this.Refill);
            this.LinksPersistInfo = new LinksInfo(this.itemLinks);
        }

        public BarItemLinkCollection ItemLinks
        {
            get { return this.itemLinks; }
        }

        public LinksInfo LinksPersistInfo { get; private set; }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripMenuItem view = new ToolStripMenuItem();
            this.itemLinks.Fill(view.DropDownItems, true);
            return view;
        }

        private void Refill()
        {
            foreach (BarItemLink link in this.Links)
            {
                if (link.View is ToolStripMenuItem)
                {
                    this.itemLinks.Fill(((ToolStripMenuItem)link.View).DropDownItems, true);
                }
            }
        }
    }

    /// <summary>
    /// A click toggles Checked, which raises CheckedChanged, then raises ItemClick.
    /// </summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public BarCheckItem()
        {
        }

        public BarCheckItem(BarManager manager, bool isChecked)
        {
            manager.Items.Add(this);
            this.isChecked = isChecked;
        }

        public bool Checked
        {
            get { return this.isChecked; }
            set
            {
                if (this.isChecked != value)
                {
                    this.isChecked = value;
                    this.UpdateViews();

                    if (this.CheckedChanged != null)
                    {
                        this.CheckedChanged(this, new ItemClickEventArgs(this, null));
                    }
                }
            }
        }

        internal override BarItemLink CreateLink()
        {
            return new BarCheckItemLink(this);
        }

        internal override void Apply(ToolStripItem view)
        {
            base.Apply(view);

            if (view is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)view).Checked = this.isChecked;
            }
            else
            {
                ((ToolStripButton)view).Checked = this.isChecked;
            }
        }

        internal override void PerformClick(BarItemLink link)
        {
            this.Checked = !this.Checked;
            base.PerformClick(link);
        }
    }

    public class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; }

        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }

        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripStatusLabel view = new ToolStripStatusLabel();
            view.Spring = this.AutoSize == BarStaticItemSize.Spring;
            // Only Near maps to the left; Far is centred like Center, whereas DevExpress puts Far
            // text at the right, and Border is never drawn.
            view.TextAlign = this.TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
            return view;
        }
    }

    /// <summary>
    /// An editor on a bar: a marquee progress bar moves while its repository item is not Stopped.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private DevExpress.XtraEditors.Repository.RepositoryItem edit;

        public DevExpress.XtraEditors.Repository.RepositoryItem Edit
        {
            get { return this.edit; }
            set
            {
                this.edit = value;

                if (value is DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar)
                {
                    ((DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar)value).Changed += delegate { this.UpdateViews(); };
                }
            }
        }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            // Any editor other than the marquee progress bar becomes a plain text box here, unlike
            // DevExpress, which shows the repository item's own editor.
            ToolStripItem view = this.edit is DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar
                ? (ToolStripItem)new ToolStripProgressBar() : new ToolStripTextBox();
            view.AutoSize = false;
            view.Width = link.Width > 0 ? link.Width : this.Width;
            return view;
        }

        internal override void Apply(ToolStripItem view)
        {
            base.Apply(view);
            DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar marquee = this.edit as DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar;

            if (marquee != null)
            {
                ToolStripProgressBar bar = (ToolStripProgressBar)view;
                bar.MarqueeAnimationSpeed = marquee.MarqueeAnimationSpeed;
                bar.Style = marquee.Stopped ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
            }
        }
    }
}
