// Stand-in for the DevExpress editors (no registry serves them): thin subclasses of the Windows
// Forms controls, with only the members that the program's designer code and dialogs set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Only stored in this stub: nothing sizes the label from it, unlike DevExpress, where this
    /// mode chooses whether a LabelControl grows in width, in height or not at all.
    /// </summary>
    public enum LabelAutoSizeMode
    {
        None,
        Horizontal,
        Vertical,
        Default
    }

    public enum HighlightStyle
    {
        Default,
        Standard,
        Skinned
    }

    public enum SplitCollapsePanel
    {
        None,
        Panel1,
        Panel2
    }

    public class XtraForm : Form
    {
    }

    /// <summary>
    /// A button drawn in its own default font, not its parent's.
    /// </summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            this.Font = new Font("Tahoma", 8.25F);
        }
    }

    /// <summary>
    /// A label; with LineVisible it draws a line under its text.
    /// </summary>
    public class LabelControl : Label
    {
        private readonly DevExpress.Utils.AppearanceObject appearance;

        public LabelControl()
        {
            this.appearance = new DevExpress.Utils.AppearanceObject(this);
        }

        public DevExpress.Utils.AppearanceObject Appearance
        {
            get { return this.appearance; }
        }

        public bool LineVisible { get; set; }

        public new LabelAutoSizeMode AutoSizeMode { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.LineVisible)
            {
                e.Graphics.DrawLine(SystemPens.ControlDark, this.Padding.Left, this.Height - 2, this.Width - this.Padding.Right, this.Height - 2);
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Only stored in this stub, so the panel keeps the plain Panel border, unlike DevExpress,
        /// where this value chooses how the panel's border is drawn.
        /// </summary>
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// A list box that raises SelectedIndexChanged only when another item is selected, not when
    /// adding or sorting items moves or briefly clears the selection.
    /// </summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private readonly DevExpress.Utils.AppearanceObject appearance;
        private object selected;

        public ListBoxControl()
        {
            this.appearance = new DevExpress.Utils.AppearanceObject(this);
            this.IntegralHeight = false;
        }

        public DevExpress.Utils.AppearanceObject Appearance
        {
            get { return this.appearance; }
        }

        public HighlightStyle HighlightedItemStyle { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.SelectedIndex >= 0 && !object.Equals(this.SelectedItem, this.selected))
            {
                this.selected = this.SelectedItem;
                base.OnSelectedIndexChanged(e);
            }
        }

        /// <summary>
        /// Ascending or Descending keeps the items sorted; None keeps them in the order added.
        /// </summary>
        public SortOrder SortOrder
        {
            get { return this.Sorted ? SortOrder.Ascending : SortOrder.None; }
            set { this.Sorted = value != SortOrder.None; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// One side of a SplitContainerControl.
    /// </summary>
    public class SplitGroupPanel
    {
        private readonly SplitContainerControl owner;
        private readonly SplitterPanel panel;
        private readonly bool first;

        public SplitGroupPanel(SplitContainerControl owner, SplitterPanel panel, bool first)
        {
            this.owner = owner;
            this.panel = panel;
            this.first = first;
        }

        public Control.ControlCollection Controls
        {
            get { return this.panel.Controls; }
        }

        public Padding Padding
        {
            get { return this.panel.Padding; }
            set { this.panel.Padding = value; }
        }

        public int MinSize
        {
            get { return this.first ? this.owner.Panel1MinSize : this.owner.Panel2MinSize; }
            set { this.owner.SetMinSize(this.first, value); }
        }
    }

    /// <summary>
    /// SplitContainer whose Horizontal puts the panels side by side and whose SplitterPosition is
    /// the first panel's size; sizes that do not fit yet are applied once the control is laid out.
    /// </summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private readonly DevExpress.Utils.AppearanceObject appearance;
        private readonly SplitGroupPanel panel1;
        private readonly SplitGroupPanel panel2;
        private int minSize1 = 25;
        private int minSize2 = 25;
        private int splitterPosition = -1;

        public SplitContainerControl()
        {
            this.appearance = new DevExpress.Utils.AppearanceObject(this);
            this.panel1 = new SplitGroupPanel(this, base.Panel1, true);
            this.panel2 = new SplitGroupPanel(this, base.Panel2, false);
            this.Horizontal = true;
        }

        public DevExpress.Utils.AppearanceObject Appearance
        {
            get { return this.appearance; }
        }

        /// <summary>
        /// Only stored in this stub, which shows no collapse button, unlike DevExpress, where this
        /// names the panel that the splitter can collapse.
        /// </summary>
        public SplitCollapsePanel CollapsePanel { get; set; }

        public new SplitGroupPanel Panel1
        {
            get { return this.panel1; }
        }

        public new SplitGroupPanel Panel2
        {
            get { return this.panel2; }
        }

        public bool Horizontal
        {
            get { return this.Orientation == Orientation.Vertical; }
            set { this.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition
        {
            get { return this.SplitterDistance; }
            set
            {
                this.splitterPosition = value;
                this.ApplySizes();
            }
        }

        internal void SetMinSize(bool first, int value)
        {
            if (first)
            {
                this.minSize1 = value;
            }
            else
            {
                this.minSize2 = value;
            }

            this.ApplySizes();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.ApplySizes();
        }

        private void ApplySizes()
        {
            int length = this.Horizontal ? this.Width : this.Height;

            if (length - this.SplitterWidth < this.minSize1 + this.minSize2)
            {
                return;
            }

            this.Panel1MinSize = 0;
            this.Panel2MinSize = 0;

            if (this.splitterPosition >= 0)
            {
                this.SplitterDistance = Math.Max(this.minSize1, Math.Min(this.splitterPosition, length - this.SplitterWidth - this.minSize2));
            }

            this.Panel1MinSize = this.minSize1;
            this.Panel2MinSize = this.minSize2;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public bool AutoHeight { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    /// <summary>
    /// A marquee progress bar: the bar items that show it move while it is not Stopped.
    /// </summary>
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        private bool stopped;

        public event EventHandler Changed;

        /// <summary>
        /// Only stored in this stub; in DevExpress it sets how fast the marquee block moves.
        /// </summary>
        public int MarqueeAnimationSpeed { get; set; }

        public bool Stopped
        {
            get { return this.stopped; }
            set
            {
                this.stopped = value;

                if (this.Changed != null)
                {
                    this.Changed(this, EventArgs.Empty);
                }
            }
        }
    }
}
