/*
 * Lists the five outcomes a highlight attempt can report, from found to cleared.
 */
namespace Bible.SmartParts.Core.Bibles.Base
{
    #region HighlightResult enumeration

    public enum HighlightResult
    {
        FoundAndHighlighted,
        NotFound,
        FoundMoreThanOne,
        NoTextHighlighted,
        HighlightClearedForSingleVerse
    }

    #endregion
}
