/*
 * Sets up the nag screen. When the view is ready it asks the view to choose a random button, and
 * it exposes an injected NagDomain through Domain.
 */
using Bible.Core.CommonUI.CAB;
using CABDevExpress.Workspaces;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
namespace Bible.SmartParts.Controls.NagScreen
{
    public class NagPresenter : Presenter<INag>
    {
        NagDomain domain;
        public override void OnViewReady()
        {
            base.View.SetRandomButton();
        }

        [Dependency]
        public NagDomain Domain
        {
            get { return this.domain; }
            set { this.domain = value; }
        }
    }
}
