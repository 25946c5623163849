/*
 * Connects the alarm action controls on the alarm details page to AlarmDetailsPageViewModel
 * properties and to resource strings looked up by key. Every binding is a path that is resolved
 * against each control's binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.ViewModels;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmDetailsPage : ContentPageBase
    {
        private static void SetAlarmActionBindings(
            BindableObject acknowledgeOption,
            BindableProperty acknowledgedProperty,
            Label acknowledgeLabel,
            View addRecommendationOption,
            Label actionLogLabel,
            View maintenanceModeOption,
            Label maintenanceModeLabel)
        {
            // The caller chooses which bindable property receives IsAcknowledged, so this works
            // for any option control type.
            acknowledgeOption.SetBinding(acknowledgedProperty, nameof(AlarmDetailsPageViewModel.IsAcknowledged));
            // The indexer path looks up the txtAcknowledge key through a Resources indexer on the
            // binding source, not through a fixed string.
            acknowledgeLabel.SetBinding(Label.TextProperty, "Resources[txtAcknowledge]");
            acknowledgeLabel.SetBinding(Label.TextColorProperty, nameof(AlarmDetailsPageViewModel.AcknowledgeTextColor));

            addRecommendationOption.SetBinding(VisualElement.IsVisibleProperty, nameof(AlarmDetailsPageViewModel.IsAddRecommendationOptionVisible));

            actionLogLabel.SetBinding(Label.TextProperty, "Resources[txtActionLog]");

            // The maintenance mode option is shown or hidden by the ShowHideMaintenanceMode value.
            maintenanceModeOption.SetBinding(VisualElement.IsVisibleProperty, nameof(AlarmDetailsPageViewModel.ShowHideMaintenanceMode));
            maintenanceModeLabel.SetBinding(Label.TextProperty, "Resources[txtPutIntoMaintenanceMode]");
        }
    }
}
