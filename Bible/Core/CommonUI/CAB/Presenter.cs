using Microsoft.Practices.CompositeUI;

namespace Bible.Core.CommonUI.CAB
{
    /// <summary>
    /// The presenter of a view: the view sets itself here and calls OnViewReady when it is loaded
    /// </summary>
    public abstract class Presenter<TView>
    {
        private TView view;
        private WorkItem workItem;

        /// <summary>
        /// Filled by CompositeUI injection when the presenter is created through it. Otherwise it
        /// stays null until set.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        public TView View
        {
            get { return view; }
            set { view = value; }
        }

        public virtual void OnViewReady()
        {
        }
    }
}
