using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// A recommendation of a site: add one, or view and edit it with its actions taken
    /// (RecommendationPage.View.xaml, RecommendationPageViewModel).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecommendationPage : ContentPageBase
    {
        public RecommendationPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
