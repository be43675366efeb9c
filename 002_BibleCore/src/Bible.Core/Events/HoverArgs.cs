using System;

namespace Bible.Core.Events
{
    public class HoverArgs : EventArgs
    {
        #region Data
        private string ht;
        #endregion

        #region Constructor
        public HoverArgs(string HoverText)
        {
            this.HoverText = HoverText;
        }
        #endregion

        #region Properties
        public string HoverText
        {
            get { return ht; }
            set { ht = value; }
        }
        #endregion
    }
}
