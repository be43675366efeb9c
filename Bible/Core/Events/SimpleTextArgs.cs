/*
 * Carries one piece of text to event handlers; the constructor sets it through the writable Text
 * property.
 */
using System;

namespace Bible.Core.Events
{
    public class SimpleTextArgs : EventArgs
    {
        #region Data
        private string text;
        #endregion

        #region Constructor
        public SimpleTextArgs(string Text)
        {
            this.Text = Text;
        }
        #endregion

        #region Properties
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        #endregion

    }
}
