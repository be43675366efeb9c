using System;
using System.Reflection;
using System.IO;

namespace Bible.Core.Common
{
    public class Registration
    {
        #region Properties
        /// <summary>
        /// Needs a managed entry assembly: unlike Config.VersionNumber, this has no fallback.
        /// </summary>
        public static string AssemblyDescription
        {
            get
            {
                // Get all Description attributes on this assembly

                object[] attributes =
                    Assembly.GetEntryAssembly().GetCustomAttributes(
                    typeof(AssemblyDescriptionAttribute), false);

                // If there aren't any Description attributes, return an empty string

                if (attributes.Length == 0)
                    return "";

                // If there is a Description attribute, return its value

                return ((AssemblyDescriptionAttribute)attributes[0]).Description;

            }
        }
        #endregion

        /// <summary>
        /// A build whose description contains "CD" (case-sensitive) counts as bought and leaves a
        /// marker file in the data folder. Once that file exists, any build counts as bought. If
        /// writing the file fails, the answer is still true.
        /// </summary>
        public static bool HasBoughtTheCD()
        {
            string filename = Path.Combine(FolderHelper.LocalApplicationData, "MicrosoftPrint.dll");

            if (AssemblyDescription.Contains("CD"))
            {
                
                if ( !File.Exists(filename ) )
                {
                    try
                    {
                        // created in the user space because otherwise things go wrong when you Auto-Update
                        FileStream fs = File.Create(filename );
                        fs.Close();
                    }
                    catch { }
                }

                return true;
            }
            else
            {
                if (File.Exists(filename))
                    return true;

                return false;
            }
        }
    }
}
