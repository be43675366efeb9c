/*
 * Stores one personal note per book and chapter in tblMain, using the inherited commentary
 * connection. GetChapter reads the chapter's first Body. Save updates the existing row or inserts
 * a new one. Book and chapter are zero-based in the method parameters and stored one-based.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bible.Core.Data;
using Bible.SmartParts.Core.Commentaries.Base;
using Bible.Core.Common;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Core.Commentaries
{
    public class PersonalNote : CommentaryBase
    {
        public override string GetChapter(int ZeroBasedBookID, int ZeroBasedChapterID)
        {
			string CompleteHTML;
            try
            { 
                string sql = string.Format(@"
                select top 1 [Body] 
                from [tblMain] 
                where book={0} and chapter={1}", ZeroBasedBookID + 1, ZeroBasedChapterID + 1);
				// If the scalar comes back null, the returned page is just the charset meta tag.
				CompleteHTML = (string)SqlHelper.ExecuteScalar(Connection, CommandType.Text, sql);
		    }
            catch(Exception E)
            {
                throw new Exception("Unable to Get Personal Note for Chapter",E);
            }
			
            return @"<meta http-equiv='content-type' content='text/html; charset=utf-8'>" +  CompleteHTML;
		
        }

        /// <summary>
        /// Saves the html as the note for the reference's chapter. Pages carrying the search marker
        /// from GetSearch are skipped. Empty html inserts no new row but does overwrite an existing
        /// note. Failures go to ExceptionHelper instead of being thrown.
        /// </summary>
        public void Save(BibleReference reference, string html)
        {
			string sql = "";
            try
            {
				if (reference == null) return;

                if (html.Contains("<!-- SEARCH -->"))
                    return;
                html = html.Replace("'", "''");

				int? ID = GetExistingNoteID(reference);

				if (ID.HasValue)
				{
					sql = string.Format(@"
                    update [tblMain] 
                    set [Body]='{0}' 
                    where id={1}", html, ID);
				}
				else
				{
					if (html != "")
						sql = string.Format(@"insert into [tblMain] 
                    ([Body],Book,Chapter)
                    VALUES ('{0}',{1},{2})", html, reference.BookID + 1, reference.ChapterID + 1);
				}
				if (sql != "")
					SqlHelper.ExecuteNonQuery(Connection, CommandType.Text, sql);
		}
            catch (Exception E)
            {
				ExceptionHelper.UpdateErrorMessage("Save(BibleReference reference, string html)", sql, E, Connection);
	    }
		}

		/// <summary>
		/// Returns the ID of the chapter's first note row, or null when the scalar is null.
		/// </summary>
		private int? GetExistingNoteID(BibleReference reference)
		{
            string sql = string.Format(@"
                select top 1 ID 
                from [tblMain] 
                where book={0} and chapter={1}", reference.BookID + 1, reference.ChapterID + 1);
            return (int?)SqlHelper.ExecuteScalar(Connection, CommandType.Text, sql);
		}
	}

}
