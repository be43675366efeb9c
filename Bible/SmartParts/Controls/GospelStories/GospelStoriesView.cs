/*
 * Shows a tree of gospel stories next to four tabs, one HTML view per gospel, and searches story
 * titles. The injected presenter is linked back to the view, and on Load the view readies the
 * presenter, binds the StorySelected command to tree focus changes and runs it once. SetTree fills
 * the tree and SetDisplay fills all four tabs. A search filters the tree's table by title and by
 * ID beyond the current story, then focuses the nearest match.
 */
using System;
using System.Windows.Forms;
using Bible.Core.CommonUI.BaseControls;
using System.Data;
using System.Text;
using DevExpress.XtraBars;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Commands = Microsoft.Practices.CompositeUI.Commands;
using DevExpress.XtraTreeList.Nodes;

namespace Bible.SmartParts.Controls.GospelStories
{
    [SmartPart]
    public partial class GospelStoriesView : BibleUserControl, IGospelStories
    {
        /// <summary>
        /// Bound to the tree through bsTree. DoStorySearch reads it directly, so SetTree must have
        /// run before any search.
        /// </summary>
        private DataTable treeData;

        #region Construction

        public GospelStoriesView()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The invoker only reacts to later FocusedNodeChanged events, so the command is executed
        /// once here to handle the node already focused at load.
        /// </summary>
        void GospelStoriesView_Load(object sender, EventArgs e)
        {
            VisibilityOfButtons();
            presenter.OnViewReady();
            WireUpCommands();
            workItem.Commands["command://CommandBibleStories.StorySelected"].Execute();
        }

        #endregion

        #region Events

        private void btnClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (IsFormContainerAWorkSpace)
                FindForm().Close();
        }

        #endregion

        #region Methods

        private void VisibilityOfButtons()
        {
            if (!IsFormContainerAWorkSpace)
                btnClose.Visibility = BarItemVisibility.Never;
        }

        private void WireUpCommands()
        {
            this.workItem.Commands["command://CommandBibleStories.StorySelected"].AddInvoker(treeStories, "FocusedNodeChanged");
        }

        public DataRow SelectedRow
        {
            get
            {
                // Takes the first node of the tree's selection and returns null when its record is
                // not a DataRowView.
                DataRowView Row = treeStories.GetDataRecordByNode(treeStories.Selection[0]) as DataRowView;
                if (Row != null)
                    return Row.Row;
                else
                    return null;
            }
        }

        public int? SelectedStoryID
        {
            get
            {
                DataRow Row = this.SelectedRow;
                if (Row != null)
                    return (int)Row["ID"];
                else
                    return null;
            }
        }

        public void SetDisplay(string Matthew, string Mark, string Luke, string John)
        {
            htmlMatthew.LoadHtmlIntoBrowserViaLocalFile(Matthew);
            htmlMark.LoadHtmlIntoBrowserViaLocalFile(Mark);
            htmlLuke.LoadHtmlIntoBrowserViaLocalFile(Luke);
            htmlJohn.LoadHtmlIntoBrowserViaLocalFile(John);
        }
        #endregion

        #region Injected Dependencies

        private GospelStoriesPresenter presenter;
        
        [Dependency]
        public GospelStoriesPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                // Gives the presenter a way to reach this view as soon as it is injected.
                presenter.View = this;
            }
        }

        private GospelStoriesWorkItem workItem;

        [Dependency]
        public GospelStoriesWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }
        #endregion

        public void SetTree(DataTable Tree)
        {
            this.treeData = Tree;
            bsTree.DataSource = this.treeData;
            treeStories.ForceInitialize();
            // Focuses the first child of the first root, so the table needs at least one root row
            // with a child. ForceInitialize beforehand builds the nodes from the new data.
            treeStories.FocusedNode = treeStories.Nodes[0].Nodes[0];
            treeStories.ForceInitialize();
        }

        private void txtSearch_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every edit of the search text, searching forward from the current story.
            DoStorySearch(Direction.Forward);
        }

        private void btnSearchBackwards_ItemClick(object sender, ItemClickEventArgs e)
        {
            DoStorySearch(Direction.Backwards);
        }

        private void btnSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            DoStorySearch(Direction.Forward);
        }

        /// <summary>
        /// Escapes text for a DataColumn LIKE expression: wildcards and brackets are wrapped in
        /// brackets and single quotes are doubled, so "50%" becomes "50[%]" and "Peter's" becomes
        /// "Peter''s".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder Escaped = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    Escaped.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    Escaped.Append("''");
                else
                    Escaped.Append(c);
            }
            return Escaped.ToString();
        }

        private void DoStorySearch(Direction direction)
        {
            string Topic = txtSearch.EditValue as string;
            if (!string.IsNullOrEmpty(Topic))
            {
                DataView View = treeData.DefaultView;
                int CurrentStoryId = (int)this.SelectedRow["ID"];
                string symbol = ">";
                string order = "ID asc";
                View.Sort = "ID asc";

                // Forward keeps IDs above the current one in ascending order, and backward keeps
                // IDs below it in descending order, so HitRows[0] is always the nearest match. For
                // current ID 12 searching forward for "loaves", the filter is "Title like
                // '%loaves%' and ID>12" sorted "ID asc".
                if (direction == Direction.Backwards)
                {
                    symbol = "<";
                    order = "ID desc";
                }

                DataRow[] HitRows = View.Table.Select(String.Format("Title like '%{0}%' and ID{1}{2}", EscapeLikeValue(Topic), symbol, CurrentStoryId), order);
                if (HitRows.Length > 0)
                {
                    // Setting FocusedNode fires FocusedNodeChanged, which invokes the
                    // StorySelected command for the found story.
                    TreeListNode Node = treeStories.FindNodeByKeyID(HitRows[0]["ID"]);
                    Node.Selected = true;
                    treeStories.FocusedNode = Node;
                    treeStories.Focus();
                    // The count covers only matches past the current story in the search
                    // direction.
                    lblStatusMessage.Caption = string.Format("Found {0} stories with '{1}' in the title.",HitRows.Length,Topic);
                }
                else
                {
                    lblStatusMessage.Caption = string.Format("No more stories found");
                }
            }
        }
    }
}
