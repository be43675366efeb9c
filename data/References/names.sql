-- names.bix: the names dictionary (ReferenceNames, TLA NAM), built into References/names.bix by data/install.sh:
-- names of the Bible with their meanings as Roswell D. Hitchcock gives them (An Interpreting Dictionary of Scripture
-- Proper Names, 1869, public domain). A lookup work: its tab lists the names and shows the one chosen or searched.

CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT,
  IsChapterBase BIT, IsLookupBase BIT, IsPremiumContent BIT);
INSERT INTO tblInfo VALUES ('Names of the Bible', 'NAM', 'English',
  'The meanings of the proper names of Scripture (Hitchcock, 1869); sample entries.', 0, 1, 0);

CREATE TABLE tblMain (ID INT PRIMARY KEY, Name TEXT NOT NULL, Definition TEXT NOT NULL);
INSERT INTO tblMain (ID, Name, Definition) VALUES
(1,'Abraham','father of a great multitude'),
(2,'Adam','earthy; red'),
(3,'Bethlehem','house of bread'),
(4,'David','well-beloved, dear'),
(5,'Eden','pleasure; delight'),
(6,'Elijah','God the Lord; the strong Lord'),
(7,'Eve','living; enlivening'),
(8,'Isaac','laughter'),
(9,'Jacob','that supplants, undermines; the heel'),
(10,'Jesse','gift; oblation; one who is'),
(11,'Jesus','savior; deliverer'),
(12,'John','the grace or mercy of the Lord'),
(13,'Malachi','my messenger; my angel'),
(14,'Matthew','given; a reward'),
(15,'Nicodemus','victory of the people');
