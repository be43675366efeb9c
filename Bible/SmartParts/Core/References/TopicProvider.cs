/*
 * Collects topics and topic links from the application's reference list. The topic list is built
 * once and cached in a static field for all later calls. Topic links are gathered fresh on each
 * call and grouped by key across references, and each key gets an extra Strong's link when a
 * Strong's reference is present. A failure in one reference is ignored, so the others still
 * contribute.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Bible.Core.Binders;
using Bible.SmartParts.Core.References.Base;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Core.References
{
    public class TopicProvider
    {
        static List<StringDataItem> data = null;

        #region Public Members

        /// <summary>
        /// Gets the topic list for topic guide.
        /// </summary>
        /// <returns></returns>
        public static List<StringDataItem> GetTopicList()
        {
            List<StringDataItem> topics = new List<StringDataItem>();
            // The cache is never cleared here, so references added later do not change the
            // returned list.
            if (data == null)
            {
                bool foundTopicable = false;

                foreach (ReferenceBase referenceBase in ReferenceList.Instance)
                {
                    // Topics are read from each reference up to and including the first
                    // ReferenceNormalBase. The flag is set only after that reference has been
                    // read, so later references are skipped.
                    if (!foundTopicable)
                    {
                        // a reference that cannot list its topics (Strong's, a chapter work) adds none
                        try
                        {
                            foreach (string Topic in referenceBase.GetTopicList())
                            {
                                var item = new StringDataItem(Topic);
                                // Duplicates are dropped using StringDataItem's equality, and
                                // topics keep the order in which they were first seen.
                                if (!topics.Contains(item))
                                    topics.Add(item);
                            }
                        }
                        catch { }
                    }
                    if (referenceBase is ReferenceNormalBase)
                        foundTopicable = true;
                }
                data = topics;
            }
            return data;
        }

        public static Dictionary<string, List<string>> GetHTMLListForTopic(string Topic, VerseMatrixLinkType VerseMatrixLinkType)
        {
            var xrefs = ReferenceList.Instance;
            Dictionary<string, List<string>> topicXrefs = new Dictionary<string, List<string>>();
            try
            {
                foreach (ReferenceBase xref in xrefs)
                {
                    // a reference that cannot give its links for the topic adds none; the others still do
                    try
                    {
                        Dictionary<string, string> xrefTopic = xref.GetTopicLinkList(Topic);
                        if (xrefTopic != null)
                        {
                            foreach (KeyValuePair<string, string> link in xrefTopic)
                            {
                                // Links from several references that share a key end up in one
                                // list, in reference order.
                                if (!topicXrefs.ContainsKey(link.Key))
                                {
                                    topicXrefs.Add(link.Key, new List<string>());
                                }
                                List<string> list = topicXrefs[link.Key];
                                list.Add(link.Value);
                            }
                        }
                    }
                    catch { }
                }
                // When a reference keyed STR exists, each key with no space, comma or hyphen gets
                // a Strong's link. For example, key abc gets an anchor whose href is REF|STR-abc.
                if (xrefs["STR"] != null)
                    foreach (KeyValuePair<string, List<string>> links in topicXrefs)
                    {
                        // if the key doesn't have any spaces(only done for hebrew) 
                        if (!links.Key.Contains(" "))
                            if (!links.Key.Contains(","))
                                if (!links.Key.Contains("-"))
                                    links.Value.Add(string.Format("<a href=\"REF|STR-{0}\">Strong's Reference</a>", links.Key));
                    }
            }
            catch { }
            // If anything outside a single reference throws, the links collected so far are still
            // returned.
            return topicXrefs;
        }

        #endregion
    }
}
