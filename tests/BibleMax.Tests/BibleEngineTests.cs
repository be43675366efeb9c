/*
 * Tests the Bible engine against the KJV and ASV sample files that DataFixture installs: the Bible
 * list, chapter HTML, chapter navigation across books, verse ranges, file info read from tblInfo
 * and the chapter class picked per language. Book, chapter and verse numbers are zero-based, so
 * (38, 3) is Malachi 4, (39, 0) Matthew 1 and (42, 2) John 3. Most tests only read through
 * BibleList.Instance. Two write to copies of KJV.bix: one placed in the bibles folder and deleted
 * afterwards, one kept in a folder of its own.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bible.Core.Data;
using Bible.Core.Enums;
using Bible.Core.Error;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.SmartParts.Core.Bibles.BibleInfoHelpers;
using Bible.SmartParts.Core.Bibles.VerseRangeHelpers;
using Bible.SmartParts.Core.Common;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The Bible engine on the installed sample data (bibles/KJV.bix and bibles/ASV.bix)
    /// </summary>
    public class BibleEngineTests : IClassFixture<DataFixture>
    {
        /// <summary>
        /// Looked up again by short name on each use, from the list built over the installed bibles
        /// folder.
        /// </summary>
        private static BibleBase KJV
        {
            get { return BibleList.Instance.GetByShortName("KJV"); }
        }

        [Fact]
        public void BibleListFindsBothBiblesWithTheirTblInfoNames()
        {
            // The names are sorted so the check does not depend on the order in which the files
            // are listed.
            Assert.Equal(new[] { "American Standard Version (1901)|ASV", "King James Version|KJV" },
                BibleList.Instance.Select(b => b.BibleInfo.LongName + "|" + b.BibleInfo.ShortName).OrderBy(n => n));
        }

        [Fact]
        public void Genesis1RendersWithItsVerses()
        {
            // Books[0].Chapters[0] is Genesis 1, because the ids are zero-based.
            string html = KJV.Books[0].Chapters[0].GetChapterHTML(VerseDisplayFormat.OneVersePerLineReferencesHide);

            Assert.Contains("<span>King James Version</span><br>Genesis 1", html);
            Assert.Contains("In the beginning God created the heaven and the earth.", html);
            // Each verse carries a BibleReference='GE+1:n' attribute, so 31 matches means every
            // verse of Genesis 1 was written out.
            Assert.Equal(31, Regex.Matches(html, "BibleReference='GE\\+1:").Count);
        }

        [Fact]
        public void NextFromTheLastChapterOfABookIsTheFirstOfTheNextAndPreviousGoesBack()
        {
            // Malachi 4 is the last chapter of its book, so Next moves to book 39, chapter 0
            // (Matthew 1), and Previous from there returns to Malachi 4.
            BibleReference next = KJV.GetNavigationReference(BibleReference.GetBibleReference(38, 3), NavigationDirection.Next);
            Assert.Equal(new[] { 39, 0 }, new[] { next.BookID, next.ChapterID });

            BibleReference previous = KJV.GetNavigationReference(next, NavigationDirection.Previous);
            Assert.Equal(new[] { 38, 3 }, new[] { previous.BookID, previous.ChapterID });
        }

        [Fact]
        public void VerseRangeRunsAcrossChapters()
        {
            // Runs from verse 30 of chapter 0 (Genesis 1:31) to verse 1 of chapter 1 (Genesis
            // 2:2); the Round delimiter puts each reference in parentheses, which is what the
            // regex below matches.
            string html = KJV.GetVerseRange(new BibleReference(0, 0, 30), new BibleReference(0, 1, 1),
                true, true, false, true, BibleReferenceDelimiterType.Round);

            // Three references in this order show that the range continues past the end of chapter
            // 1 into chapter 2.
            Assert.Equal(new[] { "GE 1:31", "GE 2:1", "GE 2:2" },
                Regex.Matches(html, @"\((\w+ \d+:\d+)\)").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains("Thus the heavens and the earth were finished", html);
        }

        [Fact]
        public void WholeChapterRangeListsEveryVerseOfTheChapter()
        {
            // A reference with a book and a chapter but no verse stands for the whole of John 3.
            string html = VerseRangeHelper.FormatResults(KJV.BibleInfo.LongName, VerseRangeHelper.Get(KJV, BibleReference.GetBibleReference(42, 2)),
                true, true, false, true, BibleReferenceDelimiterType.Round, KJV.BibleInfo.MetaContentTypeTagForLanguage);

            Assert.Contains("(JOH 3:1) ", html);
            Assert.Contains("(JOH 3:16) </b>For God so loved the world", html);
            // The verse count comes from the engine itself, so the check holds whatever the
            // chapter's length.
            Assert.Equal(KJV.GetVersesPerChapter(42, 2), Regex.Matches(html, @"\(JOH 3:\d+\)").Count);
        }

        [Fact]
        public void BibleWhoseInfoCannotBeReadIsLeftOutOfTheList()
        {
            // The copy is put in the bibles folder so that a list built over that folder includes
            // it.
            string file = Path.Combine(DataFixture.DataFolder, "bibles/Tagalog.bix");
            File.Copy(Path.Combine(DataFixture.DataFolder, "bibles/KJV.bix"), file, true);
            try
            {
                using (var connection = ConnectionHelper.GetConnection(new FileInfo(file)))
                    SqlHelper.ExecuteNonQuery(connection, System.Data.CommandType.Text, "update tblInfo set Language='Tagalog'");

                // the list as the program builds it at start, over the bibles folder
                BibleList bibles = (BibleList)System.Activator.CreateInstance(typeof(BibleList), true);

                // Only the two sample Bibles remain; the changed copy is not listed.
                Assert.Equal(new[] { "American Standard Version (1901)", "King James Version" },
                    bibles.BibleNames.Select(n => n.Data).OrderBy(n => n));
            }
            finally
            {
                // Error report windows opened while the list was built are closed, so they do not
                // stay open into later tests.
                foreach (Form report in Application.OpenForms.OfType<ExceptionView>().ToList())
                    report.Close();
                File.Delete(file);
            }
        }

        [Fact]
        public void MissingTblInfoFallsBackToTheFileName()
        {
            // A folder beside the data folder, out of reach of the list that is built over the
            // bibles folder.
            string folder = Path.Combine(Path.GetDirectoryName(DataFixture.DataFolder), "noinfo");
            Directory.CreateDirectory(folder);
            FileInfo file = new FileInfo(Path.Combine(folder, "NoInfo.bix"));
            File.Copy(Path.Combine(DataFixture.DataFolder, "bibles/KJV.bix"), file.FullName, true);
            using (var connection = ConnectionHelper.GetConnection(file))
                SqlHelper.ExecuteNonQuery(connection, System.Data.CommandType.Text, "drop table tblInfo");

            BibleFileInfo info = BibleFileInfoManager.GetBibleFileInfo(file);

            // With no tblInfo, both names are the file name, the language is English, the text
            // runs left to right and the content is not premium.
            Assert.Equal(new object[] { "NoInfo.bix", "NoInfo.bix", LanguageType.English, true, false },
                new object[] { info.LongName, info.ShortName, info.Language, info.isLeftToRight, info.isPremiumContent });
        }

        [Theory]
        [InlineData(LanguageType.Chinese, "ChapterBig5")]
        [InlineData(LanguageType.Hebrew, "ChapterRighttoLeft")]
        [InlineData(LanguageType.HebrewGreek, "ChapterGreekHebrew")]
        [InlineData(LanguageType.English, "ChapterBase")]
        public void EachLanguageGetsItsChapterClass(LanguageType language, string chapterClass)
        {
            // The same KJV connection is used for every language; only the language given decides
            // the class of the chapters that are built.
            Assert.Equal(chapterClass, new ChapterList(KJV.Connection, KJV, 0, language)[0].GetType().Name);
        }
    }
}
