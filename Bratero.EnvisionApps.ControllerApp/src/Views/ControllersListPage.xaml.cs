using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// The controllers of a site's technology (ControllersListPage.xaml); the rows come from
    /// CreateControllersListItemTemplate (ControllersListPage.cs).
    /// </summary>
    public partial class ControllersListPage : ContentPageBase
    {
        public ControllersListPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            lstControllers.ItemTemplate = CreateControllersListItemTemplate();
        }
    }
}
