/*
 * Fills the topic guide view: when the topic-selected command fires, it fetches an HTML list of
 * items for the view's selected topic, with links of the full-name type, and passes that list to
 * the view.
 */
using System;

using Bible.Core.CommonUI.CAB;
using Microsoft.Practices.CompositeUI.Commands;

using Bible.SmartParts.Core.References;
using Microsoft.Practices.CompositeUI.Services;
using Bible.SmartParts.Core.Common;
using Microsoft.Practices.CompositeUI.UIElements;

namespace Bible.SmartParts.Controls.TopicGuide
{
    public class TopicGuidePresenter : Presenter<ITopicGuide>
    {
        #region Methods
        public override void OnViewReady()
        {
        }

        [CommandHandler("command://CommandTopicGuide.TopicSelected")]        
        public void OnTopicSelected(object sender, EventArgs e)
        {
            try
            {
                var topicItems = TopicProvider.GetHTMLListForTopic(View.SelectedTopic, VerseMatrixLinkType.FullName);

                this.View.SetTopicList(topicItems);
            }
            catch (Exception ex)
            {
                // Failures are rethrown wrapped, with the handler name as the message.
                throw new Exception("OnTopicSelected", ex);
            }
        }
        #endregion
    }
}
