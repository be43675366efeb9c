-- Book Introductions (Commentaries/bookintroductions.bix): a book commentary, one entry per book, shown by CommentaryBookBase
-- (tblInfo: HasBook yes, HasChapter and HasVerse no). Chapter is 1 on every row (next/previous, NavigationHelper, go by
-- Book and Chapter). Introductions written for this sample data.
CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT,
  IsPremiumContent BIT, HasOldTestament BIT, HasNewTestament BIT, HasVerse BIT, HasChapter BIT, HasBook BIT, HasZeroVerseOverview BIT);
INSERT INTO tblInfo VALUES ('Book Introductions', 'INT', 'English', 'An introduction to each book (sample entries).', 0, 1, 1, 0, 0, 1, 0);

-- tblMain: Book one-based; ID in Bible order.
CREATE TABLE tblMain (ID INT PRIMARY KEY, Book INT NOT NULL, Chapter INT NOT NULL, Body TEXT NOT NULL);
INSERT INTO tblMain (ID, Book, Chapter, Body) VALUES
(1, 1, 1, '<p><b>Genesis</b>, the book of beginnings: creation, the fall, the flood, and the calling of Abraham, Isaac, Jacob and Joseph.</p>'),
(2, 19, 1, '<p><b>Psalms</b>, one hundred and fifty songs and prayers of Israel in five books, many of them by David.</p>'),
(3, 43, 1, '<p><b>John</b>, the fourth gospel, written that the reader might believe that Jesus is the Christ, the Son of God (20:31).</p>');
