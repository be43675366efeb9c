/*
 * Presents the interfaith reading view. On load it fills the tree from the domain's folder tree.
 * Selecting a file row shows that file's full text, and a search lists matches within the selected
 * path. Clicks on INTERFAITH command links arrive through a global event; they reload the selected
 * path's text with the query and scroll to the #INTERFAITH anchor. The domain is injected through
 * the Domain property before these handlers use it.
 */
using System;
using Bible.Core.CommonUI.CAB;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using System.Data;
using Bible.Core.Events;
using CABDevExpress.Workspaces;
using Bible.SmartParts.Core.Events;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Controls.Interfaith
{
    public class InterfaithPresenter : Presenter<IInterfaith>
    {
        InterfaithDomain domain;

        public override void OnViewReady()
        {
            // The tree is bound once, when the view becomes ready.
            base.View.SetTreeDataSource(Domain.GetFolderTree());

        }

        [Dependency]
        public InterfaithDomain Domain
        {
            get { return this.domain; }
            set { this.domain = value; }
        }

        [CommandHandler("command://CommandInterfaith.TextFileSelected")]
        public void OnTextFileSelected(object sender, EventArgs e)
        {
            // Check if row isFile is true
            //Get Fullname
            //Load into textbox
            DataRow dr = base.View.SelectedRow();
            // The selected row must have a bool IsFile column and a string Path column. Rows with
            // IsFile false, and an empty selection, are ignored.
            if (dr != null)
            {
                if ((bool)dr["IsFile"])
                {
                    base.View.SetViewHTML(Domain.GetFullText((string)dr["Path"]));

                }
            }

        }
        [CommandHandler("command://CommandInterfaith.Search")]
        public void OnSearch(object sender, EventArgs e)
        {
            // Both the search text and the selected path must be non-empty. Otherwise the search
            // pane shows an info box with the shared CSS added in front.
            if (!string.IsNullOrEmpty(base.View.SearchText) && !string.IsNullOrEmpty(base.View.SelectedPath))
                base.View.SetSearchHTML(Domain.GetSearchResults(base.View.SelectedPath, base.View.SearchText));
            else
                base.View.SetSearchHTML(Bible.SmartParts.Core.Common.CSS.GetStyleCSS() + "<div class=infobox>Please select a book to search.</div>");
        }

        [EventSubscription("event://Core.CommandHTMLClick", ThreadOption.UserInterface)]
        public void OnCommandClick(object sender, CommandHTMLClickArgs e)
        {
            CommandClickType clickType = e.CommandClickType;
            // The event is shared across the application, so only INTERFAITH clicks are handled
            // here and every other type is ignored.
            switch (clickType)
            {
                case CommandClickType.INTERFAITH:
                    ShowSearchFindResult(e.URL);
                    break;
                default:
                    break;
            }
        }
        private void ShowSearchFindResult(string url)
        {
            //command:INTERFAITH:School of the Prophets
            string SearchText = GetQueryFromURL(url);
            // Shows the whole text of the currently selected path with the query passed in, then
            // scrolls to the "#INTERFAITH" anchor in that HTML.
            base.View.SetViewHTML(Domain.GetFullTextWithQuery(base.View.SelectedPath, SearchText));
            base.View.ScrollIntoView("#INTERFAITH");
        }

        /// <summary>
        /// For example, "command:INTERFAITH:School%20of%20the%20Prophets" gives "School of the
        /// Prophets". Only "%20" is decoded, and other escapes stay as they are.
        /// </summary>
        private string GetQueryFromURL(string url)
        {
            string strResult = url.Replace("command:INTERFAITH:","");
            strResult = strResult.Replace("%20"," ");
            return strResult;
        }

    }
}
