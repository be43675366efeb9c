using Microsoft.Win32;

namespace Bible.Core.Desktop
{
    public class RegistryTools
    {
        private const string NavigatingSoundKey = @"AppEvents\Schemes\Apps\Explorer\Navigating\.Current";

        /// <summary>
        /// Internet Explorer clicks at each page the browser loads: an empty sound file silences it
        /// </summary>
        public static void TurnOffStupidIESound()
        {
            // CreateSubKey opens the key when it already exists, so repeated calls only overwrite
            // the same value.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(NavigatingSoundKey))
            {
                key.SetValue("", "");
            }
        }
    }
}
