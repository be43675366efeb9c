/*
 * Holds the command name string for stopping resource downloads.
 */
namespace Bible.Constants
{
    public static class CommandDownloadResources
    {
        public const string Stop =  "command://CommandDownloadResources.Stop";
    }
}
