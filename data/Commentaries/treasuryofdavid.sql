-- The Treasury of David (Commentaries/treasuryofdavid.bix): C. H. Spurgeon's work on the Psalms, shown by TreasuryOfDavid
-- (a verse commentary whose blank page says it holds only Psalms). Sample entries on Psalm 23, abridged.
CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT,
  IsPremiumContent BIT, HasOldTestament BIT, HasNewTestament BIT, HasVerse BIT, HasChapter BIT, HasBook BIT, HasZeroVerseOverview BIT);
INSERT INTO tblInfo VALUES ('The Treasury of David', 'TOD', 'English', 'C. H. Spurgeon on the Psalms (sample entries, abridged).', 0, 1, 0, 1, 0, 0, 0);

-- tblMain: Book, Chapter and Verse one-based; ID in Bible order.
CREATE TABLE tblMain (ID INT PRIMARY KEY, Book INT NOT NULL, Chapter INT NOT NULL, Verse INT NOT NULL, Body TEXT NOT NULL);
INSERT INTO tblMain (ID, Book, Chapter, Verse, Body) VALUES
(1, 19, 23, 1, 'The pearl of psalms. David, once a shepherd himself, speaks as one of the flock: the Lord is his shepherd, and so he shall not want.'),
(2, 19, 23, 2, 'Green pastures and still waters: rest and refreshment given, not earned; the shepherd makes the sheep lie down.'),
(3, 19, 23, 3, 'He restoreth my soul: the shepherd brings back the wanderer, and leads in right paths for his own name''s sake.'),
(4, 19, 23, 4, 'The valley of the shadow: a shadow cannot hurt, and the shepherd is there; the rod and staff are comfort, not threat.'),
(5, 19, 23, 5, 'A table in the presence of enemies: the guest is anointed and his cup runs over while his foes look on.'),
(6, 19, 23, 6, 'Goodness and mercy follow like two guards behind, and the end of the way is the house of the Lord for ever.');
