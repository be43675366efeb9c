/*
 * Holds the command name string raised when a Bible tree node is selected.
 */
namespace Bible.Constants
{
    public static class CommandNamesBibleTree
    {
        public const string BibleTreeNodeSelected = "command://BibleTreeNodeSelected";
    }
}
