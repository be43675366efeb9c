/*
 * Presenter for the gospel stories view. Once the view is ready, it loads the story tree from the
 * injected GospelDomain. When the StorySelected command fires, it shows the Matthew, Mark, Luke
 * and John accounts of the selected story together. Domain must be injected before OnViewReady
 * runs.
 */
using System;
using Bible.Core.CommonUI.CAB;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Bible.SmartParts.Controls.BibleView;
using Microsoft.Practices.ObjectBuilder;

namespace Bible.SmartParts.Controls.GospelStories
{
    public class GospelStoriesPresenter : Presenter<IGospelStories>
    {

        private GospelDomain domain;

        public override void OnViewReady()
        {
            base.View.SetTree(Domain.GetTreeView());
        }


        [Dependency]
        public GospelDomain Domain
        {
            get { return domain; }
            set { domain = value; }
        }


        [CommandHandler("command://CommandBibleStories.StorySelected")]
        public void OnStorySelected(object sender, EventArgs e)
        {
            // A null ID means nothing is selected, and the display is left unchanged.
            int? iStoryID = View.SelectedStoryID;
            if (iStoryID != null)
            {
                UpdateStoryView(iStoryID.Value);
            }
        }

        private void UpdateStoryView(int ID)
        {
            try
            {
                // IDs that are not stories are ignored, so the view keeps its previous content.
                if (Domain.IsAStory(ID))
                    base.View.SetDisplay(Domain.Matthew(ID), Domain.Mark(ID), Domain.Luke(ID),Domain.John(ID));
            }
            catch (Exception UpdateStoryViewEx)
            {
                // The method name becomes the message, and the original error is kept as the
                // InnerException.
                throw new Exception("UpdateStoryView", UpdateStoryViewEx);
            }
        }
    }
}
