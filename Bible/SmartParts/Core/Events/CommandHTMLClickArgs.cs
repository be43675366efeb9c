using System;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Core.Events
{
    /// <summary>
    /// A click on a COMMAND: link of a page, such as the next and previous buttons
    /// </summary>
    public class CommandHTMLClickArgs : EventArgs
    {
        /// <summary>
        /// Kept as given. The command type is parsed from it on each read.
        /// </summary>
        private readonly string url;

        public CommandHTMLClickArgs(string URL)
        {
            url = URL;
        }

        public string URL
        {
            get { return url; }
        }

        public CommandClickType CommandClickType
        {
            // A new LinkAnalyzer runs on every access to this property.
            get { return new LinkAnalyzer(url).Command; }
        }
    }
}
