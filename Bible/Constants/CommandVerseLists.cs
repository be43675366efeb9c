/*
 * Holds command name strings for verse lists: changing Bible, copying, saving, updating the HTML
 * report and adding verses. The text of VersesAdded ends in VersesToBeAdded.
 */
namespace Bible.Constants
{
    public static class CommandVerseLists
    {
        public const string BibleChanged =  "command://CommandVerseLists.BibleChanged";
        public const string Copy = "command://CommandVerseLists.Copy";
        public const string Save = "command://CommandVerseLists.Save";
        public const string UpdateHTMLReport = "command://CommandVerseLists.UpdateHTMLReport";
        public const string VersesAdded = "command://CommandVerseLists.VersesToBeAdded";
    }
}
