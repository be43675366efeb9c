/*
 * Copies an embedded manifest resource of the executing assembly into a file, choosing the
 * resource by a case-insensitive partial match on its name.
 */
using System;
using System.Reflection;
using System.Globalization;
using System.IO;


namespace Bible.SmartParts.Core.Common
{
	/// <summary>
	/// ExtractResource can be used to extract a raw file from our assembly 
	/// to a specified location.
	/// </summary>
	public class ExtractResource
	{
        /// <summary>
        /// Only the first matching resource is written; if none matches, no file is created. Any
        /// failure is rethrown wrapped in an exception naming the output path.
        /// </summary>
        public static void SaveResource(string ResourceName, string OutputFilePath)
        {
            try
            {

                CompareInfo ci = CultureInfo.InvariantCulture.CompareInfo;
                Assembly me = System.Reflection.Assembly.GetExecutingAssembly();
                string[] resources = me.GetManifestResourceNames();
                foreach (string resource in resources)
                {
                    // The match uses invariant culture, ignores case, and must begin after
                    // position 0 of the manifest resource name.
                    if (ci.IndexOf(resource, ResourceName, CompareOptions.IgnoreCase) > 0)
                    {
                        // File.Create overwrites any existing file at the output path.
                        Stream outFile = File.Create(OutputFilePath);
                        Stream sourceFile = me.GetManifestResourceStream(resource);
                        // buffer the source file
                        BinaryReader sourceReader = new BinaryReader(sourceFile);
                        BinaryWriter writer = new BinaryWriter(outFile);
                        // The whole resource is read in a single call, with its length converted
                        // to int.
                        writer.Write(sourceReader.ReadBytes((int)sourceFile.Length));
                        writer.Flush();
                        writer.Close();
                        sourceReader.Close();
                        break;
                    }
                }
            }
            catch (Exception raisedException)
            {
                throw new Exception("Unable to create " + OutputFilePath, raisedException);
            }
		}
	}

}
