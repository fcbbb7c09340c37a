using System;

namespace Quavitix.Lib
{
    /// <summary>
    /// The product's name and the version number of the running program.
    /// </summary>
    public class QuavitixVersion
    {
        public Version Number
        {
            get { return typeof(QuavitixVersion).Assembly.GetName().Version; }
        }

        public string ProductName()
        {
            return "Quavitix InSite";
        }
    }
}
