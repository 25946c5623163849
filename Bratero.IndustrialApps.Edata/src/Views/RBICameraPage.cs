/*
 * Builds the camera screen in code as a two-row grid: a header with the bound site title and an
 * instructions button, and a body row where the capture frame and the instructions panel overlap,
 * with a busy indicator spread over both rows. Every changing part is bound by path to the
 * autowired view model, so it decides what shows: ShowHideInstructions toggles the panel,
 * IsProcessing the indicator, and two commands open and close the instructions. Colours come from
 * application resources through ResourceColor.
 */
using Bratero.IndustrialApps.Edata.Resources;
using Prism.Mvvm;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// The RBI camera page (only its view model existed). The picture itself is taken by the
    /// platform's camera code, which hands the processed files to
    /// RBICameraPageViewModel.GetProcessedFiles; this page shows the site, the capture frame, the
    /// capture instructions and the processing indicator.
    /// </summary>
    public class RBICameraPage : ContentPage
    {
        public RBICameraPage()
        {
            // Prism's locator sets the matching view model as BindingContext, and every string
            // binding path below resolves against it; without autowiring they would all stay
            // empty.
            ViewModelLocator.SetAutowireViewModel(this, true);
            NavigationPage.SetHasNavigationBar(this, false);
            // The title is bound, not set, so the page carries the view model's Title at the
            // moment OnAppearing sends it.
            this.SetBinding(TitleProperty, "Title");
            BackgroundColor = Color.Black;

            // Row 0 sizes to the header and row 1 takes the rest. Children added later draw on
            // top, so the instructions cover the frame.
            var grid = new Grid { RowSpacing = 0 };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var header = new Grid { Padding = new Thickness(14, 8), BackgroundColor = ResourceColor("BlueDark") };
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // The Star column holds the title and the Auto column sizes to the button, which
            // pushes the button to the right edge.
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            var site = new Label { TextColor = Color.White, FontSize = 16, VerticalOptions = LayoutOptions.Center };
            site.SetBinding(Label.TextProperty, "SelectedSiteTitle");
            header.Children.Add(site);
            var info = new Button { AutomationId = "btnCameraInstructions", Text = AppResources.txtCameraScreen_Title_Instructions, TextColor = Color.White, BackgroundColor = Color.Transparent };
            info.SetBinding(Button.CommandProperty, "ShowCameraInstructionsCommand");
            Grid.SetColumn(info, 1);
            header.Children.Add(info);
            grid.Children.Add(header);

            // The capture frame: the platform camera draws inside it.
            var frame = new Frame
            {
                AutomationId = "cameraViewFinder",
                BorderColor = ResourceColor("CameraCapture_ViewFinderBorder"),
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(40, 60),
                Content = new Label { Text = AppResources.txtCameraScreen_Title_ImageCapture, TextColor = Color.White, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center }
            };
            Grid.SetRow(frame, 1);
            grid.Children.Add(frame);

            // Black at 0.8 alpha leaves the frame faintly visible under the open panel.
            var instructions = new StackLayout { Padding = new Thickness(20), BackgroundColor = Color.FromRgba(0, 0, 0, 0.8) };
            instructions.Children.Add(new Label { Text = AppResources.txtCameraScreen_Title_Instructions, TextColor = Color.White, FontAttributes = FontAttributes.Bold });
            // Each of the six instruction strings becomes one label, in this fixed order, under
            // the bold heading.
            foreach (string line in new[] { AppResources.txtCameraScreen_Instruction1, AppResources.txtCameraScreen_Instruction2, AppResources.txtCameraScreen_Instruction3,
                AppResources.txtCameraScreen_Instruction4, AppResources.txtCameraScreen_Instruction5, AppResources.txtCameraScreen_Instruction6 })
            {
                instructions.Children.Add(new Label { Text = line, TextColor = Color.White });
            }
            var close = new Button { AutomationId = "btnCloseInstructions", Text = AppResources.txtClose };
            close.SetBinding(Button.CommandProperty, "HideCameraInstructionsCommand");
            instructions.Children.Add(close);
            // The panel shows only while ShowHideInstructions is true. When it is hidden, the
            // frame in the same row is uncovered.
            instructions.SetBinding(IsVisibleProperty, "ShowHideInstructions");
            Grid.SetRow(instructions, 1);
            grid.Children.Add(instructions);

            // IsBusy stays true, so only the IsProcessing visibility binding shows or hides the
            // animation.
            var busy = new RadBusyIndicator { IsBusy = true, AnimationContentColor = ResourceColor("BlueDark") };
            busy.SetBinding(IsVisibleProperty, "IsProcessing");
            // Spanning both rows, the indicator covers the header as well as the body.
            Grid.SetRowSpan(busy, 2);
            grid.Children.Add(busy);

            Content = grid;
        }

        protected override void OnAppearing()
        {
            // The base call runs before the appearing message is sent.
            base.OnAppearing();
            // Its "MW" title makes MainActivity turn the screen to landscape.
            MessagingCenter.Send<ContentPage>(this, "OnPageAppearing");
        }

        private static Color ResourceColor(string key)
        {
            // A colour is returned only when an application exists, the key is found and its value
            // is a Color. A missing key or a non-Color value gives Color.Default instead of
            // throwing.
            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out object value) && value is Color color ? color : Color.Default;
        }
    }
}
