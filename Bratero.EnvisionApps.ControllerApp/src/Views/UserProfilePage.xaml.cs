/*
 * Builds the user profile page, hiding its navigation bar and preselecting the first notifications
 * tab once InitializeComponent has created the controls declared in XAML.
 */
using Prism.Navigation;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using View = Xamarin.Forms.View;

namespace Bratero.EnvisionApps.ControllerApp.Views
{

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class UserProfilePage : ContentPageBase
    {
        public UserProfilePage()
        {
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
			// Needs at least one tab item declared in XAML, because index 0 throws on an empty
			// list.
			userNotificationsTabView.SelectedItem = userNotificationsTabView.Items[0];
			lstReleaseNotes.ItemTemplate = CreateTextItemTemplate();
        }       
    }
}
