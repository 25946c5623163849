/*
 * Code-behind for a XAML-compiled Xamarin.Forms page; its constructor only loads the page's
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsFilterOptionsPage : ContentPageBase
    {
        public AlarmsFilterOptionsPage()
        {
            // Builds the XAML-declared controls; named elements are unset before this call.
            InitializeComponent();
        }
    }
}
