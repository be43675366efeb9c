/*
 * Carries one integer id with an event. The id stays writable, so a handler can change it after
 * the event is raised.
 */
using System;

namespace Bible.Core.Events
{
    public class SimpleIDArgs : EventArgs
    {
        #region Data
        private int id;
        #endregion

        #region Constructor
        public SimpleIDArgs(int ID)
        {
            this.ID = ID;
        }
        #endregion

        #region Properties
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        #endregion
    }
}
