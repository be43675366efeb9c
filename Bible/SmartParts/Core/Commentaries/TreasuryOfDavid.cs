/*
 * Commentary whose blank page is an info box, naming the commentary by its long name, that says it
 * covers only the Psalms.
 */
using Bible.SmartParts.Core.Commentaries.Base;

namespace Bible.SmartParts.Core.Commentaries
{
    public class TreasuryOfDavid : CommentaryVerseBase
    {
        public override string GetBlank()
        {
            return
                string.Format(
                    @"<table><tr><td>
						<div class=infobox>{0} contains only entries for the book of Psalms.</div>
					</td></tr></table>", CommentaryInfo.LongName);
        }
    }
}
