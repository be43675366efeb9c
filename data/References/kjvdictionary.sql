-- kjvdictionary.bix: the KJV dictionary (ReferenceChapterKJVDic, TLA KJD), built into References/kjvdictionary.bix by
-- data/install.sh: old or hard words of the sample chapters, each with the verse it stands in (KJV, public domain) and a
-- short definition written for this sample (public domain). A chapter work: its tab shows the words of the chapter.

CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT,
  IsChapterBase BIT, IsLookupBase BIT, IsPremiumContent BIT);
INSERT INTO tblInfo VALUES ('KJV Dictionary', 'KJD', 'English',
  'Old and hard words of the King James Version, chapter by chapter; sample entries.', 1, 0, 0);

-- tblMain: one row per word and verse (Book, Chapter, Verse one-based; ID in Bible order: next/previous chapter uses it).
CREATE TABLE tblMain (ID INT PRIMARY KEY, Word TEXT NOT NULL, Definition TEXT NOT NULL, Body TEXT NOT NULL,
  Book INT NOT NULL, Chapter INT NOT NULL, Verse INT NOT NULL);
CREATE INDEX tblMain_BookChapterVerse ON tblMain (Book, Chapter, Verse);
INSERT INTO tblMain (ID, Word, Definition, Body, Book, Chapter, Verse) VALUES
(1,'void','Empty; holding nothing.','And the earth was without form, and void; and darkness was upon the face of the deep.',1,1,2),
(2,'firmament','The expanse of the sky, spread over the earth like a vault.','And God said, Let there be a firmament in the midst of the waters, and let it divide the waters from the waters.',1,1,6),
(3,'herb','A green plant, such as is eaten; a plant whose stalk is not woody.','And God said, Let the earth bring forth grass, the herb yielding seed, and the fruit tree yielding fruit after his kind.',1,1,11),
(4,'dominion','Rule; the power to govern.','And God said, Let us make man in our image, after our likeness: and let them have dominion over the fish of the sea.',1,1,26),
(5,'replenish','To fill; to stock with plenty.','Be fruitful, and multiply, and replenish the earth, and subdue it.',1,1,28),
(6,'meat','Food of any kind, not flesh only.','Behold, I have given you every herb bearing seed, which is upon the face of all the earth, and every tree, in the which is the fruit of a tree yielding seed; to you it shall be for meat.',1,1,29),
(7,'mist','Water in fine drops in the air; a fog.','But there went up a mist from the earth, and watered the whole face of the ground.',1,2,6),
(8,'help meet','A helper fit and suitable for him.','It is not good that the man should be alone; I will make him an help meet for him.',1,2,18),
(9,'cleave','To hold fast to; to keep close to.','Therefore shall a man leave his father and his mother, and shall cleave unto his wife.',1,2,24),
(10,'leadeth','Leads; guides on the way.','He maketh me to lie down in green pastures: he leadeth me beside the still waters.',19,23,2),
(11,'anointest','Pourest oil upon, in honour or blessing.','Thou anointest my head with oil; my cup runneth over.',19,23,5),
(12,'begat','Was the father of.','Abraham begat Isaac; and Isaac begat Jacob; and Jacob begat Judas and his brethren.',40,1,2),
(13,'espoused','Promised in marriage; betrothed.','When as his mother Mary was espoused to Joseph, before they came together, she was found with child of the Holy Ghost.',40,1,18),
(14,'comprehended','Took hold of; understood; overcame.','And the light shineth in darkness; and the darkness comprehended it not.',43,1,5),
(15,'dwelt','Lived; made a home among.','And the Word was made flesh, and dwelt among us.',43,1,14),
(16,'verily','Truly; in truth.','Verily, verily, I say unto thee, Except a man be born again, he cannot see the kingdom of God.',43,3,3),
(17,'condemnation','The judgment that finds one guilty.','And this is the condemnation, that light is come into the world, and men loved darkness rather than light.',43,3,19);
