/*
 * Defines a view with one action that sets a random button.
 */
namespace Bible.SmartParts.Controls.NagScreen
{
    public interface INag
    {
        void SetRandomButton();
    }
}
