using System;

namespace Bible.Core.Events
{
    public class TLAArgs : EventArgs
    {
        private string id;

        public TLAArgs(string TLA)
        {
            this.TLA = TLA;
        }

        public string TLA
        {
            get { return id; }
            set { id = value; }
        }
    }
}
