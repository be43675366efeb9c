-- The Bible maps (maps/biblemaps.bix): GeoCoderDomain. A chapter has a map when [Reference] has a row for it (the chapter
-- page then shows its map button); the map shows the chapter's places of [Location] at their latitude and longitude.
-- BookID and ChapterID are one-based, and are read back as integers (BindableGeoMapBooks casts them to int).
-- Latitude and Longitude are text: GeoEntry writes them as they are into the map page's script, so they keep a decimal point.
-- The places of the sample chapters that the text names (Genesis 1, Psalm 23 name none); places whose site is
-- unknown (Havilah, the rivers Pison and Gihon) are left out, and Eden stands at the meeting of its two known rivers.
CREATE TABLE Location (LocationID INT PRIMARY KEY, LocationName TEXT NOT NULL, LocationModernName TEXT,
  Description TEXT, Latitude TEXT NOT NULL, Longitude TEXT NOT NULL);
INSERT INTO Location (LocationID, LocationName, LocationModernName, Description, Latitude, Longitude) VALUES
(1,'Eden','Lower Mesopotamia, Iraq','The garden eastward in which God put the man he had formed (Gen. 2:8).','31.0','47.4'),
(2,'Hiddekel','Tigris River','The third river of Eden, which goeth toward the east of Assyria (Gen. 2:14).','33.3','44.4'),
(3,'Euphrates','Euphrates River','The fourth river of Eden (Gen. 2:14).','33.4','43.3'),
(4,'Assyria','Northern Iraq','The land east of the Hiddekel (Gen. 2:14); Asshur was its first city.','35.46','43.26'),
(5,'Ethiopia','Cush, Sudan','The land the river Gihon compasseth (Gen. 2:13).','18.5','31.8'),
(6,'Horeb','Jebel Musa, Sinai, Egypt','The mount where the law was given to Moses for all Israel (Mal. 4:4).','28.54','33.97'),
(7,'Babylon','Babil, Iraq','The city to which Judah was carried away (Matt. 1:11, 12, 17).','32.54','44.42'),
(8,'Jerusalem','Jerusalem','The Jews sent priests and Levites from Jerusalem to ask John who he was (John 1:19).','31.778','35.235'),
(9,'Bethabara','Al-Maghtas, Jordan','Beyond Jordan, where John was baptizing (John 1:28).','31.837','35.55'),
(10,'Jordan','Jordan River','The river in which John baptized (John 1:28; 3:26).','32.2','35.57'),
(11,'Galilee','Galilee, Israel','Jesus would go forth into Galilee, and findeth Philip (John 1:43).','32.8','35.4'),
(12,'Bethsaida','Et-Tell, Israel','The city of Andrew and Peter, and of Philip (John 1:44).','32.91','35.63'),
(13,'Nazareth','Nazareth, Israel','Jesus of Nazareth; can there any good thing come out of Nazareth? (John 1:45, 46).','32.70','35.30'),
(14,'Judaea','Judea','Jesus and his disciples came into the land of Judaea, and there he baptized (John 3:22).','31.7','35.2'),
(15,'Aenon','Near Tel Shalem, Israel','John was baptizing in Aenon, because there was much water there (John 3:23).','32.43','35.55'),
(16,'Salim','Tel Shalem, Israel','Aenon was near to Salim (John 3:23).','32.45','35.53');

CREATE TABLE Reference (ID INT PRIMARY KEY, BookID INT NOT NULL, ChapterID INT NOT NULL, LocationID INT NOT NULL);
CREATE INDEX Reference_BookChapter ON Reference (BookID, ChapterID);
INSERT INTO Reference (ID, BookID, ChapterID, LocationID) VALUES
-- Genesis 2
(1,1,2,1),
(2,1,2,2),
(3,1,2,3),
(4,1,2,4),
(5,1,2,5),
-- Malachi 4
(6,39,4,6),
-- Matthew 1
(7,40,1,7),
-- John 1
(8,43,1,8),
(9,43,1,9),
(10,43,1,10),
(11,43,1,11),
(12,43,1,12),
(13,43,1,13),
-- John 3
(14,43,3,14),
(15,43,3,15),
(16,43,3,16),
(17,43,3,10);

-- Matthew 2: no sample chapter of the Bibles, but the Live Bible Maps tab (GeoCodedMapWorkItem.Show) opens on it.
INSERT INTO Location (LocationID, LocationName, LocationModernName, Description, Latitude, Longitude) VALUES
(17,'Bethlehem','Bethlehem, West Bank','Jesus was born in Bethlehem of Judaea in the days of Herod the king (Matt. 2:1).','31.705','35.200'),
(18,'Egypt','Egypt','Joseph took the young child and his mother by night, and departed into Egypt (Matt. 2:14).','30.05','31.23'),
(19,'Rama','Er-Ram, West Bank','In Rama was there a voice heard, Rachel weeping for her children (Matt. 2:18).','31.850','35.231');
INSERT INTO Reference (ID, BookID, ChapterID, LocationID) VALUES
(18,40,2,17),
(19,40,2,8),
(20,40,2,14),
(21,40,2,18),
(22,40,2,19),
(23,40,2,11),
(24,40,2,13);
