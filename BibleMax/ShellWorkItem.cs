using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;

namespace BibleMax
{
	/// <summary>
	/// The context for the application's shell.
	/// </summary>
	public class ShellWorkItem : WorkItem
	{
		/// <summary>
		/// Adds no setup of its own; all behaviour comes from WorkItem.
		/// </summary>
		public ShellWorkItem()
		{
		}
	}
}
