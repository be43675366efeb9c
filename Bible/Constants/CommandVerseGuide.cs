/*
 * Holds the command name string for a reference typed into the verse guide.
 */
namespace Bible.Constants
{
    public static class CommandVerseGuide
    {
        public const string TypedInReference =  "command://CommandVerseGuide.TypedInReference";
    }
}
