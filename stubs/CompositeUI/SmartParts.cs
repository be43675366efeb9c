// Stand-in for Microsoft's Composite UI Application Block (SmartParts), written from the program's calls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    /// <summary>Marks a view; one nested in a control built into a work item is built in too.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPartAttribute : Attribute
    {
    }

    /// <summary>How a workspace presents a smart part.</summary>
    public interface ISmartPartInfo
    {
        string Title { get; set; }

        string Description { get; set; }
    }

    public class SmartPartInfo : ISmartPartInfo
    {
        public SmartPartInfo()
        {
        }

        public SmartPartInfo(string title, string description)
        {
            Title = title;
            Description = description;
        }

        public string Title { get; set; }

        public string Description { get; set; }
    }

    public class WorkspaceEventArgs : EventArgs
    {
        public WorkspaceEventArgs(object smartPart)
        {
            SmartPart = smartPart;
        }

        public object SmartPart { get; private set; }
    }

    public class WorkspaceCancelEventArgs : CancelEventArgs
    {
        public WorkspaceCancelEventArgs(object smartPart)
        {
            SmartPart = smartPart;
        }

        public object SmartPart { get; private set; }
    }

    /// <summary>A place that shows smart parts (controls).</summary>
    public interface IWorkspace
    {
        /// <summary>Raised when another smart part becomes the active one.</summary>
        event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        /// <summary>Raised before a smart part closes; Cancel keeps it.</summary>
        event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        object ActiveSmartPart { get; }

        /// <summary>The smart parts shown, in order.</summary>
        ReadOnlyCollection<object> SmartParts { get; }

        /// <summary>Shows the smart part (activates it when already shown).</summary>
        void Show(object smartPart);

        void Show(object smartPart, ISmartPartInfo smartPartInfo);

        void Activate(object smartPart);

        void Hide(object smartPart);

        void Close(object smartPart);
    }
}
