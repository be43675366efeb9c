using System;
using System.IO;
using Bible.Core.Common;

namespace Bible.SmartParts.Controls.DownloadCenter
{
	/// <summary>
	/// A resource offered by the Download Center: the file at URLToDownload is saved into DestinationFolder
	/// </summary>
	public class DownloadItem
	{
		private string title;
		private string urlToDownload;
		private string language;
		private string destinationFolder;
		private bool canDownload;
		private bool isFree;

		/// <param name="Title">the name shown for the resource</param>
		/// <param name="URLToDownload">the address of the file (.zip, .msi, .exe)</param>
		/// <param name="Language">the language of the resource</param>
		/// <param name="DestinationFolder">where the file is saved; empty for the program's data folder, where a
		/// resource package is unpacked</param>
		/// <param name="CanDownload">false when the resource is on the CD only</param>
		/// <param name="IsFree">true when the resource costs nothing</param>
		public DownloadItem( string Title, string URLToDownload, string Language, string DestinationFolder, bool CanDownload, bool IsFree )
		{
			title = Title;
			urlToDownload = URLToDownload;
			language = Language;
			// A null or empty folder falls back to the program's data folder, so DestinationFolder
			// is never null or empty and SourceFileOnFileSystem always has a folder to combine
			// with.
			destinationFolder = string.IsNullOrEmpty( DestinationFolder ) ? FolderHelper.LocalApplicationData : DestinationFolder;
			canDownload = CanDownload;
			isFree = IsFree;
		}

		public string Title
		{
			get { return title; }
		}

		public string URLToDownload
		{
			get { return urlToDownload; }
		}

		public string Language
		{
			get { return language; }
		}

		public string DestinationFolder
		{
			get { return destinationFolder; }
		}

		public bool CanDownload
		{
			get { return canDownload; }
		}

		public bool IsFree
		{
			get { return isFree; }
		}

		/// <summary>
		/// The file name the download gets: the last part of its address
		/// </summary>
		private string FileName
		{
			get
			{
				Uri uri;
				if ( Uri.TryCreate( urlToDownload, UriKind.Absolute, out uri ) )
					return Path.GetFileName( Uri.UnescapeDataString( uri.AbsolutePath ) );
				return Path.GetFileName( urlToDownload );
			}
		}

		/// <summary>
		/// Where the downloaded file lies
		/// </summary>
		public string SourceFileOnFileSystem
		{
			get { return Path.Combine( destinationFolder, FileName ); }
		}

		public override string ToString()
		{
			// Text shown in the link: the title, or the address when there is no title.
			return string.IsNullOrEmpty( title ) ? urlToDownload : title;
		}
	}
}
