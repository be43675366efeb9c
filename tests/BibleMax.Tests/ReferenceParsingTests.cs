/*
 * Checks the text and naming helpers without any window. It covers book names to zero-based ids,
 * reference text in its several written forms to book, chapter and verses, reference objects back
 * to text, each language's table of book names, and the HTML stripper and search-term extractor.
 * Each test calls a static helper or a default instance directly and compares the result with
 * fixed values. The threading test is the only one that changes shared state: it resets a static
 * field of BibleBookNamesDictionary before each round.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Bible.Constants.BibleBookNames;
using Bible.Core.Common;
using Bible.Core.Enums;
using Bible.SmartParts.Core.Common;
using Bible.SmartParts.Properties;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The rules the go-to box, the links and the search pages rest on
    /// </summary>
    public class ReferenceParsingTests
    {
        /// <summary>
        /// Only upper-case names are given, full or abbreviated, and ids count from zero in Bible
        /// order: GENESIS 0, PSA 18, 1JOHN 61, REV 65.
        /// </summary>
        [Theory]
        [InlineData("GENESIS", 0)]
        [InlineData("PSA", 18)]
        [InlineData("1JOHN", 61)]
        [InlineData("REV", 65)]
        public void BookNamesGiveZeroBasedIds(string name, int id)
        {
            Assert.Equal(id, BibleBookNamesDictionary.GetZeroBasedBookID(name));
        }

        [Fact]
        public void ThreadsAskingForTheFirstBookNameTogetherEachGetIt()
        {
            // The static non-public field d is reached by reflection so that each round can set it
            // back to null before the two calls race.
            FieldInfo names = typeof(BibleBookNamesDictionary).GetField("d", BindingFlags.Static | BindingFlags.NonPublic);
            // 200 rounds give the two threads many chances to meet on the first lookup made after
            // the reset.
            for (int round = 0; round < 200; round++)
            {
                // The field is static, so the target object passed is null.
                names.SetValue(null, null);
                int?[] ids = new int?[2];
                // The barrier lets neither thread go on until both have arrived, so the two
                // lookups start as close together as the scheduler allows.
                using (Barrier together = new Barrier(ids.Length))
                {
                    Thread[] threads = Enumerable.Range(0, ids.Length).Select(i => new Thread(() =>
                    {
                        together.SignalAndWait();
                        // Each thread writes only its own slot of ids, so the array needs no lock;
                        // a slot still null after Join means that thread's call gave null.
                        ids[i] = BibleBookNamesDictionary.GetZeroBasedBookID("REVELATION");
                    })).ToArray();
                    Array.ForEach(threads, t => t.Start());
                    Array.ForEach(threads, t => t.Join());
                }
                // Every round must end with 65 in both slots; a null or a different id in either
                // slot fails the test.
                Assert.All(ids, id => Assert.Equal(65, id));
            }
        }

        [Fact]
        public void UnknownOrLowerCaseBookNameGivesNull()
        {
            // An unknown name gives null rather than throwing.
            Assert.Null(BibleBookNamesDictionary.GetZeroBasedBookID("XYZ"));
            // Matching is case-sensitive: "john" gives null, while "1JOHN" in upper case is found
            // above.
            Assert.Null(BibleBookNamesDictionary.GetZeroBasedBookID("john"));
        }

        /// <summary>
        /// Many separators are accepted between book and chapter: space, plus and comma, after an
        /// optional prefix ending in a dash, or inside a file URL. The chapter is written one-based
        /// and read back zero-based, so "John 3" gives book 42 and chapter 2.
        /// </summary>
        [Theory]
        [InlineData("John 3", 42, 2)]
        [InlineData("ps 23", 18, 22)]
        [InlineData("Gen+2", 0, 1)]
        [InlineData("1John,4", 61, 3)]
        [InlineData("COM|MHC-John+3:16", 42, 2)]
        [InlineData("file:///C:/temp/Rev+22", 65, 21)]
        public void ReferenceFormsGiveBookAndChapter(string text, int book, int chapter)
        {
            BibleReference reference = BibleReference.GetBibleReference(text);
            Assert.Equal(book, reference.BookID);
            Assert.Equal(chapter, reference.ChapterID);
        }

        [Fact]
        public void VersesAreZeroBasedSingleListOrRange()
        {
            // Verses come back zero-based: 16 gives 15.
            Assert.Equal(new[] { 15 }, BibleReference.GetBibleReference("John 3:16").Verses);
            // A comma list comes back sorted: 5,1,3 gives 0, 2, 4.
            Assert.Equal(new[] { 0, 2, 4 }, BibleReference.GetBibleReference("Gen 1:5,1,3").Verses);
            // A range is expanded with both ends included: 16-18 gives 15, 16, 17.
            Assert.Equal(new[] { 15, 16, 17 }, BibleReference.GetBibleReference("John 3:16-18").Verses);
        }

        [Fact]
        public void ReferenceOfABookAndChapterShowsItsFirstVerse()
        {
            // A reference built without a verse prints verse 1, and the book is shown as an
            // upper-case abbreviation.
            Assert.Equal("GE 1:1", BibleReference.GetBibleReference(0, 0).ToString());
            Assert.Equal("JOH 3:16", BibleReference.GetBibleReference(42, 2, 15).ToString());
        }

        [Fact]
        public void EachLanguageNamesItsOwnBooksAndNumbersTheirPairs()
        {
            string[] finnish = BookNames.Default.LongBookNames(LanguageType.Finnish);
            string[] afrikaans = BookNames.Default.LongBookNames(LanguageType.Afrikaans);
            string[] indonesian = BookNames.Default.LongBookNames(LanguageType.Indonesian);

            Assert.NotEqual(afrikaans, finnish);
            Assert.Equal("Ilmestyskirja", finnish[65]);
            // Indexes 8 and 9 hold the two Samuel books, and the Afrikaans table must differ from
            // the Finnish one.
            Assert.Equal(new[] { "1 Samuel", "2 Samuel" }, afrikaans.Skip(8).Take(2));
            Assert.Equal(new[] { "1 Yohanes", "2 Yohanes", "3 Yohanes" }, indonesian.Skip(61).Take(3));
            foreach (string[] names in new[] { finnish, afrikaans, indonesian })
            {
                // Each table must have 66 different names, and no name may start with a space.
                Assert.Equal(66, names.Distinct().Count());
                Assert.DoesNotContain(names, name => name.StartsWith(" "));
            }
        }

        /// <summary>
        /// Text with no chapter, with an unknown book, or that is empty gives null instead of a
        /// reference.
        /// </summary>
        [Theory]
        [InlineData("hello world")]
        [InlineData("Xyz 3")]
        [InlineData("John")]
        [InlineData("")]
        public void TextThatIsNoReferenceGivesNull(string text)
        {
            Assert.Null(BibleReference.GetBibleReference(text));
        }

        [Fact]
        public void StripperRemovesTagsAndUnwrapsBody()
        {
            Assert.Equal("In the beginning", HTMLStripper.StripHTMLTags("<b>In</b> the <i class='x'>beginning</i>"));
            // Only the body's contents are kept; a trailing &nbsp; is dropped here, while the
            // newlines and inner tags of the next case are kept.
            Assert.Equal("God created", HTMLStripper.GetInnerBodyHTML("<HTML><BODY><P>God created&nbsp;</P></BODY></HTML>"));
            Assert.Equal("\n<B>God</B>\ncreated\n", HTMLStripper.GetInnerBodyHTML("<HTML><BODY>\n<B>God</B>\ncreated\n</BODY></HTML>"));
        }

        [Fact]
        public void ExtractorBoldsEachTermInItsContext()
        {
            // The context begins and ends with a space, and each term must come back wrapped in an
            // emphasis span.
            string result = SearchTermExtractor.GetSearchTermInContextAndBold(new[] { "loved", "world" }, " For God so loved the world, that he gave ");
            Assert.Contains("<span class=emphasis>loved</span>", result);
            Assert.Contains("<span class=emphasis>world</span>", result);
        }
    }
}
