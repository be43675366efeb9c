/*
 * Holds the event name string for showing a historical picture.
 */
namespace Bible.Constants
{
    public static class CommandHistoricalPictures
    {
        public const string ShowPicture = "event://CommandHistoricalPictures.ShowPicture";
    }
}
