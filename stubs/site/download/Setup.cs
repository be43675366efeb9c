// Stand-in for the maker's resource installer (a Download Center package, download/files/YLT.exe): the program hands
// the downloaded file to the system, which runs it; it writes the resource it carries (YLT.bix, built by build.sh
// from YLT.sql) into the user's Bible Max data folder and ends. Built by stubs/site/build.sh with mcs.
using System;
using System.IO;
using System.Reflection;

public static class Setup
{
    public static void Main()
    {
        string folder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BibleMax"), "bibles");
        Directory.CreateDirectory(folder);
        using (Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream("YLT.bix"))
        using (FileStream file = File.Create(Path.Combine(folder, "YLT.bix")))
        {
            resource.CopyTo(file);
        }
    }
}
