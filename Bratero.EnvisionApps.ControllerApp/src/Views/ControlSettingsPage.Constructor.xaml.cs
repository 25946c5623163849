using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// The settings of one control loop (ControlSettingsPage.xaml); the schedule rows come from
    /// SetScheduleItemTemplates (ControlSettingsPage.xaml.cs).
    /// </summary>
    public partial class ControlSettingsPage : ContentPageBase
    {
        public ControlSettingsPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            SetScheduleItemTemplates();
        }
    }
}
