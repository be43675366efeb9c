-- The CIA World Fact Book (maps/CIAFactBook.bix): CIADomain. One row a country, the list read ordered by Title;
-- CIAPresenter shows ID 1 first. Details is the text shown above the country's map. Picture holds the map's bytes
-- (a blank 64x48 PNG).
CREATE TABLE tblMain (ID INT PRIMARY KEY, Title TEXT NOT NULL, Details TEXT, Picture BLOB);
INSERT INTO tblMain (ID, Title, Details, Picture) VALUES
(1,'Israel','Location: Middle East, bordering the Mediterranean Sea, between Egypt and Lebanon.<br>Climate: temperate; hot and dry in southern and eastern desert areas.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082'),
(2,'Egypt','Location: Northern Africa, bordering the Mediterranean Sea, between Libya and the Gaza Strip, and the Red Sea north of Sudan.<br>Climate: desert; hot, dry summers with moderate winters.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082'),
(3,'Iraq','Location: Middle East, bordering the Persian Gulf, between Iran and Kuwait.<br>Climate: mostly desert; mild to cool winters with dry, hot, cloudless summers.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082'),
(4,'Jordan','Location: Middle East, northwest of Saudi Arabia, between Israel (West Bank) and Iraq.<br>Climate: mostly arid desert; rainy season in the west (November to April).',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082');
