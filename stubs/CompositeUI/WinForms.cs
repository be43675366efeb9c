// Stand-in for Microsoft's Composite UI Application Block (WinForms), written from the program's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Microsoft.Practices.CompositeUI.WinForms
{
    /// <summary>Shows its smart parts docked Fill one over another: the last shown or activated is on top.</summary>
    public class DeckWorkspace : Control, IWorkspace
    {
        private readonly List<Control> smartParts = new List<Control>();
        private Control active;

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public object ActiveSmartPart
        {
            get { return active; }
        }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return new ReadOnlyCollection<object>(smartParts.ConvertAll(c => (object)c)); }
        }

        public void Show(object smartPart)
        {
            Show(smartPart, null);
        }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            Control control = smartPart as Control;
            if (control == null)
            {
                throw new ArgumentException("A smart part must be a Control.", "smartPart");
            }
            if (!smartParts.Contains(control))
            {
                WorkItem.AddShown(this, control);
                smartParts.Add(control);
                control.Dock = DockStyle.Fill;
                Controls.Add(control);
            }
            Activate(control);
        }

        public void Activate(object smartPart)
        {
            Control control = Shown(smartPart);
            control.BringToFront();
            if (active != control)
            {
                active = control;
                if (SmartPartActivated != null)
                {
                    SmartPartActivated(this, new WorkspaceEventArgs(control));
                }
            }
        }

        /// <summary>Sends the smart part to the back; the one now on top becomes active.</summary>
        public void Hide(object smartPart)
        {
            Shown(smartPart).SendToBack();
            ActivateTop();
        }

        public void Close(object smartPart)
        {
            Control control = Shown(smartPart);
            WorkspaceCancelEventArgs e = new WorkspaceCancelEventArgs(control);
            if (SmartPartClosing != null)
            {
                SmartPartClosing(this, e);
            }
            if (e.Cancel)
            {
                return;
            }
            smartParts.Remove(control);
            Controls.Remove(control);
            if (active == control)
            {
                active = null;
                ActivateTop();
            }
        }

        private void ActivateTop()
        {
            foreach (Control control in Controls)
            {
                if (smartParts.Contains(control))
                {
                    Activate(control);
                    return;
                }
            }
        }

        private Control Shown(object smartPart)
        {
            Control control = smartPart as Control;
            if (control == null || !smartParts.Contains(control))
            {
                throw new ArgumentException("The smart part is not shown in this workspace.", "smartPart");
            }
            return control;
        }
    }

    /// <summary>
    /// A CAB application whose shell is a form: Run creates the root work item and the shell, then runs the shell.
    /// </summary>
    public abstract class FormShellApplication<TWorkItem, TShell>
        where TWorkItem : WorkItem, new()
        where TShell : Form
    {
        public TWorkItem RootWorkItem { get; private set; }

        public TShell Shell { get; private set; }

        public void Run()
        {
            Start();
            Application.Run(Shell);
        }

        /// <summary>
        /// Everything Run does before Application.Run: the root work item, registered as the WorkItem service;
        /// the program assembly's [Service] classes; the shell built by the root work item (its workspaces
        /// join RootWorkItem.Workspaces by control Name); then AfterShellCreated.
        /// </summary>
        public void Start()
        {
            RootWorkItem = new TWorkItem();
            Builder.BuildUp(RootWorkItem, RootWorkItem);
            RootWorkItem.Services.Add<WorkItem>(RootWorkItem);
            // Only the WorkItem service and the [Service] classes are added here. CAB's
            // application also adds its built-in services, such as the module loader, and loads
            // the modules named in its catalog; this stub does neither.
            AddServiceClasses(typeof(TShell).Assembly);
            if (GetType().Assembly != typeof(TShell).Assembly)
            {
                AddServiceClasses(GetType().Assembly);
            }
            Shell = RootWorkItem.Items.AddNew<TShell>();
            Subscription.UserInterface = Shell;
            AfterShellCreated();
        }

        protected virtual void AfterShellCreated()
        {
        }

        private void AddServiceClasses(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types;
            }
            foreach (Type type in types)
            {
                ServiceAttribute service = type == null || !type.IsClass || type.IsAbstract ? null : (ServiceAttribute)Attribute.GetCustomAttribute(type, typeof(ServiceAttribute), false);
                if (service == null)
                {
                    continue;
                }
                Type registerAs = service.RegisterAs ?? type;
                if (service.AddOnDemand)
                {
                    RootWorkItem.Services.AddOnDemand(type, registerAs);
                }
                else
                {
                    RootWorkItem.Services.AddNew(type, registerAs);
                }
            }
        }
    }
}
