/*
 * Holds command name strings for selecting a devotional date and choosing its type of date
 * information.
 */
namespace Bible.Constants
{
    public static class CommandDevotional
    {
        public const string DateSelected = "command://CommandDevotional.DateSelected";
        public const string TypeOfDateInfo = "command://CommandDevotional.TypeOfDateInfo";
    }
}
