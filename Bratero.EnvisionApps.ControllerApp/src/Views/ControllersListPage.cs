/*
 * Builds the row template for the controllers list, binding each row to the page's own context as
 * well as its item.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.Templates;

namespace Bratero.EnvisionApps.ControllerApp.Views {
	[global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class ControllersListPage : ContentPageBase {

		private DataTemplate CreateControllersListItemTemplate() {
			return new DataTemplate(() => {
				var itemTemplate = new ControllersListItemTemplate();
				// A row's BindingContext is its item, so ParentContextProperty tracks
				// ControllersListContentPage's BindingContext and updates when it changes.
				itemTemplate.SetBinding(ControllersListItemTemplate.ParentContextProperty,
					new Binding("BindingContext", source: ControllersListContentPage));
				return itemTemplate;
			});
		}
	}
}
