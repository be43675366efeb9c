/*
 * Loads a BookReaderItem for each .bix file in the Books folder under local application data when
 * it is constructed. The string indexer then looks items up by long name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Bible.Core.Data;
using System.Windows.Forms;
using Bible.Core.Common;
using Bible.SmartParts.Core.Common;
using DevExpress.XtraEditors;
using Bible.Constants;

namespace Bible.SmartParts.Controls.BookReader
{
    public class BookReaderDomain
    {
        public List<BookReaderItem> BookReaderItems = new List<BookReaderItem>();
        /// <summary>
        /// Scans the folder once, so files added later are not picked up. DirectoryInfo.GetFiles
        /// throws if the Books folder does not exist.
        /// </summary>
        public BookReaderDomain()
        {

            string folder = Path.Combine(Bible.Core.Common.FolderHelper.LocalApplicationData,"Books");
            DirectoryInfo di = new DirectoryInfo(folder);

            foreach (FileInfo fi in di.GetFiles("*.bix"))
            {
                BookReaderItems.Add(new BookReaderItem(fi));
            }

        }

        /// <summary>
        /// Compares LongName and BookName after upper-casing both, so the match ignores case. It
        /// returns the first match in list order, or null when none matches.
        /// </summary>
        public BookReaderItem this[string BookName]
        {
            get
            {

                foreach (BookReaderItem info in this.BookReaderItems)
                {
                    if (info.LongName.ToUpper() == BookName.ToUpper())
                    {
                        return info;
                    }

                }
                return null;
            }
        }
 

    }

}
