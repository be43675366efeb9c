/*
 * Assembles the Bible search query over tblMain from select, from, where and order-by pieces.
 * WhereSQL builds the where clause from the search parameters.
 */
using Bible.SmartParts.Controls.BibleSearchView;

namespace Bible.SmartParts.Core.Bibles.BibleSearchHelpers
{
    public class BuildSQL
    {
        readonly BibleSearchParameters parameters;

        public BuildSQL(BibleSearchParameters Parameters)
        {
            parameters = Parameters;
        }

        /// <summary>
        /// Each piece is followed by a newline, and rows come back ordered by book, chapter and
        /// verse.
        /// </summary>
        public string GetSQL()
        {
            return string.Format("{0} \n{1} \n{2} \n{3} ", 
                Select(), From(), Where(), OrderBy() );
        }

        public string Select()
        {
            return " select BOOK,CHAPTER,VERSE,BODY ";
        }

        public string From()
        {
            return " FROM tblMain ";

        }

        /// <summary>
        /// Builds a new WhereSQL on each call, so the clause reflects the parameter values at call
        /// time.
        /// </summary>
        public string Where()
        {
            WhereSQL sql = new WhereSQL(parameters);
            return sql.GetSQL();
        }

        public string OrderBy()
        {
            return " ORDER BY BOOK,CHAPTER,VERSE ";
        }

    }
}
