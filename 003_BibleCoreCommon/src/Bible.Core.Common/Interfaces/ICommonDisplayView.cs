namespace Bible.Core.CommonUI.Interfaces
{
    /// <summary>
    /// Marks a view that shows the pages of a resource
    /// </summary>
    public interface ICommonDisplayView
    {
    }
}
