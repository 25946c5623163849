// Stand-in for Telerik UI for Xamarin: Telerik.XamarinForms.Input.RadButton (assembly Telerik.XamarinForms.Input).
// A Xamarin.Forms button; the apps use only the Button members (text, colours, BorderRadius, command).
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadButton : Button
    {
    }
}
