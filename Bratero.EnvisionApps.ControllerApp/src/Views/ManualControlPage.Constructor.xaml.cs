using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// The manual control of a controller's relays and outputs (ManualControlPage.xaml); the rows
    /// come from CreateManualControlItemTemplate (ManualControlPage.xaml.cs).
    /// </summary>
    public partial class ManualControlPage : ContentPageBase
    {
        public ManualControlPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            lstManualControl.ItemTemplate = CreateManualControlItemTemplate();
        }
    }
}
