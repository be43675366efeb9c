/*
 * Holds the event name string for the ShowCIA command.
 */
namespace Bible.Constants
{
    public static class CommandCIA
    {
        public const string ShowCIA = "event://Command.ShowCIA";
    }
}
