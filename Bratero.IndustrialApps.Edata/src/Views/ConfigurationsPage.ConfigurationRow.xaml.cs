/*
 * Builds, in code, the view for one row of the configurations list: a three-column grid holding a
 * pending-submissions marker, the configuration name and a 22x22 path icon. Each cell's data
 * bindings resolve against the row's item, while the tap commands are read from the page's own
 * BindingContext and receive that item as their parameter. Colors are looked up through
 * GetResourceColor and switch between the light and dark app themes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationsPage : ContentPage
    {
        public ConfigurationsPage()
        {
            // Any resources declared in the page's XAML are loaded here, and GetResourceColor
            // searches them before the application's.
            InitializeComponent();
        }

        /// <summary>
        /// Every call returns a new row, and nothing in it sets a BindingContext, so the relative
        /// paths and "." below resolve to whatever item the row inherits.
        /// </summary>
        private View CreateConfigurationItem()
        {
            var rowGrid = new Grid
            {
                Padding = new Thickness(0, 10, 0, 10)
            };
            rowGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetResourceColor("LWhite"), GetResourceColor("DBlack232323"));
            // The star weights sum to 1, so on a 400-unit-wide row the columns get 40, 300 and 60
            // units; the padding is vertical only and takes no width.
            rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.10, GridUnitType.Star) });
            rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.75, GridUnitType.Star) });
            rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.15, GridUnitType.Star) });

            var pendingGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(pendingGrid, 0);
            var pendingTap = new TapGestureRecognizer();
            // With source: this, the command is found on the page's view model rather than on the
            // row item, and the "." parameter passes that item in.
            pendingTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeletePendingSubmissionCommand", source: this));
            pendingTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            pendingGrid.GestureRecognizers.Add(pendingTap);

            var pendingLabel = new Label
            {
                AutomationId = "lblConfigPendingSubmissions",
                FontSize = 16,
                Text = "(i)",
                TextColor = Color.Red,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            // The marker text shows only while the item's HasPendingSubmissions is true.
            pendingLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasPendingSubmissions"));
            pendingGrid.Children.Add(pendingLabel);
            rowGrid.Children.Add(pendingGrid);

            var nameLabel = new Label
            {
                AutomationId = "lblConfigurationsName",
                FontSize = 16,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(nameLabel, 1);
            nameLabel.SetBinding(Label.TextProperty, new Binding("SubConfigName"));
            nameLabel.SetAppThemeColor(Label.TextColorProperty, GetResourceColor("DShuttleGray"), GetResourceColor("LWhite"));
            var nameTap = new TapGestureRecognizer();
            // The name cell and the icon cell bind the same command and parameter, so a tap on
            // either selects the configuration.
            nameTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectedConfigurationCommand", source: this));
            nameTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            nameLabel.GestureRecognizers.Add(nameTap);
            rowGrid.Children.Add(nameLabel);

            var arrowGrid = new Grid();
            Grid.SetColumn(arrowGrid, 2);
            var arrowTap = new TapGestureRecognizer();
            arrowTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectedConfigurationCommand", source: this));
            arrowTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            arrowGrid.GestureRecognizers.Add(arrowTap);

            // Stretch.Uniform scales the parsed geometry to fit the 22x22 request while keeping
            // its aspect ratio.
            var arrowPath = new Path
            {
                Aspect = Stretch.Uniform,
                Margin = new Thickness(0, 0, 14, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = 22,
                WidthRequest = 22,
                Data = (Geometry)new PathGeometryConverter().ConvertFromInvariantString("M 106.601 490 412.15 245.004 106.601 0 77.85 35.856 338.702 245.004 77.85 454.159 Z")
            };
            arrowPath.SetOnAppTheme<Brush>(Shape.FillProperty, new SolidColorBrush(GetResourceColor("BlueDark")), new SolidColorBrush(GetResourceColor("DMercury")));
            arrowGrid.Children.Add(arrowPath);
            rowGrid.Children.Add(arrowGrid);

            return rowGrid;
        }

        /// <summary>
        /// Page resources win over application resources; a key missing from both makes the indexer
        /// throw, and a non-Color value makes the cast throw.
        /// </summary>
        private Color GetResourceColor(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Color)value;
            return (Color)Application.Current.Resources[key];
        }
    }
}
