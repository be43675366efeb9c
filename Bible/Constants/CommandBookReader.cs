/*
 * Holds the event name string for a search from the book reader.
 */
namespace Bible.Constants
{
    public static class CommandBookReader
    {
        public const string Search = "event://CommandBookReader.Search";
    }
}
