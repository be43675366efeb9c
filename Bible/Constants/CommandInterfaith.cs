/*
 * Holds command name strings for interfaith search and text file selection.
 */
namespace Bible.Constants
{
    public static class CommandInterfaith
    {
        public const string Search = "command://CommandInterfaith.Search";
        public const string TextFileSelected = "command://CommandInterfaith.TextFileSelected";
    }
}
