/*
 * Carries a community link to event handlers; the setter lets a handler replace the link that
 * later readers of the same arguments see.
 */
using System;
using Bible.Core.Common;

namespace Bible.Core.Events
{
    public class BibleCommunityLinkArgs : EventArgs
    {
        #region Data
        private BibleCommunityLink link;
        #endregion

        #region Constructor
        public BibleCommunityLinkArgs(BibleCommunityLink Link)
        {
            link = Link;
        }
        #endregion

        #region Properties
        public BibleCommunityLink BibleCommunityLink
        {
            get { return link; }
            set { link = value; }
        }
        #endregion
    }
}
