/*
 * Turns the browser control inherited from HTMLBaseView into an HTML editor by docking a
 * DevExpress toolbar above it. InitializeComponent builds the bar, its buttons, icons and Ctrl
 * shortcuts, and wires every button's ItemClick to ButtonClick. ButtonClick maps the clicked item
 * to an MSHTML command run through the browser. For the Table button it opens a picker dialog and
 * appends a table built from the user's choices to the loaded document. SetDesignMode switches the
 * browser between editing and viewing, and ShowToolBar shows or hides the bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using csExWB;


using IfacesEnumsStructsClasses;

namespace Bible.SmartParts.BaseControls.HTMLEditors
{
		/// <summary>
		/// HTML based Editor
		/// </summary>
		[SmartPart]
		public class HTMLEditor : HTMLBaseView
		{
				#region Component Designer generated code

				/// <summary> 
				/// Required designer variable.
				/// </summary>
				private System.ComponentModel.IContainer components = null;
				internal csExWB.cHTMLElementEvents m_elemEvents = new cHTMLElementEvents();
				/// <summary>
				/// Helper that builds the table markup; its DOM is pointed at the browser's current
				/// document just before each insert.
				/// </summary>
				internal IfacesEnumsStructsClasses.HTMLEditHelper m_Htmledit = new IfacesEnumsStructsClasses.HTMLEditHelper();
				/// <summary>
				/// One picker instance is reused across Table clicks, so its result and fields hold
				/// whatever the last dialog session left in them.
				/// </summary>
				internal HTMLTablePicker m_HTMLTablePicker = new HTMLTablePicker();
				internal bool m_initializing = false;

				/// <summary>
				/// Backing flag for ShowToolBar; starts true to match the property's DefaultValue.
				/// </summary>
				private bool _showToolbar = true;



				private DevExpress.XtraBars.BarButtonItem bbCut;
				private DevExpress.XtraBars.BarDockControl barDockControlTopEditor;
				private DevExpress.XtraBars.BarDockControl barDockControlBottomEditor;
				private DevExpress.XtraBars.BarDockControl barDockControlLeftEditor;
				private DevExpress.XtraBars.BarDockControl barDockControlRightEditor;
				private DevExpress.XtraBars.BarButtonItem bbCopy;
				private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
				private DevExpress.XtraBars.BarButtonItem bbBold;
				private DevExpress.XtraBars.BarButtonItem bbUnderline;
				private DevExpress.XtraBars.BarButtonItem bbPaste;
				private DevExpress.XtraBars.BarButtonItem bbItalic;
				private DevExpress.XtraBars.BarButtonItem bbPrint;
				private DevExpress.XtraBars.BarButtonItem bbIndent;
				private DevExpress.XtraBars.BarButtonItem bbOutdent;
				private DevExpress.XtraBars.BarButtonItem bbJustifyLeft;
				private DevExpress.XtraBars.BarButtonItem bbJustifyCenter;
				private DevExpress.XtraBars.BarButtonItem bbJustifyRight;
				private DevExpress.XtraBars.BarButtonItem bbInsertOrderedList;
				private DevExpress.XtraBars.BarButtonItem bbInsertUnorderedList;
				private DevExpress.XtraBars.BarButtonItem bbTable2by2;
				private DevExpress.XtraBars.BarButtonItem bbTable;
				private DevExpress.XtraEditors.PanelControl pnlWebHolder;
				protected DevExpress.XtraBars.Bar barMain;
				public DevExpress.XtraBars.BarManager barManager;
				public System.Windows.Forms.ImageList imageList;
		
		#endregion
				/// <summary>
				/// HTMLEditor Constructor
				/// </summary>
				public HTMLEditor()
				{
						// This call is required by the Windows Form Designer.
						InitializeComponent();
				}

				/// <summary> 
				/// Clean up any resources being used.
				/// </summary>
				protected override void Dispose(bool disposing)
				{
						// The designer container owns barManager and imageList, since both were
						// created with it, so disposing it releases them too.
						if (disposing &&  (components != null))
						{
								components.Dispose();
						}
						base.Dispose(disposing);
				}

				#region Component Designer generated code
				/// <summary> 
				/// Required method for Designer support - do not modify 
				/// the contents of this method with the code editor.
				/// </summary>
				private void InitializeComponent()
				{
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip27 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem27 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip28 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem28 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip29 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem29 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem30 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip31 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem31 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip32 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem32 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip33 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem33 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip34 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem34 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HTMLEditor));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.bbPrint = new DevExpress.XtraBars.BarButtonItem();
            this.bbCut = new DevExpress.XtraBars.BarButtonItem();
            this.bbCopy = new DevExpress.XtraBars.BarButtonItem();
            this.bbPaste = new DevExpress.XtraBars.BarButtonItem();
            this.bbBold = new DevExpress.XtraBars.BarButtonItem();
            this.bbUnderline = new DevExpress.XtraBars.BarButtonItem();
            this.bbItalic = new DevExpress.XtraBars.BarButtonItem();
            this.bbIndent = new DevExpress.XtraBars.BarButtonItem();
            this.bbOutdent = new DevExpress.XtraBars.BarButtonItem();
            this.bbJustifyLeft = new DevExpress.XtraBars.BarButtonItem();
            this.bbJustifyCenter = new DevExpress.XtraBars.BarButtonItem();
            this.bbJustifyRight = new DevExpress.XtraBars.BarButtonItem();
            this.bbInsertOrderedList = new DevExpress.XtraBars.BarButtonItem();
            this.bbInsertUnorderedList = new DevExpress.XtraBars.BarButtonItem();
            this.bbTable = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTopEditor = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottomEditor = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeftEditor = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRightEditor = new DevExpress.XtraBars.BarDockControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.bbTable2by2 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pnlWebHolder = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWebHolder)).BeginInit();
            this.SuspendLayout();
            // 
            // browser
            // 
          	this.browser.Location = new System.Drawing.Point(0, 26);
          	this.browser.Size = new System.Drawing.Size(562, 267);
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.barManager.DockControls.Add(this.barDockControlTopEditor);
            this.barManager.DockControls.Add(this.barDockControlBottomEditor);
            this.barManager.DockControls.Add(this.barDockControlLeftEditor);
            this.barManager.DockControls.Add(this.barDockControlRightEditor);
            this.barManager.Form = this;
            this.barManager.Images = this.imageList;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbCut,
            this.bbCopy,
            this.bbBold,
            this.bbUnderline,
            this.bbPaste,
            this.bbItalic,
            this.bbPrint,
            this.bbIndent,
            this.bbOutdent,
            this.bbJustifyLeft,
            this.bbJustifyCenter,
            this.bbJustifyRight,
            this.bbInsertOrderedList,
            this.bbInsertUnorderedList,
            this.bbTable2by2,
            this.bbTable});
            this.barManager.MaxItemId = 23;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            // 
            // barMain
            // 
            this.barMain.BarName = "menuMain";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbBold),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUnderline),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbItalic),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbIndent),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbOutdent),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbJustifyLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbJustifyCenter),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbJustifyRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbInsertOrderedList),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbInsertUnorderedList),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbTable)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "menuMain";
            // 
            // bbPrint
            // 
            this.bbPrint.Caption = "Print";
            this.bbPrint.Id = 10;
            this.bbPrint.ImageIndex = 7;
            this.bbPrint.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
            this.bbPrint.Name = "bbPrint";
            toolTipTitleItem21.Text = "Print";
            superToolTip21.Items.Add(toolTipTitleItem21);
            this.bbPrint.SuperTip = superToolTip21;
            this.bbPrint.Tag = "Print";
            this.bbPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbCut
            // 
            this.bbCut.Caption = "Cut";
            this.bbCut.Id = 0;
            this.bbCut.ImageIndex = 0;
            this.bbCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control));
            this.bbCut.Name = "bbCut";
            toolTipTitleItem22.Text = "Cut";
            superToolTip22.Items.Add(toolTipTitleItem22);
            this.bbCut.SuperTip = superToolTip22;
            this.bbCut.Tag = "Cut";
            this.bbCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbCopy
            // 
            this.bbCopy.Caption = "Copy";
            this.bbCopy.Id = 1;
            this.bbCopy.ImageIndex = 1;
            this.bbCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control));
            this.bbCopy.Name = "bbCopy";
            toolTipTitleItem23.Text = "Copy";
            superToolTip23.Items.Add(toolTipTitleItem23);
            this.bbCopy.SuperTip = superToolTip23;
            this.bbCopy.Tag = "Copy";
            this.bbCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbPaste
            // 
            this.bbPaste.Caption = "Paste";
            this.bbPaste.Id = 7;
            this.bbPaste.ImageIndex = 2;
            this.bbPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control));
            this.bbPaste.Name = "bbPaste";
            toolTipTitleItem24.Text = "Paste";
            superToolTip24.Items.Add(toolTipTitleItem24);
            this.bbPaste.SuperTip = superToolTip24;
            this.bbPaste.Tag = "Paste";
            this.bbPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbBold
            // 
            this.bbBold.Caption = "Bold";
            this.bbBold.Id = 4;
            this.bbBold.ImageIndex = 3;
            this.bbBold.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control));
            this.bbBold.Name = "bbBold";
            toolTipTitleItem25.Text = "Bold";
            superToolTip25.Items.Add(toolTipTitleItem25);
            this.bbBold.SuperTip = superToolTip25;
            this.bbBold.Tag = "Bold";
            this.bbBold.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbUnderline
            // 
            this.bbUnderline.Caption = "Underline";
            this.bbUnderline.Id = 5;
            this.bbUnderline.ImageIndex = 4;
            this.bbUnderline.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control));
            this.bbUnderline.Name = "bbUnderline";
            toolTipTitleItem26.Text = "Underline";
            superToolTip26.Items.Add(toolTipTitleItem26);
            this.bbUnderline.SuperTip = superToolTip26;
            this.bbUnderline.Tag = "Underline";
            this.bbUnderline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbItalic
            // 
            this.bbItalic.Caption = "Italic";
            this.bbItalic.Id = 8;
            this.bbItalic.ImageIndex = 5;
            this.bbItalic.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control));
            this.bbItalic.Name = "bbItalic";
            toolTipTitleItem27.Text = "Italic";
            superToolTip27.Items.Add(toolTipTitleItem27);
            this.bbItalic.SuperTip = superToolTip27;
            this.bbItalic.Tag = "Italic";
            this.bbItalic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbIndent
            // 
            this.bbIndent.Caption = "Indent";
            this.bbIndent.Id = 11;
            this.bbIndent.ImageIndex = 9;
            this.bbIndent.Name = "bbIndent";
            toolTipTitleItem28.Text = "Indent";
            superToolTip28.Items.Add(toolTipTitleItem28);
            this.bbIndent.SuperTip = superToolTip28;
            this.bbIndent.Tag = "Indent";
            this.bbIndent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbOutdent
            // 
            this.bbOutdent.Caption = "Outdent";
            this.bbOutdent.Id = 12;
            this.bbOutdent.ImageIndex = 8;
            this.bbOutdent.Name = "bbOutdent";
            toolTipTitleItem29.Text = "Outdent";
            superToolTip29.Items.Add(toolTipTitleItem29);
            this.bbOutdent.SuperTip = superToolTip29;
            this.bbOutdent.Tag = "Outdent";
            this.bbOutdent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbJustifyLeft
            // 
            this.bbJustifyLeft.Caption = "JustifyLeft";
            this.bbJustifyLeft.Id = 13;
            this.bbJustifyLeft.ImageIndex = 11;
            this.bbJustifyLeft.Name = "bbJustifyLeft";
            toolTipTitleItem30.Text = "Justify Left";
            superToolTip30.Items.Add(toolTipTitleItem30);
            this.bbJustifyLeft.SuperTip = superToolTip30;
            this.bbJustifyLeft.Tag = "JustifyLeft";
            this.bbJustifyLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbJustifyCenter
            // 
            this.bbJustifyCenter.Caption = "JustifyCenter";
            this.bbJustifyCenter.Id = 14;
            this.bbJustifyCenter.ImageIndex = 10;
            this.bbJustifyCenter.Name = "bbJustifyCenter";
            toolTipTitleItem31.Text = "Justify Center";
            superToolTip31.Items.Add(toolTipTitleItem31);
            this.bbJustifyCenter.SuperTip = superToolTip31;
            this.bbJustifyCenter.Tag = "JustifyCenter";
            this.bbJustifyCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbJustifyRight
            // 
            this.bbJustifyRight.Caption = "JustifyRight";
            this.bbJustifyRight.Id = 15;
            this.bbJustifyRight.ImageIndex = 12;
            this.bbJustifyRight.Name = "bbJustifyRight";
            toolTipTitleItem32.Text = "Justify Right";
            superToolTip32.Items.Add(toolTipTitleItem32);
            this.bbJustifyRight.SuperTip = superToolTip32;
            this.bbJustifyRight.Tag = "JustifyRight";
            this.bbJustifyRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbInsertOrderedList
            // 
            this.bbInsertOrderedList.Caption = "InsertOrderedList";
            this.bbInsertOrderedList.Id = 17;
            this.bbInsertOrderedList.ImageIndex = 14;
            this.bbInsertOrderedList.Name = "bbInsertOrderedList";
            toolTipTitleItem33.Text = "Inser tOrdered List";
            superToolTip33.Items.Add(toolTipTitleItem33);
            this.bbInsertOrderedList.SuperTip = superToolTip33;
            this.bbInsertOrderedList.Tag = "InsertOrderedList";
            this.bbInsertOrderedList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbInsertUnorderedList
            // 
            this.bbInsertUnorderedList.Caption = "InsertUnorderedList";
            this.bbInsertUnorderedList.Id = 18;
            this.bbInsertUnorderedList.ImageIndex = 15;
            this.bbInsertUnorderedList.Name = "bbInsertUnorderedList";
            toolTipTitleItem34.Text = "Insert Unordered List";
            superToolTip34.Items.Add(toolTipTitleItem34);
            this.bbInsertUnorderedList.SuperTip = superToolTip34;
            this.bbInsertUnorderedList.Tag = "InsertUnorderedList";
            this.bbInsertUnorderedList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // bbTable
            // 
            this.bbTable.Caption = "Table";
            this.bbTable.Id = 21;
            this.bbTable.Name = "bbTable";
            this.bbTable.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            toolTipItem1.Text = "Add a table";
            superToolTip1.Items.Add(toolTipItem1);
            this.bbTable.SuperTip = superToolTip1;
            this.bbTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Cut.gif");
            this.imageList.Images.SetKeyName(1, "Copy.gif");
            this.imageList.Images.SetKeyName(2, "paste.gif");
            this.imageList.Images.SetKeyName(3, "Bold.gif");
            this.imageList.Images.SetKeyName(4, "Underline.gif");
            this.imageList.Images.SetKeyName(5, "Italic.gif");
            this.imageList.Images.SetKeyName(6, "Save.gif");
            this.imageList.Images.SetKeyName(7, "Print.gif");
            this.imageList.Images.SetKeyName(8, "LeftIndent.gif");
            this.imageList.Images.SetKeyName(9, "RightIndent.gif");
            this.imageList.Images.SetKeyName(10, "CentreAlign.gif");
            this.imageList.Images.SetKeyName(11, "LeftAlign.gif");
            this.imageList.Images.SetKeyName(12, "RightAlign.gif");
            this.imageList.Images.SetKeyName(13, "Link.gif");
            this.imageList.Images.SetKeyName(14, "NumberList.gif");
            this.imageList.Images.SetKeyName(15, "BulletList.gif");
            // 
            // bbTable2by2
            // 
            this.bbTable2by2.Caption = "2x2";
            this.bbTable2by2.Id = 20;
            this.bbTable2by2.Name = "bbTable2by2";
            this.bbTable2by2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonClick);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // pnlWebHolder
            // 
            this.pnlWebHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWebHolder.Location = new System.Drawing.Point(0, 26);
            this.pnlWebHolder.Name = "pnlWebHolder";
            this.pnlWebHolder.Size = new System.Drawing.Size(562, 267);
            this.pnlWebHolder.TabIndex = 5;
            // 
            // HTMLEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlWebHolder);
            this.Controls.Add(this.barDockControlLeftEditor);
            this.Controls.Add(this.barDockControlRightEditor);
            this.Controls.Add(this.barDockControlBottomEditor);
            this.Controls.Add(this.barDockControlTopEditor);
            this.Name = "HTMLEditor";
            this.Size = new System.Drawing.Size(562, 293);
            this.Controls.SetChildIndex(this.barDockControlTopEditor, 0);
            this.Controls.SetChildIndex(this.barDockControlBottomEditor, 0);
            this.Controls.SetChildIndex(this.barDockControlRightEditor, 0);
            this.Controls.SetChildIndex(this.barDockControlLeftEditor, 0);
            this.Controls.SetChildIndex(this.pnlWebHolder, 0);
            this.Controls.SetChildIndex(this.browser, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWebHolder)).EndInit();
            this.ResumeLayout(false);
				}
				#endregion

				#region MyNameSpace Members
				/// <summary>
				/// Shared handler for every toolbar button; Print, Cut, Copy, Paste and the
				/// formatting buttons each forward one MSHTML command ID to the browser.
				/// </summary>
				private void ButtonClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
				{
						try
						{
								// Buttons are matched by Name, so renaming a button in the
								// designer changes which branch it reaches; an item whose Name
								// matches no branch does nothing.
								if (e.Item.Name == bbPrint.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_PRINT);
								else if (e.Item.Name == bbCut.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_CUT);
								else if (e.Item.Name == bbCopy.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_COPY);
								else if (e.Item.Name == bbPaste.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_PASTE);
								else if (e.Item.Name == bbBold.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_BOLD);
								else if (e.Item.Name == bbUnderline.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_UNDERLINE);
								else if (e.Item.Name == bbItalic.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_ITALIC);
								else if (e.Item.Name == bbIndent.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_INDENT);
								else if (e.Item.Name == bbOutdent.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_OUTDENT);
								else if (e.Item.Name == bbJustifyLeft.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_JUSTIFYLEFT);
								else if (e.Item.Name == bbJustifyCenter.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_JUSTIFYCENTER);
								else if (e.Item.Name == bbJustifyRight.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_JUSTIFYRIGHT);
								else if (e.Item.Name == bbInsertUnorderedList.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_UNORDERLIST);
								else if (e.Item.Name == bbInsertOrderedList.Name)
										browser.OleCommandExec(true,MSHTML_COMMAND_IDS.IDM_ORDERLIST);

								else if (e.Item.Name == bbTable.Name)
								{
										//Show the table picker the user uses to create a new table
										if (m_HTMLTablePicker != null)
												m_HTMLTablePicker.ShowDialog(this);

										// Only an OK result inserts a table; cancelling the dialog
										// leaves the document unchanged.
										if (m_HTMLTablePicker.m_Result == DialogResult.OK)
										{
												//Set the inserted table's properties with those selected by the user
												{
														// The document is fetched again on every insert, so
														// the helper always targets the page currently
														// loaded, even after the browser has navigated.
														IHTMLDocument2 doc = browser.WebbrowserObject.Document as IHTMLDocument2;
														m_Htmledit.DOM = doc;
												}

												// Columns are passed before rows, followed by the
												// border, alignment, padding, spacing and width
												// values chosen in the picker, and four empty
												// strings for the remaining parameters.
												m_Htmledit.AppendTable(m_HTMLTablePicker.m_Cols
														, m_HTMLTablePicker.m_Rows
														, m_HTMLTablePicker.m_BorderSize
														, m_HTMLTablePicker.m_Alignment
														, m_HTMLTablePicker.m_CellPadding
														, m_HTMLTablePicker.m_CellSpacing
														, m_HTMLTablePicker.m_WidthPercent
														, m_HTMLTablePicker.m_WidthPixels
														, ""
														, ""
														, ""
														, "");
										}


								}
						}
						catch (Exception ex)
						{
								// Any exception from a command or a table insert, COM failures
								// included, is shown to the user under this caption and swallowed,
								// so a failed click never propagates out of the toolbar.
								Bible.Core.Error.ReportError.Show("HTML Editor", ex);
						}
				}


				/// <summary>
				/// Show the toolbar
				/// </summary>
				[ToolboxItem(typeof(System.Boolean))]
				[DefaultValue(true), Browsable(true), Category("BIBLE"), Description("Show the Toolbar")]
				public bool ShowToolBar
				{
						get
						{
								return _showToolbar;
						}
						set
						{
								_showToolbar = value;
								// The setter applies the change to the bar at once, while the
								// getter returns the stored flag rather than reading
								// barMain.Visible.
								barMain.Visible = value;

						}

				}
				#endregion


				#region Maninpulation
				/// <summary>
				/// Passes "on" or "off" to the browser's design mode; while the browser is null the
				/// call does nothing, so it is harmless before the browser exists.
				/// </summary>
				public void SetDesignMode(bool On)
				{
						if (On)
						{
								if (browser != null)
										browser.SetDesignMode("on");
						}
						else
						{
								if (browser != null)
										browser.SetDesignMode("off");
						}
				}


		#endregion


		}
}
