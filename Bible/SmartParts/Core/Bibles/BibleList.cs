using System;
using System.Collections.Generic;
using System.IO;
using Bible.Core.Binders;
using Bible.Core.Common;
using Bible.Core.Error;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.SmartParts.Core.Bibles.BibleInfoHelpers;
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Core.Bibles
{
    /// <summary>
    /// Helper class that will list the Bibles active in the Bible -> Manage Bibles.
    /// Singleton Global Use
    /// 
    /// Be sure to always use: BibleList.Instance
    /// </summary>
    public class BibleList : List<BibleBase>
    {
        #region Fields

        /// <summary>The padlock</summary>
        private static readonly object padlockThreadSafeSingleton = new object();

        /// <summary>Flag to check for a singleton creation</summary>
        private static bool instanceFlag = false;

        /// <summary>Singleton</summary>
        static BibleList singleton = null;

        #endregion Fields

        #region Constructors

        /// <summary>Prevents a default instance of the <see cref="BibleList"/> class from being created.</summary>
        private BibleList()
        {
            Populate();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Interface to the BibleList
        /// </summary>
        public static BibleList Instance
        {
            get
            {
                lock (padlockThreadSafeSingleton)
                {
                    // The list is built once under the lock. Files added to or removed from the
                    // folder later are not seen.
                    if (!instanceFlag)
                    {
                        singleton = new BibleList();
                        instanceFlag = true;
                    }
                    return singleton;
                }
            }
        }

        /// <summary>
        /// Interface to the current reference
        /// </summary>
        public static BibleBase Current
        {
            get
            {
                lock (padlockThreadSafeSingleton)
                {
                    // UserPrefs.Default.Bible is a position in this list, and any value outside it
                    // throws.
                    if (UserPrefs.Default.Bible > -1 && UserPrefs.Default.Bible < Instance.Count)
                        return Instance[UserPrefs.Default.Bible];
                    else
                        throw new Exception("Unable to find current Bible");
                }
            }
        }

        /// <summary>
        /// DataItem list of reference names
        /// </summary>
        public List<StringIntDataItem> BibleNames
        {
            get
            {
                List<StringIntDataItem> items = new List<StringIntDataItem>();
                for (int c = 0; c < Count; c++)
                {
                    BibleBase item = this[c];
                    // The value is the list position, the same index that Current reads from
                    // UserPrefs.
                    items.Add(new StringIntDataItem(item.BibleInfo.LongName, c));
                }
                return items;
            }
        }

        /// <summary>
        /// DataItem list of reference TLAs
        /// </summary>
        public List<StringValueDataItem> BibleTLAsInstalled
        {
            get
            {
                List<StringValueDataItem> items = new List<StringValueDataItem>();
                foreach (BibleBase item in this)
                {
                    items.Add(new StringValueDataItem(item.BibleInfo.LongName, item.BibleInfo.ShortName));
                }
                return items;
            }
        }
        
        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns the Bible based upon its ShortName, or the first Bible if none matches.
        /// </summary>
        /// <param name="ShortName">short name of Bible</param>
        public BibleBase GetByShortName(string ShortName)
        {
            foreach (BibleBase item in this)
            {
                if (item.BibleInfo.ShortName == ShortName)
                    return item;
            }
            // With no match the first Bible is returned. An empty list makes the indexer throw
            // ArgumentOutOfRangeException.
            return this[0];
        }

        /// <summary>
        /// Populates the Bible List.
        /// </summary>
        private  void Populate()
        {
            // The list holds only .bix files in the bibles folder, in the order GetFiles returns
            // them. List positions, which are used as indices elsewhere, depend on that order.
            DirectoryInfo dir = new DirectoryInfo(Path.Combine(FolderHelper.LocalApplicationData, "bibles"));
            foreach (FileInfo file in dir.GetFiles("*.bix"))
            {
                BibleBase Bible = new BibleBase();
                // A file whose info cannot be read is reported and left out, and the remaining
                // files are still loaded.
                try
                {
                    Bible.BibleInfo = BibleFileInfoManager.GetBibleFileInfo(file);
                }
                catch (Exception ex)
                {
                    ReportError.Show("Populate: " + file.Name, ex);
                }
                if (Bible.BibleInfo != null)
                    this.Add(Bible);
            }
        }

        #endregion Methods
    }
}
