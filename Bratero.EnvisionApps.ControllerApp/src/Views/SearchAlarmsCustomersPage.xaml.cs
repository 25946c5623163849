/*
 * Code-behind for a Xamarin.Forms page with compiled XAML; the constructor only loads that markup.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchAlarmsCustomersPage : ContentPageBase
    {
        public SearchAlarmsCustomersPage()
        {
            // Builds the page from its XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
