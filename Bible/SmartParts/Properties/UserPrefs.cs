/*
 * Keeps the user's place, display choices and installed-work lists as user-scoped settings behind
 * one shared instance, Default. Each property reads or writes the settings indexer under its own
 * name and casts the boxed value to its type, so the string key must match the property name
 * exactly. Save touches every property before handing off to the base class, which writes the
 * values to the user's settings store.
 */
using System.Configuration;
using Bible.Core.Enums;

namespace Bible.SmartParts.Properties
{
    /// <summary>
    /// The user's choices, saved when the program ends and read at the next start
    /// </summary>
    public sealed class UserPrefs : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes through the indexer take a
        /// lock, letting several threads share Default.
        /// </summary>
        private static readonly UserPrefs defaultInstance = (UserPrefs)Synchronized(new UserPrefs());

        public static UserPrefs Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting that still holds its default as an empty value: each is set again before saving
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                // Reading a setting loads it, falling back to its DefaultSettingValue, and
                // assigning it back marks it as changed, so the settings provider writes its real
                // value; this pass has to run before base.Save or it has no effect on what is
                // written.
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        #region Where the user is
        [UserScopedSetting, DefaultSettingValue("0")]
        public int Bible
        {
            // The default string "0" is converted to the property's type, int, when the setting is
            // first read; the cast here then unboxes that int.
            get { return (int)this["Bible"]; }
            set { this["Bible"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int Book
        {
            get { return (int)this["Book"]; }
            set { this["Book"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int Chapter
        {
            get { return (int)this["Chapter"]; }
            set { this["Chapter"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CommentaryTLA
        {
            get { return (string)this["CommentaryTLA"]; }
            set { this["CommentaryTLA"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ReferenceTLA
        {
            get { return (string)this["ReferenceTLA"]; }
            set { this["ReferenceTLA"] = value; }
        }
        #endregion

        #region How the text is shown
        /// <summary>
        /// The enum default is parsed by member name, so renaming OneVersePerLineReferencesFar in
        /// VerseDisplayFormat would leave this default unreadable.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("OneVersePerLineReferencesFar")]
        public VerseDisplayFormat VerseDisplayFormat
        {
            get { return (VerseDisplayFormat)this["VerseDisplayFormat"]; }
            set { this["VerseDisplayFormat"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("English")]
        public LanguageType CurrentBibleLanguage
        {
            get { return (LanguageType)this["CurrentBibleLanguage"]; }
            set { this["CurrentBibleLanguage"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CompareToBibleShortName
        {
            get { return (string)this["CompareToBibleShortName"]; }
            set { this["CompareToBibleShortName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("#FFFF00")]
        public string CurrentHighlightColor
        {
            get { return (string)this["CurrentHighlightColor"]; }
            set { this["CurrentHighlightColor"] = value; }
        }

        /// <summary>
        /// A comma-separated list of five six-digit hex colours written without a leading '#',
        /// unlike CurrentHighlightColor, so code that moves a value between the two must add or
        /// drop the '#'.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("00FFFF,00FF00,FFFF00,FF00FF,00A5FF")]
        public string HighLightColors
        {
            get { return (string)this["HighLightColors"]; }
            set { this["HighLightColors"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("500")]
        public int MaxSearchResultSetLength
        {
            get { return (int)this["MaxSearchResultSetLength"]; }
            set { this["MaxSearchResultSetLength"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Verdana")]
        public string UIFontName
        {
            get { return (string)this["UIFontName"]; }
            set { this["UIFontName"] = value; }
        }

        /// <summary>
        /// Whole-number font size; a fractional size such as 10.5 cannot be stored here.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("10")]
        public int UIFontSizePt
        {
            get { return (int)this["UIFontSizePt"]; }
            set { this["UIFontSizePt"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("#000000")]
        public string UIFontColor
        {
            get { return (string)this["UIFontColor"]; }
            set { this["UIFontColor"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("#FFFFFF")]
        public string UIBackground
        {
            get { return (string)this["UIBackground"]; }
            set { this["UIBackground"] = value; }
        }
        #endregion

        #region What is installed
        /// <summary>
        /// Each installed-work list is one string with an empty default, so code reading these
        /// three settings must handle an empty value.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string InstalledBibles
        {
            get { return (string)this["InstalledBibles"]; }
            set { this["InstalledBibles"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string InstalledCommentaries
        {
            get { return (string)this["InstalledCommentaries"]; }
            set { this["InstalledCommentaries"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string InstalledReferences
        {
            get { return (string)this["InstalledReferences"]; }
            set { this["InstalledReferences"] = value; }
        }
        #endregion
    }
}
