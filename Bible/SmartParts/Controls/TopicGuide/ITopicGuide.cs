/*
 * Defines a view that takes topics, each mapped to a list of strings, and exposes the selected
 * topic.
 */
using System;
using System.Collections.Generic;

namespace Bible.SmartParts.Controls.TopicGuide
{
    public interface ITopicGuide
    {
        void SetTopicList(Dictionary<string, List<string>> topics);
        String SelectedTopic { get; }
    }
}
