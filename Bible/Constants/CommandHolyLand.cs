/*
 * Holds event name strings for selecting a Holy Land album and resizing.
 */
namespace Bible.Constants
{
    public static class CommandHolyLand
    {
        public const string SelectedAlbum = "event://CommandHolyLand.SelectedAlbum";
        public const string Resize = "event://CommandHolyLand.Resize";
    }
}
