/*
 * Builds the sites page and, in code, a swipe row template whose two sync buttons run the list's
 * manual sync command for the row they belong to. CreateSyncSwipeTemplate places two buttons made
 * by CreateSyncButton. Each button takes its colours through GetResourceColor, so the page or
 * application resources must define every key it asks for.
 */
using Bratero.IndustrialApps.Edata.Entities.ViewModels;
using Bratero.IndustrialApps.Edata.ViewModels;
using Bratero.IndustrialApps.Edata.Helpers;
using static Bratero.IndustrialApps.Edata.Controls.CustomNavigationPage;
using Prism.Navigation;
using Telerik.XamarinForms.DataControls.ListView;
using Bratero.IndustrialApps.Edata.Messages;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views.Options;
using elp = CalculationForApps.Debugging.Log;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.IndustrialApps.Edata.Resources;

//Name: SitesPage.xaml.cs
//Purpose: Allows user to search and narrow down list of sites, synchronize sites

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SitesPage : ContentPage
    {

        public SitesPage()
        {
           
            // Must run before any member that uses lstSites, since the XAML-named fields are
            // assigned here and the sync button binding uses lstSites as its source.
            InitializeComponent();
        }

        // Row template with a sync action at the left and at the right edge.
        private View CreateSyncSwipeTemplate()
        {
            var content = new Grid();
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // The middle star column takes the width left after the two 80-unit columns; on a
            // 360-wide row that is 200.
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });

            // Without a Grid.SetColumn call this button stays in column 0, the left edge.
            content.Children.Add(CreateSyncButton());

            var rightButton = CreateSyncButton();
            Grid.SetColumn(rightButton, 2);
            content.Children.Add(rightButton);

            return content;
        }

        private Grid CreateSyncButton()
        {
            var button = new Grid { BackgroundColor = GetResourceColor("BlueDark") };

            var tap = new TapGestureRecognizer();
            // The command is read from the list's BindingContext rather than the row's, because
            // the row's BindingContext is the site item, which the next binding passes as the
            // command parameter.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ManualSyncCommand", source: lstSites));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            tap.Tapped += TapGestureRecognizer_Tapped;
            button.GestureRecognizers.Add(tap);

            button.Children.Add(new Label
            {
                Text = AppResources.txtSync,
                TextColor = GetResourceColor("White"),
                FontSize = 14,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center
            });

            return button;
        }

        private Color GetResourceColor(string key)
        {
            // Page resources are checked before application resources; if neither holds the key,
            // the application indexer throws KeyNotFoundException, and a value that is not a Color
            // makes the cast throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Color)value;
            return (Color)Application.Current.Resources[key];
        }

    }
}
