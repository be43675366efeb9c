-- Word Pictures in the New Testament (Commentaries/robertsonwordpictures.bix): A. T. Robertson's notes on the Greek words,
-- shown by RobertsonWordPicture (Title is the words noted, Body the note). Sample entries, abridged.
-- ShortName is stored in mixed case, as some downloaded files have it: CommentaryFileInfo upper-cases the TLA, so the
-- COM|RWP-... links (upper-cased by LinkAnalyzer) still find this commentary.
CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT,
  IsPremiumContent BIT, HasOldTestament BIT, HasNewTestament BIT, HasVerse BIT, HasChapter BIT, HasBook BIT, HasZeroVerseOverview BIT);
INSERT INTO tblInfo VALUES ('Word Pictures in the New Testament', 'Rwp', 'English', 'A. T. Robertson on the words of the Greek New Testament (sample entries, abridged).', 0, 0, 1, 1, 0, 0, 0);

-- tblMain: Book, Chapter and Verse one-based; ID in Bible order.
CREATE TABLE tblMain (ID INT PRIMARY KEY, Book INT NOT NULL, Chapter INT NOT NULL, Verse INT NOT NULL, Title TEXT, Body TEXT NOT NULL);
INSERT INTO tblMain (ID, Book, Chapter, Verse, Title, Body) VALUES
(1, 40, 1, 1, 'The book of the generation', 'A heading for the genealogy that follows, as in Genesis 5:1, not for the whole gospel.'),
(2, 43, 1, 1, 'In the beginning was the Word', 'Was (en) is the imperfect: the Word simply was, before any beginning. Logos, the Word, is the expression of God.'),
(3, 43, 1, 14, 'Became flesh', 'Became (egeneto), in contrast with was of verse 1: the Word entered human nature. Dwelt (eskenosen) is to pitch a tent.'),
(4, 43, 3, 1, 'A man of the Pharisees', 'Nicodemus, a ruler of the Jews, a member of the Sanhedrin.'),
(5, 43, 3, 3, 'Born anew', 'Anothen may mean from above or again; Nicodemus takes it as again (verse 4).'),
(6, 43, 3, 16, 'For God so loved the world', 'So (houtos) tells the manner and the measure; gave (edoken) points to the cross.');
