/*
 * Holds string constants shared across the application and reads three settings from the
 * application configuration; each setting falls back to a built-in default when it is missing or
 * empty.
 */
using System.Configuration;

namespace Bible.Constants
{
    public class ReferenceTLAs
    {
        /// <summary>
        /// These are mutable static fields rather than const, so code elsewhere can reassign them
        /// at run time.
        /// </summary>
        public static string EastonsBibleDictionary = "EBD";
        public static string HitchcocksBibleDictionary = "HBD";
        public static string SmithsBibleDictionary = "SBD";
        public static string TorreysTopicalIndex = "TTT";
        public static string NavesTopicalIndex = "NTB";
    }

    public class UserState
    {
        public const string AdsClicked = "state://AdsClicked";
    }

    public class AppConfigNames
    {

        /// <summary>
        /// Reads the WebSite key twice, once to test it and once to return it. A missing key and a
        /// blank value both give the default address.
        /// </summary>
        public static string WebSite()
        {
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["WebSite"]))
                return "http://scripture-study.example";
            else
                return ConfigurationManager.AppSettings["WebSite"];
        }
        public static string ApplicationName()
        {
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["ApplicationName"]))
                return "Bible Max";
            else
                return ConfigurationManager.AppSettings["ApplicationName"];
        }

        public static string ErrorReportsEmail()
        {
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["ErrorReportsEmail"]))
                return "errors@scripture-study.example";
            else
                return ConfigurationManager.AppSettings["ErrorReportsEmail"];
        }
    }

    public class DisplayValues
    {
        public const string SearchGrey = "<Search>";

        public const string SearchTagCommentHTML = "<!-- SEARCH -->";

        public const string HrefNAME = "AAANAMEAAA";

    }


}
