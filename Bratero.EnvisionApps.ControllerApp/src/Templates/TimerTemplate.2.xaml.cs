/*
 * Code-behind for a compiled-XAML ContentView whose constructor only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimerTemplate : ContentView
    {
        public TimerTemplate()
        {
            // Builds the elements declared in the paired XAML.
            InitializeComponent();
        }
    }
}
