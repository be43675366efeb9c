-- A book of the Book Library (books/PilgrimsProgress.bix): BookReaderDomain makes one BookReaderItem per books/*.bix.
-- tblInfo.LongName names the book (the book box, the search header and the BOOK|LongName|word|ID hit links).
-- tblMain: one row per section in reading order (ID is next/previous); Title gives the contents tree (BookReaderItem's
-- patterns: "The First Part, Ch. 1 The Dream" becomes The First Part > Ch. 1 > The Dream); Comments is the section's HTML.
CREATE TABLE tblInfo (LongName TEXT, ShortName TEXT, Description TEXT);
INSERT INTO tblInfo VALUES ('The Pilgrim''s Progress', 'Pilgrim', 'John Bunyan, 1678: the opening of the First Part.');

CREATE TABLE tblMain (ID INT PRIMARY KEY, Title TEXT NOT NULL, Comments TEXT NOT NULL);
INSERT INTO tblMain (ID, Title, Comments) VALUES
(1, 'Introduction',
 '<p>This sample holds the opening of John Bunyan''s allegory of the Christian life, The Pilgrim''s Progress from This World to That Which Is to Come, first published in 1678.</p>'),
(2, 'The First Part, Ch. 1 The Dream',
 '<p>As I walked through the wilderness of this world, I lighted on a certain place where was a Den, and I laid me down in that place to sleep: and, as I slept, I dreamed a dream. I dreamed, and behold, I saw a man clothed with rags, standing in a certain place, with his face from his own house, a book in his hand, and a great burden upon his back.</p><p>I looked, and saw him open the book, and read therein; and, as he read, he wept, and trembled; and, not being able longer to contain, he brake out with a lamentable cry, saying, What shall I do?</p>'),
(3, 'The First Part, Ch. 2 The Slough of Despond',
 '<p>Now I saw in my dream, that just as they had ended this talk they drew near to a very miry slough, that was in the midst of the plain; and they, being heedless, did both fall suddenly into the bog. The name of the slough was Despond.</p><p>Here, therefore, they wallowed for a time, being grievously bedaubed with the dirt; and Christian, because of the burden that was on his back, began to sink in the mire.</p>');
