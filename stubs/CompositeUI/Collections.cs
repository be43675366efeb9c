// Stand-in for Microsoft's Composite UI Application Block (work item collections), written from the program's calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI.Collections
{
    /// <summary>A view of a work item's objects (all, or those of one kind); adding builds the object into the work item.</summary>
    public class ManagedObjectCollection<TItem> : IEnumerable<TItem>
    {
        private readonly WorkItem workItem;
        private readonly bool smartParts;
        private readonly Predicate<WorkItem.Entry> filter;

        internal ManagedObjectCollection(WorkItem workItem, bool smartParts, Predicate<WorkItem.Entry> filter)
        {
            this.workItem = workItem;
            this.smartParts = smartParts;
            this.filter = filter;
        }

        public int Count
        {
            get { return workItem.Snapshot(filter).Count; }
        }

        /// <summary>The object with that id, or null.</summary>
        public TItem this[string id]
        {
            get
            {
                WorkItem.Entry entry = workItem.Find(id);
                return entry != null && filter(entry) && entry.Item is TItem ? (TItem)entry.Item : default(TItem);
            }
        }

        /// <summary>Builds a new object of the type into the work item.</summary>
        public TTypeToBuild AddNew<TTypeToBuild>() where TTypeToBuild : TItem
        {
            return AddNew<TTypeToBuild>(null);
        }

        public TTypeToBuild AddNew<TTypeToBuild>(string id) where TTypeToBuild : TItem
        {
            return (TTypeToBuild)workItem.AddNewItem(typeof(TTypeToBuild), id, smartParts, null);
        }

        /// <summary>Adds an existing object and builds it in (injection, events, commands).</summary>
        public void Add(TItem item)
        {
            Add(item, null);
        }

        /// <summary>Adds an existing object under an id (a workspace's is its name).</summary>
        public void Add(TItem item, string id)
        {
            workItem.AddItem(item, id, smartParts, null);
        }

        public void Remove(TItem item)
        {
            workItem.RemoveItem(item);
        }

        public bool Contains(TItem item)
        {
            WorkItem.Entry entry = workItem.Find(item);
            return entry != null && filter(entry);
        }

        public bool ContainsObject(TItem item)
        {
            return Contains(item);
        }

        public IEnumerator<TItem> GetEnumerator()
        {
            foreach (WorkItem.Entry entry in workItem.Snapshot(filter))
            {
                yield return (TItem)entry.Item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A work item's services by type; Get looks in the work item, then up its parents.</summary>
    public class ServiceCollection
    {
        private readonly WorkItem workItem;
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private readonly Dictionary<Type, Type> onDemand = new Dictionary<Type, Type>();

        internal ServiceCollection(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void Add<TService>(TService serviceInstance)
        {
            Add(typeof(TService), serviceInstance);
        }

        public void Add(Type serviceType, object serviceInstance)
        {
            if (serviceInstance == null)
            {
                throw new ArgumentNullException("serviceInstance");
            }
            lock (WorkItem.Sync)
            {
                if (services.ContainsKey(serviceType) || onDemand.ContainsKey(serviceType))
                {
                    throw new ArgumentException("A service of type " + serviceType.FullName + " is already in the work item.");
                }
                services.Add(serviceType, serviceInstance);
            }
        }

        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService));
        }

        /// <summary>The service of that type from this work item or its parents, or null.</summary>
        public object Get(Type serviceType)
        {
            for (WorkItem w = workItem; w != null; w = w.Parent)
            {
                object service = w.Services.GetLocal(serviceType);
                if (service != null)
                {
                    return service;
                }
            }
            return null;
        }

        /// <summary>Builds a service of the type into the work item now.</summary>
        internal void AddNew(Type type, Type registerAs)
        {
            List<object> created = new List<object>();
            object service = Builder.Create(type, workItem, created);
            Builder.BuildUp(service, workItem);
            foreach (object item in created)
            {
                workItem.AddItem(item, null, false, null);
            }
            Add(registerAs, service);
        }

        /// <summary>Registers a service built the first time it is asked for.</summary>
        internal void AddOnDemand(Type type, Type registerAs)
        {
            lock (WorkItem.Sync)
            {
                onDemand[registerAs] = type;
            }
        }

        internal object GetLocal(Type serviceType)
        {
            Type type;
            lock (WorkItem.Sync)
            {
                object service;
                if (services.TryGetValue(serviceType, out service))
                {
                    return service;
                }
                if (!onDemand.TryGetValue(serviceType, out type))
                {
                    return null;
                }
                onDemand.Remove(serviceType);
            }
            AddNew(type, serviceType);
            return GetLocal(serviceType);
        }
    }
}
