-- Topics.bix: the five topical works in one file (ReferenceNormalBase, one per EnumAuthor: Easton=1, Hitchcock=2,
-- Nave=3, Torrey=4, Smith=5; TLAs EBD, HBD, NTB, TTT, SBD in Bible.Constants.ReferenceTLAs). Short public-domain entries.
-- Each entry table tblEaston ... tblSmith uses the TopicID of its topic as its ID, so tblTopic.<Author> = tbl<Author>.ID = TopicID
-- (0 where that work has no entry).

CREATE TABLE tblTopic (TopicID INT PRIMARY KEY, Topic TEXT NOT NULL,
  Easton INT NOT NULL DEFAULT 0, Hitchcock INT NOT NULL DEFAULT 0, Nave INT NOT NULL DEFAULT 0, Torrey INT NOT NULL DEFAULT 0, Smith INT NOT NULL DEFAULT 0);
INSERT INTO tblTopic (TopicID, Topic, Easton, Hitchcock, Nave, Torrey, Smith) VALUES
(1,'Abraham',1,1,0,0,1),
(2,'Adam',2,2,0,0,2),
(3,'Bethabara',3,3,0,0,0),
(4,'Creation',4,0,4,4,0),
(5,'David',5,5,0,0,0),
(6,'Eden',6,6,0,0,6),
(7,'Elijah',7,7,0,0,0),
(8,'Eve',8,8,0,0,0),
(9,'John the Baptist',9,0,0,0,9),
(10,'Lamb of God',10,0,0,0,0),
(11,'Light',0,0,11,11,0),
(12,'Love',0,0,12,12,0),
(13,'Nicodemus',13,13,0,0,13),
(14,'Regeneration',14,0,14,14,0),
(15,'Sabbath',15,0,15,15,0),
(16,'Shepherd',16,0,16,16,0),
(17,'Word',17,0,0,0,0);

CREATE TABLE tblEaston (ID INT PRIMARY KEY, TopicID INT NOT NULL, Description TEXT NOT NULL);
INSERT INTO tblEaston (ID, TopicID, Description) VALUES
(1,1,'Father of a multitude, son of Terah, named before his brothers Nahor and Haran (Gen. 11:27). His first name was Abram, exalted father. God called him out of Ur of the Chaldees into Canaan, promising that in him all the families of the earth should be blessed (Gen. 12:1-3). Christ is called the son of Abraham (Matt. 1:1).'),
(2,2,'The name given to the first man; it means red, and is akin to adamah, the ground, of which he was formed (Gen. 2:7). He was made in the image of God (Gen. 1:26, 27) and put into the garden of Eden to dress it and to keep it (Gen. 2:15).'),
(3,3,'House of the ford, the place beyond Jordan where John was baptizing (John 1:28). Many ancient copies read Bethany, and so the Revised Version.'),
(4,4,'The act by which God brought all things into being out of nothing: "In the beginning God created the heaven and the earth" (Gen. 1:1). The work is ascribed also to the Son (John 1:3; Col. 1:16).'),
(5,5,'Beloved, the youngest son of Jesse of Bethlehem, anointed by Samuel, and the second king of Israel. Jesus Christ is called the son of David (Matt. 1:1).'),
(6,6,'Delight, the garden eastward in which God put the man he had formed (Gen. 2:8-17). A river went out of it and parted into four heads, the Pison, the Gihon, the Hiddekel and the Euphrates.'),
(7,7,'Whose God is Jehovah, the prophet of Gilead in the days of Ahab. Malachi foretold that he should be sent before the great and dreadful day of the Lord (Mal. 4:5, 6); our Lord said this was fulfilled in John the Baptist (Matt. 11:14).'),
(8,8,'Life, living, the name Adam gave his wife (Gen. 3:20). She was made of a rib taken from Adam while he slept (Gen. 2:21, 22).'),
(9,9,'The forerunner of our Lord, a man sent from God to bear witness of the Light (John 1:6-8). He baptized beyond Jordan and pointed his disciples to Jesus as the Lamb of God (John 1:29, 36).'),
(10,10,'A title given to Christ by John the Baptist (John 1:29, 36), pointing to him as the great sacrifice for sin, of which the lambs offered under the law were types (Isa. 53:7; 1 Pet. 1:19).'),
(13,13,'Innocent of blood, a Pharisee and a ruler of the Jews, who came to Jesus by night and was taught the new birth (John 3:1-21). He afterwards spoke for Christ in the council (John 7:50) and helped at his burial (John 19:39).'),
(14,14,'The new birth, the change wrought by the Holy Spirit by which one dead in sin is made a new creature (John 3:3, 5; 2 Cor. 5:17). It is the work of God alone (John 1:13).'),
(15,15,'Rest, the day of rest, instituted when God rested on the seventh day from all his work, and blessed and sanctified it (Gen. 2:2, 3).'),
(16,16,'A keeper of sheep. Jehovah is the Shepherd of his people (Ps. 23:1; 80:1), and Christ calls himself the good Shepherd (John 10:11, 14).'),
(17,17,'The Logos, a name of Christ as the revealer of God (John 1:1-14). The Word was in the beginning with God, all things were made by him, and he was made flesh and dwelt among us.');

CREATE TABLE tblHitchcock (ID INT PRIMARY KEY, TopicID INT NOT NULL, Description TEXT NOT NULL);
INSERT INTO tblHitchcock (ID, TopicID, Description) VALUES
(1,1,'father of a great multitude'),
(2,2,'earthy; red'),
(3,3,'the house of passage; house of anger'),
(5,5,'well-beloved, dear'),
(6,6,'pleasure; delight'),
(7,7,'God the Lord; the strong Lord'),
(8,8,'living; enlivening'),
(13,13,'victory of the people');

CREATE TABLE tblNave (ID INT PRIMARY KEY, TopicID INT NOT NULL, Description TEXT NOT NULL);
INSERT INTO tblNave (ID, TopicID, Description) VALUES
(4,4,'By God, Gen. 1; 2:1-3; Ps. 33:6-9. By Christ, John 1:3, 10; Col. 1:16; Heb. 1:2. Of man, Gen. 1:26-28; 2:7, 21-23.'),
(11,11,'Created, Gen. 1:3-5. Figurative of Christ, John 1:4-9; 3:19-21; 8:12. Of the righteous, Matt. 5:14.'),
(12,12,'Of God for man, John 3:16; 1 John 4:9, 10, 19. Of Christ, John 13:34; 15:9.'),
(14,14,'John 1:12, 13; 3:3-8; 2 Cor. 5:17; Tit. 3:5; 1 Pet. 1:23.'),
(15,15,'Instituted, Gen. 2:2, 3. Kept by Israel, Ex. 16:23-30; 20:8-11.'),
(16,16,'Figurative of God, Ps. 23:1-6; 80:1. Of Christ, John 10:11, 14; Heb. 13:20.');

CREATE TABLE tblTorrey (ID INT PRIMARY KEY, TopicID INT NOT NULL, Description TEXT NOT NULL);
INSERT INTO tblTorrey (ID, TopicID, Description) VALUES
(4,4,'Is the work of God, Gen. 1:1; Ps. 33:6. Of Christ, John 1:3. Man made in the image of God, Gen. 1:26, 27.'),
(11,11,'God created, Gen. 1:3. Christ is the true, John 1:9. Men love darkness rather than, John 3:19.'),
(12,12,'The love of God shown in giving his Son, John 3:16; 1 John 4:9.'),
(14,14,'Is a new birth, John 3:3-7; 1 Pet. 1:23. Is by the Holy Ghost, John 3:5, 6.'),
(15,15,'Instituted, Gen. 2:3. God rested on, Gen. 2:2.'),
(16,16,'Christ the Shepherd, Ps. 23:1; Isa. 40:11; John 10:11, 14.');

CREATE TABLE tblSmith (ID INT PRIMARY KEY, TopicID INT NOT NULL, Description TEXT NOT NULL);
INSERT INTO tblSmith (ID, TopicID, Description) VALUES
(1,1,'Originally Abram, the son of Terah, born in Ur of the Chaldees. At the call of God he went out into Canaan, and became the father of the faithful.'),
(2,2,'The name of the first man. It means red, and was given him from the red earth of which he was formed (Gen. 2:7).'),
(6,6,'The garden in which the first man was placed, watered by a river parted into four heads (Gen. 2:8-14).'),
(9,9,'Son of Zacharias and Elisabeth, the forerunner of Christ, who preached repentance in the wilderness and baptized in the Jordan.'),
(13,13,'A Pharisee, a ruler of the Jews and a teacher of the law, who came to Jesus by night (John 3:1, 2).');

-- The verses that have entries (Book, Chapter, Verse one-based; ID in Bible order, chapter navigation uses it),
-- and for each verse and work the entries, as a '|'-separated list of tbl<Author>.ID (read as a string by GetChapter).
CREATE TABLE tblVerseList (ID INT PRIMARY KEY, Book INT NOT NULL, Chapter INT NOT NULL, Verse INT NOT NULL);
INSERT INTO tblVerseList (ID, Book, Chapter, Verse) VALUES
(1,1,1,1),
(2,1,1,3),
(3,1,2,2),
(4,1,2,8),
(5,1,2,19),
(6,1,2,22),
(7,19,23,1),
(8,39,4,5),
(9,40,1,1),
(10,43,1,1),
(11,43,1,4),
(12,43,1,6),
(13,43,1,28),
(14,43,1,29),
(15,43,3,1),
(16,43,3,3),
(17,43,3,16);
CREATE TABLE tblVerseTopic (ID INT PRIMARY KEY, VerseID INT NOT NULL, AuthorID INT NOT NULL, TopicID TEXT NOT NULL);
INSERT INTO tblVerseTopic (ID, VerseID, AuthorID, TopicID) VALUES
(1,1,1,'4'),
(2,1,3,'4'),
(3,1,4,'4'),
(4,2,3,'11'),
(5,2,4,'11'),
(6,3,1,'15'),
(7,3,3,'15'),
(8,3,4,'15'),
(9,4,1,'6'),
(10,4,2,'6'),
(11,4,5,'6'),
(12,5,1,'2'),
(13,5,2,'2'),
(14,5,5,'2'),
(15,6,1,'8'),
(16,6,2,'8'),
(17,7,1,'16'),
(18,7,3,'16'),
(19,7,4,'16'),
(20,8,1,'7'),
(21,8,2,'7'),
(22,9,1,'1|5'),
(23,9,2,'1|5'),
(24,9,5,'1'),
(25,10,1,'17'),
(26,11,3,'11'),
(27,11,4,'11'),
(28,12,1,'9'),
(29,12,5,'9'),
(30,13,1,'3'),
(31,13,2,'3'),
(32,14,1,'10'),
(33,15,1,'13'),
(34,15,2,'13'),
(35,15,5,'13'),
(36,16,1,'14'),
(37,16,3,'14'),
(38,16,4,'14'),
(39,17,3,'12'),
(40,17,4,'12');

CREATE VIEW vwVerseTopic AS
  SELECT tblVerseList.ID AS ID, tblVerseList.Book AS Book, tblVerseList.Chapter AS Chapter, tblVerseList.Verse AS Verse,
         tblVerseTopic.AuthorID AS AuthorID, tblVerseTopic.TopicID AS TopicID
  FROM tblVerseList INNER JOIN tblVerseTopic ON tblVerseList.ID = tblVerseTopic.VerseID;

-- One row per topic, the entry of each work in the column named after it (ReferenceNormalBase.GetSearch).
CREATE VIEW vwAllReferences AS
  SELECT tblTopic.TopicID AS TopicID, tblTopic.Topic AS Topic, tblEaston.Description AS Easton, tblHitchcock.Description AS Hitchcock,
         tblNave.Description AS Nave, tblTorrey.Description AS Torrey, tblSmith.Description AS Smith
  FROM tblTopic
  LEFT JOIN tblEaston ON tblEaston.ID = tblTopic.Easton
  LEFT JOIN tblHitchcock ON tblHitchcock.ID = tblTopic.Hitchcock
  LEFT JOIN tblNave ON tblNave.ID = tblTopic.Nave
  LEFT JOIN tblTorrey ON tblTorrey.ID = tblTopic.Torrey
  LEFT JOIN tblSmith ON tblSmith.ID = tblTopic.Smith;
