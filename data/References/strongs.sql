-- strongs.bix: Strong's concordance (ReferenceStrongs, TLA STR), built into References/strongs.bix by data/install.sh.
-- Strong's numbers of the KJV words of the sample verses (Gen 1:1-5, John 1:1-4, John 3:1 and 3:16) and a few entries of
-- Strong's Hebrew and Greek dictionaries (James Strong, 1890, public domain). Read by ReferenceStrongs and NavigationHelper.

-- tblInfo: one row (ReferenceFileInfoManager); yes/no flags are BIT.
CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT,
  IsChapterBase BIT, IsLookupBase BIT, IsPremiumContent BIT);
INSERT INTO tblInfo VALUES ('Strong''s Concordance', 'STR', 'English',
  'The Hebrew and Greek words behind the KJV, numbered by James Strong (1890, public domain); sample verses.', 1, 0, 0);

-- StrongVerse: one row per verse (Book, Chapter, Verse one-based; ID in Bible order: next/previous chapter uses it),
-- the verse's Strong's numbers and the KJV words they stand for, each once, in the same order, comma-separated.
CREATE TABLE StrongVerse (ID INT PRIMARY KEY, Book INT NOT NULL, Chapter INT NOT NULL, Verse INT NOT NULL,
  Strong TEXT NOT NULL, Words TEXT NOT NULL);
INSERT INTO StrongVerse (ID, Book, Chapter, Verse, Strong, Words) VALUES
(1,1,1,1,'7225,430,1254,8064,776','beginning,God,created,heaven,earth'),
(2,1,1,2,'776,1961,8414,922,2822,6440,8415,7307,430,7363,4325','earth,was,without form,void,darkness,face,deep,Spirit,God,moved,waters'),
(3,1,1,3,'430,559,1961,216','God,said,Let there be,light'),
(4,1,1,4,'430,7200,216,2896,914,2822','God,saw,light,good,divided,darkness'),
(5,1,1,5,'430,7121,216,3117,2822,3915,6153,1242,259','God,called,light,Day,darkness,Night,evening,morning,first'),
(6,43,1,1,'1722,746,2258,3056,4314,2316','In,beginning,was,Word,with,God'),
(7,43,1,2,'3778,2258,746,4314,2316','same,was,beginning,with,God'),
(8,43,1,3,'3956,1096,1223,846,5565,3761,1520','All things,were made,by,him,without,not,any thing'),
(9,43,1,4,'846,2258,2222,5457,444','him,was,life,light,men'),
(10,43,3,1,'2258,444,5330,3686,3530,758,2453','was,man,Pharisees,named,Nicodemus,ruler,Jews'),
(11,43,3,16,'2316,25,2889,1325,3439,5207,3956,4100,622,166,2222','God,loved,world,gave,only begotten,Son,whosoever,believeth,perish,everlasting,life');

-- The numbers and words of each verse, as GetChapter reads them.
CREATE VIEW vwNumbersWords AS
  SELECT ID, Book, Chapter, Verse, Strong, Words FROM StrongVerse;

-- Strong's dictionaries: Word the main KJV rendering, Original in Hebrew or Greek letters, Transliterated and Phonetic
-- as Strong gives them, WordOrigin his derivation, HTMLDef his definition, LanguageOrigin H or G.
CREATE TABLE Hebrew (Strong INT PRIMARY KEY, Word TEXT, Original TEXT, Transliterated TEXT, Phonetic TEXT,
  PartofSpeech TEXT, WordOrigin TEXT, HTMLDef TEXT, LanguageOrigin TEXT);
INSERT INTO Hebrew VALUES
(216,'light','אוֹר','''owr','ore','n f','from 215','illumination or (concrete) luminary (in every sense, including lightning, happiness, etc.)','H'),
(430,'God','אֱלֹהִים','''elohiym','el-o-heem''','n m p','plural of 433','gods in the ordinary sense; but specifically used (in the plural thus, especially with the article) of the supreme God','H'),
(776,'earth','אֶרֶץ','''erets','eh''-rets','n f','from an unused root probably meaning to be firm','the earth (at large, or partitively a land)','H'),
(1254,'create','בָּרָא','bara''','baw-raw''','v','a primitive root','(absolutely) to create; (qualified) to cut down (a wood), select, feed (as formative processes)','H'),
(2822,'darkness','חֹשֶׁךְ','choshek','kho-shek''','n m','from 2821','the dark; hence (literally) darkness; figuratively, misery, destruction, death, ignorance, sorrow, wickedness','H'),
(7225,'beginning','רֵאשִׁית','re''shiyth','ray-sheeth''','n f','from the same as 7218','the first, in place, time, order or rank (specifically, a firstfruit)','H'),
(8064,'heaven','שָׁמַיִם','shamayim','shaw-mah''-yim','n m','dual of an unused singular shameh; from an unused root meaning to be lofty','the sky (as aloft; the dual perhaps alluding to the visible arch in which the clouds move, as well as to the higher ether where the celestial bodies revolve)','H');
CREATE VIEW vwHebrewLookup AS
  SELECT Strong, Word, Original, Transliterated, Phonetic, PartofSpeech, WordOrigin, HTMLDef, LanguageOrigin FROM Hebrew;

CREATE TABLE Greek (Strong INT PRIMARY KEY, Word TEXT, Original TEXT, Transliterated TEXT, Phonetic TEXT,
  PartofSpeech TEXT, WordOrigin TEXT, HTMLDef TEXT, LanguageOrigin TEXT);
INSERT INTO Greek VALUES
(25,'love','ἀγαπάω','agapao','ag-ap-ah''-o','v','perhaps from agan (much) (or compare 5689)','to love (in a social or moral sense)','G'),
(746,'beginning','ἀρχή','arche','ar-khay''','n f','from 756','(properly abstract) a commencement, or (concretely) chief (in various applications of order, time, place, or rank)','G'),
(2222,'life','ζωή','zoe','dzo-ay''','n f','from 2198','life (literally or figuratively)','G'),
(2316,'God','θεός','theos','theh''-os','n m','of uncertain affinity','a deity, especially (with 3588) the supreme Divinity; figuratively, a magistrate; by Hebraism, very','G'),
(2889,'world','κόσμος','kosmos','kos''-mos','n m','probably from the base of 2865','orderly arrangement, i.e. decoration; by implication, the world (in a wide or narrow sense, including its inhabitants, literally or figuratively (morally))','G'),
(3056,'word','λόγος','logos','log''-os','n m','from 3004','something said (including the thought); by implication, a topic (subject of discourse), also reasoning (the mental faculty) or motive; by extension, a computation; specifically, (with the article in John) the Divine Expression (i.e. Christ)','G'),
(5457,'light','φῶς','phos','foce','n n','from an obsolete phao (to shine or make manifest, especially by rays)','luminousness (in the widest application, natural or artificial, abstract or concrete, literal or figurative)','G');
CREATE VIEW vwGreekLookup AS
  SELECT Strong, Word, Original, Transliterated, Phonetic, PartofSpeech, WordOrigin, HTMLDef, LanguageOrigin FROM Greek;

-- How often the KJV renders each word so (the entry's "KJV Word Count").
CREATE TABLE HebrewWords (Strong INT NOT NULL, Word TEXT NOT NULL, Count INT NOT NULL);
INSERT INTO HebrewWords (Strong, Word, Count) VALUES
(216,'light',120),(430,'God',2346),(430,'god',244),(776,'land',1543),(776,'earth',712),(1254,'create',42),
(2822,'darkness',70),(7225,'beginning',18),(7225,'firstfruits',11),(8064,'heaven',398),(8064,'air',21);
CREATE TABLE GreekWords (Strong INT NOT NULL, Word TEXT NOT NULL, Count INT NOT NULL);
INSERT INTO GreekWords (Strong, Word, Count) VALUES
(25,'love',135),(25,'beloved',7),(746,'beginning',40),(2222,'life',133),(2316,'God',1320),(2316,'god',13),
(2889,'world',186),(3056,'word',218),(3056,'saying',50),(5457,'light',68);
