/*
 * Builds, in code, a themed confirmation screen with a header, example crops, the captured image
 * bound to FinalImage4ToProcess, and retake, manual-crop and accept actions. Each action's button
 * and label bind to the same command on the binding context. A busy overlay sits over the content
 * in an AbsoluteLayout and is visible while IsLoading is true. Helpers look up resources, pick
 * light or dark values, and choose per-platform values.
 */
using System.Collections.Generic;
using Bratero.Industrial.Mobile.Edata.Edata.Resources;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;

/// <summary>
/// Display images for user confirmation of acceptance before automatic processing
/// within the RBIWizardPage.
/// </summary>
public partial class RBIImageConfirmationView : ContentView
{
    /// <summary>
    /// A control to invoke further processing of images.
    /// </summary>
    public Button AcceptButton { get; private set; }
    /// <summary>
    /// A control with image used to redisplay the camera view.
    /// </summary>
    public Button AutoCaptureButton { get; private set; }
    /// <summary>
    /// A control with image used to open manual cropping.
    /// </summary>
    public Button ManualCropButton { get; private set; }
    /// <summary>
    /// Overlay for busy indicator.
    /// </summary>
    public Grid processingOverlay { get; private set; }
    /// <summary>
    /// Inner panel of the busy overlay that holds the spinner and its caption.
    /// </summary>
    public Grid ProcessingView { get; private set; }

    /// <summary>
    /// Construction throws KeyNotFoundException if any resource key used here is in neither
    /// dictionary.
    /// </summary>
    private void InitializeComponent()
    {
        var nameScope = Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this)
            ?? new Microsoft.Maui.Controls.Internals.NameScope();
        Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);

        var autoCaptureButton = new Button();
        var manualCropButton = new Button();
        var acceptButton = new Button();
        var overlayGrid = new Grid();
        var processingGrid = new Grid();

        RegisterElementName(nameScope, "AutoCaptureButton", autoCaptureButton);
        RegisterElementName(nameScope, "ManualCropButton", manualCropButton);
        RegisterElementName(nameScope, "AcceptButton", acceptButton);
        RegisterElementName(nameScope, "processingOverlay", overlayGrid);
        RegisterElementName(nameScope, "ProcessingView", processingGrid);

        AutoCaptureButton = autoCaptureButton;
        ManualCropButton = manualCropButton;
        AcceptButton = acceptButton;
        processingOverlay = overlayGrid;
        ProcessingView = processingGrid;

        Padding = new Thickness(0);

        // Page layout: header row and scrollable content.
        var rootGrid = new Grid
        {
            ColumnSpacing = 0,
            RowSpacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand,
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }
        };
        SetThemed(rootGrid, VisualElement.BackgroundColorProperty, "BlueDark", "DMineShaft");

        var headerGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        SetThemed(headerGrid, VisualElement.BackgroundColorProperty, "BlueDark", "DMineShaft");
        var titleLabel = new Label
        {
            Margin = new Thickness(0, 5, 0, 5),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Style = (Style)FindResource("labelHeaderStyle"),
            Text = AppResources.txtConfirmationScreen_Title_ImageConfirmation,
            TextColor = (Color)FindResource("LWhite"),
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        headerGrid.Children.Add(titleLabel);
        rootGrid.Add(headerGrid, 0, 0);

        var scrollView = new ScrollView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        SetThemed(scrollView, VisualElement.BackgroundColorProperty, "LWhite", "DSilverSand");

        var absoluteLayout = new AbsoluteLayout();

        var contentGrid = new Grid
        {
            RowSpacing = 0,
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) },
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star)
            }
        };
        AbsoluteLayout.SetLayoutBounds(contentGrid, new Rect(0, 0, 1, 1));
        AbsoluteLayout.SetLayoutFlags(contentGrid, AbsoluteLayoutFlags.All);

        // Examples of acceptable cropping.
        var examplesGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };
        var acceptableCroppingLabel = new Label
        {
            Margin = new Thickness(0, 25, 0, 0),
            FontFamily = "Segoe UI",
            FontSize = 18,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Text = AppResources.txtConfirmationScreen_Text_AcceptableCropping,
            VerticalOptions = LayoutOptions.Center
        };
        SetThemed(acceptableCroppingLabel, Label.TextColorProperty, "DShuttleGray", "DMercury");
        examplesGrid.Add(acceptableCroppingLabel, 0, 0);

        var centerShortImage = new Image
        {
            Margin = new Thickness(0, 20, 0, 5),
            HeightRequest = 23,
            HorizontalOptions = LayoutOptions.Center,
            Source = ImageSource.FromFile("DimCtrShort.png")
        };
        examplesGrid.Add(centerShortImage, 0, 1);

        var rightMediumImage = new Image
        {
            HeightRequest = 25,
            HorizontalOptions = LayoutOptions.Center,
            Source = ImageSource.FromFile("DrkRtMedium.png")
        };
        examplesGrid.Add(rightMediumImage, 0, 2);

        var leftLongImage = new Image
        {
            Margin = new Thickness(0, 5, 0, 5),
            HeightRequest = 25,
            HorizontalOptions = LayoutOptions.Center,
            Source = ImageSource.FromFile("MidLeftLong.png")
        };
        examplesGrid.Add(leftLongImage, 0, 3);

        var autoImage = new Image
        {
            HeightRequest = 26,
            HorizontalOptions = LayoutOptions.Center,
            Source = ImageSource.FromFile("DrkAuto.png")
        };
        examplesGrid.Add(autoImage, 0, 4);
        contentGrid.Add(examplesGrid, 0, 0);

        var separator = new BoxView
        {
            Margin = new Thickness(0, 25, 0, 0),
            BackgroundColor = (Color)FindResource("DMercury"),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            WidthRequest = 0.5
        };
        contentGrid.Add(separator, 1, 0);

        // The captured image.
        var yourImageGrid = new Grid
        {
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
        };
        var yourImageLabel = new Label
        {
            Margin = new Thickness(0, 20, 0, 50),
            FontFamily = "Segoe UI",
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            FormattedText = new FormattedString
            {
                Spans =
                {
                    new Span { Text = AppResources.txtYour, FontSize = ForPlatform(20d, 21d) },
                    new Span { Text = AppResources.txtImage, FontSize = ForPlatform(15d, 16d) }
                }
            }
        };
        SetThemed(yourImageLabel, Label.TextColorProperty, "DShuttleGray", "DMercury");
        yourImageGrid.Add(yourImageLabel, 0, 0);

        var finalImage = new Image
        {
            HeightRequest = 25,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 160
        };
        finalImage.SetBinding(Image.SourceProperty, "FinalImage4ToProcess");
        yourImageGrid.Add(finalImage, 0, 1);
        contentGrid.Add(yourImageGrid, 2, 0);

        // Actions: retake, crop manually, accept.
        var actionsHost = new Grid();
        Grid.SetRow(actionsHost, 1);
        Grid.SetColumnSpan(actionsHost, 3);

        var actionsGrid = new Grid
        {
            ColumnSpacing = 0,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto)
            }
        };
        Grid.SetRow(actionsGrid, 1);

        autoCaptureButton.AutomationId = "AutoCaptureButton";
        autoCaptureButton.Background = Brush.Transparent;
        autoCaptureButton.SetBinding(Button.CommandProperty, "ShowCameraPageCommand");
        SetThemed(autoCaptureButton, Button.ImageSourceProperty, "imgLCameraRetake", "imgDCameraRetake");
        autoCaptureButton.VerticalOptions = LayoutOptions.CenterAndExpand;
        autoCaptureButton.Margin = ForPlatform(new Thickness(0, 0, 10, 0), new Thickness(0, 0, -10, 0));
        actionsGrid.Add(autoCaptureButton, 0, 0);

        var retakeLabel = new Label
        {
            AutomationId = "lblRetake",
            FontFamily = "Segoe UI",
            FontSize = 16,
            Text = AppResources.btnConfirmationScreen_Text_Retake,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        SetThemed(retakeLabel, Label.TextColorProperty, "LNavyBlue", "DMercury");
        AddTapCommand(retakeLabel, "ShowCameraPageCommand");
        actionsGrid.Add(retakeLabel, 1, 0);

        manualCropButton.AutomationId = "ManualCropButton";
        manualCropButton.BackgroundColor = Colors.Transparent;
        manualCropButton.SetBinding(Button.CommandProperty, "ShowManualCropCommand");
        SetThemed(manualCropButton, Button.ImageSourceProperty, "imgLCropManually", "imgDCropManuallyGrey");
        manualCropButton.VerticalOptions = LayoutOptions.CenterAndExpand;
        manualCropButton.Margin = ForPlatform(new Thickness(40, -15, 5, 0), new Thickness(40, -15, -10, 0));
        actionsGrid.Add(manualCropButton, 2, 0);

        var cropManuallyLabel = new Label
        {
            AutomationId = "lblCropManually",
            FontFamily = "Segoe UI",
            FontSize = 16,
            Text = AppResources.btnConfirmationScreen_Text_CropManually,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        SetThemed(cropManuallyLabel, Label.TextColorProperty, "LNavyBlue", "DMercury");
        AddTapCommand(cropManuallyLabel, "ShowManualCropCommand");
        actionsGrid.Add(cropManuallyLabel, 3, 0);

        acceptButton.AutomationId = "AutoCaptureButton";
        acceptButton.Background = Brush.Transparent;
        acceptButton.SetBinding(Button.CommandProperty, "ProceedCommand");
        acceptButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
        acceptButton.ImageSource = (ImageSource)FindResource("imgTick");
        acceptButton.VerticalOptions = LayoutOptions.CenterAndExpand;
        acceptButton.Margin = ForPlatform(new Thickness(40, -15, 5, 0), new Thickness(40, -10, -10, -10));
        actionsGrid.Add(acceptButton, 4, 0);

        var acceptLabel = new Label
        {
            AutomationId = "lblAccept",
            FontFamily = "Segoe UI",
            FontSize = 16,
            Text = AppResources.btnConfirmationScreen_Text_Accept,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        SetThemed(acceptLabel, Label.TextColorProperty, "LNavyBlue", "DMercury");
        AddTapCommand(acceptLabel, "ProceedCommand");
        actionsGrid.Add(acceptLabel, 5, 0);

        actionsHost.Children.Add(actionsGrid);
        contentGrid.Children.Add(actionsHost);
        absoluteLayout.Children.Add(contentGrid);

        // Busy overlay shown while processing.
        AbsoluteLayout.SetLayoutBounds(overlayGrid, new Rect(0, 0, 1, 1));
        AbsoluteLayout.SetLayoutFlags(overlayGrid, AbsoluteLayoutFlags.All);
        overlayGrid.BackgroundColor = Color.FromArgb("#C0808080");
        overlayGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading", BindingMode.TwoWay));
        overlayGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)));
        overlayGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.4, GridUnitType.Star)));
        overlayGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)));

        var processingFrame = new Frame
        {
            Margin = new Thickness(25),
            CornerRadius = 5,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        SetThemed(processingFrame, VisualElement.BackgroundColorProperty, "LWhite", "DShuttleGray");

        SetThemed(processingGrid, VisualElement.BackgroundColorProperty, "LWhite", "DShuttleGray");
        processingGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        processingGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));

        var busyIndicator = new Telerik.Maui.Controls.RadBusyIndicator
        {
            Margin = new Thickness(15, 5, 15, 0),
            AnimationContentColor = (Color)FindResource("BlueDark"),
            AnimationType = Telerik.Maui.Controls.AnimationType.Animation5,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            IsBusy = true,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        processingGrid.Add(busyIndicator, 0, 0);

        var processingLabel = new Label
        {
            Margin = new Thickness(15, 5, 15, 5),
            FontAttributes = FontAttributes.Bold,
            FontSize = 18,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Text = AppResources.dlgLoadingIndicator_Text_Processing,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        SetThemed(processingLabel, Label.TextColorProperty, "DShuttleGray", "LMercuryE2E2E2");
        processingGrid.Add(processingLabel, 0, 1);

        processingFrame.Content = processingGrid;
        overlayGrid.Add(processingFrame, 1, 0);
        absoluteLayout.Children.Add(overlayGrid);

        scrollView.Content = absoluteLayout;
        rootGrid.Add(scrollView, 0, 1);

        Content = rootGrid;
    }

    private static void RegisterElementName(Microsoft.Maui.Controls.Internals.INameScope scope, string name, Element element)
    {
        scope.RegisterName(name, element);
        // An existing StyleId is kept; the registered name only fills an unset one.
        if (element.StyleId == null)
        {
            element.StyleId = name;
        }
    }

    private static void AddTapCommand(View view, string commandPath)
    {
        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
        view.GestureRecognizers.Add(tap);
    }

    private void SetThemed(BindableObject target, BindableProperty property, string lightKey, string darkKey)
    {
        // Both keys are resolved immediately, so a missing key throws even for the theme not in
        // use.
        target.SetAppTheme<object>(property, FindResource(lightKey), FindResource(darkKey));
    }

    private object FindResource(string key)
    {
        // A key in the view's own resources takes precedence over the same key in the
        // application's resources.
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }
        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }

    private static T ForPlatform<T>(T iOS, T android)
    {
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            return iOS;
        }
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            return android;
        }
        // Any other platform yields default(T): 0 for the font sizes and a zero Thickness for the
        // margins.
        return default;
    }
}
