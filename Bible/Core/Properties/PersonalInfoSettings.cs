/*
 * Keeps the user's email as a user-scoped setting with an empty default. Default is a single
 * instance wrapped by Synchronized, so threads that share it read and write through a thread-safe
 * wrapper.
 */
using System.Configuration;

namespace Bible.Core.Properties
{
    /// <summary>
    /// What the user told about himself at registration
    /// </summary>
    public sealed class PersonalInfoSettings : ApplicationSettingsBase
    {
        private static readonly PersonalInfoSettings defaultInstance = (PersonalInfoSettings)Synchronized(new PersonalInfoSettings());

        public static PersonalInfoSettings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Email
        {
            get { return (string)this["Email"]; }
            set { this["Email"] = value; }
        }
    }
}
