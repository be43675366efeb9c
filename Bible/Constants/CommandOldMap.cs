/*
 * Holds the event name string for the ShowOldMap command.
 */
namespace Bible.Constants
{
    public static class CommandOldMap
    {
        public const string ShowOldMap = "event://Command.CommandOldMap";
    }
}
