/*
 * Verse layouts: one verse per line with three reference placements, paragraph, or interlinear.
 */
namespace Bible.Core.Enums
{
    public enum VerseDisplayFormat
    {
        OneVersePerLineReferencesHide,
        OneVersePerLineReferencesFar,
        OneVersePerLineReferencesUnder,
        VersesInParagraph,
        Interlinear
    }
}
