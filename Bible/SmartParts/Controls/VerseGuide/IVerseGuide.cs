/*
 * Defines a verse guide view that updates from a reference, exposes a typed-in reference, and
 * shows cross-reference text and keywords.
 */
using Bible.Core.Binders;
using Bible.SmartParts.Core.Common;
using Bible.Core.Events;
using System.Collections.Generic;
namespace Bible.SmartParts.Controls.VerseGuide
{
    public interface IVerseGuide
    {
        void UpdateUI(BibleReference reference);

        BibleReference TypedInBibleReference { get; }
        void ShowLinks(BibleReference bibleReference,string crossReferences, List<string> keywords);
    }
}
