/*
 * Holds the event name string for the ShowLarkin command.
 */
namespace Bible.Constants
{
    public static class CommandLarkin
    {
        public const string ShowLarkin = "event://CommandHistoricalPictures.CommandLarkin";
    }
}
