// Stand-in for Microsoft's Composite UI Application Block (service attributes, State, ModuleInit), written from the program's calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>Injects a service of the property's type from the work item or its parents.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class ServiceDependencyAttribute : Attribute
    {
        /// <summary>Throw when the service is missing.</summary>
        public bool Required { get; set; }
    }

    /// <summary>A class FormShellApplication registers as a root service at start.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
        public ServiceAttribute()
        {
        }

        public ServiceAttribute(Type registerAs)
        {
            RegisterAs = registerAs;
        }

        /// <summary>The service type; the class itself when null.</summary>
        public Type RegisterAs { get; private set; }

        /// <summary>Create the service only when it is first asked for.</summary>
        public bool AddOnDemand { get; set; }
    }

    /// <summary>Named values a work item keeps for its objects.</summary>
    public class State
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>The value under key, null when none.</summary>
        public object this[string key]
        {
            get
            {
                object value;
                return values.TryGetValue(key, out value) ? value : null;
            }
            set { values[key] = value; }
        }
    }

    /// <summary>A module's entry point.</summary>
    public class ModuleInit
    {
        public virtual void AddServices()
        {
        }

        public virtual void Load()
        {
        }
    }
}
