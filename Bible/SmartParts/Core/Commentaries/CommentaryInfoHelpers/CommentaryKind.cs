using System.Data.SqlClient;
using Bible.Core.Common;

namespace Bible.SmartParts.Core.Commentaries.CommentaryInfoHelpers {
    /// <summary>
    /// This describes the Kind of Commentary currently on display. As Commentaries were limited in what
    /// Bible verses they had text for, so we have to be aware if there is a change of Commentary module
    /// chosen, and the new Commentary has a different kind of Verses that have text in them.  It is
    /// important to understand what "kind" each Commentary that we have on display is.
    /// </summary>
    public enum CommentaryKind {
        /// <summary>
        /// Compare kinds when the module changes, because verses with text in one kind may be empty
        /// in another.
        /// </summary>
        FullBible, 
        OnlyOldTestament,
        OnlyNewTestament
    }
}
