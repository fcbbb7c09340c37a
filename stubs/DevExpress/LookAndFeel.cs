// Stand-in for the DevExpress skins, look-and-feel and utilities (no registry serves them): the
// skins are a plain list of names and drawing stays with Windows Forms; tool tips, appearances
// and text options hold what the designer code sets.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }

    public class BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }

    public class SuperToolTip
    {
        private readonly List<BaseToolTipItem> items = new List<BaseToolTipItem>();

        public List<BaseToolTipItem> Items
        {
            get { return this.items; }
        }

        public override string ToString()
        {
            List<string> lines = new List<string>();

            foreach (BaseToolTipItem item in this.items)
            {
                lines.Add(item.Text);
            }

            return string.Join("\n", lines);
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseImage { get; set; }

        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>
    /// Colours and font of a control: set on the control that owns it, if any.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control owner;
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
        }

        public AppearanceOptions Options
        {
            get { return this.options; }
        }

        public TextOptions TextOptions
        {
            get { return this.textOptions; }
        }

        public Color BackColor
        {
            set
            {
                if (this.owner != null)
                {
                    this.owner.BackColor = value;
                }
            }
        }

        public Font Font
        {
            set
            {
                if (this.owner != null)
                {
                    this.owner.Font = value;
                }
            }
        }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        public SkinContainer(string skinName)
        {
            this.SkinName = skinName;
        }

        public string SkinName { get; private set; }
    }

    public class SkinManager
    {
        private static readonly SkinManager defaultManager = new SkinManager();
        private readonly List<SkinContainer> skins = new List<SkinContainer>();

        public SkinManager()
        {
            // DevExpress lists many built-in skins, but this stub's skin list starts with just
            // this one name.
            this.skins.Add(new SkinContainer("Seven"));
        }

        public static SkinManager Default
        {
            get { return defaultManager; }
        }

        public static bool AllowFormSkins { get; private set; }

        public List<SkinContainer> Skins
        {
            get { return this.skins; }
        }

        public static void EnableFormSkins()
        {
            AllowFormSkins = true;
        }

        public static void DisableFormSkins()
        {
            AllowFormSkins = false;
        }

        public static void EnableFormSkinsIfNotVista()
        {
            // Enables form skins on every system, whereas DevExpress leaves them off under Windows
            // Vista.
            EnableFormSkins();
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// Adds the bonus skin names to the skin list, once.
        /// </summary>
        public static void Register()
        {
            List<DevExpress.Skins.SkinContainer> skins = DevExpress.Skins.SkinManager.Default.Skins;

            // Adds just two names, whereas DevExpress registers its whole bonus skin set.
            if (skins.Count == 1)
            {
                skins.Add(new DevExpress.Skins.SkinContainer("Caramel"));
                skins.Add(new DevExpress.Skins.SkinContainer("Lilian"));
            }
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>
        /// Setting a skin name here changes nothing on screen, unlike DevExpress, where the default
        /// look and feel's skin restyles the application's controls.
        /// </summary>
        public string SkinName { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return this.lookAndFeel; }
        }
    }

    public static class LookAndFeelHelper
    {
        /// <summary>
        /// Windows Forms draws the controls itself, so there is nothing to repaint.
        /// </summary>
        public static void ForceDefaultLookAndFeelChanged()
        {
        }
    }
}
