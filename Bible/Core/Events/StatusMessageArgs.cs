/*
 * Carries a status line with an event, together with whether to show it as a warning. Both are set
 * in the constructor and are read-only afterwards.
 */
using System;

namespace Bible.Core.Events
{
    public class StatusMessageArgs : EventArgs
    {
        #region Data
        private string message;
        private bool showWarning;
        #endregion

        #region Constructor
        public StatusMessageArgs(string Message, int PercentDone, bool ShowWarning)
        {
            message = Message;
            showWarning = ShowWarning;
        }
        #endregion

        #region Properties
        public string Message
        {
            get { return message; }
        }

        public bool ShowWarning
        {
            get { return showWarning; }
        }
        #endregion
    }
}
