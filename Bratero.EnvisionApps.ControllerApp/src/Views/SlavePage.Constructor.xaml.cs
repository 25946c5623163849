using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// The slaves (product / output) of a control loop (SlavePage.xaml); the rows come from
    /// CreateSlaveItemTemplate (SlavePage.xaml.cs).
    /// </summary>
    public partial class SlavePage : ContentPageBase
    {
        public SlavePage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            lstSlaveDetails.ItemTemplate = CreateSlaveItemTemplate();
        }
    }
}
