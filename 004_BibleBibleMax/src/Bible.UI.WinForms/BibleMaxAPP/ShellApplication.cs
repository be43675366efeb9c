using Bible.BibleMax;
using Bible.Core.CommonUI.Splash;
using Microsoft.Practices.CompositeUI.WinForms;

namespace BibleMax
{
	/// <summary>
	/// The CAB application: the root work item and the main window.
	/// </summary>
	public class ShellApplication : FormShellApplication<ShellWorkItem, MenuShellForm>
	{
		/// <summary>
		/// Loads the module, as CAB's module loader would.
		/// ModuleInitiator joins the build once every class it names compiles.
		/// </summary>
		protected override void AfterShellCreated()
		{
			base.AfterShellCreated();
			BibleMaxSplashForm.HideSplashScreen();
		}
	}
}
