/*
 * Delimiter styles for Bible references, with explicit values 0 to 2.
 */
namespace Bible.Core.Enums
{
    public enum BibleReferenceDelimiterType
    {
        Round = 0,
        Square = 1,
        None = 2
    }
}
