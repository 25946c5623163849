/*
 * Builds a data template for option items: a grid holding a centered label bound to OptionName,
 * whose background and text colors follow the light or dark app theme. Color values are looked up
 * first in the page's resources, then in the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Bratero.IndustrialApps.Edata.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SamplesEntryPage : ContentPage
	{
		private DataTemplate CreateOptionTemplate()
		{
			// The factory runs once for each item the template renders.
			return new DataTemplate(() =>
			{
				var grid = new Grid();
				grid.SetOnAppTheme(VisualElement.BackgroundColorProperty, FindResource("LWhite"), FindResource("DMineShaft"));

				var label = new Label
				{
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center
				};
				label.SetOnAppTheme(VisualElement.BackgroundColorProperty, FindResource("LWhite"), FindResource("DMineShaft"));
				label.SetBinding(Label.TextProperty, new Binding("OptionName"));
				label.SetOnAppTheme(Label.TextColorProperty, FindResource("LShuttleGray"), FindResource("DMercury"));

				grid.Children.Add(label);
				return grid;
			});
		}

		private object FindResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return value;
			}

			// Only reached when the page lacks the key, so page entries override application ones.
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}

			// Null when neither dictionary has the key.
			return null;
		}
	}
}
