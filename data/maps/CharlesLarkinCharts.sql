-- The charts of Clarence Larkin's Dispensational Truth, 1918 (maps/CharlesLarkinCharts.bix): LarkinDomain. The list is
-- read ordered by Title; LarkinPresenter shows the first of it. Details is the text shown above the chart. Picture holds
-- the chart's bytes (a blank 64x48 PNG).
CREATE TABLE tblMain (ID INT PRIMARY KEY, Title TEXT NOT NULL, Details TEXT, Picture BLOB);
INSERT INTO tblMain (ID, Title, Details, Picture) VALUES
(1,'The Creative Week','The six days of Genesis 1, the work of each day set beside the day that answers it.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082'),
(2,'Rightly Dividing the Word','The Scriptures divided among the Jew, the Gentile and the Church of God.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082'),
(3,'The Two Adams','The first man, of the earth, set beside the second man, the Lord from heaven.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082');
