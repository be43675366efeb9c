-- Young's Literal Translation (1862) (YLT): a few chapters of a public-domain Bible, the resource package the stand-in
-- site offers in its Download Center list. stubs/site/build.sh builds it into bibles/YLT.bix (as data/install.sh builds
-- the sample Bibles, same tables) and into the installer download/files/YLT.exe, which writes it into the data folder.

CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT, MetaContentTypeTagForLanguage TEXT,
  IsUnicodeAsian INT, IsLeftToRight INT, IsPremiumContent INT);
INSERT INTO tblInfo VALUES ('Young''s Literal Translation (1862)', 'YLT', 'English', 'Robert Young''s literal translation of 1862 (public domain); sample chapters.',
  '<meta http-equiv=''content-type'' content=''text/html; charset=utf-8''>', 0, 1, 0);

CREATE TABLE tblMain (ID INT PRIMARY KEY, Book INT NOT NULL, Chapter INT NOT NULL, Verse INT NOT NULL, Body TEXT NOT NULL,
  StartHighLight INT, LengthHighLight INT, ColorHighLight TEXT, StartRed INT, LengthRed INT);
CREATE INDEX tblMain_BookChapterVerse ON tblMain (Book, Chapter, Verse);

-- Genesis 1
INSERT INTO tblMain (ID, Book, Chapter, Verse, Body) VALUES
(1,1,1,1,'In the beginning of God''s preparing the heavens and the earth --'),
(2,1,1,2,'the earth hath existed waste and void, and darkness [is] on the face of the deep, and the Spirit of God fluttering on the face of the waters,'),
(3,1,1,3,'and God saith, `Let light be;'' and light is.'),
(4,1,1,4,'And God seeth the light that [it is] good, and God separateth between the light and the darkness,'),
(5,1,1,5,'and God calleth to the light `Day,'' and to the darkness He hath called `Night;'' and there is an evening, and there is a morning -- day one.');

-- Psalms 23
INSERT INTO tblMain (ID, Book, Chapter, Verse, Body) VALUES
(6,19,23,1,'A Psalm of David. Jehovah [is] my shepherd, I do not lack,'),
(7,19,23,2,'In pastures of tender grass He causeth me to lie down, By quiet waters He doth lead me.'),
(8,19,23,3,'My soul He refresheth, He leadeth me in paths of righteousness, For His name''s sake,'),
(9,19,23,4,'Also -- when I walk in a valley of death-shade, I fear no evil, For Thou [art] with me, Thy rod and Thy staff -- they comfort me.'),
(10,19,23,5,'Thou arrangest before me a table, Over-against my adversaries, Thou hast anointed with oil my head, My cup is full!'),
(11,19,23,6,'Only -- goodness and kindness pursue me, All the days of my life, And my dwelling [is] in the house of Jehovah, For a length of days!');

-- John 1
INSERT INTO tblMain (ID, Book, Chapter, Verse, Body) VALUES
(12,43,1,1,'In the beginning was the Word, and the Word was with God, and the Word was God;'),
(13,43,1,2,'this one was in the beginning with God;'),
(14,43,1,3,'all things through him did happen, and without him happened not even one thing that hath happened.'),
(15,43,1,4,'In him was life, and the life was the light of men,'),
(16,43,1,5,'and the light in the darkness did shine, and the darkness did not perceive it.');

-- John 3
INSERT INTO tblMain (ID, Book, Chapter, Verse, Body) VALUES
(17,43,3,16,'for God did so love the world, that His Son -- the only begotten -- He gave, that every one who is believing in him may not perish, but may have life age-during.'),
(18,43,3,17,'for God did not send His Son to the world that he may judge the world, but that the world may be saved through him.');
