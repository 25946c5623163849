/*
 * Builds the visual for one list row: a ViewCell wrapping a grey grid with a single label bound to
 * FirstAndLastName, plus a tap gesture. Colours and the font are fetched through FindResource,
 * which searches parentValues in order before falling back to the application-wide resources.
 */
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Views {
	public partial class RecommendationPage : ContentPageBase {
		private sealed partial class ch {
			internal object LoadDataTemplate ()
			{
				var unEvenView = new ViewCell ();
				unEvenView.StyleId = "unEvenView";

				var grid = new Grid ();
				grid.BackgroundColor = (Color)FindResource ("GreyLight");
				grid.Padding = new Thickness (10, 10, 0, 0);
				grid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });

				var tapGestureRecognizer = new TapGestureRecognizer ();
				// The path goes through the cell's Parent, so the command comes from the list's
				// binding context, not the row item; it resolves only after the cell is attached.
				tapGestureRecognizer.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("Parent.BindingContext.OnOwnerSelectedCommand", source: unEvenView));
				// "." passes the row's own binding context, the tapped item, as the parameter.
				tapGestureRecognizer.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("."));
				grid.GestureRecognizers.Add (tapGestureRecognizer);

				var lblFirstLastName = new Label ();
				lblFirstLastName.StyleId = "lblFirstLastName";
				Grid.SetRow (lblFirstLastName, 0);
				lblFirstLastName.SetBinding (Label.TextProperty, new Binding ("FirstAndLastName"));
				lblFirstLastName.FontSize = 14;
				lblFirstLastName.TextColor = (Color)FindResource ("Grey2");
				lblFirstLastName.VerticalOptions = LayoutOptions.CenterAndExpand;
				lblFirstLastName.HorizontalOptions = LayoutOptions.FillAndExpand;
				lblFirstLastName.FontFamily = (string)FindResource ("SegoeUISemiboldFont");
				grid.Children.Add (lblFirstLastName);

				unEvenView.View = grid;
				return unEvenView;
			}

			private object FindResource (string key)
			{
				if (parentValues != null) {
					foreach (var parent in parentValues) {
						// The first match wins, so earlier entries override later ones and the
						// application dictionary.
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue (key, out var value)) {
							return value;
						}
					}
				}
				// The cast at each call site throws if the stored value is not the expected type.
				return global::Xamarin.Forms.Application.Current.Resources [key];
			}
		}

		private sealed partial class ci {
			internal object[] parentValues;
			internal RecommendationPage root;
		}
	}
}
