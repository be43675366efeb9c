using System;
using System.IO;
using System.Data;
using Bible.Core.Data;
using System.Data.Common;
using Bible.Core.Common;
using System.Data.OleDb;
using Bible.Core.Error;            

namespace Bible.SmartParts.Core.Commentaries.CommentaryInfoHelpers
{
	/// <summary>
	/// Builds CommentaryFileInfo records by reading a commentary file's tblInfo table.
	/// </summary>
	public static class CommentaryFileInfoManager
	{

        //If no commentary info record found (for old bix), use sensible defaults
        //Static method due to use within CommentaryList
        public static CommentaryFileInfo GetCommentaryFileInfo(FileInfo fileInfo)
		{
			CommentaryFileInfo cif = null;
			
			//1) Get Connection
			DataSet ds=null;
			
			//Get Connection
			OleDbConnection conn = ConnectionHelper.GetConnection(fileInfo);
			
			string sql="Select top 1 * from tblInfo";
			// Any failure reading tblInfo, such as the table not existing, is handled like an
			// empty result, so the defaults below apply.
			try 
			{
				//Attempt to load details from tblInfo (found in mybible.bix files)
				ds = SqlHelper.ExecuteDataset(conn, CommandType.Text, sql);
			}
			catch(Exception) 
			{
				ds=null;
			}
	
			//Get Details from appropriate tblInfo row
			try 
			{
				// "top 1" yields zero or one row, and only a single row is used.
				if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count == 1)
				{
					DataRow dr = ds.Tables[0].Rows[0];
					// The bool casts throw if a column is DBNull. That lands in the catch below,
					// which reports the error and leaves cif null.
					cif = new CommentaryFileInfo(dr["LongName"].ToString(),
												dr["ShortName"].ToString(),
												EnumHelper.ConvertFromString<Bible.Core.Enums.LanguageType>(dr["Language"].ToString()),
												dr["Description"].ToString(),
												(bool) dr["IsPremiumContent"],
												(bool) dr["HasOldTestament"],
												(bool) dr["HasNewTestament"],
												(bool) dr["HasVerse"],
												(bool) dr["HasChapter"],
												(bool) dr["HasBook"],
												(bool)dr["HasZeroVerseOverview"],
												fileInfo,
												conn
											);
				}
				else  //use default values
				{
					// Defaults: the file name serves as long name, short name and description,
					// with English, both testaments and chapter resolution only.
					string ln=fileInfo.Name;
					cif = new CommentaryFileInfo(ln,
												 ln,
												Bible.Core.Enums.LanguageType.English,
												 ln,
												false, //premium
												true, //ot
												true, //nt
												false,  //verse
												true, //chapter
												false, //book
												false, //fz
												fileInfo,
												conn
										  );
				}
			}
			catch(Exception ex) 
			{
				ReportError.Show("GetCommentaryFileInfo: " + fileInfo.Name, ex);
			}
			//Must close connection as left open when retrieving data
			conn.Close();
			// Null when the tblInfo row could not be converted.
			return cif;
		}
	}
}
