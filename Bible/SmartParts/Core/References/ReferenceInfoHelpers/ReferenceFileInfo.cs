/*
 * Holds the details of one reference file: its path, open connection, names, language, description
 * and flags. ShortName is uppercased into TLA, so a null short name makes the constructor throw.
 * ReferenceKind is derived from the two base flags instead of being stored.
 */
using System;
using System.Data.OleDb;
using System.IO;
using Bible.Core.Error;
using Bible.Constants;
using Bible.Core.Enums;

namespace Bible.SmartParts.Core.References.ReferenceInfoHelpers
{
    /// <summary>
    /// A simple class that represents a particular reference file
    /// </summary>
    public class ReferenceFileInfo
    {
        /// <summary>
        /// Set from the IsPremiumContent constructor argument.
        /// </summary>
        public bool isPremiumContent;
        public FileInfo Path;
        public OleDbConnection Connection;
        public string LongName;
        public string TLA;
        public LanguageType Language;
        public string Description;
        public bool IsChapterBase;
        public bool IsLookupBase;


        public ReferenceFileInfo(  string LongName, string ShortName, LanguageType Language, string Description,
                                bool IsChapterBase, bool IsLookupBase, bool IsPremiumContent, FileInfo Path, OleDbConnection Connection)
        {
            isPremiumContent = IsPremiumContent;
            this.Path = Path;
            this.Connection = Connection;
            this.LongName = LongName;
            this.TLA = ShortName.ToUpper();
            this.Language = Language;
            this.Description = Description;
            this.IsChapterBase = IsChapterBase;
            this.IsLookupBase = IsLookupBase;
        }

        public ReferenceKind ReferenceKind
        {
            get
            {
                // Lookup wins when both flags are set. Chapter applies only when IsChapterBase
                // alone is set, and Normal applies when neither is set.
                ReferenceKind refType = ReferenceKind.Normal;
                if ( this.IsChapterBase )
                {
                    refType = ReferenceKind.Chapter;
                }
                if ( this.IsLookupBase )
                {
                    refType = ReferenceKind.Lookup;
                }

                return refType;
            }
        }

    }
}
