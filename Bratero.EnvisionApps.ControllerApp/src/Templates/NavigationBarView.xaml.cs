/*
 * Code-behind for a Xamarin.Forms ContentView whose layout is declared in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationBarView : ContentView
    {
        public NavigationBarView()
        {
            // Builds the XAML-declared content; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
