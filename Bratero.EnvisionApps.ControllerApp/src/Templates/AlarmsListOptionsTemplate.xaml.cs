/*
 * Code-behind for a XAML-compiled content view; its only logic loads the markup-defined layout on
 * construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsListOptionsTemplate : ContentView
    {
        public AlarmsListOptionsTemplate()
        {
            // Builds the controls declared in the paired XAML; without this call the view stays
            // empty.
            InitializeComponent();
        }
    }
}
