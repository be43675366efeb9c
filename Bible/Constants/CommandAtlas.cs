/*
 * Holds the event name string for the ShowAtlas command.
 */
namespace Bible.Constants
{
    public static class CommandAtlas
    {
        public const string ShowAtlas = "event://Command.ShowAtlas";
    }
}
