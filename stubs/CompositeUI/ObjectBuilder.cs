// Stand-in for Microsoft's Composite UI Application Block (ObjectBuilder attributes), written from the program's calls.
using System;

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>Injects an item of the member's type from the work item, created there when absent.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class DependencyAttribute : Attribute
    {
    }

    /// <summary>Injects a new object of the member's type, built by the work item.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class CreateNewAttribute : Attribute
    {
    }

    /// <summary>Marks the constructor the work item builds an object with.</summary>
    [AttributeUsage(AttributeTargets.Constructor)]
    public class InjectionConstructorAttribute : Attribute
    {
    }
}
