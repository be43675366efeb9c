namespace Bible.Core.CommonUI.Interfaces
{
    /// <summary>
    /// Marks a work item that shows one of the program's tools
    /// </summary>
    public interface ICommonWorkItem
    {
    }
}
