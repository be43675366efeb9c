/*
 * Carries hover text to event handlers as one writable string property that the constructor sets.
 */
using System;

namespace Bible.Core.Events
{
    public class HoverArgs : EventArgs
    {
        #region Data
        private string hoverText;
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
            get { return hoverText; }
            set { hoverText = value; }
        }
        #endregion
    }
}
