-- Gustave Doré's New Testament woodcuts (maps/dore.bix, also read as maps/Dore.bix): DoreDomain. The list is read
-- ordered by Title; DorePresenter shows ID 1 first. Reference is a Bible reference the Bible engine reads (its verses are
-- shown under the title), Details the text shown with the picture. Picture holds the image's bytes (a blank 64x48 PNG).
CREATE TABLE tblMain (ID INT PRIMARY KEY, Title TEXT NOT NULL, Reference TEXT NOT NULL, Details TEXT, Picture BLOB);
INSERT INTO tblMain (ID, Title, Reference, Details, Picture) VALUES
(1,'John the Baptist Preaching in the Wilderness','John 1:23','John, clothed in camel''s hair, cries to the crowd that he is the voice in the wilderness making straight the way of the Lord.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082'),
(2,'The Baptism of Jesus','John 1:32','The Spirit descends like a dove upon Jesus as he stands in the Jordan.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082'),
(3,'The Nativity','Matthew 1:25','Mary with her firstborn son in the stable, Joseph and the shepherds kneeling about them.',X'89504E470D0A1A0A0000000D4948445200000040000000300100000000893041B2000000114944415478DA63F80F050CA38CA1C00000D08E7E90CB70EF540000000049454E44AE426082');
