/*
 * Selects which of two named structures navigation works against.
 */
namespace Bible.Core.Enums
{
    public enum NavigationTableStructure
    {
        tblMain,
        vwVerseTopic
    }
}
