/*
 * Keeps the main window's size, location and state, loading them in the constructor from an XML
 * file when it exists and writing all five back with Save. Without the file the numbers stay 0 and
 * the state is "Normal".
 */
using System.IO;
using System.Xml.Linq;

namespace Quavitix.Lib
{
    /// <summary>
    /// The program's own settings: the main window's place, size and state, kept in an XML file.
    /// </summary>
    public class QuavitixConfig
    {
        private readonly string file;

        public QuavitixConfig(string file)
        {
            this.file = file;
            this.WindowState = "Normal";

            if (File.Exists(file))
            {
                XElement root = XDocument.Load(file).Root;
                // The explicit int cast throws when an element is missing or not a number; a
                // missing WindowState instead reads as null.
                this.WindowWidth = (int)root.Element("WindowWidth");
                this.WindowHeight = (int)root.Element("WindowHeight");
                this.WindowLocationX = (int)root.Element("WindowLocationX");
                this.WindowLocationY = (int)root.Element("WindowLocationY");
                this.WindowState = (string)root.Element("WindowState");
            }
        }

        public int WindowWidth { get; set; }

        public int WindowHeight { get; set; }

        public int WindowLocationX { get; set; }

        public int WindowLocationY { get; set; }

        public string WindowState { get; set; }

        public void Save()
        {
            // Creates the file's folder first, so the first Save works before the folder exists.
            Directory.CreateDirectory(Path.GetDirectoryName(this.file));
            new XDocument(new XElement("QuavitixConfig",
                new XElement("WindowWidth", this.WindowWidth),
                new XElement("WindowHeight", this.WindowHeight),
                new XElement("WindowLocationX", this.WindowLocationX),
                new XElement("WindowLocationY", this.WindowLocationY),
                new XElement("WindowState", this.WindowState))).Save(this.file);
        }
    }
}
