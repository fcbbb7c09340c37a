using System;
using System.Windows.Forms;

namespace ObneNex
{
    public static class Program
    {
        /// <summary>
        /// Opens the main window; with a project name (how a scheduled task starts the program)
        /// it crawls that project without questions and exits.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args.Length > 0 ? args[0] : null));
        }
    }
}
