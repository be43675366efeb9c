using System;
using System.Collections.Generic;
using Bible.Core.Binders;
using Bible.Core.Common;
using Bible.Core.CommonUI.CAB;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Core.References;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;

namespace Bible.SmartParts.Controls.VerseGuide
{
    public class VerseGuidePresenter : Presenter<IVerseGuide>
    {
        private VerseGuideWorkItem verseGuideWorkItem;
        /// <summary>
        /// The last reference shown. It tells a new pick in the picker from the one already on
        /// screen.
        /// </summary>
        private BibleReference shownReference;

        public override void OnViewReady()
        {
            // The work item's reference must be set before the view loads; ShowGuide reads its
            // Verses.
            ShowGuide(VerseGuideWorkItem.ChosenBibleReference);
        }

        [ServiceDependency]
        public VerseGuideWorkItem VerseGuideWorkItem
        {
            get { return verseGuideWorkItem; }
            set { verseGuideWorkItem = value; }
        }

        #region Commands

        /// <summary>
        /// Shows the verse picked in the verse tree (the picker sets the work item's reference before it runs this command)
        /// or, when nothing was picked since, the verse typed in
        /// </summary>
        [CommandHandler("command://CommandVerseGuide.TypedInReference")]
        public void OnTypedInReference(object sender, EventArgs e)
        {
            BibleReference reference = VerseGuideWorkItem.ChosenBibleReference;
            // If the work item still holds the reference on screen, nothing was picked since. The
            // typed text wins: with John 3:16 shown, typing John 1:1 and pressing Enter shows John
            // 1:1.
            if (reference == null || IsShown(reference))
                reference = View.TypedInBibleReference;

            // Unparsable text and negative book or chapter IDs leave the guide as it is.
            if (reference != null && reference.BookID >= 0 && reference.ChapterID >= 0)
                ShowGuide(reference);
        }

        #endregion

        #region Methods

        private void ShowGuide(BibleReference reference)
        {
            // A reference without verses is replaced by verse 0 of its chapter; GetCrossReferences
            // reads Verses[0].
            if (reference.Verses.Count == 0)
                reference = new BibleReference(reference.BookID, reference.ChapterID, 0);

            // Stored in the work item and here alike, so the next TypedInReference sees it as
            // shown.
            VerseGuideWorkItem.ChosenBibleReference = reference;
            shownReference = reference;

            View.UpdateUI(reference);
            View.ShowLinks(reference, GetCrossReferences(reference), GetKeywords(reference));
        }

        private bool IsShown(BibleReference reference)
        {
            return shownReference != null && shownReference.UniqueIDOfReference == reference.UniqueIDOfReference;
        }

        /// <summary>
        /// The links of the verse to the commentaries and references that hold something on it (the verse matrix)
        /// </summary>
        private static string GetCrossReferences(BibleReference reference)
        {
            Dictionary<int, string> links = VerseMatrix.Instance.LinkHTML(reference, VerseMatrixLinkType.FullName);
            string html;
            // The links are keyed by verse number; only the first verse of the reference is looked
            // up.
            if (links.TryGetValue(reference.Verses[0], out html))
                return html;
            // No entry gives an empty string, and the view shows its info box.
            return string.Empty;
        }

        /// <summary>
        /// The topics the verse names: each topic of the references found in the verse's words, in the order the verse
        /// names them, with its links ("<b>topic</b> link link ...")
        /// </summary>
        private static List<string> GetKeywords(BibleReference reference)
        {
            // Tags are stripped so that markup is never matched as a topic word.
            string verse = HTMLStripper.StripHTMLTags(BibleList.Current.GetSingleVerse(reference));

            // Keyed by position in the verse, so Values come out in the order the verse names the
            // topics.
            SortedDictionary<int, string> named = new SortedDictionary<int, string>();
            foreach (StringDataItem topic in TopicProvider.GetTopicList())
            {
                int at = IndexOfWords(verse, topic.Data);
                // A topic listed twice is added only once.
                if (at >= 0 && !named.ContainsValue(topic.Data))
                {
                    // Two topics found at the same place keep both: if 10 is taken the second goes
                    // in at 11, still after the first.
                    while (named.ContainsKey(at))
                        at++;
                    named.Add(at, topic.Data);
                }
            }

            List<string> keywords = new List<string>();
            foreach (string topic in named.Values)
            {
                foreach (KeyValuePair<string, List<string>> links in TopicProvider.GetHTMLListForTopic(topic, VerseMatrixLinkType.FullName))
                {
                    // Only the entry for this topic itself (any case) that has at least one link
                    // is shown.
                    if (string.Equals(links.Key, topic, StringComparison.OrdinalIgnoreCase) && links.Value.Count > 0)
                        keywords.Add(string.Format("<b>{0}</b> {1}", links.Key, string.Join(" ", links.Value.ToArray())));
                }
            }
            return keywords;
        }

        /// <summary>
        /// Where the text names the words (whole words, any case), or -1
        /// </summary>
        private static int IndexOfWords(string text, string words)
        {
            // Without this an empty topic would match at 0.
            if (string.IsNullOrEmpty(words))
                return -1;
            int at = text.IndexOf(words, StringComparison.OrdinalIgnoreCase);
            while (at >= 0)
            {
                int end = at + words.Length;
                // A letter just before or after rejects the match. "love" in "beloved" (at 2,
                // after 'e') fails; digits and punctuation count as boundaries.
                if ((at == 0 || !char.IsLetter(text[at - 1])) && (end == text.Length || !char.IsLetter(text[end])))
                    return at;
                // Searching again from at + 1 also finds matches that overlap the rejected one.
                at = text.IndexOf(words, at + 1, StringComparison.OrdinalIgnoreCase);
            }
            return -1;
        }

        #endregion
    }
}
