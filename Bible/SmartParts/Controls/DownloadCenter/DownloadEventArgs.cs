using System;

namespace Bible.SmartParts.Controls.DownloadCenter
{
	/// <summary>
	/// The arguments of DownloadProgressHandler; nothing in the program raises that event, so they carry nothing
	/// </summary>
	public class DownloadEventArgs : EventArgs
	{
	}
}
