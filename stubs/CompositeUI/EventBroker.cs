// Stand-in for Microsoft's Composite UI Application Block (EventBroker), written from the program's calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>Which work items a published event reaches.</summary>
    public enum PublicationScope
    {
        /// <summary>Every work item of the tree.</summary>
        Global,

        /// <summary>The publisher's work item.</summary>
        WorkItem,

        /// <summary>The publisher's work item and its descendants.</summary>
        Descendants
    }

    /// <summary>The thread a subscriber is called on.</summary>
    public enum ThreadOption
    {
        /// <summary>The publisher's thread.</summary>
        Publisher,

        /// <summary>A thread-pool thread.</summary>
        Background,

        /// <summary>The UI thread.</summary>
        UserInterface
    }

    /// <summary>Publishes the event under a topic.</summary>
    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
    public class EventPublicationAttribute : Attribute
    {
        public EventPublicationAttribute(string topic)
            : this(topic, PublicationScope.Global)
        {
        }

        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            Topic = topic;
            Scope = scope;
        }

        public string Topic { get; private set; }

        public PublicationScope Scope { get; private set; }
    }

    /// <summary>Calls the method (object sender, TArgs e) when an event of the topic is published.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic)
        {
            Topic = topic;
        }

        public EventSubscriptionAttribute(string topic, ThreadOption thread)
        {
            Topic = topic;
            Thread = thread;
        }

        public string Topic { get; private set; }

        public ThreadOption Thread { get; set; }

        /// <summary>The same as Thread (the program names it both ways).</summary>
        public ThreadOption ThreadOption
        {
            get { return Thread; }
            set { Thread = value; }
        }
    }

    /// <summary>An [EventPublication] event of an object: raising it calls the subscribers in scope.</summary>
    internal class Publication
    {
        private static readonly MethodInfo FireMethod = typeof(Publication).GetMethod("Fire", BindingFlags.NonPublic | BindingFlags.Instance);

        private readonly string topic;
        private readonly PublicationScope scope;
        private readonly EventInfo info;
        private readonly WorkItem home;
        private Delegate handler;

        public Publication(string topic, PublicationScope scope, object publisher, EventInfo info, WorkItem home)
        {
            this.topic = topic;
            this.scope = scope;
            this.info = info;
            this.home = home;
            Publisher = publisher;
        }

        public object Publisher { get; private set; }

        /// <summary>Subscribes the broker to the event, with a delegate of the event's type.</summary>
        public void Attach()
        {
            handler = Delegate.CreateDelegate(info.EventHandlerType, this, FireMethod);
            info.AddEventHandler(Publisher, handler);
        }

        public void Detach()
        {
            info.RemoveEventHandler(Publisher, handler);
        }

        private static void AddTree(WorkItem workItem, List<WorkItem> list)
        {
            list.Add(workItem);
            foreach (WorkItem child in workItem.ChildWorkItems())
            {
                AddTree(child, list);
            }
        }

        private void Fire(object sender, object e)
        {
            List<Subscription> targets = new List<Subscription>();
            lock (WorkItem.Sync)
            {
                List<WorkItem> inScope = new List<WorkItem>();
                if (scope == PublicationScope.WorkItem)
                {
                    inScope.Add(home);
                }
                else
                {
                    AddTree(scope == PublicationScope.Global ? home.RootWorkItem : home, inScope);
                }
                foreach (WorkItem workItem in inScope)
                {
                    targets.AddRange(workItem.Subscriptions.FindAll(s => string.Equals(s.Topic, topic, StringComparison.Ordinal)));
                }
            }
            Exception error = null;
            foreach (Subscription subscription in targets)
            {
                try
                {
                    subscription.Call(sender, e);
                }
                catch (Exception x)
                {
                    // Every subscriber still runs, but only the first exception is rethrown here.
                    // CAB instead gathers all subscriber exceptions into one EventTopicException.
                    error = error ?? x;
                }
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }
    }

    /// <summary>An [EventSubscription] method of an object.</summary>
    internal class Subscription
    {
        private readonly ThreadOption thread;
        private readonly MethodInfo method;

        public Subscription(string topic, ThreadOption thread, object target, MethodInfo method)
        {
            Topic = topic;
            Target = target;
            this.thread = thread;
            this.method = method;
        }

        public string Topic { get; private set; }

        public object Target { get; private set; }

        /// <summary>The control UI-thread calls go through when the subscriber is no control with a window (the shell).</summary>
        internal static Control UserInterface { get; set; }

        public void Call(object sender, object e)
        {
            ParameterInfo[] parameters = method.GetParameters();
            if (parameters.Length != 2 || (e != null && !parameters[1].ParameterType.IsInstanceOfType(e)))
            {
                return;
            }
            object[] arguments = { sender, e };
            if (thread == ThreadOption.Background)
            {
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        Invoke(arguments);
                    }
                    catch (Exception x)
                    {
                        Trace.WriteLine(x);
                    }
                });
                return;
            }
            Control control = thread == ThreadOption.UserInterface ? UserInterfaceControl() : null;
            if (control != null && control.InvokeRequired)
            {
                control.Invoke(new Action<object[]>(Invoke), new object[] { arguments });
            }
            else
            {
                Invoke(arguments);
            }
        }

        private Control UserInterfaceControl()
        {
            foreach (Control control in new[] { Target as Control, UserInterface })
            {
                if (control != null && control.IsHandleCreated && !control.IsDisposed)
                {
                    return control;
                }
            }
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.IsHandleCreated && !form.IsDisposed)
                    {
                        return form;
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
            return null;
        }

        private void Invoke(object[] arguments)
        {
            try
            {
                method.Invoke(Target, arguments);
            }
            catch (TargetInvocationException x)
            {
                ExceptionDispatchInfo.Capture(x.InnerException).Throw();
            }
        }
    }
}
