/*
 * Code-behind whose only job is to load this page's layout from its build-time-compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomersSortOptionsPage : ContentPageBase
    {
        public CustomersSortOptionsPage()
        {
            // Builds the XAML-defined UI, so named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
