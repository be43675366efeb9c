// Stand-in for Microsoft's Composite UI Application Block (ObjectBuilder's work), written from the program's calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>Builds objects into work items: constructor and property injection, events, command handlers, nested views.</summary>
    internal static class Builder
    {
        private const BindingFlags PublicInstance = BindingFlags.Public | BindingFlags.Instance;

        private static readonly EventHandler ControlDisposed = OnControlDisposed;

        public static bool IsSmartPart(object item)
        {
            return item != null && Attribute.IsDefined(item.GetType(), typeof(SmartPartAttribute), true);
        }

        /// <summary>
        /// Creates an object with its [InjectionConstructor] (else the parameterless one), its parameters resolved in the work item.
        /// Objects made for [CreateNew] parameters go to created, to be added once the object is.
        /// </summary>
        public static object Create(Type type, WorkItem workItem, List<object> created)
        {
            ConstructorInfo constructor = null;
            ConstructorInfo[] constructors = type.GetConstructors(PublicInstance);
            foreach (ConstructorInfo candidate in constructors)
            {
                if (Attribute.IsDefined(candidate, typeof(InjectionConstructorAttribute)))
                {
                    constructor = candidate;
                }
            }
            if (constructor == null)
            {
                constructor = type.GetConstructor(Type.EmptyTypes) ?? (constructors.Length == 1 ? constructors[0] : null);
            }
            if (constructor == null)
            {
                throw new InvalidOperationException("No constructor to build " + type.FullName + " with.");
            }
            ParameterInfo[] parameters = constructor.GetParameters();
            object[] arguments = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo parameter = parameters[i];
                if (Attribute.IsDefined(parameter, typeof(CreateNewAttribute)))
                {
                    arguments[i] = Create(parameter.ParameterType, workItem, created);
                    created.Add(arguments[i]);
                }
                else if (Attribute.IsDefined(parameter, typeof(DependencyAttribute)))
                {
                    arguments[i] = ResolveDependency(parameter.ParameterType, workItem);
                }
                else
                {
                    ServiceDependencyAttribute service = (ServiceDependencyAttribute)Attribute.GetCustomAttribute(parameter, typeof(ServiceDependencyAttribute));
                    arguments[i] = ResolveService(parameter.ParameterType, workItem);
                    if (arguments[i] == null && service == null)
                    {
                        arguments[i] = ResolveDependency(parameter.ParameterType, workItem);
                    }
                    else if (arguments[i] == null && service.Required)
                    {
                        throw new ServiceMissingException(parameter.ParameterType, type);
                    }
                }
            }
            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Builds an object held by workItem into it. A work item object takes its services from its parent
        /// and keeps what it creates; any other object lives in workItem.
        /// </summary>
        public static void BuildUp(object item, WorkItem workItem)
        {
            WorkItem home = item as WorkItem ?? workItem;
            WorkItem serviceFrom = item is WorkItem ? home.Parent : home;
            foreach (PropertyInfo property in item.GetType().GetProperties(PublicInstance))
            {
                if (property.GetSetMethod() == null || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                Type type = property.PropertyType;
                object value;
                ServiceDependencyAttribute service = (ServiceDependencyAttribute)Attribute.GetCustomAttribute(property, typeof(ServiceDependencyAttribute), true);
                if (service != null)
                {
                    value = ResolveService(type, serviceFrom);
                    if (value == null)
                    {
                        if (service.Required)
                        {
                            throw new ServiceMissingException(type, item.GetType());
                        }
                        continue;
                    }
                }
                else if (Attribute.IsDefined(property, typeof(DependencyAttribute), true))
                {
                    value = ResolveDependency(type, home);
                }
                else if (Attribute.IsDefined(property, typeof(CreateNewAttribute), true))
                {
                    value = home.AddNewItem(type, null, false, typeof(WorkItem).IsAssignableFrom(type) ? null : item);
                }
                else
                {
                    continue;
                }
                try
                {
                    property.SetValue(item, value, null);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
            Register(item, home);
            Control control = item as Control;
            if (control != null)
            {
                control.Disposed -= ControlDisposed;
                control.Disposed += ControlDisposed;
                AddNested(control, workItem, control);
            }
        }

        /// <summary>Unregisters an object's publications, subscriptions and command handlers from its work item.</summary>
        public static void TearDown(object item, WorkItem workItem)
        {
            WorkItem home = item as WorkItem ?? workItem;
            List<Publication> publications;
            lock (WorkItem.Sync)
            {
                publications = home.Publications.FindAll(p => ReferenceEquals(p.Publisher, item));
                home.Publications.RemoveAll(p => ReferenceEquals(p.Publisher, item));
                home.Subscriptions.RemoveAll(s => ReferenceEquals(s.Target, item));
            }
            foreach (Publication publication in publications)
            {
                publication.Detach();
            }
            home.Commands.RemoveHandlers(item);
            Control control = item as Control;
            if (control != null)
            {
                control.Disposed -= ControlDisposed;
            }
        }

        /// <summary>A WorkItem type resolves to the nearest work item of that type up the chain; any other type to a service.</summary>
        private static object ResolveService(Type type, WorkItem from)
        {
            if (typeof(WorkItem).IsAssignableFrom(type))
            {
                for (WorkItem w = from; w != null; w = w.Parent)
                {
                    if (type.IsInstanceOfType(w))
                    {
                        return w;
                    }
                }
                return null;
            }
            return from == null ? null : from.Services.Get(type);
        }

        /// <summary>
        /// A WorkItem type: the nearest of that type up the chain, else a child of that type, else a new child.
        /// Any other type: a service of that type the work item holds, else an item of that type in it,
        /// else a new one added to it.
        /// </summary>
        private static object ResolveDependency(Type type, WorkItem workItem)
        {
            object found = typeof(WorkItem).IsAssignableFrom(type) ? ResolveService(type, workItem) : workItem.Services.GetLocal(type);
            if (found != null)
            {
                return found;
            }
            WorkItem.Entry entry = workItem.Snapshot(e => type.IsInstanceOfType(e.Item)).Find(e => true);
            return entry != null ? entry.Item : workItem.AddNewItem(type, null, false, null);
        }

        private static void Register(object item, WorkItem home)
        {
            Type type = item.GetType();
            List<Publication> publications = new List<Publication>();
            List<Subscription> subscriptions = new List<Subscription>();
            foreach (EventInfo info in type.GetEvents(PublicInstance))
            {
                foreach (EventPublicationAttribute a in Attribute.GetCustomAttributes(info, typeof(EventPublicationAttribute), true))
                {
                    Publication publication = new Publication(a.Topic, a.Scope, item, info, home);
                    publication.Attach();
                    publications.Add(publication);
                }
            }
            foreach (MethodInfo method in type.GetMethods(PublicInstance))
            {
                foreach (EventSubscriptionAttribute a in Attribute.GetCustomAttributes(method, typeof(EventSubscriptionAttribute), true))
                {
                    subscriptions.Add(new Subscription(a.Topic, a.Thread, item, method));
                }
                foreach (CommandHandlerAttribute a in Attribute.GetCustomAttributes(method, typeof(CommandHandlerAttribute), true))
                {
                    home.Commands[a.CommandName].AddHandler(item, method);
                }
            }
            lock (WorkItem.Sync)
            {
                home.Publications.AddRange(publications);
                home.Subscriptions.AddRange(subscriptions);
            }
        }

        /// <summary>Adds the child controls marked [SmartPart] or being workspaces (not already in a work item), by control Name.</summary>
        private static void AddNested(Control parent, WorkItem workItem, object attachedTo)
        {
            Control[] children = new Control[parent.Controls.Count];
            parent.Controls.CopyTo(children, 0);
            foreach (Control child in children)
            {
                if (WorkItem.OwnerOf(child) != null)
                {
                    continue;
                }
                if (child is IWorkspace || IsSmartPart(child))
                {
                    string id = string.IsNullOrEmpty(child.Name) || workItem.Find(child.Name) != null ? null : child.Name;
                    workItem.AddItem(child, id, false, attachedTo);
                }
                else
                {
                    AddNested(child, workItem, attachedTo);
                }
            }
        }

        /// <summary>A disposed control leaves its work item.</summary>
        private static void OnControlDisposed(object sender, EventArgs e)
        {
            WorkItem owner = WorkItem.OwnerOf(sender);
            if (owner != null)
            {
                owner.RemoveItem(sender);
            }
        }
    }
}
