/*
 * Holds the event name string for a quick search from notes.
 */
namespace Bible.Constants
{
    public class CommandsNote
    {
        public const string QuickSearch = "event://CommandsNote.QuickSearch";
    }
}
