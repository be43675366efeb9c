// Stand-in for Microsoft's Composite UI Application Block (Services), written from the program's calls.
using System;

namespace Microsoft.Practices.CompositeUI.Services
{
    /// <summary>Thrown when a required service is in neither the work item nor its parents.</summary>
    public class ServiceMissingException : Exception
    {
        public ServiceMissingException(Type serviceType, Type dependentType)
            : base("No service of type " + serviceType.FullName + " for " + dependentType.FullName + ".")
        {
        }
    }
}
