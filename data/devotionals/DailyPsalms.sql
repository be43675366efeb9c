-- A devotional (devotionals/DailyPsalms.bix): DevotionalDomain makes one tab per devotionals/*.bix; DevotionalItem reads
-- tblInfo (Religion, a ReligionsEnum name; LongName heads the page; ShortName titles the tab) and the reading of a day from
-- tblMain by Month and Day (any year). The sample has the days of December: a verse of the Psalms (KJV), the seven in turn.
CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Religion TEXT, Description TEXT);
INSERT INTO tblInfo VALUES ('Daily Light from the Psalms', 'Psalms', 'Christianity', 'A verse of the Psalms for each day (King James Version).');

CREATE TABLE tblMain (ID INT PRIMARY KEY, Month INT NOT NULL, Day INT NOT NULL, Devotion TEXT NOT NULL);
CREATE INDEX tblMain_MonthDay ON tblMain (Month, Day);

CREATE TEMP TABLE Reading (N INT PRIMARY KEY, Devotion TEXT NOT NULL);
INSERT INTO Reading (N, Devotion) VALUES
(0,'<p><b>Psalm 5:3</b> My voice shalt thou hear in the morning, O LORD; in the morning will I direct my prayer unto thee, and will look up.</p>'),
(1,'<p><b>Psalm 23:1</b> The LORD is my shepherd; I shall not want.</p>'),
(2,'<p><b>Psalm 46:1</b> God is our refuge and strength, a very present help in trouble.</p>'),
(3,'<p><b>Psalm 90:12</b> So teach us to number our days, that we may apply our hearts unto wisdom.</p>'),
(4,'<p><b>Psalm 118:24</b> This is the day which the LORD hath made; we will rejoice and be glad in it.</p>'),
(5,'<p><b>Psalm 119:105</b> Thy word is a lamp unto my feet, and a light unto my path.</p>'),
(6,'<p><b>Psalm 4:8</b> I will both lay me down in peace, and sleep: for thou, LORD, only makest me dwell in safety.</p>');

-- December 1 to 31: day d has reading (d - 1) mod 7 (December 10 is Psalm 46:1).
WITH RECURSIVE Days(D) AS (SELECT 1 UNION ALL SELECT D + 1 FROM Days WHERE D < 31)
INSERT INTO tblMain (ID, Month, Day, Devotion) SELECT D, 12, D, (SELECT Devotion FROM Reading WHERE N = (D - 1) % 7) FROM Days;
