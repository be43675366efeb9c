/*
 * Event data carrying one URL string, assigned through the property setter and changeable later.
 */
using System;

namespace Bible.Core.Events
{
    public class UrlArgs : EventArgs
    {
        private string url;

        public UrlArgs(string URL)
        {
            this.URL = URL;
        }

        public string URL
        {
            get { return url; }
            set { url = value; }
        }
    }
}
