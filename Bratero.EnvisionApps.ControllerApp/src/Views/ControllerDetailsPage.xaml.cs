/*
 * Code-behind for the controller details page, whose XAML is compiled at build time and loaded by
 * the constructor.
 */
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControllerDetailsPage : ContentPageBase
    {
        public ControllerDetailsPage()
        {
            // Builds the controls declared in the XAML; named elements stay null until this call
            // runs.
            InitializeComponent();
        }
    }
}
