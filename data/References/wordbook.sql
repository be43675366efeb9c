-- wordbook.bix: a lookup dictionary (ReferenceLookupBase, TLA BWB), built into References/wordbook.bix by data/install.sh:
-- words of the Bible with short definitions written for this sample (public domain), each with a verse (KJV).
-- A lookup work: its tab lists the words and shows the one chosen or searched.

CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Language TEXT, Description TEXT,
  IsChapterBase BIT, IsLookupBase BIT, IsPremiumContent BIT);
INSERT INTO tblInfo VALUES ('Bible Word Book', 'BWB', 'English',
  'Short definitions of words of the Bible; sample entries.', 0, 1, 0);

-- tblMain: Word and its entry (Body, HTML).
CREATE TABLE tblMain (ID INT PRIMARY KEY, Word TEXT NOT NULL, Body TEXT NOT NULL);
INSERT INTO tblMain (ID, Word, Body) VALUES
(1,'Covenant','A solemn agreement binding two parties; above all the promises God binds himself to, as with Noah, Abraham and Israel, and the new covenant in Christ. <i>And I will establish my covenant between me and thee and thy seed after thee (Gen. 17:7).</i>'),
(2,'Creation','The making of all things by God out of nothing. <i>In the beginning God created the heaven and the earth (Gen. 1:1).</i>'),
(3,'Grace','The free favour of God, given to those who have not earned it. <i>For the law was given by Moses, but grace and truth came by Jesus Christ (John 1:17).</i>'),
(4,'Light','That which makes things seen; in Scripture often a figure of truth, holiness and God himself. <i>In him was life; and the life was the light of men (John 1:4).</i>'),
(5,'Redeem','To buy back; to set free by paying a price. <i>Thou hast redeemed us to God by thy blood (Rev. 5:9).</i>'),
(6,'Sabbath','The seventh day, set apart by God as a day of rest. <i>Remember the sabbath day, to keep it holy (Ex. 20:8).</i>'),
(7,'Shepherd','One who keeps sheep; a name of God and of Christ, who guide and keep their people. <i>The LORD is my shepherd; I shall not want (Ps. 23:1).</i>'),
(8,'Word','Speech; in John the name of Christ, by whom God speaks and by whom all things were made. <i>In the beginning was the Word (John 1:1).</i>');
