/*
 * Code-behind for the recommendations summary page, which loads its XAML layout and passes the
 * page's view model to the summary element.
 */
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecommendationsSummaryPage : ContentPageBase
    {
        public RecommendationsSummaryPage()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent, because that call creates the named
            // RecommendationSummary element.
            this.RecommendationSummary.BindingContext = this.ViewModel;

            this.MessageToken = nameof(RecommendationsSummaryPageViewModel);
        }
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
        }
    }
}
