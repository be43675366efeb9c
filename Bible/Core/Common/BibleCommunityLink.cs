/*
 * Holds one community link with its title, description, top-rated flag and display width, and
 * notes when the object was made so callers can ask whether it is still fresh.
 */
using System;

namespace Bible.Core.Common
{
    public class BibleCommunityLink
    {
        const int freshMinutes = 1;
        /// <summary>
        /// Local-clock ticks taken by the field initializer before the constructor body runs;
        /// overwriting it restarts the freshness window.
        /// </summary>
        public long Ticks = DateTime.Now.Ticks;
        public bool IsFresh
        {
            get
            {
                // Fresh while at most one minute has passed: 30 seconds gives 0.5 minutes and
                // true, 90 seconds gives 1.5 and false.
                TimeSpan timeSpan = TimeSpan.FromTicks(DateTime.Now.Ticks - Ticks);
                if (timeSpan.TotalMinutes <= freshMinutes)
                    return true;
                return false;
            }
        }

        public string Href;
        public bool IsTopRated;
        public string Title;
        public string Description;
        public int FontWidthForDisplay = 140;

        // the fontWidth is the number of characters that can fit on the line
        public BibleCommunityLink(string Href, string Title, string Description, bool IsTopRated, int FontWidth)
        {
            this.Href = Href;
            this.Title = Title;
            this.Description = Description;
            this.IsTopRated = IsTopRated;
            this.FontWidthForDisplay = FontWidth;
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
