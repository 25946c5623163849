/*
 * Builds the recommendations summary page in code as a five-row grid: navigation bar with title,
 * underline, add and legend tap actions, a divider, and a busy indicator wrapping a
 * pull-to-refresh list or an empty-state label, all bound by name to the view model.
 */
using Bratero.EnvisionApps.ControllerApp.Templates;
using Prism.Behaviors;
using Prism.Mvvm;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using ListViewItemStyle = Telerik.XamarinForms.DataControls.ListView.ListViewItemStyle;
using ListViewSelectionMode = Telerik.XamarinForms.DataControls.ListView.SelectionMode;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    public partial class RecommendationsSummaryPage : ContentPageBase
    {
        /// <summary>Builds the page layout.</summary>
        private void InitializeComponent()
        {
            RecommendationSummary = this;
            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            BackgroundColor = FindResource<Color>("PageBackgroundColor");

            var rootGrid = new Grid
            {
                RowSpacing = 0d,
                ColumnSpacing = 0d,
                BackgroundColor = FindResource<Color>("White"),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };

            var navigationBar = new NavigationBarView();
            Grid.SetRow(navigationBar, 0);
            rootGrid.Children.Add(navigationBar);

            var titleGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetRow(titleGrid, 0);
            lblRecommendationsSummary = new Label
            {
                AutomationId = "lblRecommendationsSummary",
                FontSize = 14d,
                FontFamily = FindResource<string>("SegoeUISemiboldFont"),
                TextColor = FindResource<Color>("White"),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            lblRecommendationsSummary.SetBinding(Label.TextProperty, new Binding("BindingContext.Resources[txtRecommendationsSummary]", source: this));
            titleGrid.Children.Add(lblRecommendationsSummary);
            rootGrid.Children.Add(titleGrid);

            var titleUnderline = new Grid
            {
                HeightRequest = 5d,
                BackgroundColor = FindResource<Color>("BlueDark"),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(titleUnderline, 1);
            rootGrid.Children.Add(titleUnderline);

            var actionsGrid = new Grid
            {
                RowSpacing = 0d,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = Device.RuntimePlatform == Device.Android
                    ? new Thickness(16d, 0d, 16d, 0d)
                    : Device.RuntimePlatform == Device.iOS
                        ? new Thickness(20d, 0d, 20d, 0d)
                        : default(Thickness),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            Grid.SetRow(actionsGrid, 2);

            var addRecommendationGrid = new Grid
            {
                ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Auto } }
            };
            Grid.SetColumn(addRecommendationGrid, 0);
            Grid.SetRow(addRecommendationGrid, 0);
            var addRecommendationButton = new Grid
            {
                Padding = new Thickness(0d, 14d, 10d, 14d)
            };
            Grid.SetColumn(addRecommendationButton, 0);
            var addRecommendationTap = new TapGestureRecognizer();
            addRecommendationTap.SetBinding(TapGestureRecognizer.CommandProperty, "AddRecommendationSelectedCommand");
            addRecommendationButton.GestureRecognizers.Add(addRecommendationTap);
            imgaddRecommendation = new Image
            {
                AutomationId = "imgaddRecommendation",
                Source = FindResource<string>("imgAddEcoBlue"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            addRecommendationButton.Children.Add(imgaddRecommendation);
            addRecommendationGrid.Children.Add(addRecommendationButton);
            actionsGrid.Children.Add(addRecommendationGrid);

            var infoGrid = new Grid
            {
                AutomationId = "grdimgInfo",
                HorizontalOptions = LayoutOptions.End,
                ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Auto } }
            };
            Grid.SetColumn(infoGrid, 1);
            Grid.SetRow(infoGrid, 0);
            var infoButton = new Grid
            {
                Padding = new Thickness(10d, 14d, 3d, 14d)
            };
            Grid.SetColumn(infoButton, 0);
            var legendTap = new TapGestureRecognizer();
            legendTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowLegendScreenCommand");
            infoButton.GestureRecognizers.Add(legendTap);
            imginfo = new Image
            {
                AutomationId = "imginfo",
                Source = FindResource<string>("imgInfoEcoBlue"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End
            };
            infoButton.Children.Add(imginfo);
            infoGrid.Children.Add(infoButton);
            actionsGrid.Children.Add(infoGrid);
            rootGrid.Children.Add(actionsGrid);

            var dividerGrid = new Grid
            {
                RowSpacing = 0d
            };
            Grid.SetRow(dividerGrid, 3);
            boxDividerAlarms = new BoxView
            {
                BackgroundColor = FindResource<Color>("GreyLight"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 1d
            };
            dividerGrid.Children.Add(boxDividerAlarms);
            rootGrid.Children.Add(dividerGrid);

            BusyIndicator = new RadBusyIndicator
            {
                AnimationContentHeightRequest = 50d,
                AnimationContentWidthRequest = 50d,
                AnimationType = AnimationType.Animation10,
                AnimationContentColor = FindResource<Color>("BlueDark")
            };
            Grid.SetRow(BusyIndicator, 4);
            BusyIndicator.SetBinding(RadBusyIndicator.IsBusyProperty, "IsLoading");

            var loadingLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                TextColor = FindResource<Color>("BlueDark"),
                VerticalOptions = LayoutOptions.Center
            };
            loadingLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.Resources[txtLoading]", source: BusyIndicator));
            BusyIndicator.BusyContent = loadingLabel;

            var contentGrid = new Grid
            {
                RowDefinitions = { new RowDefinition { Height = GridLength.Star } }
            };

            lstRecommendationSummary = new RadListView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Start,
                SelectionMode = ListViewSelectionMode.None,
                BackgroundColor = FindResource<Color>("GreyLight"),
                IsPullToRefreshEnabled = true
            };
            Grid.SetRow(lstRecommendationSummary, 0);
            lstRecommendationSummary.SetBinding(VisualElement.IsVisibleProperty, "HasRecommendations");
            lstRecommendationSummary.SetBinding(RadListView.ItemsSourceProperty, new Binding("RecommendationsSummaryList", BindingMode.OneWay));

            var refreshBehavior = new EventToCommandBehavior
            {
                EventName = "RefreshRequested"
            };
            refreshBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "RefreshRecommendationSummaryCommand");
            refreshBehavior.CommandParameter = lstRecommendationSummary;
            lstRecommendationSummary.Behaviors.Add(refreshBehavior);

            lstRecommendationSummary.ItemStyle = new ListViewItemStyle
            {
                BackgroundColor = FindResource<Color>("GreyLight"),
                BorderWidth = 0d
            };
            lstRecommendationSummary.PressedItemStyle = new ListViewItemStyle
            {
                BackgroundColor = FindResource<Color>("GreyLight"),
                BorderWidth = 0d
            };

            var itemTapCommand = new ListViewUserCommand
            {
                Id = CommandId.ItemTap
            };
            itemTapCommand.SetBinding(ListViewUserCommand.CommandProperty, "OnSelectedRecommendationCommand");
            lstRecommendationSummary.Commands.Add(itemTapCommand);

            var itemTemplateLoader = new RecommendationItemTemplateLoader();
            itemTemplateLoader.root = this;
            lstRecommendationSummary.ItemTemplate = new DataTemplate(itemTemplateLoader.LoadDataTemplate);
            contentGrid.Children.Add(lstRecommendationSummary);

            var noRecommendationsLabel = new Label
            {
                AutomationId = "lblNoRecommendations",
                HorizontalOptions = LayoutOptions.Center,
                TextColor = FindResource<Color>("Grey3"),
                VerticalOptions = LayoutOptions.Center,
                FontSize = 18d,
                FontFamily = FindResource<string>("SegoeUISemiboldFont")
            };
            Grid.SetRow(noRecommendationsLabel, 0);
            noRecommendationsLabel.SetBinding(Label.TextProperty, "Resources[txtRecommendationsSummary_NoRecommendations]");
            noRecommendationsLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasRecommendations", converter: FindResource<IValueConverter>("caNegateBooleanConverter")));
            contentGrid.Children.Add(noRecommendationsLabel);

            BusyIndicator.Content = contentGrid;
            rootGrid.Children.Add(BusyIndicator);

            Content = rootGrid;
        }

        /// <summary>
        /// Page resources win over application resources with the same key; the fallback indexes
        /// application resources without checking the key, and the cast requires the stored value
        /// to already be a T.
        /// </summary>
        private T FindResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (T)value;
            return (T)Application.Current.Resources[key];
        }
    }
}
