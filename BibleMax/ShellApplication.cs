using Bible.BibleMax;
using Bible.Core.CommonUI.Splash;
using Bible.SmartParts;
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
		/// </summary>
		protected override void AfterShellCreated()
		{
			base.AfterShellCreated();
			// The module loads after the shell exists and before the splash is hidden, so the
			// splash stays up during loading.
			RootWorkItem.Items.AddNew<ModuleInitiator>().Load();
			BibleMaxSplashForm.HideSplashScreen();
		}
	}
}
