-- The Treasury of Scripture Knowledge (Commentaries/tsk.bix): cross references verse by verse, shown by TreasuryOfScripture.
-- tblMain holds each verse's summary (the Overview table of the page), tblTSKDetail the cross references of its words
-- (the Detail table; the quick search reads it). Sample entries: a few verses of Genesis 1 and John 3.
CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT,
  IsPremiumContent BIT, HasOldTestament BIT, HasNewTestament BIT, HasVerse BIT, HasChapter BIT, HasBook BIT, HasZeroVerseOverview BIT);
INSERT INTO tblInfo VALUES ('The Treasury of Scripture Knowledge', 'TSK', 'English', 'Cross references to every verse (sample entries).', 0, 1, 1, 1, 0, 0, 0);

-- tblMain: Book, Chapter and Verse one-based; ID in Bible order.
CREATE TABLE tblMain (ID INT PRIMARY KEY, Book INT NOT NULL, Chapter INT NOT NULL, Verse INT NOT NULL, Body TEXT NOT NULL);
INSERT INTO tblMain (ID, Book, Chapter, Verse, Body) VALUES
(1, 1, 1, 1, 'The creation of heaven and earth.'),
(2, 1, 1, 3, 'Of the light.'),
(3, 43, 3, 1, 'Christ teacheth Nicodemus the necessity of regeneration.'),
(4, 43, 3, 16, 'The love of God to the world.');

-- tblTSKDetail: the cross references, with links to the passages (BOOK+chapter:verse, as LinkAnalyzer reads them).
CREATE TABLE tblTSKDetail (ID INT PRIMARY KEY, Book INT NOT NULL, Chapter INT NOT NULL, Verse INT NOT NULL, Body TEXT NOT NULL);
INSERT INTO tblTSKDetail (ID, Book, Chapter, Verse, Body) VALUES
(1, 1, 1, 1, '<b>beginning</b>: Pr 8:22-24; <a href=''JOH+1:1''>Joh 1:1-3</a>; Heb 1:10. <b>God</b>: Ps 33:6; Ac 17:24; Heb 11:3.'),
(2, 1, 1, 3, '<b>Let there</b>: Ps 33:9; 2Co 4:6. <b>light</b>: <a href=''JOH+1:4''>Joh 1:4-9</a>; 1Jo 1:5.'),
(3, 43, 3, 1, '<b>Nicodemus</b>: Joh 7:50; 19:39. <b>a ruler</b>: Joh 7:26, 48; 12:42.'),
(4, 43, 3, 16, '<b>God</b>: Ro 5:8; 1Jo 4:9, 10. <b>that whosoever</b>: <a href=''JOH+3:36''>Joh 3:36</a>; 6:40; 11:25, 26.');
