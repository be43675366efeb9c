-- My Verse Lists (other/MyVerseLists.bix): the reader's lists of verses, per Bible (VerseListDataset).
-- VerseList: one row per list; ListPK a GUID kept as text. VerseListDetail: the verses of a list (ListFK = its ListPK),
-- Book, Chapter and Verse zero based, with the reference and the verse text (from the list's Bible) as shown.
CREATE TABLE VerseList (ListPK TEXT PRIMARY KEY, BibleTLA TEXT NOT NULL, ListName TEXT, Description TEXT);
CREATE TABLE VerseListDetail (ListDetailPK TEXT PRIMARY KEY, ListFK TEXT NOT NULL, Book INT NOT NULL, Chapter INT NOT NULL,
  Verse INT NOT NULL, DisplayReference TEXT, DisplayText TEXT);
INSERT INTO VerseList (ListPK, BibleTLA, ListName, Description) VALUES
('6f1c2a34-8d7e-4b1a-9c3f-2e5d7a9b0c11', 'KJV', 'God so loved', 'Verses on the love of God');
INSERT INTO VerseListDetail (ListDetailPK, ListFK, Book, Chapter, Verse, DisplayReference, DisplayText) VALUES
('a0d4e6f8-1b2c-4d3e-8f9a-0b1c2d3e4f51', '6f1c2a34-8d7e-4b1a-9c3f-2e5d7a9b0c11', 42, 2, 15, 'John 3:16',
 'For God so loved the world, that he gave his only begotten Son, that whosoever believeth in him should not perish, but have everlasting life.'),
('a0d4e6f8-1b2c-4d3e-8f9a-0b1c2d3e4f52', '6f1c2a34-8d7e-4b1a-9c3f-2e5d7a9b0c11', 42, 2, 16, 'John 3:17',
 'For God sent not his Son into the world to condemn the world; but that the world through him might be saved.');
