namespace Bratero.EnvisionApps.ControllerApp.Views
{
    // The view models navigate to these pages by their type name (nameof). Their views (XAML)
    // and the code-behind that needs them join the build with the page UIs; these declarations
    // are the parts that the page pieces share, so that the names exist until then.
    public partial class ControllersListPage : ContentPageBase
    {
    }

    public partial class ControlSettingsPage : ContentPageBase
    {
    }

    public partial class ManualControlPage : ContentPageBase
    {
    }

    public partial class RecommendationsSummaryPage : ContentPageBase
    {
    }
}
