/*
 * Subclass of RadButton that adds only an empty constructor.
 */
using Telerik.XamarinForms.Input;

namespace Bratero.EnvisionApps.ControllerApp.CustomRenderer
{
    public class DisabledRadButton : RadButton
    {
        public DisabledRadButton()
        {
        }
    }
}
