using System;
using System.Windows.Forms;
using Bible.Core.CommonUI.Splash;
using Bible.Core.Error;
using Bible.Core.Properties;
using Bible.SmartParts.Properties;

namespace BibleMax
{
	/// <summary>
	/// Starts the program: the splash, the CAB application, and the settings saved at the end.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			// Both calls must run before any window is created, the splash included.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			try
			{
				BibleMaxSplashForm.ShowSplashScreen();
				new ShellApplication().Run();
			}
			catch (Exception er)
			{
				ReportError.Show("BibleMax", er);
			}
			finally
			{
				// This runs after a normal end and also after the error is shown, so the user's
				// choices are kept even when the shell fails.
				UserPrefs.Default.Save();
				PersonalInfoSettings.Default.Save();
			}
		}
	}
}
