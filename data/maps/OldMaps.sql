-- The old style Bible maps (maps/OldMaps.bix, named after its siblings HistoricalAtlas.bix and CIAFactBook.bix):
-- OldMapDomain. The list is read ordered by Title; OldMapPresenter shows ID 1 first. Details is the text shown above the
-- map. Picture holds the map's bytes (a blank 64x48 PNG).
CREATE TABLE tblMain (ID INT PRIMARY KEY, Title TEXT NOT NULL, Details TEXT, Picture BLOB);
INSERT INTO tblMain (ID, Title, Details, Picture) VALUES
(1,'The Garden of Eden','Eden eastward, and the four rivers that went out of it: Pison, Gihon, Hiddekel and Euphrates.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082'),
(2,'Canaan in the Time of the Patriarchs','The land Abraham, Isaac and Jacob sojourned in, from Haran to Egypt.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082'),
(3,'Palestine in the Time of Christ','Galilee, Samaria and Judaea, with Peraea and Decapolis beyond the Jordan.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082');
