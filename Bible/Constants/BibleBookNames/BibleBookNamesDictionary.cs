/*
 * Maps book names and abbreviations to zero-based book positions, from 0 for GENESIS through 65
 * for REVELATION, using a static dictionary built on the first lookup. GetZeroBasedBookID checks
 * the shared field and calls PopulateDictionary only while the field is still null.
 * PopulateDictionary fills a local dictionary under a lock and assigns it to the field in one
 * step, so a lookup sees either no table or the complete one. Several spellings point to the same
 * number; GEN, GE and GENESIS all give 0.
 */
using System;
using System.Collections.Generic;

namespace Bible.Constants.BibleBookNames
{
    public class BibleBookNamesDictionary
    {
        /// <summary>
        /// Stays null until a PopulateDictionary call finishes. It is volatile, so a thread that
        /// reads a non-null reference also sees every entry added before the assignment.
        /// </summary>
        private static volatile Dictionary<string, int> d;

        /// <summary>
        /// Returns the position for an exact key match, or null when the name is unknown. Keys are
        /// upper case and use the default case-sensitive comparer, so 'Genesis' returns null while
        /// 'GENESIS' returns 0. A null BookName makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public static int? GetZeroBasedBookID(string BookName)
        {
            // Books have zero based order

            if (d == null)
            {
                // The null test sits outside the lock, so two threads arriving together may both
                // run PopulateDictionary. Each builds its own complete table, and the later
                // assignment replaces the earlier one with the same contents.
                PopulateDictionary();
            }

            // Reads the field twice, in ContainsKey and then in the indexer. Both reads see a
            // complete table because the only assignment to the field publishes a fully built
            // dictionary.
            if (d.ContainsKey(BookName))
                return d[BookName];
            else
                return null;
        }

        /// <summary>
        /// Serialises PopulateDictionary calls only; lookups in GetZeroBasedBookID take no lock and
        /// rely on the volatile field.
        /// </summary>
        static readonly object locker = new object(); 
        /// <summary>
        /// Builds the whole table into a local that shadows the static field, then publishes it at
        /// the end. Nothing reaches the shared field until every Add has succeeded.
        /// </summary>
        private static void PopulateDictionary()
        {
            lock(locker) 
            { 
            try
            {
                // filled aside, and published whole: a reader never sees it half filled
                Dictionary<string, int> d = new Dictionary<string, int>();

                // Each Add throws ArgumentException if its key is already present. That stops the
                // build before publication and leaves the field null, so the next lookup tries
                // again.
                d.Add("GEN", 0);
                d.Add("GE", 0);
                d.Add("GENESIS", 0);
                d.Add("EXOD", 1);
                d.Add("EX", 1);
                d.Add("EXODUS", 1);
                d.Add("EXO", 1);
                d.Add("LEV", 2);
                d.Add("LE", 2);
                d.Add("LEVITICUS", 2);
                d.Add("NUM", 3);
                d.Add("NU", 3);
                d.Add("NUMBERS", 3);
                d.Add("DEUT", 4);
                d.Add("DEUTERONOMY", 4);
                d.Add("DE", 4);
                d.Add("DT", 4);
                d.Add("JOSH", 5);
                d.Add("JOS", 5);
                d.Add("JOSHUA", 5);
                d.Add("JUDG", 6);
                d.Add("JUD", 6);
                d.Add("JUDGES", 6);
                d.Add("JDG", 6);
                d.Add("RUTH", 7);
                d.Add("RU", 7);
                d.Add("RUT", 7);
                // Numbered books appear in several forms, each as its own key: without a space,
                // with a space, and with Roman numerals. '1SA', '1 SA', 'I SA' and 'I SAMUEL' all
                // give 8, but a form not listed, such as '1 SAMUEL', returns null.
                d.Add("1SAM", 8);
                d.Add("1SA", 8);
                d.Add("I SAMUEL", 8);
                d.Add("1 SA", 8);
                d.Add("I SA", 8);
                d.Add("2SAM", 9);
                d.Add("2 SAM", 9);
                d.Add("2SA", 9);
                d.Add("II SAMUEL", 9);
                d.Add("2 SA", 9);
                d.Add("1KGS", 10);
                d.Add("1 KGS", 10);
                d.Add("1KI", 10);
                d.Add("I KINGS", 10);
                d.Add("1 KI", 10);
                d.Add("1KIS", 10);
                d.Add("2KGS", 11);
                d.Add("2KI", 11);
                d.Add("II KINGS", 11);
                d.Add("2 KI", 11);
                // Names beginning with 3 or III map to 11, the same position as 2KI and II KINGS.
                d.Add("3KGS", 11);
                d.Add("3KI", 11);
                d.Add("III KINGS", 11);
                d.Add("3 KI", 11);
                d.Add("1CHRON", 12);
                d.Add("I CHRONICLES", 12);
                d.Add("1 CH", 12);
                d.Add("1CH", 12);
                d.Add("ICH", 12);
                d.Add("2CHRON", 13);
                d.Add("2 CHRON", 13);
                d.Add("2CH", 13);
                d.Add("II CHRONICLES", 13);
                d.Add("2 CH", 13);
                d.Add("EZRA", 14);
                d.Add("EZR", 14);
                d.Add("EZ", 14);
                d.Add("NEH", 15);
                d.Add("NE", 15);
                d.Add("NEHEMIAH", 15);
                d.Add("ESTH", 16);
                d.Add("ES", 16);
                d.Add("ESTHER", 16);
                d.Add("EST", 16);
                d.Add("JOB", 17);
                d.Add("PS", 18);
                d.Add("PSA", 18);
                d.Add("PSALM", 18);
                d.Add("PSALMS", 18);
                d.Add("PSM", 18);
                d.Add("PROV", 19);
                d.Add("PR", 19);
                d.Add("PROVERBS", 19);
                d.Add("PROVERB", 19);
                d.Add("PRO", 19);
                d.Add("ECC", 20);
                d.Add("EC", 20);
                d.Add("ECCLESIASTES", 20);
                d.Add("SONG", 21);
                d.Add("SO", 21);
                d.Add("SONG OF SOLOMON", 21);
                d.Add("SOS", 21);
                d.Add("ISA", 22);
                d.Add("ISAIAH", 22);
                d.Add("JEREMIAH", 23);
                d.Add("JER", 23);
                d.Add("LAM", 24);
                d.Add("LA", 24);
                d.Add("LAMENTATIONS", 24);
                d.Add("EZEK", 25);
                d.Add("EZE", 25);
                d.Add("EZEKIEL", 25);
                d.Add("DAN", 26);
                d.Add("DA", 26);
                d.Add("DANIEL", 26);
                d.Add("HOSE", 27);
                d.Add("HO", 27);
                d.Add("HOSEA", 27);
                d.Add("HOS", 27);
                d.Add("JOEL", 28);
                d.Add("JOE", 28);
                d.Add("AMOS", 29);
                d.Add("AM", 29);
                d.Add("AMO", 29);
                d.Add("OBAD", 30);
                d.Add("OB", 30);
                d.Add("OBADIAH", 30);
                d.Add("OBD", 30);
                d.Add("JONAH", 31);
                d.Add("JON", 31);
                d.Add("MICAH", 32);
                d.Add("MIC", 32);
                d.Add("NAHUM", 33);
                d.Add("NA", 33);
                d.Add("NAM", 33);
                d.Add("HAB", 34);
                d.Add("HABAKKUK", 34);
                d.Add("ZEPH", 35);
                d.Add("ZEP", 35);
                d.Add("ZEPHANIAH", 35);
                d.Add("HAG", 36);
                d.Add("HG", 36);
                d.Add("HAGGAI", 36);
                d.Add("ZECH", 37);
                d.Add("ZEC", 37);
                d.Add("ZECHARIAH", 37);
                d.Add("MAL", 38);
                d.Add("ML", 38);
                d.Add("MALACHI", 38);
                d.Add("MATT", 39);
                d.Add("MT", 39);
                d.Add("MATTHEW", 39);
                d.Add("MAT", 39);
                d.Add("MARK", 40);
                d.Add("MR", 40);
                d.Add("MAR", 40);
                d.Add("MK", 40);
                d.Add("LUKE", 41);
                d.Add("LU", 41);
                d.Add("LK", 41);
                d.Add("LUK", 41);
                d.Add("JOHN", 42);
                d.Add("JOH", 42);
                d.Add("JHN", 42);
                d.Add("ACTS", 43);
                d.Add("AC", 43);
                d.Add("ACT", 43);
                d.Add("ROM", 44);
                d.Add("RO", 44);
                d.Add("RM", 44);
                d.Add("ROMANS", 44);
                d.Add("1COR", 45);
                d.Add("1 COR", 45);
                d.Add("1CO", 45);
                d.Add("I CORINTHIANS", 45);
                d.Add("1 CO", 45);
                d.Add("2COR", 46);
                d.Add("II COR", 46);
                d.Add("2 COR", 46);
                d.Add("II CORINTHIANS", 46);
                d.Add("2 CO", 46);
                d.Add("2CO", 46);
                d.Add("GAL", 47);
                d.Add("GL", 47);
                d.Add("GA", 47);
                d.Add("GALATIANS", 47);
                d.Add("EPH", 48);
                d.Add("EPHESIANS", 48);
                d.Add("PHIL", 49);
                d.Add("PHP", 49);
                d.Add("PHILIPPIANS", 49);
                d.Add("COL", 50);
                d.Add("COLOSSIANS", 50);
                d.Add("1THES", 51);
                d.Add("1 THES", 51);
                d.Add("1TH", 51);
                d.Add("I THESSALONIANS", 51);
                d.Add("1 TH", 51);
                d.Add("2THES", 52);
                d.Add("2 THES", 52);
                d.Add("2TH", 52);
                d.Add("II THESSALONIANS", 52);
                d.Add("2 TH", 52);
                d.Add("1TIM", 53);
                d.Add("1TI", 53);
                d.Add("I TIMOTHY", 53);
                d.Add("1 TI", 53);
                d.Add("2TIM", 54);
                d.Add("2 TIM", 54);
                d.Add("2TI", 54);
                d.Add("II TIMOTHY", 54);
                d.Add("2 TI", 54);
                d.Add("TITUS", 55);
                d.Add("TIT", 55);
                d.Add("PHILEM", 56);
                d.Add("PHM", 56);
                d.Add("PHILEMON", 56);
                d.Add("HEB", 57);
                d.Add("HEBREWS", 57);
                d.Add("JAMES", 58);
                d.Add("JAS", 58);
                d.Add("JM", 58);
                d.Add("1PET", 59);
                d.Add("1PE", 59);
                d.Add("I PETER", 59);
                d.Add("1 PE", 59);
                d.Add("2PET", 60);
                d.Add("2 PET", 60);
                d.Add("2PE", 60);
                d.Add("2 PE", 60);
                d.Add("II PETER", 60);
                d.Add("1JOHN", 61);
                d.Add("1 JOHN", 61);
                d.Add("I JOHN", 61);
                d.Add("1JO", 61);
                d.Add("1 JO", 61);
                d.Add("2JOHN", 62);
                d.Add("II JOHN", 62);
                d.Add("2JO", 62);
                d.Add("2 JO", 62);
                d.Add("II JO", 62);
                d.Add("3JOHN", 63);
                d.Add("3 JOHN", 63);
                d.Add("3JO", 63);
                d.Add("III JOHN", 63);
                d.Add("3 JO", 63);
                d.Add("IIIJO", 63);
                d.Add("JUDE", 64);
                d.Add("JD", 64);
                d.Add("REV", 65);
                d.Add("RE", 65);
                d.Add("REVELATION", 65);
                // The single point of publication: assigning the finished table to the volatile
                // field makes it visible to GetZeroBasedBookID on every thread.
                BibleBookNamesDictionary.d = d;
            }
            catch (Exception ex)
            {
                // Wraps any failure during the build, such as a duplicate key, with a message
                // naming this class. The original exception is kept as InnerException.
                throw new Exception("Populating BibleBookNamesDictionary", ex);
            }
            }

        }

    }
}
