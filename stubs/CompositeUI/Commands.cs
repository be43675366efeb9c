// Stand-in for Microsoft's Composite UI Application Block (Commands), written from the program's calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace Microsoft.Practices.CompositeUI.Commands
{
    public enum CommandStatus
    {
        Enabled,
        Disabled,
        Unavailable
    }

    /// <summary>Makes the method (object sender, EventArgs e) a handler of the named command of its work item.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string commandName)
        {
            CommandName = commandName;
        }

        public string CommandName { get; private set; }
    }

    /// <summary>A work item's named command: invokers' events execute it, Execute calls its handlers.</summary>
    public class Command
    {
        private static readonly MethodInfo InvokedMethod = typeof(Command).GetMethod("OnInvoked", BindingFlags.NonPublic | BindingFlags.Instance);

        private readonly List<KeyValuePair<object, MethodInfo>> handlers = new List<KeyValuePair<object, MethodInfo>>();
        private readonly List<object> invokers = new List<object>();
        private CommandStatus status = CommandStatus.Enabled;

        internal Command(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>Enables or disables the invokers; only an Enabled command executes.</summary>
        public CommandStatus Status
        {
            get { return status; }
            set
            {
                status = value;
                foreach (object invoker in invokers)
                {
                    SetEnabled(invoker, value == CommandStatus.Enabled);
                }
            }
        }

        /// <summary>Makes the invoker's event (e.g. "Click", "ItemClick", "EditValueChanged") execute the command.</summary>
        public void AddInvoker(object invoker, string eventName)
        {
            EventInfo info = invoker.GetType().GetEvent(eventName);
            if (info == null)
            {
                throw new ArgumentException(invoker.GetType().FullName + " has no event " + eventName + ".", "eventName");
            }
            info.AddEventHandler(invoker, Delegate.CreateDelegate(info.EventHandlerType, this, InvokedMethod));
            invokers.Add(invoker);
            if (status != CommandStatus.Enabled)
            {
                SetEnabled(invoker, false);
            }
        }

        /// <summary>Calls every handler of the command.</summary>
        public void Execute()
        {
            if (status != CommandStatus.Enabled)
            {
                return;
            }
            foreach (KeyValuePair<object, MethodInfo> handler in handlers.ToArray())
            {
                try
                {
                    handler.Value.Invoke(handler.Key, new object[] { this, EventArgs.Empty });
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }

        internal void AddHandler(object target, MethodInfo method)
        {
            handlers.Add(new KeyValuePair<object, MethodInfo>(target, method));
        }

        internal void RemoveHandlers(object target)
        {
            handlers.RemoveAll(h => ReferenceEquals(h.Key, target));
        }

        /// <summary>
        /// Unavailable only disables invokers here, the same as Disabled. In CAB, the command
        /// adapters also hide an invoker whose command is Unavailable.
        /// </summary>
        private static void SetEnabled(object invoker, bool enabled)
        {
            Control control = invoker as Control;
            if (control != null)
            {
                control.Enabled = enabled;
                return;
            }
            PropertyInfo property = invoker.GetType().GetProperty("Enabled", BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.PropertyType == typeof(bool) && property.CanWrite)
            {
                property.SetValue(invoker, enabled, null);
            }
        }

        private void OnInvoked(object sender, object e)
        {
            Execute();
        }
    }

    /// <summary>A work item's commands by name; asking for a name creates its command.</summary>
    public class CommandCollection
    {
        private readonly Dictionary<string, Command> commands = new Dictionary<string, Command>();

        public Command this[string name]
        {
            get
            {
                Command command;
                if (!commands.TryGetValue(name, out command))
                {
                    command = new Command(name);
                    commands.Add(name, command);
                }
                return command;
            }
        }

        internal void RemoveHandlers(object target)
        {
            foreach (Command command in commands.Values)
            {
                command.RemoveHandlers(target);
            }
        }
    }
}
