/*
 * Groups unrelated static helpers: reading assembly attributes, string and number checks,
 * hexadecimal and colour conversion, opening a URL or document through the shell, writing HTML
 * into a scratch folder, copying folder trees and shuffling lists. The only shared state is the
 * Random generator that Randomize uses. HexToColor and ColorToHex build on HexToInt and IntToHex,
 * and IntToHex relies on ReverseString. The file-writing helpers expect the OkToDelete folder
 * under local application data to exist, and they return the path even when the write failed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Bible.SmartParts.Core.Common
{
    public class GeneralTools
    {
        public static string AssemblyDescription(Assembly Assembly)
        {
            // Returns the first attribute's text, or null when the assembly has none. Passing
            // false means inherited attributes are not searched.
            object[] attributes = Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
            if (attributes.Length > 0)
                return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
            else
                return null;
        }

        public static string AssemblyConfiguration(Assembly Assembly)
        {
            // Uses the same pattern as AssemblyDescription, but for the configuration attribute.
            object[] attributes = Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyConfigurationAttribute), false);
            if (attributes.Length > 0)
                return ((System.Reflection.AssemblyConfigurationAttribute)attributes[0]).Configuration;
            else
                return null;
        }

        public static string ToTitleCase(string message)
        {
            // The current thread's culture drives the casing rules. TextInfo.ToTitleCase leaves
            // words that are entirely upper case unchanged.
            System.Globalization.CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.TextInfo txtInfo = cultureInfo.TextInfo;
            return txtInfo.ToTitleCase(message);
        }

        public static bool IsNumeric(object Expression)
        {
            double retNum;
            // NumberStyles.Integer allows a sign and surrounding white space but no decimal point,
            // so " -7" counts as numeric and "1.5" does not. A null argument throws from ToString.
            return Double.TryParse(Expression.ToString(), System.Globalization.NumberStyles.Integer, null, out retNum);
        }

        public static bool IsGuid(object inValue)
        {
            if (inValue == null) return false;
            if (inValue is System.Guid) return true;

            // For strings, determine whether they can be converted to a valid GUID form.
            // String representation can look like any one of the following.
            // XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX
            // XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX
            // {XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX}
            // (XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX)

            // For string values, try to convert to a Guid.
            // If successful, the original value can be cast to a Guid.

            bool isValid;
            string sRepresentation = inValue.ToString();
            try
            {
                // The Guid is built only to test parsing, and any exception marks the value as not
                // a GUID.
                new System.Guid(sRepresentation);
                isValid = true;
            }
            catch
            {
                isValid =  false;
            }
            return isValid;
        }

        public static string ReverseString(string inStr)
        {
            string retStr = "";

            // Appends characters from the end one at a time, so "A1F" becomes "F1A".
            for (int i = inStr.Length - 1; i >= 0; i--)
                retStr = retStr + inStr[i];

            return retStr;
        }

        public static int HexToInt(string hexstr)
        {
            // Each digit is weighted by 16 raised to its distance from the end, so "1A" gives 10*1
            // + 1*16 = 26. An empty string gives 0.
            int result = 0;
            hexstr = hexstr.ToUpper();
            char[] ch = hexstr.ToCharArray();

            for (int i = ch.Length - 1; i >= 0; i--)
            {
                // 48 to 57 are the codes of '0' to '9', and 65 to 70 are 'A' to 'F'. Subtracting
                // 55 maps 'A' to 10.
                if (ch[i] >= 48 && ch[i] <= 57)
                {
                    result += (ch[i] - 48) * (int)Math.Pow(16, (ch.Length - 1 - i));
                }
                else if (ch[i] >= 65 && ch[i] <= 70)
                {
                    result += (ch[i] - 55) * (int)Math.Pow(16, (ch.Length - 1 - i));
                }
                else
                {
                    // Any other character resets the whole result, so invalid text returns the
                    // same 0 as "0".
                    result = 0;
                    break;
                }
            }

            return result;
        }

        public static string IntToHex(int hexint)
        {
            int i = 1;
            int j;
            string RetVal = "";

            // Digits are produced least significant first and reversed at the end. For 26: i=1
            // gives 26%16=10, which is 'A', and hexint becomes 16. i=2 gives 16/16=1, which is
            // '1'. At i=3, 30 is not above 256, so the loop stops and "A1" is reversed to "1A".
            // For 0, a single "0" is produced.
            while (hexint + 15 > Math.Pow(16, i - 1))
            {
                j = (int)(hexint % Math.Pow(16, i));
                j = (int)(j / Math.Pow(16, i - 1));
                if (j <= 9)
                {
                    RetVal = RetVal + (char)(48 + j);
                }
                else
                {
                    RetVal = RetVal + (char)(55 + j);
                }
                hexint = hexint - j;
                i++;
            }

            return ReverseString(RetVal);
        }

        public static string IntToHex(int hexint, int length)
        {
            // Pads on the left with zeros up to the given width but never truncates: (10, 2) gives
            // "0A", while (300, 2) gives "12C".
            string hex = IntToHex(hexint);
            string padding = "";
            if (hex.Length < length)
            {
                for (int i = 0; i < (length - hex.Length); i++)
                {
                    padding = padding + "0";
                }
            }
            return padding + hex;
        }

        public static Color HexToColor(string hexString)
        {
            Color aColor;
            int R = 0;
            int B = 0;
            int G = 0;

            // Only the seven-character #RRGGBB form is parsed; a short #RGB form or a colour name
            // falls back to white. Bad digits pass through HexToInt as 0, so "#ZZ0000" becomes
            // black.
            if (hexString.StartsWith("#") && (hexString.Length == 7))
            {
                R = HexToInt(hexString.Substring(1, 2));
                G = HexToInt(hexString.Substring(3, 2));
                B = HexToInt(hexString.Substring(5, 2));

                aColor = Color.FromArgb(R, G, B);

            }
            else
            {
                aColor = Color.White;
            }

            return aColor;
        }

        public static string ColorToHex(Color actColor)
        {
            // Each channel is padded to two digits, so 10, 0, 255 gives "#0A00FF". The alpha
            // channel is dropped.
            return ("#" + IntToHex(actColor.R, 2) + IntToHex(actColor.G, 2) + IntToHex(actColor.B, 2));
        }

        public static void InternetRun(string URL)
        {
            try
            {
                string IEPath;
                // Prefers iexplore.exe under Program Files. Only when that file is missing does
                // the URL go to the shell, which opens it with the registered handler.
                IEPath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Internet Explorer");
                IEPath = System.IO.Path.Combine(IEPath, "iexplore.exe");

                if (File.Exists(IEPath))
                {
                    Process p = new Process();
                    p.StartInfo.FileName = IEPath;
                    p.StartInfo.Arguments = URL;
                    p.Start();
                }
                else
                {
                    ProcessStartInfo processStartInfo = new ProcessStartInfo(URL);
                    processStartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    processStartInfo.UseShellExecute = true;
                    System.Diagnostics.Process.Start(processStartInfo);
                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                // Only Win32Exception is caught here; any other exception from starting the
                // process reaches the caller.
                MessageBox.Show("Unable to run:\n\n" + URL + "\n\nThe error was:\n" + e.Message);
            }
        }

        public static void OpenInWord(string Text)
        {
            try
            {
                // Taking the tick count modulo Int32.MaxValue keeps the seed inside int range. The
                // generated name is not checked against existing files.
                int seed = (int)(System.DateTime.Now.Ticks % System.Int32.MaxValue);
                Random randomNumber = new Random(seed);

                // just in case someone clicks a couple times quickly
                string AToDeleteFilename = System.IO.Path.Combine(Bible.Core.Common.FolderHelper.LocalApplicationData, @"oktodelete\Note-" + randomNumber.Next() + ".doc");
                // File.CreateText writes UTF-8. The text goes in as given, and the file is not
                // deleted after it is opened.
                StreamWriter stream = File.CreateText(AToDeleteFilename);

                stream.Write(Text);
                stream.Close();

                // open with default file extension associator
                ProcessStartInfo processStartInfo = new ProcessStartInfo(AToDeleteFilename);
                processStartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                processStartInfo.UseShellExecute = true;
                System.Diagnostics.Process.Start(processStartInfo);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open that in Microsoft Word. Please try again.\n\n If it happens again, reboot as you have Word stuck in memory.\n\n" + ex.Message, "Try Again", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        public static string CreateHTMLFile(string HTML)
        {
            string ToDeleteFolder = System.IO.Path.Combine(Bible.Core.Common.FolderHelper.LocalApplicationData, "OkToDelete");

            // just in case someone clicks a couple times quickly
            // we need a random path because when we pass the filename with different dictionaries we need to clear the browser between each time passed
            string ToDeleteFilename = System.IO.Path.Combine(ToDeleteFolder, System.Guid.NewGuid().ToString() + ".htm");
            StreamWriter stream;

            Encoding enc = Encoding.Default;

            try
            {
                // The encoding comes from a charset name found in the HTML: utf-8 and
                // ks_c_5601-1987 both select UTF-8, windows-874 selects that code page, and
                // anything else keeps Encoding.Default. The search is case-sensitive, so "UTF-8"
                // falls through to the default.
                if (HTML.IndexOf("utf-8") > 0)
                    enc = Encoding.UTF8;
                else if (HTML.IndexOf("windows-874") > 0)
                    enc = System.Text.Encoding.GetEncoding("windows-874");
                else if (HTML.IndexOf("ks_c_5601-1987") > 0)
                    enc = Encoding.UTF8;

                stream = new StreamWriter(ToDeleteFilename, false, enc);

                // this allows any embedded CSS to persist out
                stream.Write(CSS.GetStyleCSS());

                // The stylesheet text is written first, so it lands ahead of whatever the HTML
                // string begins with.
                stream.Write(HTML);
                stream.Close();
            }
            catch (Exception ex)
            {
                Bible.Core.Error.ReportError.Show("Can't write " + ToDeleteFilename, ex);
            }

            return ToDeleteFilename;
        }
        
         // as above, except doesn't write CSS
        public static string CreateHTMLFileWithOutCSS(string HTML)
        {
            // the folder must already exist
            string ToDeleteFolder = System.IO.Path.Combine(Bible.Core.Common.FolderHelper.LocalApplicationData, "OkToDelete");
            string ToDeleteFilename = System.IO.Path.Combine(ToDeleteFolder, System.Guid.NewGuid() + ".htm");

            // Unlike CreateHTMLFile, this always uses Encoding.Default, whatever charset the HTML
            // names.
            Encoding enc = Encoding.Default;

            try
            {
                using (StreamWriter stream = new StreamWriter(ToDeleteFilename, false, enc))
                {
                    stream.Write(HTML);
                    stream.Close();
                }
            }
            catch (System.Exception ex)
            {
            	Bible.Core.Error.ReportError.Show("Can't write " + ToDeleteFilename, ex);
            }

            return ToDeleteFilename;
        }

        public static void CopyRecursiveFolders(DirectoryInfo SourceDirectory, DirectoryInfo DestinationDirectory, string SourceDirectoryFilter, string SourceFileFilter, bool Overwrite)
        {
            // get the subdirectories for the specified directory.
            DirectoryInfo[] dirs;
            FileInfo[] files;

            if (SourceFileFilter != null)
                files = SourceDirectory.GetFiles(SourceFileFilter.Trim());
            else
                files = SourceDirectory.GetFiles();

            // The directory filter applies at every level, so a subfolder whose name doesn't match
            // is skipped with everything under it. A null filter takes everything.
            if (SourceDirectoryFilter != null)
                dirs = SourceDirectory.GetDirectories(SourceDirectoryFilter.Trim());
            else
                dirs = SourceDirectory.GetDirectories();

            // if the destination directory don't exist create it
            if (!DestinationDirectory.Exists)
                DestinationDirectory.Create();

            foreach (DirectoryInfo dir in dirs)
            {
                // Create the subdirectory.
                // Copy any files within the subdirectories
                CopyRecursiveFolders(dir, new DirectoryInfo(DestinationDirectory.FullName + "\\" + dir.Name), SourceDirectoryFilter, SourceFileFilter, Overwrite);
            }

            // get the files in the directory and copy them to the new location.
            foreach (FileInfo file in files)
            {
                {
                    // With Overwrite false, an existing target file throws, and with no catch here
                    // that stops the rest of the copy.
                    file.CopyTo(DestinationDirectory.FullName + "\\" + file.Name, Overwrite);
                }
            }
        }

        /// <summary>
        /// Seeded once, when the class is first used, and then shared by every Randomize call, so
        /// repeated shuffles continue one sequence.
        /// </summary>
        static private Random rng = new Random((int)(System.DateTime.Now.Ticks % System.Int32.MaxValue));
        // it's very important to only call this ONCE for the entire project lifetime because otherwise it will be seeded with the same random number EACH time it's instantiated
        public static void Randomize(System.Collections.IList list) // works on any object that implements IList
        {
            // This is a Fisher-Yates shuffle from the end: each position i swaps with a random
            // index from 0 to i. With 3 items, i=2 picks from 0..2 and then i=1 picks from 0..1.
            // Lists of 0 or 1 items stay unchanged.
            for (int i = list.Count - 1; i > 0; i--)
            {
                int n = rng.Next(i + 1);
                if (n != i)
                {
                    object backup = list[n];
                    list[n] = list[i];
                    list[i] = backup;
                }
            }
        }
    }
}
