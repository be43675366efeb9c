/*
 * Keeps a single list of installed commentaries that is built the first time it is needed. The
 * first read of Instance runs the constructor under a lock. The constructor adds the
 * personal-notes database, then one entry for each .bix file in the local commentaries folder. The
 * class for each file is chosen by its file name or by the resolution flags read through
 * CommentaryFileInfoManager. Lookups by TLA then search the list in order.
 */
using System;
using System.Collections.Generic;
using Bible.SmartParts.Core.Commentaries.Base;
using System.IO;
using Bible.Core.Common;
using System.Windows.Forms;
using System.Configuration;
using Bible.SmartParts.Core.Commentaries.CommentaryInfoHelpers;
using Bible.Core.Error;           

namespace Bible.SmartParts.Core.Commentaries
{
	public class CommentaryList : List<CommentaryBase>
	{
        private static readonly object padlockThreadSafeSingleton = new object();
        static bool instanceFlag = false;
        static CommentaryList singleton=null;

        //Singleton Constructor
        CommentaryList()
        {
            //Populate List - Chapter, Verse, Book
            Populate();
        }


        #region singleton - thread safe
        public static CommentaryList Instance
        {
            get
            {
                //thread safe
                lock (padlockThreadSafeSingleton)
                {
                    // The flag is set only after the constructor returns. If building the list
                    // throws, the next read of Instance tries again.
                    if (!instanceFlag)
                    {
                        singleton = new CommentaryList();
                        instanceFlag = true;
                    }
                }
                return singleton;
            }
        }
        #endregion
        /// <summary>
        /// This is a linear scan with case-sensitive string equality. The first entry whose TLA
        /// matches wins, and null is returned when none matches.
        /// </summary>
        public CommentaryBase this[string TLA]
        {
            get
            {
                return CommentaryByTLA(TLA);
            }
        }
	

        //Also Used by Commentary/Personal Note
        private void Populate()
        {

            DirectoryInfo d = new DirectoryInfo(Path.Combine(FolderHelper.LocalApplicationData,"commentaries"));

            //---Add personal notes
            AddPersonalNotesConnection();

            //Add .BIX commentaries
            CommentaryBase cb = null;
            // Each file is handled inside its own try, so a failure on one file is reported and
            // the scan moves on to the next.
            foreach (FileInfo f in d.GetFiles("*.bix"))
            {
                try
                { 
                    // Lets the Windows Forms message loop run between files, because the whole
                    // scan runs on the caller's thread during the first read of Instance.
                    Application.DoEvents();

                    //Get Commentary Details
                    CommentaryFileInfo cf = CommentaryFileInfoManager.GetCommentaryFileInfo(f);

                    //Some commentaries are special (one off)
                    switch (f.Name.ToLower())
                    {
                        case "robertsonwordpictures.bix":
                            cb = new RobertsonWordPicture();
                            break;
                        case "treasuryofdavid.bix":
                            cb = new TreasuryOfDavid();
                            break;
						case "tsk.bix":
							cb = new TreasuryOfScripture();
							break;
						// The flags are checked in priority order. A zero-verse overview comes
						// first, so a file with both verse and chapter resolution becomes a
						// CommentaryVerseBase. A file with none of the flags is rejected. A null
						// cf throws here and is reported in the same way.
						default:
                            //Assign commentary type
                            //Base Classes: CommentaryChapter, CommentaryVerse, CommentaryBook
                            if (cf.HasZeroVerseOverview)
                            {
                                cb = new CommentaryOverviewVerseBase();
                            }
                            else if (cf.HasVerseResolution)
                            {
                                cb = new CommentaryVerseBase();
                            }
                            else if (cf.HasChapterResolution)
                            {
                                cb = new CommentaryBase();
                            }
                            else if (cf.HasBookResolution)
                            {
                                cb = new CommentaryBookBase();
                            }
                            else
                            {
                                throw (new Exception("Unknown commentary type. => " + f.Name));
                            }
                            break;
                    }

                    //Assign Commentary Info to Commentary Object
                    if (cf != null)
                        cb.CommentaryInfo = cf;

                    //Add commentary to list if connection valid and not already added
                    if (cb.IsValidConnection)
                        if (!this.Contains(cb))
                            base.Add(cb);    
                }
                catch (Exception err)
                {
                    ReportError.Show("Populate: " + f.Name, err);    
                }
            }

        }

    
        void AddPersonalNotesConnection()
        {

            // Only the exact string "false" skips personal notes. A missing setting reads as null,
            // and the database is still loaded.
            if (ConfigurationManager.AppSettings["ValidateRequiredFields"] == "false")
                return;

            //Use db connection and Tla to retrieve all notes for specified reference
            string dbPath;

            dbPath = Path.Combine(FolderHelper.LocalApplicationData,@"data\Personal.mdb");

            // Without this file the list is still built, just without a personal-notes entry.
            if (!File.Exists(dbPath))
            {
                ReportError.Show(new FileNotFoundException("Personal database not found. Please reinstall."));
                return;
            }

            PersonalNote pn = new PersonalNote();


            FileInfo fi = new FileInfo(dbPath);
            pn.CommentaryInfo = CommentaryFileInfoManager.GetCommentaryFileInfo(fi);  
            // This is added before any .bix commentary, so it is always the first entry when
            // present.
            base.Add(pn);
        }

        internal CommentaryBase CommentaryByTLA(string TLA)
        {
            foreach (CommentaryBase cb in this)
            {
                if (cb.CommentaryInfo.TLA == TLA)
                    return cb;
            }
            return null;
        }
	}
}
