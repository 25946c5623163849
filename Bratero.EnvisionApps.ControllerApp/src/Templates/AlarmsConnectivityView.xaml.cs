/*
 * Backs a reusable content view whose XAML markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsConnectivityView : ContentView
    {
        public AlarmsConnectivityView()
        {
            // Builds the view's child elements from its XAML markup.
            InitializeComponent();
        }
    }
}
