/*
 * Event data carrying one string named TLA; the constructor assigns it through the property
 * setter.
 */
using System;

namespace Bible.Core.Events
{
    public class TLAArgs : EventArgs
    {
        private string tla;

        public TLAArgs(string TLA)
        {
            this.TLA = TLA;
        }

        public string TLA
        {
            get { return tla; }
            set { tla = value; }
        }
    }
}
