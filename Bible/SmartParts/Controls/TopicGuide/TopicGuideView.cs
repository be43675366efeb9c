/*
 * Shows the topics as a list and passes each change of selection to the work item as the
 * TopicSelected command for the presenter to handle. SetTopicList writes whatever topic-to-links
 * map it is given as a browser page, headed by SelectedTopic. On load the list is bound first,
 * then the command is wired, and only then is the presenter told that the view is ready.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Bible.Core.Binders;
using Bible.Core.CommonUI.BaseControls;
using Bible.SmartParts.Core.References;

namespace Bible.SmartParts.Controls.TopicGuide
{
    /// <summary>
    /// The Topic Guide: the topics of the references in a list; for the topic chosen, the links of every reference on it.
    /// </summary>
    [SmartPart]
    public partial class TopicGuideView : BibleUserControl, ITopicGuide
    {
        #region CTOR

        public TopicGuideView()
        {
            InitializeComponent();
        }

        #endregion

        #region Evevnt Handlers

        private void TopicGuideView_Load(object sender, EventArgs e)
        {
            // Each list item is shown by its Data. The list is filled before the command is wired,
            // so any selection change raised while binding runs no command.
            lstTopics.DataSource = TopicProvider.GetTopicList();
            lstTopics.DisplayMember = "Data";

            WireUpCommands();
            presenter.OnViewReady();
        }

        private void WireUpCommands()
        {
            WorkItem.Commands["command://CommandTopicGuide.TopicSelected"].AddInvoker(lstTopics, "SelectedIndexChanged");
        }

        #endregion

        #region Presenter

        private TopicGuidePresenter presenter;

        [CreateNew]
        public TopicGuidePresenter Presenter
        {
            get { return presenter; }
            set
            {
                // Setting the presenter also gives it this view, so the presenter can reach the
                // view as soon as it is injected.
                presenter = value;
                presenter.View = this;
            }
        }

        #endregion Presenter

        #region WorkItem

        private TopicGuideWorkItem workItem;

        /// <summary>
        /// Injected by ObjectBuilder; it must be set before the control loads, since WireUpCommands
        /// reads it.
        /// </summary>
        [Dependency]
        public TopicGuideWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// The topic chosen in the list
        /// </summary>
        public String SelectedTopic
        {
            get
            {
                // Empty when nothing is selected or when the item is not a StringDataItem.
                StringDataItem topic = lstTopics.SelectedItem as StringDataItem;
                return topic != null ? topic.Data : string.Empty;
            }
        }

        /// <summary>
        /// Shows, for each topic found, the links of the references that hold it
        /// </summary>
        public void SetTopicList(Dictionary<string, List<string>> topics)
        {
            StringBuilder sb = new StringBuilder("<meta http-equiv='content-type' content='text/html; charset=utf-8'>");
            sb.AppendFormat("<h2>Topic Guide<br><span>{0}</span></h2>", SelectedTopic);
            // An empty map gives only the heading and a note. Otherwise there is one row per key:
            // for example, key A with links x and y gives a row with A in bold and x<br>y beside
            // it.
            if (topics.Count == 0)
            {
                sb.Append("<div class=infobox>No reference holds this topic.</div>");
            }
            else
            {
                sb.Append("<table>");
                foreach (KeyValuePair<string, List<string>> topic in topics)
                {
                    sb.AppendFormat("<tr><td valign=top><strong>{0}</strong></td><td>{1}</td></tr>", topic.Key, string.Join("<br>", topic.Value.ToArray()));
                }
                sb.Append("</table>");
            }
            htmlBaseView.LoadHtmlIntoBrowserViaLocalFile(sb.ToString());
        }

        #endregion
    }
}
