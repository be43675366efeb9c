-- The Historical Atlas of William R. Shepherd, 1923/1926 (maps/HistoricalAtlas.bix): AtlasDomain. The list is read
-- ordered by Title; AtlasPresenter shows ID 3 first. Details is the text shown above the map. Picture holds the
-- map's bytes (a blank 64x48 PNG).
CREATE TABLE tblMain (ID INT PRIMARY KEY, Title TEXT NOT NULL, Details TEXT, Picture BLOB);
INSERT INTO tblMain (ID, Title, Details, Picture) VALUES
(1,'The Oriental Empires about 600 B.C.','Egypt, Lydia, Media and the Chaldean Empire of Babylon, after the fall of Nineveh.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082'),
(2,'The Persian Empire about 500 B.C.','The empire of Darius from the Aegean to the Indus, with its royal road from Sardis to Susa.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082'),
(3,'Ancient Palestine','The land from Dan to Beersheba: the tribes of Israel, the Philistine cities and the kingdoms east of the Jordan.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082');
