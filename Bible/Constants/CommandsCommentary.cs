/*
 * Holds event name strings from the commentary view for chapter references, quick search and the
 * topic guide.
 */
namespace Bible.Constants
{
    public class CommandsCommentary
    {
        public const string ChapterReferenceChosen = "event://CommandsCommentary.ChapterReferenceChosen";
        public const string QuickSearch = "event://CommandsCommentary.QuickSearch";
        public const string TopicGuide = "event://CommandsCommentary.TopicGuide";
    }
}
