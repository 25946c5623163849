/*
 * Builds the sites page's visual tree in code: InitializeComponent turns on Prism view model
 * autowiring, then fills four grid rows (header, filter, list, version) under a busy overlay,
 * binding each control by property path to the view model. Search edits and favourites toggles
 * both run the view model's filter command.
 */
using Bratero.IndustrialApps.Edata.Resources;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// The code-built tree of the sites page (no XAML of it exists in either version): a header
    /// with the welcome text and the page commands, the site search and favourites filter, the site
    /// list (rows from the loader SiteRowTemplate, SitesPage.SiteRow; a swipe shows the manual sync button), the
    /// version line and the loading overlay.
    /// </summary>
    public partial class SitesPage : ContentPage
    {
        private SitesPage SitesListPage;
        private RadListView lstSites;

        private sealed partial class SiteRowTemplate
        {
            /// <summary>
            /// Filled only after the row DataTemplate exists: the template, the list, the main grid
            /// and this page, in that order.
            /// </summary>
            internal object[] parentValues;
            internal SitesPage root;
        }

        private void InitializeComponent()
        {
            SitesListPage = this;
            Prism.Mvvm.ViewModelLocator.SetAutowireViewModel(this, true);
            this.SetBinding(TitleProperty, "Title");
            this.SetAppThemeColor(BackgroundColorProperty, ResourceColor("LWhite"), ResourceColor("DBlack232323"));

            var mainGrid = new Grid { RowSpacing = 0 };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Header: welcome text and the page commands.
            var header = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(14, 8) };
            header.SetAppThemeColor(BackgroundColorProperty, ResourceColor("BlueDark"), ResourceColor("DMineShaft"));
            var welcome = new Label { TextColor = Color.White, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.StartAndExpand };
            welcome.SetBinding(Label.TextProperty, "WelcomeMessage");
            header.Children.Add(welcome);
            var pending = CommandButton(AppResources.txtPendingSyncActions, "PendingActionsCommand", "btnPendingActions");
            header.Children.Add(pending);
            header.Children.Add(CommandButton(AppResources.txtFacilitiesScreen_FeedbackTitle, "FeedbackCommand", "btnFeedback"));
            header.Children.Add(CommandButton(AppResources.txtFacilitiesScreen_LogoutTitle, "LogoutCommand", "btnLogout"));
            mainGrid.Children.Add(header);

            // Search and favourites filter.
            var filterGrid = new Grid { Padding = new Thickness(14, 4) };
            filterGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            filterGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            var search = new Entry { AutomationId = "txtSearchSite", Placeholder = AppResources.txtSearchSites };
            search.SetBinding(Entry.TextProperty, "SearchSiteText", BindingMode.TwoWay);
            search.SetBinding(Entry.ReturnCommandProperty, "FilterSitesCommand");
            search.TextChanged += (sender, e) => (BindingContext as ViewModel.PageViewModels.SitesPageViewModel)?.FilterSitesCommand.Execute();
            filterGrid.Children.Add(search);
            var favourites = new Switch { AutomationId = "swFavorites" };
            favourites.SetBinding(Switch.IsToggledProperty, "IsSitesFavoritesToggled", BindingMode.TwoWay);
            favourites.SetBinding(IsVisibleProperty, "ShowHideFavoritesToggle");
            favourites.Toggled += (sender, e) => (BindingContext as ViewModel.PageViewModels.SitesPageViewModel)?.FilterSitesCommand.Execute();
            Grid.SetColumn(favourites, 1);
            filterGrid.Children.Add(favourites);
            Grid.SetRow(filterGrid, 1);
            mainGrid.Children.Add(filterGrid);

            // The site list.
            lstSites = new RadListView { StyleId = "lstSites", IsItemSwipeEnabled = true, SwipeOffset = new Thickness(0, 0, 100, 0) };
            var siteLoader = new SiteRowTemplate { root = this };
            var siteTemplate = new DataTemplate(siteLoader.LoadDataTemplate);
            siteLoader.parentValues = new object[] { siteTemplate, lstSites, mainGrid, this };
            lstSites.ItemTemplate = siteTemplate;
            lstSites.ItemSwipeContentTemplate = new DataTemplate(() =>
            {
                var sync = new Button { AutomationId = "btnManualSync", Text = AppResources.txtSync, HorizontalOptions = LayoutOptions.End, WidthRequest = 100 };
                sync.SetBinding(Button.CommandProperty, new Binding("BindingContext.ManualSyncCommand", source: this));
                sync.SetBinding(Button.CommandParameterProperty, ".");
                return sync;
            });
            lstSites.SetBinding(RadListView.ItemsSourceProperty, "MySites");
            lstSites.SetBinding(RadListView.FilterDescriptorsProperty, "FilterDescriptors");
            var tapOutside = new TapGestureRecognizer();
            tapOutside.Tapped += TapGestureRecognizer_Tapped;
            mainGrid.GestureRecognizers.Add(tapOutside);
            Grid.SetRow(lstSites, 2);
            mainGrid.Children.Add(lstSites);

            // Version line; taps on it show or hide the logs tab.
            var version = new Label { AutomationId = "lblVersion", FontSize = 12, HorizontalOptions = LayoutOptions.Center, Margin = new Thickness(0, 4) };
            version.SetBinding(Label.TextProperty, "Version");
            var versionTap = new TapGestureRecognizer();
            versionTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowHideLogsTabCommand");
            version.GestureRecognizers.Add(versionTap);
            Grid.SetRow(version, 3);
            mainGrid.Children.Add(version);

            var rootGrid = new Grid();
            rootGrid.Children.Add(mainGrid);
            var busy = new RadBusyIndicator { IsBusy = true, AnimationContentColor = ResourceColor("BlueDark") };
            busy.SetBinding(IsVisibleProperty, "IsLoading");
            rootGrid.Children.Add(busy);
            Content = rootGrid;
        }

        private static Button CommandButton(string text, string commandPath, string automationId)
        {
            var button = new Button { Text = text, AutomationId = automationId, TextColor = Color.White, BackgroundColor = Color.Transparent, FontSize = 12 };
            button.SetBinding(Button.CommandProperty, commandPath);
            return button;
        }

        private static Color ResourceColor(string key)
        {
            // Gives Color.Default when there is no running Application, the key is missing, or the
            // resource is not a Color.
            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out object value) && value is Color color ? color : Color.Default;
        }
    }
}
