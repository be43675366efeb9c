/*
 * Holds event name strings from the reference view: the same three names as CommandsCommentary
 * under a CommandsReference prefix.
 */
namespace Bible.Constants
{
    public class CommandsReference
    {
        public const string ChapterReferenceChosen = "event://CommandsReference.ChapterReferenceChosen";
        public const string QuickSearch = "event://CommandsReference.QuickSearch";
        public const string TopicGuide = "event://CommandsReference.TopicGuide";
    }
}
