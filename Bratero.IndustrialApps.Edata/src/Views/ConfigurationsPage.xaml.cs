/*
 * Builds, in code, the row shown for each item of a configurations list: a three-column grid with
 * a pending-submissions marker, the item's name and an arrow. Each cell binds its data to
 * properties of the list item, while every tap command is bound through the page's BindingContext,
 * so it reaches the page's view model with the item itself as parameter. Theme-dependent colours
 * come from FindResource, which looks in the page's resources before the application's.
 */
using Prism.Events;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationsPage : ContentPage
    {
		static int _numInstances = 0;
		static object padlock = new object();
        public ConfigurationsPage()
        {
        }

        // Row layout of the configurations list
        private Grid CreateConfigurationTemplate()
        {
            var row = new Grid();
            row.SetOnAppTheme(VisualElement.BackgroundColorProperty, FindResource("LMercuryE2E2E2"), FindResource("DShuttleGray"));
            row.Padding = new Thickness(0, 10, 0, 10);
            // Star widths 0.10, 0.75 and 0.15 add up to 1, and the row has no horizontal padding,
            // so a 400-unit-wide row gives columns of 40, 300 and 60.
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.10, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.75, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.15, GridUnitType.Star) });

            // Pending submissions marker
            var pendingGrid = new Grid();
            Grid.SetColumn(pendingGrid, 0);
            pendingGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
            var deleteTap = new TapGestureRecognizer();
            // The row's own BindingContext is the list item, so the command is reached through the
            // page as source; the "." binding on the next line passes that item as the parameter.
            deleteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeletePendingSubmissionCommand", source: this));
            deleteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            // The recognizer is attached to the containing grid rather than to the label, so taps
            // anywhere in that cell's bounds are caught.
            pendingGrid.GestureRecognizers.Add(deleteTap);

            var pendingLabel = new Label();
            pendingLabel.AutomationId = "lblConfigPendingSubmissions";
            pendingLabel.FontSize = 16;
            pendingLabel.Text = "(i)";
            // The marker is shown only while the item's HasPendingSubmissions is true.
            pendingLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasPendingSubmissions"));
            pendingLabel.TextColor = Color.Red;
            pendingLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            pendingLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            pendingGrid.Children.Add(pendingLabel);
            row.Children.Add(pendingGrid);

            // Configuration name
            var nameGrid = new Grid();
            Grid.SetColumn(nameGrid, 1);
            nameGrid.HorizontalOptions = LayoutOptions.FillAndExpand;

            var nameLabel = new Label();
            nameLabel.AutomationId = "lblConfigurationsName";
            nameLabel.FontSize = 16;
            nameLabel.SetBinding(Label.TextProperty, new Binding("SubConfigName"));
            // The text colour is the reverse of the row background in each theme, which keeps the
            // name readable in both light and dark mode.
            nameLabel.SetOnAppTheme(Label.TextColorProperty, FindResource("DShuttleGray"), FindResource("LWhite"));
            nameLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            nameLabel.HorizontalOptions = LayoutOptions.Start;
            // This tap sits on the label alone, so only the text area responds. The arrow cell
            // below sends the same command and parameter from its whole grid.
            var nameTap = new TapGestureRecognizer();
            nameTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectedConfigurationCommand", source: this));
            nameTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            nameLabel.GestureRecognizers.Add(nameTap);
            nameGrid.Children.Add(nameLabel);
            row.Children.Add(nameGrid);

            // Arrow
            var arrowGrid = new Grid();
            Grid.SetColumn(arrowGrid, 2);
            var arrowTap = new TapGestureRecognizer();
            arrowTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectedConfigurationCommand", source: this));
            arrowTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            arrowGrid.GestureRecognizers.Add(arrowTap);

            var arrow = new Path();
            arrow.SetOnAppTheme(Shape.FillProperty, FindResource("BlueDark"), FindResource("DMercury"));
            // Uniform stretch scales the path data to fit the 22 by 22 request and keeps its
            // aspect ratio. The right margin keeps the arrow off the row's edge.
            arrow.Aspect = Stretch.Uniform;
            arrow.Margin = new Thickness(0, 0, 14, 0);
            arrow.VerticalOptions = LayoutOptions.CenterAndExpand;
            arrow.HeightRequest = 22;
            arrow.WidthRequest = 22;
            // The geometry string is parsed with the invariant culture, so its decimal points read
            // the same whatever the device's culture.
            arrow.Data = (Geometry)new PathGeometryConverter().ConvertFromInvariantString("M 106.601 490 412.15 245.004 106.601 0 77.85 35.856 338.702 245.004 77.85 454.159 Z");
            arrowGrid.Children.Add(arrow);
            row.Children.Add(arrowGrid);

            return row;
        }

        /// <summary>
        /// Page-level resources are checked first and so take precedence over application-level
        /// entries with the same key. Returns null when the key is found in neither.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
