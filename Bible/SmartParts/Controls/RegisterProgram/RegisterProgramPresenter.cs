/*
 * Presenter for the registration view; its view-ready hook does nothing.
 */
using Bible.Core.CommonUI.CAB;

namespace Bible.SmartParts.Controls.RegisterProgram
{
    public class RegisterProgramPresenter : Presenter<IRegisterProgram>
    {
        public override void OnViewReady()
        {

        }
    }
}
