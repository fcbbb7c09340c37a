/*
 * Holds one crawl's settings. Each setter but Name's goes through Change, which stores the value
 * and sets Modified when it differs; Modified then stays set until ReadProject or WriteProject
 * clears it. ReadProject fills the fields directly, taking the name from the file name, and
 * WriteProject saves every setting but the name, stamped with the version number. Lists are
 * compared by content, not by reference.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Quavitix.Lib
{
    /// <summary>
    /// A user name and password sent to the pages under a URL.
    /// </summary>
    public class PasswordPage
    {
        public string URL { get; set; }

        public string User { get; set; }

        public string Password { get; set; }
    }

    /// <summary>
    /// The settings of one site crawl, kept in an XML project file whose name is the project's.
    /// A setter that changes a value marks the project Modified; reading or writing clears it.
    /// </summary>
    public class QuavitixProject
    {
        public static readonly string DefaultName = "Default";

        private string rootURL = string.Empty;
        private List<string> excludedURLs = new List<string>();
        private List<PasswordPage> passwords = new List<PasswordPage>();
        private bool useCookieCatcher;
        private LogItem.LogLevel logLevel = LogItem.LogLevel.Notice;

        public string Name { get; set; }

        /// <summary>
        /// Public and settable, so callers can also set or clear it; setting Name never changes it.
        /// </summary>
        public bool Modified { get; set; }

        public string RootURL
        {
            get { return this.rootURL; }
            // Null is stored as an empty string, so setting null over "" counts as no change.
            set { this.Change(ref this.rootURL, value ?? string.Empty, this.rootURL == (value ?? string.Empty)); }
        }

        public List<string> ExcludedURLs
        {
            get { return this.excludedURLs; }
            // SequenceEqual compares the strings in order, so the same entries reordered count as
            // a change; value must not be null, and the list itself is stored, not a copy.
            set { this.Change(ref this.excludedURLs, value, this.excludedURLs.SequenceEqual(value)); }
        }

        public List<PasswordPage> Passwords
        {
            get { return this.passwords; }
            // The list is stored as passed; Same decides whether it counts as a change.
            set { this.Change(ref this.passwords, value, Same(this.passwords, value)); }
        }

        public bool UseCookieCatcher
        {
            get { return this.useCookieCatcher; }
            set { this.Change(ref this.useCookieCatcher, value, this.useCookieCatcher == value); }
        }

        public LogItem.LogLevel LogLevel
        {
            get { return this.logLevel; }
            set { this.Change(ref this.logLevel, value, this.logLevel == value); }
        }

        public void ReadProject(string path)
        {
            XElement root = XDocument.Load(path).Root;

            this.Name = Path.GetFileNameWithoutExtension(path);
            this.rootURL = (string)root.Element("RootURL") ?? string.Empty;
            // A missing element reads as false.
            this.useCookieCatcher = (bool?)root.Element("UseCookieCatcher") ?? false;
            // Only the exact text "Debug" gives Debug; a missing element or any other text gives
            // Notice. WriteProject writes the enum name, so the value survives a save and load.
            this.logLevel = root.Element("LogLevel") != null && root.Element("LogLevel").Value == "Debug" ? LogItem.LogLevel.Debug : LogItem.LogLevel.Notice;
            this.excludedURLs = root.Elements("ExcludedURL").Select(e => e.Value).ToList();
            // Missing attributes become null.
            this.passwords = root.Elements("Password").Select(e => new PasswordPage
            {
                URL = (string)e.Attribute("URL"),
                User = (string)e.Attribute("User"),
                Password = (string)e.Attribute("Password")
            }).ToList();
            // The fields were set directly, bypassing Change, so a freshly read project starts
            // unmodified.
            this.Modified = false;
        }

        public void WriteProject(string path, QuavitixVersion version)
        {
            new XDocument(new XElement("QuavitixProject",
                new XAttribute("Version", version.Number),
                new XElement("RootURL", this.rootURL),
                new XElement("UseCookieCatcher", this.useCookieCatcher),
                new XElement("LogLevel", this.logLevel),
                this.excludedURLs.Select(url => new XElement("ExcludedURL", url)),
                this.passwords.Select(p => new XElement("Password",
                    new XAttribute("URL", p.URL), new XAttribute("User", p.User ?? string.Empty), new XAttribute("Password", p.Password ?? string.Empty)))))
                .Save(path);
            this.Modified = false;
        }

        private void Change<T>(ref T field, T value, bool same)
        {
            field = value;
            // OR-ed in, so a later unchanged set does not clear an earlier change.
            this.Modified |= !same;
        }

        private static bool Same(List<PasswordPage> a, List<PasswordPage> b)
        {
            // The counts are checked first because Zip stops at the shorter list; entries are then
            // compared by position, so the same pages in another order count as changed.
            return a.Count == b.Count && a.Zip(b, (x, y) => x.URL == y.URL && x.User == y.User && x.Password == y.Password).All(equal => equal);
        }
    }
}
