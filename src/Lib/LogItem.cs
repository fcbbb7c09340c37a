using System;
using Quavitix.Controls;

namespace Quavitix.Lib
{
    /// <summary>
    /// One line of the crawl results: the time it was logged and its message.
    /// </summary>
    public class LogItem : IQuavitixListItem
    {
        public enum LogLevel
        {
            Notice,
            Debug
        }

        [Flags]
        public enum LogType
        {
            Message = 1,
            Status = 2
        }

        public LogItem(string message)
        {
            this.Time = DateTime.Now;
            this.Message = message;
        }

        public DateTime Time { get; private set; }

        public string Message { get; private set; }

        public string[] ColumnTexts
        {
            get { return new string[] { this.Time.ToString("T"), this.Message }; }
        }
    }
}
