/*
 * Finds the neighbouring chapter that has rows in a data table, for next and previous navigation.
 * Each query locates the current chapter's highest or lowest row id, then the nearest id beyond
 * it, and returns that row's book and chapter. Database book and chapter numbers are one-based,
 * while BibleReference IDs are zero-based, hence the +1 going in and -1 coming out. A null result
 * means no neighbouring chapter was found.
 */
using System;
using Bible.Core.Enums;
using Bible.SmartParts.Core.References.Base;
using System.Data.OleDb;
using Bible.Core.Data;
using System.Data;

namespace Bible.SmartParts.Core.Common
{
    class NavigationHelper
    {


        /// <summary>
        /// Variant for author-specific topic data in vwVerseTopic. Every subquery is filtered by
        /// AuthorID, and the outer condition excludes rows of the current book and chapter, so the
        /// neighbour is always a different chapter by the same author.
        /// </summary>
        public static BibleReference GetNavigationReferenceNormalRef(
            BibleReference reference,
            NavigationDirection navigationDirection,
            ReferenceNormalBase NormalReference)
        {
            #region sqlCont
            string sqlCont = "";
            // Any direction other than Next or Previous leaves the SQL empty.
            switch (navigationDirection)
            {
                case NavigationDirection.Next:
                    sqlCont = String.Format(@"
                    select top 1 Book,chapter from vwVerseTopic 
                    where id= 
                    (
                       select min(id) from vwVerseTopic 
                       where id>
                       (
                          select max(id) from vwVerseTopic 
                          where Book={0} and Chapter={1}  and AuthorID={2}
                       ) and (Book<>{0} or Chapter<>{1}) and AuthorID={2}
                    )"
                     , reference.BookID + 1
                     , reference.ChapterID + 1
                     , (int)NormalReference.Author);
                    break;
                case NavigationDirection.Previous:
                    sqlCont = String.Format(@"
                    select top 1 Book,chapter from vwVerseTopic 
                    where id= 
                    (
                       select max(id) from vwVerseTopic 
                       where id<
                       (
                          select min(id) from vwVerseTopic 
                          where Book={0} and Chapter={1}  and AuthorID={2}
                       ) and (Book<>{0} or Chapter<>{1}) and AuthorID={2}
                    )"
                     , reference.BookID + 1
                     , reference.ChapterID + 1
                     , (int)NormalReference.Author);
                    break;
                default:
                    break;
            }
            #endregion
            // The connection belongs to the reference object, and this helper neither opens nor
            // closes it.
            DataTable dt = GetDataTable(sqlCont, NormalReference.Connection);

            if (dt.Rows.Count == 1)
            {
                int Book = 0;
                // Example: the reference has BookID 0 and ChapterID 2, so the query uses Book=1
                // and Chapter=3. A returned row with book 1 and chapter 5 becomes reference (0,
                // 4).
                if (int.TryParse(dt.Rows[0]["book"].ToString(), out Book))
                {
                    int Chapter = 0;
                    if (int.TryParse(dt.Rows[0]["chapter"].ToString(), out Chapter))
                        return BibleReference.GetBibleReference(Book - 1, Chapter - 1);
                }
            }
            return null;
        }

        /// <summary>
        /// Navigates through chapters present in "tblMain".
        /// </summary>
        public static BibleReference GetNavigationReferenceCommonTable(
            BibleReference reference,
            NavigationDirection navigationDirection,
            OleDbConnection Connection)
        {
            return GetNavigationReference(reference, navigationDirection, Connection, "tblMain");
        }
        /// <summary>
        /// Same navigation over the Strong's verse table.
        /// </summary>
        public static BibleReference GetNavigationReferenceStrongs(
            BibleReference reference,
            NavigationDirection navigationDirection,
            OleDbConnection Connection)
        {
            return GetNavigationReference(reference, navigationDirection, Connection, "StrongVerse");
        }
        /// <summary>
        /// The table name is formatted into the SQL, so only the fixed names from the two wrappers
        /// reach it. If the current chapter has no rows, the inner max or min is null, nothing
        /// matches, and null is returned.
        /// </summary>
        private static BibleReference GetNavigationReference(
            BibleReference reference,
            NavigationDirection navigationDirection,
            OleDbConnection Connection,
            string tableName)
        {

            #region sqlCont
            string sqlCont = "";
            switch (navigationDirection)
            {
                case NavigationDirection.Next:
                    // Next: takes the largest id in the current chapter, then the smallest id
                    // above it. This depends on ids running in book and chapter order.
                    sqlCont = String.Format(@"
                    select top 1 Book,chapter from {0} 
                    where id= 
                    (
                       select min(id) from {0} 
                       where id>
                       (
                          select max(id) from {0} 
                          where Book={1} and Chapter={2}
                       )
                    )", tableName, reference.BookID + 1, reference.ChapterID + 1);
                    break;
                case NavigationDirection.Previous:
                    // Previous: mirrors Next with the smallest id of the current chapter and the
                    // largest id below it.
                    sqlCont = String.Format(@"
                    select top 1 Book,chapter from {0} 
                    where id= 
                    (
                       select max(id) from {0} 
                       where id<
                       (
                          select min(id) from {0} 
                          where Book={1} and Chapter={2}
                       )
                    )", tableName, reference.BookID + 1, reference.ChapterID + 1);
                    break;
                default:
                    break;
            }
            #endregion

            DataTable dt = GetDataTable(sqlCont, Connection);

            if (dt.Rows.Count == 1)
            {
                int Book = 0;
                if (int.TryParse(dt.Rows[0]["book"].ToString(), out Book))
                {
                    int Chapter = 0;
                    if (int.TryParse(dt.Rows[0]["chapter"].ToString(), out Chapter))
                        return BibleReference.GetBibleReference(Book - 1, Chapter - 1);
                }
            }
            return null;

        }



        /// <summary>
        /// Returns the first table of the result set, or null when there is none. Any failure is
        /// rethrown with the SQL text in the message and the original exception as its inner
        /// exception.
        /// </summary>
        public static DataTable GetDataTable(string SQL, OleDbConnection Connection)
        {
            try
            {

               DataSet dataSet= SqlHelper.ExecuteDataset(Connection, CommandType.Text, SQL);
               if ((dataSet != null) && (dataSet.Tables.Count > 0 ))
                   return dataSet.Tables[0];
               else
                   return null;
           }
           catch (Exception ex)
           {
               throw new Exception(string.Format("GetDataTable: Unable to execute \n'{0}'",SQL),ex);
           }
        }
    }


}
