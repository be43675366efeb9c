using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using Bible.Core.Common;
using Bible.Core.Data;
using Bible.Core.Error;
using Bible.Core.Enums;


namespace Bible.SmartParts.Core.Bibles.BibleInfoHelpers
{
  /// <summary>
  /// This calss returns the FilePaths to
  /// Bibles in their respective folders.
  /// </summary>
  public static class BibleFileInfoManager
  {
#if !PocketPC

    public static BibleFileInfo GetBibleFileInfo(FileInfo fileInfo)
    {
      BibleFileInfo bfi = null;
      DataSet ds = null;

      if (fileInfo != null)
      {
        OleDbConnection conn = ConnectionHelper.GetConnection(fileInfo);

        string query = "Select top 1 * from tblInfo";
        try 
	      {	        
		        ds = SqlHelper.ExecuteDataset(conn, CommandType.Text, query);
	      }
	      catch (Exception)
	      {
		        ds = null;
	      }

        try
        {
          if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count == 1)
          {
            DataRow dr = ds.Tables[0].Rows[0];
            bfi = new BibleFileInfo(
                  dr["LongName"].ToString(),
                  dr["ShortName"].ToString(),
                  EnumHelper.ConvertFromString<LanguageType>(dr["Language"].ToString()),
                  dr["Description"].ToString(),
                  dr["MetaContentTypeTagForLanguage"].ToString(),
                  (dr["IsUnicodeAsian"].ToString() == "0" ? (false) : (true)),
                  (dr["IsLeftToRight"].ToString() == "0" ? (false) : (true)),
                  (dr["IsPremiumContent"].ToString() == "0" ? (false) : (true)),
                  fileInfo,
                  conn
                  );
          }
          else
          {
            string name = fileInfo.Name;
            bfi = new BibleFileInfo(name, name, LanguageType.English, name,"",false,true,false, fileInfo, conn);
          }
        }
        catch (Exception ex)
        {
          ReportError.Show("GetBibleFileInfo: "+fileInfo.Name,ex);          
        }
        conn.Close();
      }
      return bfi;
    }
#endif
  }
}
