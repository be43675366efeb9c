-- Verse Notes (Commentaries/verseoverview.bix): a verse commentary whose verse 0 is the chapter's overview, shown by
-- CommentaryOverviewVerseBase (tblInfo: HasZeroVerseOverview yes). That class drops the first four characters of the overview
-- (the "<br>" each overview starts with). Notes written for this sample data.
CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT,
  IsPremiumContent BIT, HasOldTestament BIT, HasNewTestament BIT, HasVerse BIT, HasChapter BIT, HasBook BIT, HasZeroVerseOverview BIT);
INSERT INTO tblInfo VALUES ('Verse Notes', 'VRN', 'English', 'An overview of each chapter and notes on its verses (sample entries).', 0, 1, 1, 1, 0, 0, 1);

-- tblMain: Book, Chapter and Verse one-based (verse 0 the overview); ID in Bible order.
CREATE TABLE tblMain (ID INT PRIMARY KEY, Book INT NOT NULL, Chapter INT NOT NULL, Verse INT NOT NULL, Body TEXT NOT NULL);
INSERT INTO tblMain (ID, Book, Chapter, Verse, Body) VALUES
(1, 1, 1, 0, '<br>The chapter moves from formless void to an ordered, filled and blessed world, ending in the making of man.'),
(2, 1, 1, 1, 'In the beginning: not a date but the start of all things; God is before them and their maker.'),
(3, 1, 1, 3, 'The first word spoken is light, before sun or moon are set in the heavens (v. 16).'),
(4, 1, 1, 27, 'Image of God: said of man alone, male and female.'),
(5, 43, 3, 0, '<br>A conversation by night about new birth, and the gospel in one sentence (v. 16).'),
(6, 43, 3, 1, 'Nicodemus: a Pharisee and ruler of the Jews; he appears again in 7:50 and 19:39.'),
(7, 43, 3, 3, 'Born again: the word may also be read born from above.'),
(8, 43, 3, 16, 'The reach of the love is the world; its measure is the gift of the only begotten Son.');
