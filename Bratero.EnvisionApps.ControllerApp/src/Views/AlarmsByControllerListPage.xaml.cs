/*
 * Code-behind for a page that hides the navigation bar and opens its tab view on the first tab.
 */
using System.Linq;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.EnvisionApps.Library.AppCore;
using Prism.Navigation;
using Telerik.XamarinForms.DataControls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsByControllerListPage : ContentPageBase
    {
        public AlarmsByControllerListPage()
        {
            // Must run first, because it sets the XAML field read below.
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            // With no tabs, FirstOrDefault yields null.
            activeAlarmsAndHistoryTabView.SelectedItem = activeAlarmsAndHistoryTabView.Items.FirstOrDefault();
        }
    }
}
