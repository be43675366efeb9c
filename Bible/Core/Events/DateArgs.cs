/*
 * Event data carrying one changeable date, set when it is constructed.
 */
using System;

namespace Bible.Core.Events
{
    public class DateArgs : EventArgs
    {
        private DateTime date;

        public DateArgs(DateTime Date)
        {
            this.date = Date;
        }

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
    }
}
