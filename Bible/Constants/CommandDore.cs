/*
 * Holds the event name string for the ShowDore command.
 */
namespace Bible.Constants
{
    public static class CommandDore
    {
        public const string ShowDore = "event://Command.ShowDore";
    }
}
