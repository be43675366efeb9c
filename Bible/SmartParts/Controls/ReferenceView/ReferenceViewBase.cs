/*
 * Hosts a page browser under a top tool bar of four buttons and passes the clicks to the work item
 * instead of handling them here. The constructor builds the bar. Once the control loads outside
 * the designer, WireUpCommands binds each button's ItemClick to a named command of the injected
 * WorkItem, whose handlers do the printing, copying and topic guide. Subclasses reach the bar
 * manager, bar and buttons through the protected fields and can extend the wiring by overriding
 * WireUpCommands.
 */
using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Bible.SmartParts.BaseControls;
using csExWB;

namespace Bible.SmartParts.Controls.ReferenceView
{
    /// <summary>
    /// The base of the reference tabs (ReferenceChapter, ReferenceLookup): the page of the reference under a tool bar
    /// holding print, print preview, copy and the topic guide; the tabs add their own items to the bar.
    /// </summary>
    [SmartPart]
    public class ReferenceViewBase : HTMLBaseView
    {
        protected DevExpress.XtraBars.BarManager barManager;
        protected DevExpress.XtraBars.Bar barToolbar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        protected DevExpress.XtraBars.BarButtonItem btnPrint;
        protected DevExpress.XtraBars.BarButtonItem btnPrintPreview;
        protected DevExpress.XtraBars.BarButtonItem btnCopy;
        protected DevExpress.XtraBars.BarButtonItem btnTopicGuide;
        private System.ComponentModel.IContainer components = null;
        private WorkItem workItem;

        public ReferenceViewBase()
        {
            InitializeComponent();
        }

        #region SmartPart Details/Hookup
        /// <summary>
        /// The work item of the reference tab: its presenter handles the commands of the bar
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        /// <summary>
        /// The browser showing the page, for the presenter's print and copy commands
        /// </summary>
        public new cEXWB Browser
        {
            // Because it is declared new, this hides the base member: a caller holding the control
            // as HTMLBaseView gets the base member, not this one.
            get { return browser; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer no WorkItem is injected, so the wiring is skipped there.
            if (DesignMode) return;
            WireUpCommands();
        }
        #endregion SmartPart Details/Hookup

        #region Event Wireup
        /// <summary>
        /// WireUp commands which are pushed from presenter down to here where the UI binding sits
        /// </summary>
        protected virtual void WireUpCommands()
        {
            // AddInvoker makes each ItemClick of the button run the named command; an override
            // should call this base method to keep these four bindings.
            WorkItem.Commands["Command://Core.CONSTANTS.Print"].AddInvoker(btnPrint, "ItemClick");
            WorkItem.Commands["Command://Core.CONSTANTS.PrintPreview"].AddInvoker(btnPrintPreview, "ItemClick");
            WorkItem.Commands["Command://Core.CONSTANTS.Copy"].AddInvoker(btnCopy, "ItemClick");
            WorkItem.Commands["event://CommandsReference.TopicGuide"].AddInvoker(btnTopicGuide, "ItemClick");
        }
        #endregion Event Wireup

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SetChildIndex puts the browser at index 0, so WinForms docks it after the bar dock
        /// controls and it fills only the space they leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbar = new DevExpress.XtraBars.Bar();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.btnTopicGuide = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnPrint,
            this.btnPrintPreview,
            this.btnCopy,
            this.btnTopicGuide});
            this.barManager.MaxItemId = 4;
            // 
            // barToolbar
            // 
            this.barToolbar.BarName = "Toolbar";
            this.barToolbar.DockCol = 0;
            this.barToolbar.DockRow = 0;
            this.barToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTopicGuide, true)});
            this.barToolbar.OptionsBar.AllowQuickCustomization = false;
            this.barToolbar.OptionsBar.DrawDragBorder = false;
            this.barToolbar.OptionsBar.UseWholeRow = true;
            this.barToolbar.Text = "Toolbar";
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Print";
            this.btnPrint.Glyph = global::Bible.SmartParts.Properties.Resources.Print;
            this.btnPrint.Id = 0;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem1.Text = "Print";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.btnPrint.SuperTip = superToolTip1;
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Caption = "Print Preview";
            this.btnPrintPreview.Glyph = global::Bible.SmartParts.Properties.Resources.PrintPreview;
            this.btnPrintPreview.Id = 1;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem2.Text = "Print Preview";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.btnPrintPreview.SuperTip = superToolTip2;
            // 
            // btnCopy
            // 
            this.btnCopy.Caption = "Copy Selected Text";
            this.btnCopy.Glyph = global::Bible.SmartParts.Properties.Resources.Copy;
            this.btnCopy.Id = 2;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem3.Text = "Copy Selected Text";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.btnCopy.SuperTip = superToolTip3;
            // 
            // btnTopicGuide
            // 
            this.btnTopicGuide.Caption = "Topic Guide";
            this.btnTopicGuide.Glyph = global::Bible.SmartParts.Properties.Resources.TopicGuide;
            this.btnTopicGuide.Id = 3;
            this.btnTopicGuide.Name = "btnTopicGuide";
            this.btnTopicGuide.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem4.Text = "Topic Guide";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Shows what every reference says on a topic.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnTopicGuide.SuperTip = superToolTip4;
            // 
            // ReferenceViewBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ReferenceViewBase";
            this.Controls.SetChildIndex(this.browser, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
