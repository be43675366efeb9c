/*
 * A WinForms user control that drives resource downloads through three embedded browsers: a
 * resource-link page on the left, an ad page on the right, and a small hidden browser that fetches
 * the files. When a link in the resource page is clicked, the control sorts it by its URL suffix
 * and publishes one of two global events. Download then points the hidden browser at the chosen
 * file. That browser's start, progress and completion events update the progress bar and labels.
 * When the file is fully written, its path goes to the presenter for extraction, and the error,
 * cancel and completion paths all reload the configured resource-links page.
 */
namespace Bible.SmartParts.Controls.DownloadCenter
{
    #region Using directives
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Configuration;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.WinForms;
    using DevExpress.XtraEditors;
    using Microsoft.Practices.ObjectBuilder;
    using Bible.Core.CommonUI;
    using Bible.Core.CommonUI.BaseControls;
    using SmartParts.Core.Common;
    using SmartParts.Core.Delgates;

    #endregion

    public class DownloadCenterView : BibleUserControl, IDownloadCenter
	{
		#region Private Fields
		private IContainer components = null;
		private DownloadCenterPresenter presenter;
		private DownloadCenterWorkItem workItem;
		/// <summary>
		/// Download id captured in the start handler and passed to StopFileDownload when the
		/// download is cancelled; it stays -1 until the first download starts.
		/// </summary>
		private int uniqueDownloadID = -1;

		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.Bar bar3;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarStaticItem lblReady;
		private DevExpress.XtraEditors.PanelControl pnlDownload;
		private DevExpress.XtraEditors.ProgressBarControl progressBar;
		private DevExpress.XtraEditors.LabelControl lblDownloadStatus;
		private csExWB.cEXWB htmlView;
		private DevExpress.XtraEditors.GroupControl grpCommunityLink;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.SimpleButton btnGetFreeCD;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private csExWB.cEXWB csDownloader;
		private csExWB.cEXWB htmlDownload;

		#endregion

		#region ctor

		public DownloadCenterView()
		{
			InitializeComponent();
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose( bool disposing )
		{
			try
			{
				if ( disposing && ( components != null ) )
				{
					components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch
			{
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.htmlDownload = new csExWB.cEXWB();
			this.pnlDownload = new DevExpress.XtraEditors.PanelControl();
			this.grpCommunityLink = new DevExpress.XtraEditors.GroupControl();
			this.htmlView = new csExWB.cEXWB();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.csDownloader = new csExWB.cEXWB();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnGetFreeCD = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
			this.lblDownloadStatus = new DevExpress.XtraEditors.LabelControl();
			this.barManager = new DevExpress.XtraBars.BarManager( this.components );
			this.bar3 = new DevExpress.XtraBars.Bar();
			this.lblReady = new DevExpress.XtraBars.BarStaticItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu( this.components );
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlDownload)).BeginInit();
			this.pnlDownload.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpCommunityLink)).BeginInit();
			this.grpCommunityLink.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainerControl1
			// 
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Location = new System.Drawing.Point( 0, 0 );
			this.splitContainerControl1.Name = "splitContainerControl1";
			this.splitContainerControl1.Panel1.Controls.Add( this.htmlDownload );
			this.splitContainerControl1.Panel1.Text = "Panel1";
			this.splitContainerControl1.Panel2.Controls.Add( this.pnlDownload );
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.Size = new System.Drawing.Size( 948, 602 );
			this.splitContainerControl1.SplitterPosition = 354;
			this.splitContainerControl1.TabIndex = 0;
			this.splitContainerControl1.Text = "splitContainerControl1";
			// 
			// htmlDownload
			// 
			this.htmlDownload.Border3DEnabled = false;
			this.htmlDownload.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlDownload.DocumentSource = "<HTML><HEAD></HEAD>\r\n<BODY></BODY></HTML>";
			this.htmlDownload.DocumentTitle = "";
			this.htmlDownload.DownloadActiveX = true;
			this.htmlDownload.DownloadFrames = true;
			this.htmlDownload.DownloadImages = true;
			this.htmlDownload.DownloadJava = true;
			this.htmlDownload.DownloadScripts = true;
			this.htmlDownload.DownloadSounds = true;
			this.htmlDownload.DownloadVideo = true;
			this.htmlDownload.FileDownloadDirectory = Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments ) + "\\";
			this.htmlDownload.Location = new System.Drawing.Point( 0, 0 );
			this.htmlDownload.LocationUrl = "about:blank";
			this.htmlDownload.Name = "htmlDownload";
			this.htmlDownload.ObjectForScripting = null;
			this.htmlDownload.OffLine = false;
			this.htmlDownload.RegisterAsBrowser = false;
			this.htmlDownload.RegisterAsDropTarget = false;
			this.htmlDownload.RegisterForInternalDragDrop = true;
			this.htmlDownload.ScrollBarsEnabled = true;
			this.htmlDownload.SendSourceOnDocumentCompleteWBEx = false;
			this.htmlDownload.Silent = false;
			this.htmlDownload.Size = new System.Drawing.Size( 354, 602 );
			this.htmlDownload.TabIndex = 4;
			this.htmlDownload.Text = "Please wait...";
			this.htmlDownload.TextSize = IfacesEnumsStructsClasses.TextSizeWB.Medium;
			this.htmlDownload.UseInternalDownloadManager = true;
			this.htmlDownload.WBDOCDOWNLOADCTLFLAG = 112;
			this.htmlDownload.WBDOCHOSTUIDBLCLK = IfacesEnumsStructsClasses.DOCHOSTUIDBLCLK.DEFAULT;
			this.htmlDownload.WBDOCHOSTUIFLAG = 262276;
			// 
			// pnlDownload
			// 
			this.pnlDownload.Controls.Add( this.grpCommunityLink );
			this.pnlDownload.Controls.Add( this.groupControl2 );
			this.pnlDownload.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDownload.Location = new System.Drawing.Point( 0, 0 );
			this.pnlDownload.Name = "pnlDownload";
			this.pnlDownload.Size = new System.Drawing.Size( 588, 602 );
			this.pnlDownload.TabIndex = 0;
			// 
			// grpCommunityLink
			// 
			this.grpCommunityLink.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpCommunityLink.Controls.Add( this.htmlView );
			this.grpCommunityLink.Location = new System.Drawing.Point( 2, 121 );
			this.grpCommunityLink.Name = "grpCommunityLink";
			this.grpCommunityLink.Size = new System.Drawing.Size( 579, 472 );
			this.grpCommunityLink.TabIndex = 5;
			this.grpCommunityLink.Text = "Download the CD too!";
			// 
			// htmlView
			// 
			this.htmlView.Border3DEnabled = false;
			this.htmlView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlView.DocumentSource = "<HTML><HEAD></HEAD>\r\n<BODY></BODY></HTML>";
			this.htmlView.DocumentTitle = "";
			this.htmlView.DownloadActiveX = true;
			this.htmlView.DownloadFrames = true;
			this.htmlView.DownloadImages = true;
			this.htmlView.DownloadJava = true;
			this.htmlView.DownloadScripts = true;
			this.htmlView.DownloadSounds = true;
			this.htmlView.DownloadVideo = true;
			this.htmlView.FileDownloadDirectory = Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments ) + "\\";
			this.htmlView.Location = new System.Drawing.Point( 2, 22 );
			this.htmlView.LocationUrl = "about:blank";
			this.htmlView.Name = "htmlView";
			this.htmlView.ObjectForScripting = null;
			this.htmlView.OffLine = false;
			this.htmlView.RegisterAsBrowser = false;
			this.htmlView.RegisterAsDropTarget = false;
			this.htmlView.RegisterForInternalDragDrop = true;
			this.htmlView.ScrollBarsEnabled = true;
			this.htmlView.SendSourceOnDocumentCompleteWBEx = false;
			this.htmlView.Silent = false;
			this.htmlView.Size = new System.Drawing.Size( 575, 448 );
			this.htmlView.TabIndex = 3;
			this.htmlView.TextSize = IfacesEnumsStructsClasses.TextSizeWB.Medium;
			this.htmlView.UseInternalDownloadManager = true;
			this.htmlView.WBDOCDOWNLOADCTLFLAG = 112;
			this.htmlView.WBDOCHOSTUIDBLCLK = IfacesEnumsStructsClasses.DOCHOSTUIDBLCLK.DEFAULT;
			this.htmlView.WBDOCHOSTUIFLAG = 262276;
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add( this.csDownloader );
			this.groupControl2.Controls.Add( this.pictureBox2 );
			this.groupControl2.Controls.Add( this.pictureBox1 );
			this.groupControl2.Controls.Add( this.btnCancel );
			this.groupControl2.Controls.Add( this.btnGetFreeCD );
			this.groupControl2.Controls.Add( this.labelControl1 );
			this.groupControl2.Controls.Add( this.progressBar );
			this.groupControl2.Controls.Add( this.lblDownloadStatus );
			this.groupControl2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupControl2.Location = new System.Drawing.Point( 2, 2 );
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size( 584, 100 );
			this.groupControl2.TabIndex = 4;
			this.groupControl2.Text = "Download Status";
			// 
			// csDownloader
			// 
			this.csDownloader.Border3DEnabled = false;
			this.csDownloader.DocumentSource = "<HTML><HEAD></HEAD>\r\n<BODY></BODY></HTML>";
			this.csDownloader.DocumentTitle = "";
			this.csDownloader.DownloadActiveX = true;
			this.csDownloader.DownloadFrames = true;
			this.csDownloader.DownloadImages = true;
			this.csDownloader.DownloadJava = true;
			this.csDownloader.DownloadScripts = true;
			this.csDownloader.DownloadSounds = true;
			this.csDownloader.DownloadVideo = true;
			this.csDownloader.FileDownloadDirectory = "C:\\Users\\someuser\\Documents\\";
			this.csDownloader.Location = new System.Drawing.Point( 231, 68 );
			this.csDownloader.LocationUrl = "about:blank";
			this.csDownloader.Name = "csDownloader";
			this.csDownloader.ObjectForScripting = null;
			this.csDownloader.OffLine = false;
			this.csDownloader.RegisterAsBrowser = false;
			this.csDownloader.RegisterAsDropTarget = false;
			this.csDownloader.RegisterForInternalDragDrop = true;
			this.csDownloader.ScrollBarsEnabled = false;
			this.csDownloader.SendSourceOnDocumentCompleteWBEx = false;
			this.csDownloader.Silent = false;
			this.csDownloader.Size = new System.Drawing.Size( 44, 23 );
			this.csDownloader.TabIndex = 7;
			this.csDownloader.TextSize = IfacesEnumsStructsClasses.TextSizeWB.Medium;
			this.csDownloader.UseInternalDownloadManager = true;
			this.csDownloader.WBDOCDOWNLOADCTLFLAG = 112;
			this.csDownloader.WBDOCHOSTUIDBLCLK = IfacesEnumsStructsClasses.DOCHOSTUIDBLCLK.DEFAULT;
			this.csDownloader.WBDOCHOSTUIFLAG = 262156;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::Bible.SmartParts.Properties.Resources.download;
			this.pictureBox2.Location = new System.Drawing.Point( 281, 33 );
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size( 47, 50 );
			this.pictureBox2.TabIndex = 5;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::Bible.SmartParts.Properties.Resources.cd;
			this.pictureBox1.Location = new System.Drawing.Point( 13, 33 );
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size( 47, 50 );
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Enabled = false;
			this.btnCancel.Image = global::Bible.SmartParts.Properties.Resources.StoporDelete;
			this.btnCancel.Location = new System.Drawing.Point( 504, 56 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Stop";
			// 
			// btnGetFreeCD
			// 
			this.btnGetFreeCD.Image = global::Bible.SmartParts.Properties.Resources.Web;
			this.btnGetFreeCD.Location = new System.Drawing.Point( 66, 61 );
			this.btnGetFreeCD.Name = "btnGetFreeCD";
			this.btnGetFreeCD.Size = new System.Drawing.Size( 123, 23 );
			this.btnGetFreeCD.TabIndex = 3;
			this.btnGetFreeCD.Text = "Get the $2.99 CD!";
			this.btnGetFreeCD.Click += new System.EventHandler( this.btnGetFreeCD_Click );
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point( 67, 32 );
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size( 183, 13 );
			this.labelControl1.TabIndex = 2;
			this.labelControl1.Text = "Get all these resources on a $2.99 CD!";
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point( 333, 35 );
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size( 246, 18 );
			this.progressBar.TabIndex = 0;
			// 
			// lblDownloadStatus
			// 
			this.lblDownloadStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblDownloadStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblDownloadStatus.Location = new System.Drawing.Point( 334, 58 );
			this.lblDownloadStatus.Name = "lblDownloadStatus";
			this.lblDownloadStatus.Size = new System.Drawing.Size( 151, 26 );
			this.lblDownloadStatus.TabIndex = 1;
			this.lblDownloadStatus.Text = "<Select a resource add to the program>";
			// 
			// barManager
			// 
			this.barManager.Bars.AddRange( new DevExpress.XtraBars.Bar[] { this.bar3 } );
			this.barManager.DockControls.Add( this.barDockControlTop );
			this.barManager.DockControls.Add( this.barDockControlBottom );
			this.barManager.DockControls.Add( this.barDockControlLeft );
			this.barManager.DockControls.Add( this.barDockControlRight );
			this.barManager.Form = this;
			this.barManager.Items.AddRange( new DevExpress.XtraBars.BarItem[] { this.lblReady } );
			this.barManager.MaxItemId = 1;
			this.barManager.StatusBar = this.bar3;
			// 
			// bar3
			// 
			this.bar3.BarName = "Status bar";
			this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.bar3.DockCol = 0;
			this.bar3.DockRow = 0;
			this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.bar3.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.lblReady ) } );
			this.bar3.OptionsBar.AllowQuickCustomization = false;
			this.bar3.OptionsBar.DrawDragBorder = false;
			this.bar3.OptionsBar.UseWholeRow = true;
			this.bar3.Text = "Status bar";
			// 
			// lblReady
			// 
			this.lblReady.Caption = "Ready";
			this.lblReady.Id = 0;
			this.lblReady.Name = "lblReady";
			this.lblReady.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// popupMenu1
			// 
			this.popupMenu1.Manager = this.barManager;
			this.popupMenu1.Name = "popupMenu1";
			// 
			// DownloadCenterView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.splitContainerControl1 );
			this.Controls.Add( this.barDockControlLeft );
			this.Controls.Add( this.barDockControlRight );
			this.Controls.Add( this.barDockControlBottom );
			this.Controls.Add( this.barDockControlTop );
			this.Name = "DownloadCenterView";
			this.Size = new System.Drawing.Size( 948, 625 );
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.pnlDownload)).EndInit();
			this.pnlDownload.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.grpCommunityLink)).EndInit();
			this.grpCommunityLink.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout( false );
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			this.ResumeLayout( false );
		}

		#endregion

		#region Events & Overrides

		/// <summary>
		/// Raised for any clicked resource-page link whose last three characters match none of MSI,
		/// ZIP, EXE or HTM.
		/// </summary>
		[EventPublication("event://GetCDResourceEvent", PublicationScope.Global)]
		public event EventHandler OnGetCDLink;

		/// <summary>
		/// Raised for MSI, ZIP and EXE links with a DownloadItem that carries only the clicked URL
		/// and two true flags.
		/// </summary>
		[EventPublication("event://DownloadResourceEvent", PublicationScope.Global)]
		public event EventHandler<DownloadResourceArgs> OnDownload;

		/// <summary>
		/// Presenter and WorkItem are dereferenced here, so both must be injected before the
		/// control loads. Any failure is rethrown wrapped with this method's name.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			try
			{
				this.presenter.OnViewReady();
				WireUpCommands();
				this.htmlView.BeforeNavigate2 += htmlView_BeforeNavigate2;
				this.htmlDownload.BeforeNavigate2 += htmlDownload_BeforeNavigate2;
				HandlePopupRequests();
				SetupDownloadBrowser();
			}
            catch (Exception ex)
            {
                throw new Exception( "onLoad DownloadCenterView", ex );
            }
		}

        private void SetupDownloadBrowser()
		{
			// Internal invisible browser for downloading.
            try
            {
                // Moving the browser 500 pixels left keeps it in the control tree but out of
                // sight, so it can download without showing a page.
                csDownloader.Left = -500;  
                csDownloader.NavToBlank();
                csDownloader.RegisterAsBrowser = true;
                csDownloader.UseInternalDownloadManager = true;
                csDownloader.FileDownloadExStart += csDownloader_FileDownloadExStart;
                csDownloader.FileDownloadExProgress += csDownloader_FileDownloadExProgress;
                csDownloader.FileDownloadExError += csDownloader_FileDownloadExError;
                csDownloader.FileDownloadExDownloadFileFullyWritten += csDownloader_FileDownloadExDownloadFileFullyWritten;
                csDownloader.FileDownloadExEnd += csDownloader_FileDownloadExEnd;
            }
            catch (Exception ex)
            {
                throw new Exception( "SetupDownloadBrowser DownloadCenterView", ex );
            }
		}

		void csDownloader_FileDownloadExEnd( object sender, csExWB.FileDownloadExEndEventArgs e )
		{
		}

		/// <summary>
		/// Fills the bar by setting it to the Maximum taken in the start handler. It restores the
		/// link page before handing the saved file path to the presenter for extraction.
		/// </summary>
		void csDownloader_FileDownloadExDownloadFileFullyWritten( object sender, csExWB.FileDownloadExDownloadFileFullyWrittenEventArgs e )
		{
			try
			{
				lblDownloadStatus.Text = "Done";
				lblReady.Caption = "Ready.";
				progressBar.EditValue = progressBar.Properties.Maximum;
				SetDownloadPageToDownloadLinks();
				presenter.ExtractDownloadedResource( e.m_SavedFileNamePath );
			}
			catch ( Exception ex )
			{
				throw new Exception( "csDownloader_FileDownloadExDownloadFileFullyWritten DownloadCenterView", ex );
			}
		}

		void csDownloader_FileDownloadExError( object sender, csExWB.FileDownloadExErrorEventArgs e )
		{
			ReportError( e.m_ErrorMsg );
		}

		/// <summary>
		/// EditValue takes the raw byte count, which matches a Maximum set in bytes. The label
		/// shows kilobytes: 524288 of 1048576 bytes gives "512k of 1024k".
		/// </summary>
		void csDownloader_FileDownloadExProgress( object sender, csExWB.FileDownloadExProgressEventArgs e )
		{
			if ( e != null )
			{
				progressBar.EditValue = e.m_Progress;
				if ( e.m_Progress > 0 )
				{
					lblDownloadStatus.Text = string.Format( "Downloading:  {0:#k} of {1:#k}",
					                                       e.m_Progress / 1024,
					                                       e.m_ProgressMax / 1024 );
				}
			}
		}

		/// <summary>
		/// A missing file size sets Maximum to 1, so the bar caps at full on the first progress
		/// value. The save path is the directory plus the file name. With Download's trailing
		/// backslash, folder "D:\Res" and file "a.zip" give "D:\Res\a.zip".
		/// </summary>
		void csDownloader_FileDownloadExStart( object sender, csExWB.FileDownloadExEventArgs e )
		{
			if ( !string.IsNullOrEmpty( e.m_FileSize ) )
			{
				progressBar.Properties.Maximum = int.Parse( e.m_FileSize );
			}
			else
			{
				progressBar.Properties.Maximum = 1;
			}

			// Without this flag the progress handler would receive no updates.
			e.m_SendProgressEvents = true;
			e.m_PathToSave = csDownloader.FileDownloadDirectory + e.m_Filename;
			this.uniqueDownloadID = e.m_dlUID;
		}

		internal void HandlePopupRequests()
		{
			// Suppresses the browser's own context menu on the ad page and shows popupMenu1 at the
			// cursor position instead.
			htmlView.WBContextMenu += delegate( object sender, csExWB.ContextMenuEventArgs e )
			                          	{
			                          		e.displaydefault = false;
			                          		popupMenu1.ShowPopup( MousePosition );
			                          	};
		}

		private void WireUpCommands()
		{
			// The Stop button only invokes the work item's named command; the cancel logic runs
			// wherever that command is handled.
			this.workItem.Commands["command://CommandDownloadResources.Stop"].AddInvoker( btnCancel, "Click" );
		}

		#endregion

		#region Public Properties

		[Dependency]
		public DownloadCenterPresenter Presenter
		{
			get { return this.presenter; }
			set
			{
				this.presenter = value;
				// Gives the presenter its reference back to this view, so the presenter can call
				// Download, CancelledDownload and the other view methods.
				this.presenter.View = this;
			}
		}

		[Dependency]
		public DownloadCenterWorkItem WorkItem
		{
			get { return this.workItem; }
			set { this.workItem = value; }
		}

		#endregion

		#region Public Methods

		public void SetDownloadLinks()
		{
			SetDownloadPageToDownloadLinks();
		}

		private void htmlView_BeforeNavigate2( object sender, csExWB.BeforeNavigate2EventArgs e )
		{
			// Upper-casing both strings makes the prefix match case-insensitive. A matching link
			// is cancelled in the browser, opened through GeneralTools instead, and the hosting
			// form closes.
			string strFreeCDURL = ConfigurationManager.AppSettings["FreeCDURL"].ToUpper();

			if ( e.url.ToUpper().StartsWith( strFreeCDURL ) )
			{
				e.Cancel = true;
				GeneralTools.InternetRun( e.url );
				CloseThisForm(); 
			}
		}

		private void CloseThisForm()
		{
            Form form = FindForm();
            if ( form != null )
            {
                form.Close();
            }
		}

		private void htmlDownload_BeforeNavigate2( object sender, csExWB.BeforeNavigate2EventArgs e )
		{
			// Navigation back to the resource-links page itself passes through without raising
			// either event.
			if ( e.url.ToUpper() == ConfigurationManager.AppSettings["DownloadResourcesURL"].ToUpper() )
				return;

			// Links are sorted by their last three characters, upper-cased, so ".../kjv.zip" gives
			// "ZIP". A URL shorter than three characters is used whole, which avoids a negative
			// Substring index.
			string lastThreeChars = e.url.Length < 3 ? e.url.ToUpper() : e.url.ToUpper().Substring( e.url.Length - 3 );

			switch ( lastThreeChars )
			{
				case "MSI":
					  this.OnDownload( this, new DownloadResourceArgs( new DownloadItem( string.Empty, e.url, string.Empty, string.Empty, true, true ) ) );
					  break;
				case "ZIP":
					  this.OnDownload( this, new DownloadResourceArgs( new DownloadItem( string.Empty, e.url, string.Empty, string.Empty, true, true  ) ) );
					 break;
				case "EXE":
					  this.OnDownload( this, new DownloadResourceArgs( new DownloadItem( string.Empty, e.url, string.Empty, string.Empty, true, true ) ) );
					  break;
				// Only URLs ending exactly in HTM are ignored. "page.html" ends in "TML" and goes
				// to the default branch.
				case "HTM":
					 break;
				default:
					this.OnGetCDLink( this, EventArgs.Empty );
					break;
			}
		}

		public void ShowAdWebPage( string URL )
		{
			// Tests connectivity by resolving a well-known host. When that fails, inline error
			// HTML is shown instead of navigating.
			if ( !Bible.Core.Common.OnLine.GetHostEntry( "google.com" ) )
			{
				htmlView.LoadHtmlIntoBrowser( NoInternetText );
			}
			else
			{
				htmlView.Navigate( URL );
			}
		}

        /// <summary>
        /// Resets the page, labels, button and bar, then stops the hidden browser's transfer by the
        /// id captured at start.
        /// </summary>
        public void CancelledDownload()
        {
            SetDownloadPageToDownloadLinks();
            lblReady.Caption = "Download Cancelled";
            lblDownloadStatus.Text = "Download Cancelled. You may choose another if you wish.";
            btnCancel.Enabled = false;
            progressBar.EditValue = 0;
            csDownloader.StopFileDownload( this.uniqueDownloadID );
        }

		public void Download( DownloadItem downloadItem )
		{
			// A call from a non-UI thread re-enters this method on the UI thread through Invoke.
			if ( !InvokeRequired )
			{
				SetDownloadPageToWaitMessage();
				lblReady.Caption = "Downloading...";
				lblDownloadStatus.Text = "Connecting to server...";
				btnCancel.Enabled = true;

				// The backslash appended here is what the start handler relies on when it adds the
				// file name directly.
				csDownloader.FileDownloadDirectory = downloadItem.DestinationFolder + @"\";
				csDownloader.Navigate2( downloadItem.URLToDownload );
			}
			else
			{
				Invoke( new DownloadDelegate( Download ), downloadItem );
			}
		}

		private delegate void DownloadDelegate( DownloadItem downloadItem );

		public void DownloadError()
		{
			ReportError( "Error. Please try again" );
		}

		/// <summary>
		/// The passed message goes to the status bar, while the download label always shows the
		/// same generic retry text.
		/// </summary>
		private void ReportError( string Error )
		{
			SetDownloadPageToDownloadLinks();
			lblDownloadStatus.Text = "Error downloading. Please try again.";
			progressBar.EditValue = 0;
			lblReady.Caption = Error;
			btnCancel.Enabled = false;
		}

		private void btnGetFreeCD_Click( object sender, EventArgs e )
		{
			OpenCDWebSite();
		}

		public void OpenCDWebSite()
		{
			GeneralTools.InternetRun( ConfigurationManager.AppSettings["FreeCDURL"] );
			CloseThisForm();
		}

		private static string NoInternetText
		{
			get
			{
				return "<table><tr><td>\r\n" +
                       "\t\t\t\t\t\t<div class=infobox>ERROR: No Internet Detected. Please check your connection.</div>\r\n" +
					 "\t\t\t\t\t</td></tr></table>";
			}
		}

		public void Close()
		{
		    // Marshals the close onto the UI thread in the same way as Download.
		    if ( InvokeRequired )
		    {
		        Invoke( new DelegateNoArgs( Close ) );
		    }
		    else
		    {
		        CloseThisForm();
		    }
		}

		#endregion

		#region Private Methods

		private void SetDownloadPageToDownloadLinks()
		{
			htmlDownload.Navigate2( ConfigurationManager.AppSettings["DownloadResourcesURL"] );
		}

		/// <summary>
		/// Writes the message to a temporary HTML file and shows it in the link pane. DoEvents lets
		/// that page render before the download starts.
		/// </summary>
		private void SetDownloadPageToWaitMessage()
		{
			string strContent =
				string.Format( "<div class=infobox id=warning>{0}</div>", "Now Downloading" );
			string strTempHTMLFilePath = GeneralTools.CreateHTMLFile( strContent );

			htmlDownload.Navigate( strTempHTMLFilePath );

			Application.DoEvents();
		}

		#endregion
	}
}
