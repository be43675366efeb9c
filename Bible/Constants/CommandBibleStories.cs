/*
 * Holds the command name string raised when a Bible story is selected.
 */
namespace Bible.Constants
{
    public static class CommandBibleStories
    {
        public const string StorySelected =  "command://CommandBibleStories.StorySelected";
    }
}
