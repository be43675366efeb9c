/*
 * Holds the command name string raised when a topic is selected.
 */
namespace Bible.Constants
{
    public static class CommandTopicGuide
    {
        public const string TopicSelected =  "command://CommandTopicGuide.TopicSelected";
    }
}
