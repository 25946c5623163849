using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// The password of the day for a controller. Its view model is
    /// ViewModels.PageViewModels.PasswordGeneratorPageViewModel, outside the Views.X ->
    /// ViewModels.XViewModel convention, so the app registers the pair for autowiring.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordGeneratorPage : ContentPageBase
    {
        public PasswordGeneratorPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
