/*
 * Event arguments that carry one DownloadItem, set at construction and replaceable through the
 * property.
 */
using System;

namespace Bible.SmartParts.Controls.DownloadCenter
{
	public class DownloadResourceArgs : EventArgs
	{
		private DownloadItem item;
        
		public DownloadResourceArgs( DownloadItem downloadItem)
		{
			item = downloadItem;
		}

		public DownloadItem DownloadItem
		{
			get{return item;}
			set{item = value;}
		}
	}
}
