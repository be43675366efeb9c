using System;

namespace Bible.SmartParts.Core.Events
{
    /// <summary>
    /// A resource file the user dropped into the data folder
    /// </summary>
    public class NewResourceAddedByUser : EventArgs
    {
        /// <summary>
        /// Text about the added resource, held unchanged.
        /// </summary>
        private readonly string message;

        public NewResourceAddedByUser(string Message)
        {
            message = Message;
        }

        public string Message
        {
            get { return message; }
        }
    }
}
