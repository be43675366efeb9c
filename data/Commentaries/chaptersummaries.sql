-- Chapter Summaries (Commentaries/chaptersummaries.bix): a chapter commentary, one entry per chapter, shown by CommentaryBase
-- (tblInfo: HasChapter yes, HasVerse and HasZeroVerseOverview no). Short summaries written for this sample data.
-- tblInfo is read by CommentaryFileInfoManager (yes/no flags as BIT, cast to bool); ShortName is the commentary's TLA.
CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT,
  IsPremiumContent BIT, HasOldTestament BIT, HasNewTestament BIT, HasVerse BIT, HasChapter BIT, HasBook BIT, HasZeroVerseOverview BIT);
INSERT INTO tblInfo VALUES ('Chapter Summaries', 'SUM', 'English', 'A short summary of each chapter (sample entries).', 0, 1, 1, 0, 1, 0, 0);

-- tblMain: Book and Chapter one-based; ID in Bible order (next/previous follow it, NavigationHelper).
CREATE TABLE tblMain (ID INT PRIMARY KEY, Book INT NOT NULL, Chapter INT NOT NULL, Body TEXT NOT NULL);
INSERT INTO tblMain (ID, Book, Chapter, Body) VALUES
(1, 1, 1, '<p>The creation in six days. God speaks and it is done: light, the firmament, land and seas, the lights of heaven, the creatures of sea and air, the beasts, and last of all man, made in the image of God and given dominion. Each day closes with the verdict that it was good.</p>'),
(2, 1, 2, '<p>The seventh day is blessed as the day of rest. The account turns to the making of man from the dust, the garden eastward in Eden with its rivers and its two trees, the one command, and the making of the woman from the man''s side.</p>'),
(3, 19, 23, '<p>The Lord as shepherd and as host. The sheep lacks nothing: rest, restoring, right paths, and company through the darkest valley. The psalm ends at the table, with goodness and mercy following all the days of life.</p>'),
(4, 39, 4, '<p>The last chapter of the Old Testament: the day that burns as an oven for the proud, the Sun of righteousness rising with healing for those who fear the Name, the charge to remember the law of Moses, and the promise of Elijah before the great day.</p>'),
(5, 40, 1, '<p>The genealogy of Jesus Christ from Abraham through David and the exile, in three fourteens, and the birth: Joseph''s dream, the name Jesus, and Emmanuel, God with us.</p>'),
(6, 43, 1, '<p>The Word who was with God and was God becomes flesh. John the Baptist bears witness, points to the Lamb of God, and the first disciples follow: Andrew, Peter, Philip and Nathanael.</p>'),
(7, 43, 3, '<p>Nicodemus comes by night and hears that a man must be born again, of water and of the Spirit. God so loved the world that he gave his Son. John the Baptist rejoices as the friend of the bridegroom: he must increase, I must decrease.</p>');
