/*
 * Carries one command name string inside an EventArgs, so event handlers receive which command was
 * raised.
 */
using System;

namespace Bible.Constants.EventArgs
{
    public class CommandArgs : System.EventArgs
    {
        string _Command;

        public CommandArgs(string Command)
        {
            this.Command = Command;
        }

        public string Command
        {
            get { return _Command; }
            set { _Command = value; }
        }
    }
}
