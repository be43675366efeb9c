using System;
using System.Collections.Generic;
using System.IO;
using Bible.Constants;
using Bible.Core.Common;
using Bible.Core.Data;
using Bible.Core.Error;
using Bible.SmartParts.Core.References.Base;
using Bible.SmartParts.Core.References.ReferenceInfoHelpers;

namespace Bible.SmartParts.Core.References
{
    /// <summary>
    /// The reference works installed in the References folder, one item a work.
    /// Singleton Global Use: ReferenceList.Instance
    /// 
    /// Topics.bix holds the five topical works (one ReferenceNormalBase each), strongs.bix the Strong's
    /// concordance, names.bix the names dictionary and kjvdictionary.bix the KJV dictionary; any other
    /// file is a lookup or chapter work as its tblInfo says. VerseMatrix.bix is no work: VerseMatrix reads it.
    /// </summary>
    public class ReferenceList : List<ReferenceBase>
    {
        /// <summary>
        /// Guards the lazy creation in Instance. instanceFlag, not a null check on singleton,
        /// records that it is done.
        /// </summary>
        private static readonly object padlockThreadSafeSingleton = new object();
        static bool instanceFlag = false;
        static ReferenceList singleton = null;

        //Singleton Constructor
        ReferenceList()
        {
            Populate();
        }

        #region singleton - thread safe
        /// <summary>
        /// Built on first access, under the lock, so Populate runs once even when several threads
        /// ask at the same time.
        /// </summary>
        public static ReferenceList Instance
        {
            get
            {
                //thread safe
                lock (padlockThreadSafeSingleton)
                {
                    if (!instanceFlag)
                    {
                        // If the constructor throws (for example, GetFiles on a missing References
                        // folder), instanceFlag stays false. The next access then tries again.
                        singleton = new ReferenceList();
                        instanceFlag = true;
                    }
                }
                return singleton;
            }
        }
        #endregion

        /// <summary>
        /// The work of that TLA, or null when none is installed
        /// </summary>
        public ReferenceBase this[string TLA]
        {
            get
            {
                return ReferenceByTLA(TLA);
            }
        }

        private void Populate()
        {
            DirectoryInfo d = new DirectoryInfo(Path.Combine(FolderHelper.LocalApplicationData, "References"));

            // The list order follows GetFiles, which promises no order, so it decides which work
            // ReferenceByTLA and TopicProvider reach first.
            foreach (FileInfo f in d.GetFiles("*.bix"))
            {
                //Not a reference work, whatever its spelling (versematrix.BIX)
                if (string.Compare(f.Name, "VerseMatrix.bix", true) == 0)
                    continue;

                try
                {
                    // Compared in lower case, so Topics.BIX also matches. The continue skips the
                    // tblInfo lookup, which this file lacks.
                    if (f.Name.ToLower() == "topics.bix")
                    {
                        AddTopicalWorks(f);
                        continue;
                    }

                    //Get Reference Details
                    ReferenceFileInfo rf = ReferenceFileInfoManager.GetReferenceFileInfo(f);
                    // A file without readable tblInfo is reported by the catch below and skipped.
                    // The other files still load.
                    if (rf == null)
                        throw (new Exception("No reference info (tblInfo). => " + f.Name));

                    //Some references are special (one off)
                    ReferenceBase rb = null;
                    // The file name alone picks the class for the special works. The tblInfo flags
                    // decide only for the KJV dictionary's variant and for every other file.
                    switch (f.Name.ToLower())
                    {
                        case "strongs.bix":
                            rb = new ReferenceStrongs();
                            break;
                        case "names.bix":
                            rb = new ReferenceNames();
                            break;
                        case "kjvdictionary.bix":
                            if (rf.IsLookupBase)
                                rb = new ReferenceLookupKJVDic();
                            else
                                rb = new ReferenceChapterKJVDic();
                            break;
                        // IsLookupBase is checked first, so a file flagged both ways becomes a
                        // lookup work. A file with neither flag is reported and not added.
                        default:
                            //Assign reference type
                            if (rf.IsLookupBase)
                            {
                                rb = new ReferenceLookupBase();
                            }
                            else if (rf.IsChapterBase)
                            {
                                rb = new ReferenceChapterKJVDic();
                            }
                            else
                            {
                                throw (new Exception("Unknown reference type. => " + f.Name));
                            }
                            break;
                    }

                    // Every added item has ReferenceInfo set. ReferenceByTLA reads it on each
                    // item.
                    rb.ReferenceInfo = rf;
                    Add(rb);
                }
                catch (Exception err)
                {
                    ReportError.Show("Populate: " + f.Name, err);
                }
            }
        }

        /// <summary>
        /// Topics.bix has no tblInfo: it holds the five topical works, told apart by their author.
        /// </summary>
        void AddTopicalWorks(FileInfo f)
        {
            // All five works read the same file. Only the author passed to ReferenceNormalBase
            // tells them apart.
            AddTopicalWork(f, ReferenceNormalBase.EnumAuthor.Easton, "Easton's Bible Dictionary", ReferenceTLAs.EastonsBibleDictionary);
            AddTopicalWork(f, ReferenceNormalBase.EnumAuthor.Hitchcock, "Hitchcock's Bible Names Dictionary", ReferenceTLAs.HitchcocksBibleDictionary);
            AddTopicalWork(f, ReferenceNormalBase.EnumAuthor.Nave, "Nave's Topical Bible", ReferenceTLAs.NavesTopicalIndex);
            AddTopicalWork(f, ReferenceNormalBase.EnumAuthor.Torrey, "Torrey's New Topical Textbook", ReferenceTLAs.TorreysTopicalIndex);
            AddTopicalWork(f, ReferenceNormalBase.EnumAuthor.Smith, "Smith's Bible Dictionary", ReferenceTLAs.SmithsBibleDictionary);
        }

        void AddTopicalWork(FileInfo f, ReferenceNormalBase.EnumAuthor Author, string LongName, string TLA)
        {
            // Each topical work gets its own connection and its own ReferenceFileInfo, so the
            // names set here do not leak to the other four.
            ReferenceFileInfo rf = ReferenceFileInfoManager.GetNormalReferenceFileInfo(f, ConnectionHelper.GetConnection(f));
            rf.LongName = LongName;
            rf.TLA = TLA;
            rf.Description = LongName;

            ReferenceNormalBase rb = new ReferenceNormalBase(Author);
            rb.ReferenceInfo = rf;
            Add(rb);
        }

        /// <summary>
        /// The work of that TLA, or null when none is installed
        /// </summary>
        public ReferenceBase ReferenceByTLA(string TLA)
        {
            // Linear scan with an exact, case-sensitive match. If two works share a TLA, the first
            // in list order wins.
            foreach (ReferenceBase rb in this)
            {
                if (rb.ReferenceInfo.TLA == TLA)
                    return rb;
            }
            return null;
        }
    }
}
