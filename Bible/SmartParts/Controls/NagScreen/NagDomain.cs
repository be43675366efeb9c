namespace Bible.SmartParts.Controls.NagScreen
{
    /// <summary>
    /// The nag screen's domain, injected into NagPresenter. Whether the screen shows at all is Config.ShouldShowNAGScreen
    /// (the switch, and Registration.HasBoughtTheCD); the offer is the view's own text, so the presenter asks nothing of it
    /// </summary>
    public class NagDomain
    {
    }
}
