/*
 * Reads each switch and address afresh from the appSettings section of the configuration file on
 * every access, so nothing is cached and a missing key never throws: switches fall back to false
 * and addresses to an empty string. The nag screen switch also asks Registration, and the version
 * comes from the assembly that started the process.
 */
using System;
using System.Configuration;
using System.Reflection;

namespace Bible.Core.Common
{
    /// <summary>
    /// The program's switches and web addresses, read from the appSettings of the .config file
    /// </summary>
    public static class Config
    {
        #region Switches
        public static bool ShouldShowBible { get { return Flag("ShouldShowBible"); } }
        public static bool ShouldShowCOM { get { return Flag("ShouldShowCOM"); } }
        public static bool ShouldShowREF { get { return Flag("ShouldShowREF"); } }
        public static bool ShouldShowREG { get { return Flag("ShouldShowREG"); } }
        public static bool ShouldShowBookLibrary { get { return Flag("ShouldShowBookLibrary"); } }
        public static bool ShouldShowMedia { get { return Flag("ShouldShowMedia"); } }
        public static bool ShouldShowMapsAllAtOnce { get { return Flag("ShouldShowMapsAllAtOnce"); } }
        /// <summary>
        /// This switch reads the key CommunityLinks, not ShouldShowCommunityLinks.
        /// </summary>
        public static bool ShouldShowCommunityLinks { get { return Flag("CommunityLinks"); } }

        /// <summary>
        /// The nag screen offers the CD: it shows until the CD is bought
        /// </summary>
        public static bool ShouldShowNAGScreen
        {
            get { return Flag("ShouldShowNAGScreen") && !Registration.HasBoughtTheCD(); }
        }

        public static bool ShowDownloadButton()
        {
            return Flag("ShowDownloadButton");
        }

        /// <summary>
        /// False only when the settings say so (the designer has no settings)
        /// </summary>
        public static bool ValidateRequiredFields()
        {
            // The comparison is exact, so only lowercase "false" turns the check off; "False" or a
            // missing key both give true.
            return ConfigurationManager.AppSettings["ValidateRequiredFields"] != "false";
        }
        #endregion

        #region Web addresses
        public static string WebSite { get { return Setting("WebSite"); } }
        public static string AboutURL { get { return Setting("AboutURL"); } }
        public static string CheckForUpdatesURL { get { return Setting("CheckForUpdatesURL"); } }
        public static string WebVersionURL { get { return Setting("WebVersionURL"); } }
        public static string DonateURL { get { return Setting("DonateURL"); } }
        public static string FeedbackURL { get { return Setting("FeedbackURL"); } }
        public static string HelpURL { get { return Setting("HelpURL"); } }
        public static string TutorialsURL { get { return Setting("TutorialsURL"); } }
        public static string FaceBookGroup { get { return Setting("FaceBookGroup"); } }
        public static string EmmaSignUp { get { return Setting("EmmaSignUp"); } }
        public static string BibleCommunityBaseUrl { get { return Setting("BibleCommunityBaseUrl"); } }
        #endregion

        #region Version
        public static string VersionNumber
        {
            get
            {
                // GetEntryAssembly is null when there is no managed entry point, and then the
                // executing assembly's version is used instead.
                Assembly entry = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                return entry.GetName().Version.ToString();
            }
        }

        public static string VersionNumberURLLINKWithQuestionMark
        {
            get { return "?version=" + VersionNumber; }
        }
        #endregion

        private static string Setting(string Name)
        {
            // A missing key yields "", so callers can concatenate without a null check.
            return ConfigurationManager.AppSettings[Name] ?? "";
        }

        private static bool Flag(string Name)
        {
            bool value;
            // TryParse accepts "true" in any casing. A missing, empty or other value leaves value
            // false.
            bool.TryParse(ConfigurationManager.AppSettings[Name], out value);
            return value;
        }
    }
}
