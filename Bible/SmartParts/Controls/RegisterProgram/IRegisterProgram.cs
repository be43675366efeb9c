namespace Bible.SmartParts.Controls.RegisterProgram
{
    /// <summary>
    /// The registration view: it does its work itself (the email check, the sign-up form, the registration service),
    /// so its presenter asks nothing of it
    /// </summary>
    public interface IRegisterProgram
    {
    }
}
