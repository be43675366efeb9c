// Stand-in for Microsoft's Composite UI Application Block (WorkItem), written from the program's calls.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.Practices.CompositeUI.Collections;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;

[assembly: InternalsVisibleTo("CABDevExpress")]

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// A container of objects, services, commands and event subscriptions.
    /// Work items added to WorkItems form a tree; services and work-item dependencies resolve up it.
    /// </summary>
    public class WorkItem : IDisposable
    {
        /// <summary>Guards every work item's items and event registrations (events may come from any thread).</summary>
        internal static readonly object Sync = new object();

        private static readonly Dictionary<object, WorkItem> owners = new Dictionary<object, WorkItem>(ReferenceComparer.Instance);

        private readonly List<Entry> entries = new List<Entry>();

        internal readonly List<Publication> Publications = new List<Publication>();

        internal readonly List<Subscription> Subscriptions = new List<Subscription>();

        public WorkItem()
        {
            ID = Guid.NewGuid().ToString();
            Items = new ManagedObjectCollection<object>(this, false, e => true);
            WorkItems = new ManagedObjectCollection<WorkItem>(this, false, e => e.Item is WorkItem);
            SmartParts = new ManagedObjectCollection<object>(this, true, e => e.SmartPart || Builder.IsSmartPart(e.Item));
            Workspaces = new ManagedObjectCollection<IWorkspace>(this, false, e => e.Item is IWorkspace);
            Services = new ServiceCollection(this);
            State = new State();
            Commands = new CommandCollection();
        }

        public string ID { get; private set; }

        public WorkItem Parent { get; private set; }

        public WorkItem RootWorkItem
        {
            get
            {
                WorkItem root = this;
                while (root.Parent != null)
                {
                    root = root.Parent;
                }
                return root;
            }
        }

        /// <summary>Every object in this work item.</summary>
        public ManagedObjectCollection<object> Items { get; private set; }

        /// <summary>The child work items.</summary>
        public ManagedObjectCollection<WorkItem> WorkItems { get; private set; }

        /// <summary>The views: objects marked [SmartPart] or added through this collection.</summary>
        public ManagedObjectCollection<object> SmartParts { get; private set; }

        /// <summary>The workspaces, by id (a nested workspace's id is its control Name).</summary>
        public ManagedObjectCollection<IWorkspace> Workspaces { get; private set; }

        public ServiceCollection Services { get; private set; }

        public State State { get; private set; }

        public CommandCollection Commands { get; private set; }

        /// <summary>Removes this work item from its parent and unregisters everything in it.</summary>
        public void Terminate()
        {
            if (Parent != null)
            {
                Parent.RemoveItem(this);
            }
            else
            {
                Clear();
            }
        }

        public void Dispose()
        {
            Terminate();
        }

        /// <summary>The work item whose Items hold the object, or null.</summary>
        internal static WorkItem OwnerOf(object item)
        {
            lock (Sync)
            {
                WorkItem owner;
                return item != null && owners.TryGetValue(item, out owner) ? owner : null;
            }
        }

        /// <summary>A smart part shown in a workspace joins the workspace's work item when it is in none.</summary>
        internal static void AddShown(object workspace, object smartPart)
        {
            WorkItem home = OwnerOf(workspace);
            if (home != null && OwnerOf(smartPart) == null)
            {
                home.AddItem(smartPart, null, true, null);
            }
        }

        /// <summary>Child work items, for the event broker (call under Sync).</summary>
        internal IEnumerable<WorkItem> ChildWorkItems()
        {
            foreach (Entry entry in entries)
            {
                WorkItem child = entry.Item as WorkItem;
                if (child != null)
                {
                    yield return child;
                }
            }
        }

        internal List<Entry> Snapshot(Predicate<Entry> filter)
        {
            lock (Sync)
            {
                return entries.FindAll(filter);
            }
        }

        internal Entry Find(object item)
        {
            lock (Sync)
            {
                return entries.Find(e => ReferenceEquals(e.Item, item));
            }
        }

        internal Entry Find(string id)
        {
            lock (Sync)
            {
                return entries.Find(e => e.Id == id);
            }
        }

        /// <summary>Builds an object of the type (constructor injection) and adds it.</summary>
        internal object AddNewItem(Type type, string id, bool smartPart, object attachedTo)
        {
            List<object> createdForConstructor = new List<object>();
            object item = Builder.Create(type, this, createdForConstructor);
            AddItem(item, id, smartPart, attachedTo);
            WorkItem home = item as WorkItem ?? this;
            foreach (object created in createdForConstructor)
            {
                home.AddItem(created, null, false, item);
            }
            return item;
        }

        /// <summary>
        /// Adds an object and builds it in: property injection, events, command handlers, nested views and workspaces.
        /// An item attached to another is removed with it.
        /// </summary>
        internal void AddItem(object item, string id, bool smartPart, object attachedTo)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            lock (Sync)
            {
                Entry existing = entries.Find(e => ReferenceEquals(e.Item, item));
                if (existing != null)
                {
                    existing.SmartPart |= smartPart;
                    return;
                }
                if (id == null)
                {
                    id = Guid.NewGuid().ToString();
                }
                else if (entries.Exists(e => e.Id == id))
                {
                    throw new ArgumentException("An item with id '" + id + "' is already in the work item.", "id");
                }
                entries.Add(new Entry(id, item, smartPart, attachedTo));
                owners[item] = this;
                WorkItem child = item as WorkItem;
                if (child != null)
                {
                    child.Parent = this;
                    child.ID = id;
                }
            }
            try
            {
                Builder.BuildUp(item, this);
            }
            catch
            {
                RemoveItem(item);
                throw;
            }
        }

        /// <summary>Removes an object and what is attached to it, unregistering their events and handlers.</summary>
        internal void RemoveItem(object item)
        {
            List<Entry> attached;
            lock (Sync)
            {
                Entry entry = entries.Find(e => ReferenceEquals(e.Item, item));
                if (entry == null)
                {
                    return;
                }
                entries.Remove(entry);
                owners.Remove(item);
                attached = entries.FindAll(e => ReferenceEquals(e.AttachedTo, item));
            }
            foreach (Entry entry in attached)
            {
                RemoveItem(entry.Item);
            }
            WorkItem child = item as WorkItem;
            if (child != null)
            {
                child.Clear();
                child.Parent = null;
            }
            else
            {
                Builder.TearDown(item, this);
            }
        }

        private void Clear()
        {
            foreach (Entry entry in Snapshot(e => true))
            {
                RemoveItem(entry.Item);
            }
            Builder.TearDown(this, this);
        }

        /// <summary>An object held by a work item.</summary>
        internal class Entry
        {
            public Entry(string id, object item, bool smartPart, object attachedTo)
            {
                Id = id;
                Item = item;
                SmartPart = smartPart;
                AttachedTo = attachedTo;
            }

            public string Id { get; private set; }

            public object Item { get; private set; }

            public bool SmartPart { get; set; }

            public object AttachedTo { get; private set; }
        }

        private class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
