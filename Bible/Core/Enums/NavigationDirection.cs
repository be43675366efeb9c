/*
 * Direction for stepping to the next or the previous item.
 */
namespace Bible.Core.Enums
{
    public enum NavigationDirection
    {
        Next,
        Previous
    }
}
