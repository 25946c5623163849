/*
 * Builds the alarm manual relay control page with the navigation bar hidden, and keeps its relay
 * list from holding a selected item after each tap.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmManualRelayControlPage : ContentPageBase
    {
        public AlarmManualRelayControlPage()
        {
            // This must run first, because it creates lstAlarmManualRelay from the XAML before the
            // selection handler below is attached to it.
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            lstAlarmManualRelay.ItemSelected += (sender, e) =>
            {
                // To disble selection state of the listview items
                lstAlarmManualRelay.SelectedItem = null;
            };

        }
    }
}
