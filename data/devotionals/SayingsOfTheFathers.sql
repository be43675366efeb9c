-- A second devotional (devotionals/SayingsOfTheFathers.bix), of Judaism (ReligionDisplayName): a saying of the Fathers
-- (Pirke Avot, in the words of the public-domain English translations) for each day of December, the seven in turn.
CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Religion TEXT, Description TEXT);
INSERT INTO tblInfo VALUES ('Sayings of the Fathers', 'Avot', 'Judaism', 'A saying of the Fathers (Pirke Avot) for each day.');

CREATE TABLE tblMain (ID INT PRIMARY KEY, Month INT NOT NULL, Day INT NOT NULL, Devotion TEXT NOT NULL);
CREATE INDEX tblMain_MonthDay ON tblMain (Month, Day);

CREATE TEMP TABLE Reading (N INT PRIMARY KEY, Devotion TEXT NOT NULL);
INSERT INTO Reading (N, Devotion) VALUES
(0,'<p><b>Avot 1:2</b> Simon the Just used to say: Upon three things the world is based: upon the Torah, upon the Temple service, and upon the practice of charity.</p>'),
(1,'<p><b>Avot 1:6</b> Joshua the son of Perachyah said: Provide thyself a teacher, and get thee a companion; and judge all men in the scale of merit.</p>'),
(2,'<p><b>Avot 1:12</b> Hillel said: Be of the disciples of Aaron, loving peace and pursuing peace, loving thy fellow-creatures, and drawing them near to the Torah.</p>'),
(3,'<p><b>Avot 1:14</b> He used to say: If I am not for myself, who will be for me? And being for my own self, what am I? And if not now, when?</p>'),
(4,'<p><b>Avot 1:15</b> Shammai said: Make thy study of the Torah a fixed habit; say little and do much; and receive all men with a cheerful countenance.</p>'),
(5,'<p><b>Avot 2:5</b> Hillel said: Separate not thyself from the congregation; and judge not thy neighbour until thou art come into his place.</p>'),
(6,'<p><b>Avot 4:1</b> Ben Zoma said: Who is wise? He who learns from all men. Who is mighty? He who subdues his passions. Who is rich? He who rejoices in his portion.</p>');

WITH RECURSIVE Days(D) AS (SELECT 1 UNION ALL SELECT D + 1 FROM Days WHERE D < 31)
INSERT INTO tblMain (ID, Month, Day, Devotion) SELECT D, 12, D, (SELECT Devotion FROM Reading WHERE N = (D - 1) % 7) FROM Days;
