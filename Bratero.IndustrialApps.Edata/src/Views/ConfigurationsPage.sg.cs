/*
 * Builds the configurations page in code. InitializeComponent fills the page's resources first,
 * because later GetResource lookups read them, then nests grids for a header with a back tap, a
 * scrollable sub-configurations list, a pending-submissions bar and a loading overlay. Bindings
 * such as SubConfigurations, IsVisibleSubConfigurations and IsLoading resolve against the page's
 * BindingContext. AlternateColorDataTemplateSelector picks between an even and an uneven template;
 * both call CreateConfigurationItem, and the uneven one adds a themed background.
 */
using System.Collections.Generic;
using Bratero.IndustrialApps.Edata.Converters;
using Bratero.IndustrialApps.Edata.Resources;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// The code-built tree of the configurations page, joined from the page's other version (026),
    /// with the row loaders it names. Rows are CreateConfigurationItem (ConfigurationsPage.ConfigurationRow).
    /// </summary>
    public partial class ConfigurationsPage : ContentPage
    {
        /// <summary>
        /// Each is assigned in InitializeComponent, and StyleId defaults to the field's name where
        /// unset; Configurationexpander holds the select label.
        /// </summary>
        private ConfigurationsPage ConfigurationsPageName;
        private AbsoluteLayout loadingOverlay;
        private Grid ProcessingView;
        private Label Configurationexpander;
        private Label lblNoConfigurations;

        private sealed class EvenConfigItemTemplateLoader
        {
            internal object[] parentValues;
            internal ConfigurationsPage root;

            internal object LoadDataTemplate() => root.CreateConfigurationItem();
        }

        private sealed class UnevenConfigItemTemplateLoader
        {
            internal object[] parentValues;
            internal ConfigurationsPage root;

            internal object LoadDataTemplate()
            {
                View row = root.CreateConfigurationItem();
                // The row is the same as the even template's, plus a light or dark background
                // chosen by app theme.
                row.SetAppThemeColor(VisualElement.BackgroundColorProperty, root.GetResource<Color>("LMercuryE2E2E2"), root.GetResource<Color>("DShuttleGray"));
                return row;
            }
        }

        /// <summary>
        /// Page resources are checked before application resources; a missing key throws
        /// KeyNotFoundException, and a value of another type fails the cast with
        /// InvalidCastException.
        /// </summary>
        private T GetResource<T>(string key)
        {
            if (Resources.TryGetValue(key, out var value))
            {
                return (T)value;
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return (T)value;
            }

            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }

        private void SetThemeColor(BindableObject target, BindableProperty property, string lightKey, string darkKey)
        {
            target.SetAppThemeColor(property, GetResource<Color>(lightKey), GetResource<Color>(darkKey));
        }

        private void InitializeComponent()
        {
            var pageResources = new ResourceDictionary();
            Resources = pageResources;

            var evenConfigItemTemplateLoader = new EvenConfigItemTemplateLoader { root = this };
            var evenConfigItemTemplate = new DataTemplate(evenConfigItemTemplateLoader.LoadDataTemplate);
            evenConfigItemTemplateLoader.parentValues = new object[] { evenConfigItemTemplate, pageResources, this };
            pageResources.Add("EvenConfigItemTemplate", evenConfigItemTemplate);

            var unevenConfigItemTemplateLoader = new UnevenConfigItemTemplateLoader { root = this };
            var unevenConfigItemTemplate = new DataTemplate(unevenConfigItemTemplateLoader.LoadDataTemplate);
            unevenConfigItemTemplateLoader.parentValues = new object[] { unevenConfigItemTemplate, pageResources, this };
            pageResources.Add("UnevenConfigItemTemplate", unevenConfigItemTemplate);

            pageResources.Add("caNegateBooleanConverter", new NegateBooleanConverter());

            var alternateColorDataTemplateSelector = new AlternateColorDataTemplateSelector
            {
                EvenTemplate = GetResource<DataTemplate>("EvenConfigItemTemplate"),
                UnevenTemplate = GetResource<DataTemplate>("UnevenConfigItemTemplate")
            };
            pageResources.Add("alternateColorDataTemplateSelector", alternateColorDataTemplateSelector);

            ConfigurationsPageName = this;
            StyleId ??= "ConfigurationsPageName";
            this.SetBinding(TitleProperty, "Title");
            SetThemeColor(this, BackgroundColorProperty, "LWhite", "DBlack232323");

            var rootGrid = new Grid();

            // Main content
            var mainGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0
            };
            AbsoluteLayout.SetLayoutBounds(mainGrid, new Rectangle(0d, 0d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(mainGrid, AbsoluteLayoutFlags.All);
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Header
            var headerGrid = new Grid
            {
                ColumnSpacing = 10d,
                HeightRequest = 40d,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(headerGrid, 0);
            SetThemeColor(headerGrid, BackgroundColorProperty, "BlueDark", "DMineShaft");
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var backGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            var backTapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            backTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "GoBackCommand");
            backGrid.GestureRecognizers.Add(backTapGesture);

            var backImage = new Image
            {
                Margin = new Thickness(16d, 0d, 0d, 0d),
                AutomationId = "imgBack",
                HorizontalOptions = LayoutOptions.Start,
                Source = GetResource<string>("imgLBack"),
                VerticalOptions = LayoutOptions.Center
            };
            backGrid.Children.Add(backImage);
            headerGrid.Children.Add(backGrid);

            var headerTitleLabel = new Label
            {
                Margin = new Thickness(0d, 0d, 14d, 0d),
                AutomationId = "lblHeaderTitle",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 1,
                Style = GetResource<Style>("labelHeaderStyle"),
                TextColor = GetResource<Color>("White"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(headerTitleLabel, 0);
            Grid.SetColumn(headerTitleLabel, 1);
            Grid.SetColumnSpan(headerTitleLabel, 2);
            headerTitleLabel.SetBinding(Label.TextProperty, "SelectedSiteTitle");
            headerGrid.Children.Add(headerTitleLabel);
            mainGrid.Children.Add(headerGrid);

            // Configurations
            var configurationsGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(configurationsGrid, 1);
            SetThemeColor(configurationsGrid, BackgroundColorProperty, "BlueDark", "DMineShaft");
            configurationsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            configurationsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var configurationsLabel = new Label
            {
                Margin = new Thickness(0d, 5d, 0d, 5d),
                AutomationId = "lblConfigurations",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Style = GetResource<Style>("labelHeaderStyle"),
                Text = AppResources.txtConfigurationsScreen_Title_SelectText,
                TextColor = GetResource<Color>("LWhite"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(configurationsLabel, 0);
            configurationsLabel.StyleId ??= "Configurationexpander";
            Configurationexpander = configurationsLabel;
            configurationsGrid.Children.Add(configurationsLabel);

            var listBackgroundGrid = new Grid
            {
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(listBackgroundGrid, 1);
            SetThemeColor(listBackgroundGrid, BackgroundColorProperty, "LWhite", "DSilverSand");

            var scrollView = new ScrollView();

            var scrollContentGrid = new Grid
            {
                ColumnSpacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            scrollContentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            scrollContentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var separator = new BoxView
            {
                HeightRequest = 1.5,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(separator, 0);
            SetThemeColor(separator, BackgroundColorProperty, "LWhite", "DSilverSand");
            separator.SetBinding(IsVisibleProperty, "IsVisibleSubConfigurations");
            scrollContentGrid.Children.Add(separator);

            var subConfigurationsHost = new Grid();
            Grid.SetRow(subConfigurationsHost, 1);

            var noConfigurationsGrid = new Grid
            {
                Margin = new Thickness(20d),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            noConfigurationsGrid.SetBinding(IsVisibleProperty,
                new Binding("IsVisibleSubConfigurations", converter: GetResource<IValueConverter>("caNegateBooleanConverter")));

            var noConfigurationsLabel = new Label
            {
                FontSize = 16d,
                Text = AppResources.txtNoSubconfigurations
            };
            SetThemeColor(noConfigurationsLabel, Label.TextColorProperty, "LShuttleGray", "LWhite");
            noConfigurationsLabel.StyleId ??= "lblNoConfigurations";
            lblNoConfigurations = noConfigurationsLabel;
            noConfigurationsGrid.Children.Add(noConfigurationsLabel);
            subConfigurationsHost.Children.Add(noConfigurationsGrid);

            var subConfigurationsGrid = new Grid();
            subConfigurationsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(49d) });
            subConfigurationsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var subConfigurationsHeaderGrid = new Grid
            {
                Margin = new Thickness(0d, 0d, 0d, -5d)
            };
            Grid.SetRow(subConfigurationsHeaderGrid, 0);
            SetThemeColor(subConfigurationsHeaderGrid, BackgroundColorProperty, "DNavyBlue", "LMercury");

            var subConfigurationsLabel = new Label
            {
                Margin = new Thickness(10d, 0d, 0d, 0d),
                FontAttributes = FontAttributes.Bold,
                FontSize = 16d,
                HeightRequest = 21d,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = AppResources.txtSubConfigurations,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            SetThemeColor(subConfigurationsLabel, Label.TextColorProperty, "BlueDark", "DMercury");
            subConfigurationsHeaderGrid.Children.Add(subConfigurationsLabel);
            subConfigurationsGrid.Children.Add(subConfigurationsHeaderGrid);

            var subConfigurationsList = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0d
            };
            Grid.SetRow(subConfigurationsList, 1);
            BindableLayout.SetItemTemplateSelector(subConfigurationsList, GetResource<DataTemplateSelector>("alternateColorDataTemplateSelector"));
            subConfigurationsList.SetBinding(BindableLayout.ItemsSourceProperty, "SubConfigurations");
            subConfigurationsList.SetBinding(IsVisibleProperty, "IsVisibleSubConfigurations");
            subConfigurationsGrid.Children.Add(subConfigurationsList);
            subConfigurationsHost.Children.Add(subConfigurationsGrid);

            scrollContentGrid.Children.Add(subConfigurationsHost);
            scrollView.Content = scrollContentGrid;
            listBackgroundGrid.Children.Add(scrollView);
            configurationsGrid.Children.Add(listBackgroundGrid);
            mainGrid.Children.Add(configurationsGrid);

            // Pending submissions
            var pendingSubmissionsGrid = new Grid
            {
                Margin = new Thickness(0d, 0d, 0d, -1d),
                HeightRequest = 30d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(pendingSubmissionsGrid, 2);
            SetThemeColor(pendingSubmissionsGrid, BackgroundColorProperty, "BlueDark", "DSilverSand");
            pendingSubmissionsGrid.SetBinding(IsVisibleProperty, "ShowHidePendingSubmissions");

            var pendingSubmissionsLabel = new Label
            {
                Margin = new Thickness(15d, 0d, 0d, 0d),
                FontAttributes = FontAttributes.Bold,
                FontSize = 12d,
                Text = AppResources.txtPendingSubmissions,
                TextColor = GetResource<Color>("White"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(pendingSubmissionsLabel, 0);
            pendingSubmissionsGrid.Children.Add(pendingSubmissionsLabel);
            mainGrid.Children.Add(pendingSubmissionsGrid);

            rootGrid.Children.Add(mainGrid);

            // Loading overlay
            var overlay = new AbsoluteLayout
            {
                BackgroundColor = new Color(0.5019608f, 0.5019608f, 0.5019608f, 0.7529412f)
            };
            overlay.SetBinding(IsVisibleProperty, "IsLoading");
            overlay.GestureRecognizers.Add(new TapGestureRecognizer());
            overlay.StyleId ??= "loadingOverlay";
            loadingOverlay = overlay;

            var overlayGrid = new Grid();
            AbsoluteLayout.SetLayoutBounds(overlayGrid, new Rectangle(0d, 0d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(overlayGrid, AbsoluteLayoutFlags.All);
            overlayGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) });
            overlayGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.8, GridUnitType.Star) });
            overlayGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) });

            var processingFrame = new Frame
            {
                Margin = new Thickness(20d),
                CornerRadius = 5f,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(processingFrame, 1);
            SetThemeColor(processingFrame, BackgroundColorProperty, "LWhite", "DSilverSandBBBCBE");

            var processingGrid = new Grid();
            SetThemeColor(processingGrid, BackgroundColorProperty, "LWhite", "DSilverSandBBBCBE");
            processingGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            processingGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            processingGrid.StyleId ??= "ProcessingView";
            ProcessingView = processingGrid;

            var busyIndicator = new RadBusyIndicator
            {
                AnimationContentColor = GetResource<Color>("BlueDark"),
                AnimationType = AnimationType.Animation5,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                IsBusy = true,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(busyIndicator, 0);
            processingGrid.Children.Add(busyIndicator);

            var loadingLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 18d,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = AppResources.dlgLoadingIndicator_Text_Loading,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(loadingLabel, 1);
            SetThemeColor(loadingLabel, Label.TextColorProperty, "DShuttleGray", "LMercuryE2E2E2");
            processingGrid.Children.Add(loadingLabel);

            processingFrame.Content = processingGrid;
            overlayGrid.Children.Add(processingFrame);
            overlay.Children.Add(overlayGrid);
            rootGrid.Children.Add(overlay);

            Content = rootGrid;
        }
    }
}
