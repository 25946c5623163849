/*
 * Code-behind for a XAML template that is compiled at build time and loaded in its constructor.
 */
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsByControllerListTemplate
    {
        public AlarmsByControllerListTemplate()
        {
            // Builds the elements declared in the XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
