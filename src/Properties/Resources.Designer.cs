namespace ObneNex.Properties
{
    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ObneNex.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap buynow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buynow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap filenew1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("filenew1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap filesaveas
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("filesaveas", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Trash
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Trash", resourceCulture); }
        }
    }
}
