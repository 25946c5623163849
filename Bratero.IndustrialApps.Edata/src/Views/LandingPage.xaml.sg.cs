/*
 * Builds the landing page in code, layering a background image, logo header and scrollable
 * carousel beneath a full-screen release-notes overlay. The sign-in button and the busy status
 * share one Authenticated binding, one through the negating converter, so exactly one shows.
 * Colors and images are resolved through GetStaticResource.
 */
using System.Collections.Generic;
using Bratero.IndustrialApps.Edata.Converters;
using Bratero.IndustrialApps.Edata.Resources;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class LandingPage : ContentPage
    {
        /// <summary>
        /// Builds the whole page tree in code.
        /// </summary>
        private void InitializeComponent()
        {
            var htmlLabelConverter = new HtmlLabelConverter();
            var negateBooleanConverter = new NegateBooleanConverter();
            Resources = new ResourceDictionary
            {
                { "caHtmlLabelConverter", htmlLabelConverter },
                { "caNegateBooleanConverter", negateBooleanConverter }
            };

            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
#pragma warning disable 618
            SetValue(Prism.Mvvm.ViewModelLocator.AutowireViewModelProperty, (bool?)true);
#pragma warning restore 618
            this.SetBinding(Page.TitleProperty, "Title");
            this.SetAppThemeColor(VisualElement.BackgroundColorProperty,
                GetStaticResource<Color>("LWhite"),
                GetStaticResource<Color>("DBlack232323"));

            var rootLayout = new AbsoluteLayout();

            // Background image with the main content on top
            var backgroundLayout = new RelativeLayout { Padding = new Thickness(0) };

            var backgroundImage = new Image
            {
                StyleId = "imgBackgroundImage",
                Aspect = Aspect.AspectFill,
                Source = GetStaticResource<string>("imgLandingBackground")
            };
            RelativeLayout.SetWidthConstraint(backgroundImage, Constraint.RelativeToParent(parent => parent.Width));
            RelativeLayout.SetHeightConstraint(backgroundImage, Constraint.RelativeToParent(parent => parent.Height));
            ((ICollection<View>)backgroundLayout.Children).Add(backgroundImage);

            var mainGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };

            // Header bar with logo
            var headerGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(56) }
                }
            };
            Grid.SetRow(headerGrid, 0);

            var headerBar = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                BackgroundColor = GetStaticResource<Color>("BlueDark"),
                HeightRequest = 56,
                Padding = Device.RuntimePlatform == Device.Android
                    ? new Thickness(16, 0, 16, 0)
                    : Device.RuntimePlatform == Device.iOS
                        ? new Thickness(20, 0, 20, 0)
                        : default(Thickness)
            };
            Grid.SetColumn(headerBar, 0);
            Grid.SetRow(headerBar, 0);

            var logoGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) }
                }
            };

            var logoImage = new Image
            {
                Source = GetStaticResource<string>("imgBrateroLogo"),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(logoImage, 0);
            Grid.SetRow(logoImage, 0);
            logoGrid.Children.Add(logoImage);

            headerBar.Children.Add(logoGrid);
            headerGrid.Children.Add(headerBar);
            mainGrid.Children.Add(headerGrid);

            // Scrollable content with carousel, sign-in and status
            var contentScrollView = new ScrollView { Margin = new Thickness(0, 0, 0, 20) };
            Grid.SetRow(contentScrollView, 1);

            var contentGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var carouselPanel = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(15, 25, 15, 0)
            };

            var carouselBackground = new ContentView
            {
                BackgroundColor = GetStaticResource<Color>("BlueDark"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Opacity = 0.6
            };
            carouselPanel.Children.Add(carouselBackground);

            var carouselStack = new StackLayout();

            var indicatorView = new IndicatorView { StyleId = "indicatorview" };

            var carousel = new CarouselView
            {
                StyleId = "landingPageCarousel",
                IndicatorView = indicatorView,
                HeightRequest = 260
            };
            carousel.SetBinding(ItemsView.ItemsSourceProperty, "LandingPageData");

            var carouselTemplateLoader = new CarouselItemTemplateLoader { root = this };
            var carouselItemTemplate = new DataTemplate(carouselTemplateLoader.LoadDataTemplate);
            carouselTemplateLoader.parentValues = new object[]
            {
                carouselItemTemplate, carousel, carouselStack, carouselPanel, contentGrid,
                contentScrollView, mainGrid, backgroundLayout, rootLayout, this
            };
            carousel.ItemTemplate = carouselItemTemplate;
            carouselStack.Children.Add(carousel);

            AbsoluteLayout.SetLayoutBounds(indicatorView, new Rectangle(0.5, 0.95, 100, 100));
            AbsoluteLayout.SetLayoutFlags(indicatorView, AbsoluteLayoutFlags.PositionProportional);
            indicatorView.IndicatorColor = GetStaticResource<Color>("Grey");
            indicatorView.IndicatorSize = 12;
            indicatorView.SelectedIndicatorColor = GetStaticResource<Color>("White");
            carouselStack.Children.Add(indicatorView);

            // Sign-in button, shown while not authenticated
            var signInGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(0, 5, 0, 15)
            };
            signInGrid.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("Authenticated", BindingMode.OneWay, negateBooleanConverter));

            var signInButton = new Button
            {
                AutomationId = "btnSignIn",
                Margin = new Thickness(20, 10, 20, 0),
                BackgroundColor = GetStaticResource<Color>("White"),
                HeightRequest = 40,
                TextColor = GetStaticResource<Color>("BlueDark"),
                Opacity = 1
            };
            signInButton.SetBinding(Button.TextProperty, "SignIn");
            signInButton.SetBinding(Button.CommandProperty, "SignInCommand");
            signInGrid.Children.Add(signInButton);
            carouselStack.Children.Add(signInGrid);

            // Busy indicator and status message, shown once authenticated
            var statusStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(0, 5, 0, 15)
            };
            statusStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("Authenticated", BindingMode.OneWay));

            var busyIndicator = new RadBusyIndicator
            {
                StyleId = "BusyIndicator",
                Margin = new Thickness(0, 0, 10, 0),
                AnimationContentHeightRequest = 30,
                AnimationContentWidthRequest = 30,
                AnimationType = AnimationType.Animation5,
                AnimationContentColor = GetStaticResource<Color>("White"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.Center,
                IsBusy = true
            };
            statusStack.Children.Add(busyIndicator);

            var statusLabel = new Label
            {
                TextColor = GetStaticResource<Color>("White"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Start,
                FontAttributes = FontAttributes.Bold,
                FontSize = 18
            };
            statusLabel.SetBinding(Label.TextProperty, new Binding("StatusMessage", BindingMode.OneWay));
            statusStack.Children.Add(statusLabel);
            carouselStack.Children.Add(statusStack);

            carouselPanel.Children.Add(carouselStack);
            contentGrid.Children.Add(carouselPanel);
            contentScrollView.Content = contentGrid;
            mainGrid.Children.Add(contentScrollView);
            ((ICollection<View>)backgroundLayout.Children).Add(mainGrid);
            rootLayout.Children.Add(backgroundLayout);

            // Release notes overlay
            var releaseNotesOverlay = new Grid
            {
                StyleId = "overlayReleaseNote",
                BackgroundColor = Color.FromRgba(128, 128, 128, 192)
            };
            releaseNotesOverlay.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsReleaseNotesVisisble", BindingMode.OneWay));
            AbsoluteLayout.SetLayoutBounds(releaseNotesOverlay, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(releaseNotesOverlay, AbsoluteLayoutFlags.All);

            var releaseNotesFrame = new Frame
            {
                CornerRadius = 5,
                Margin = new Thickness(25),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = GetStaticResource<Color>("White")
            };

            var releaseNotesGrid = new Grid
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = GetStaticResource<Color>("White"),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            Grid.SetRow(releaseNotesGrid, 0);

            var releaseNotesTitle = new Label
            {
                Margin = new Thickness(5, 0, 0, 5),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = GetStaticResource<Color>("BlueDark"),
                FontSize = 16,
                FontFamily = "Segoe UI",
                FontAttributes = FontAttributes.Bold
            };
            Grid.SetRow(releaseNotesTitle, 0);
            releaseNotesTitle.SetBinding(Label.TextProperty, "Notes.Title");
            releaseNotesGrid.Children.Add(releaseNotesTitle);

            var releaseNotesMessage = new Label
            {
                Margin = new Thickness(5, 0, 0, 10),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = GetStaticResource<Color>("Black")
            };
            Grid.SetRow(releaseNotesMessage, 1);
            releaseNotesMessage.SetBinding(Label.TextProperty, "Notes.Message");
            releaseNotesGrid.Children.Add(releaseNotesMessage);

            var releaseNotesContent = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(releaseNotesContent, 2);
            releaseNotesContent.SetBinding(BindableLayout.ItemsSourceProperty, "Notes.Content");

            var releaseNoteTemplateLoader = new ReleaseNoteLineTemplateLoader { root = this };
            var releaseNoteItemTemplate = new DataTemplate(releaseNoteTemplateLoader.LoadDataTemplate);
            releaseNoteTemplateLoader.parentValues = new object[]
            {
                releaseNoteItemTemplate, releaseNotesContent, releaseNotesGrid, releaseNotesFrame,
                releaseNotesOverlay, rootLayout, this
            };
            BindableLayout.SetItemTemplate(releaseNotesContent, releaseNoteItemTemplate);
            releaseNotesGrid.Children.Add(releaseNotesContent);

            var dismissGrid = new Grid { Margin = new Thickness(0, 10, 0, 0) };
            Grid.SetRow(dismissGrid, 3);

            var dismissTap = new TapGestureRecognizer();
            dismissTap.SetBinding(TapGestureRecognizer.CommandProperty, "HideReleaseNotesCommand");
            dismissGrid.GestureRecognizers.Add(dismissTap);

            var dismissFrame = new Frame
            {
                HasShadow = false,
                CornerRadius = 5,
                BackgroundColor = GetStaticResource<Color>("BlueDark"),
                BorderColor = GetStaticResource<Color>("BlueDark"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            dismissGrid.Children.Add(dismissFrame);

            var dismissLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = GetStaticResource<Color>("White"),
                Text = AppResources.dlgAlert_Option_OK
            };
            dismissGrid.Children.Add(dismissLabel);

            releaseNotesGrid.Children.Add(dismissGrid);
            releaseNotesFrame.Content = releaseNotesGrid;
            releaseNotesOverlay.Children.Add(releaseNotesFrame);
            rootLayout.Children.Add(releaseNotesOverlay);

            imgBackgroundImage = backgroundImage;
            landingPageCarousel = carousel;
            indicatorview = indicatorView;
            BusyIndicator = busyIndicator;
            overlayReleaseNote = releaseNotesOverlay;

            Content = rootLayout;
        }

        /// <summary>
        /// InitializeComponent calls this after replacing Resources with only the two converters,
        /// so color and image keys fall through to application resources; a stored value of another
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        private T GetStaticResource<T>(string key)
        {
            // Page resources are searched before application resources, so a page-level key
            // shadows an app-wide one; a missing key throws rather than returning a default.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (T)value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return (T)value;
            throw new KeyNotFoundException($"Static resource '{key}' was not found.");
        }
    }
}
