namespace Bible.Constants
{
    public class Commands
    {
        public const string Copy = "Command://Core.CONSTANTS.Copy";
        public const string Print = "Command://Core.CONSTANTS.Print";
        public const string PrintPreview = "Command://Core.CONSTANTS.PrintPreview";
        public const string SyncWithChapter = "Command://Core.CONSTANTS.SyncWithChapter";
    }
}
