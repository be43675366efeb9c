-- target: personal.mdb
-- The personal notes (Data/personal.mdb): PersonalNote, one HTML page of notes per chapter, which the reader edits and saves.
-- tblInfo is read by CommentaryFileInfoManager (yes/no flags cast to bool); ShortName is the notes' TLA (upper case, one word,
-- as the COM|TLA-... links compare it).
CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT,
  IsPremiumContent BIT, HasOldTestament BIT, HasNewTestament BIT, HasVerse BIT, HasChapter BIT, HasBook BIT, HasZeroVerseOverview BIT);
INSERT INTO tblInfo VALUES ('My Personal Notes', 'NOTES', 'English', 'Your own notes, one page for each chapter.', 0, 1, 1, 0, 1, 0, 0);

-- tblMain: Book and Chapter one-based. PersonalNote.Save inserts ([Body],Book,Chapter) without an ID and reads the ID back
-- as an integer: ID is SQLite's rowid, numbered on insert as an Access AutoNumber (the Jet stand-in gives it as Int32).
CREATE TABLE tblMain (ID INTEGER PRIMARY KEY, Book INT NOT NULL, Chapter INT NOT NULL, Body TEXT NOT NULL);
INSERT INTO tblMain (ID, Book, Chapter, Body) VALUES
(1, 1, 1, '<p><b>Genesis 1.</b> Each day of creation closes with <i>and God saw that it was good</i> (vv. 10, 12, 18, 21, 25), and the sixth with <i>very good</i> (v. 31).</p>'),
(2, 43, 3, '<p><b>John 3.</b> Nicodemus comes by night (v. 2). Compare <i>born again</i> (v. 3) with John 1:12, 13, and read v. 16 beside 1 John 4:9.</p>'),
(3, 19, 23, '<p><b>Psalm 23.</b> Read with John 10:11, 14: <i>I am the good shepherd</i>.</p><ul><li>v. 1 the shepherd</li><li>v. 5 the host</li></ul>');

-- Bookmark: the reader's chapter bookmarks (BookmarkDataSet). ItemType 0 is a folder (Book and Chapter -1), 1 a bookmark;
-- ParentID is the ID of the folder holding it, 0 the top; Book and Chapter are zero based. ID is SQLite's rowid (an
-- AutoNumber: BookmarkDataSet.Save inserts without it and reads max(ID) back).
CREATE TABLE Bookmark (ID INTEGER PRIMARY KEY, ParentID INT NOT NULL, Book INT NOT NULL, Chapter INT NOT NULL, Title TEXT,
  Comment TEXT, BibleTLA TEXT, Verses TEXT, Link TEXT, ItemType INT NOT NULL);
INSERT INTO Bookmark (ID, ParentID, Book, Chapter, Title, Comment, ItemType) VALUES
(1, 0, -1, -1, 'Beginnings', 'The first chapters', 0),
(2, 1, 0, 0, 'Creation', 'Genesis 1: the six days', 1),
(3, 0, 42, 2, 'Born again', 'John 3: Nicodemus', 1);
