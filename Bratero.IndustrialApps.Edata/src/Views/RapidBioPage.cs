/*
 * Builds the RBI result screen in code: a header row with a back button and the bound site title,
 * and a body row where four alternative views are stacked, with a busy indicator over both rows.
 * Each body view has its own visibility flag on the autowired view model, so the view model picks
 * which one shows. If several flags are true, the views overlap, and the ones added later draw on
 * top. The image confirmation view is built here and offers retake, manual crop and accept
 * commands. Like the camera page, it sends "OnPageAppearing" on MessagingCenter when shown.
 */
using Bratero.IndustrialApps.Edata.Resources;
using Prism.Mvvm;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// The RBI result page (only its view model existed): one of the strip failure, calculation
    /// failure, image confirmation or manual crop views, as RapidBioPageViewModel shows them.
    /// </summary>
    public class RapidBioPage : ContentPage
    {
        public RapidBioPage()
        {
            // Autowiring sets the view model as BindingContext, and every binding path on this
            // page, including those inside the confirmation view, resolves against it.
            ViewModelLocator.SetAutowireViewModel(this, true);
            NavigationPage.SetHasNavigationBar(this, false);
            this.SetBinding(TitleProperty, "Title");

            var grid = new Grid { RowSpacing = 0 };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var header = new Grid { Padding = new Thickness(14, 8), BackgroundColor = ResourceColor("BlueDark") };
            // The Auto column keeps the back button at its natural width on the left, and the Star
            // column gives the title the remaining width.
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            var back = new Button { AutomationId = "btnBack", Text = AppResources.btnBack_Title_Text, TextColor = Color.White, BackgroundColor = Color.Transparent };
            back.SetBinding(Button.CommandProperty, "BackCommand");
            header.Children.Add(back);
            var site = new Label { TextColor = Color.White, FontSize = 16, VerticalOptions = LayoutOptions.Center };
            site.SetBinding(Label.TextProperty, "SelectedSiteTitle");
            Grid.SetColumn(site, 1);
            header.Children.Add(site);
            grid.Children.Add(header);

            // All four body views go into row 1 through AddBody. Their add order sets the
            // stacking, so the manual crop view would cover the others if two flags were true at
            // once.
            var stripFailure = new RBIStripFailureView();
            stripFailure.SetBinding(IsVisibleProperty, "IsVisibleStripFailureView");
            AddBody(grid, stripFailure);

            var calculationFailure = new RBICalculationFailureView();
            calculationFailure.SetBinding(IsVisibleProperty, "IsVisibleCalculationFailureView");
            AddBody(grid, calculationFailure);

            // This view is the only one built in this class; the other three are separate view
            // types.
            var confirmation = CreateImageConfirmationView();
            confirmation.SetBinding(IsVisibleProperty, "IsVisibleImageConfirmationView");
            AddBody(grid, confirmation);

            var manualCrop = new RBIManualCropInstructionsView();
            manualCrop.SetBinding(IsVisibleProperty, "IsVisibleManualCropView");
            AddBody(grid, manualCrop);

            // IsBusy is fixed true, so IsLoading alone decides visibility. The two-row span lays
            // the indicator over the header too.
            var busy = new RadBusyIndicator { IsBusy = true, AnimationContentColor = ResourceColor("BlueDark") };
            busy.SetBinding(IsVisibleProperty, "IsLoading");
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

        /// <summary>
        /// The cropped strip with Retake, Crop manually and Accept.
        /// </summary>
        private static View CreateImageConfirmationView()
        {
            var layout = new StackLayout { Padding = new Thickness(14) };
            layout.Children.Add(new Label { Text = AppResources.txtConfirmationScreen_Title_ImageConfirmation, FontAttributes = FontAttributes.Bold, FontSize = 18 });
            layout.Children.Add(new Label { Text = AppResources.txtConfirmationScreen_Text_AcceptableCropping });
            // With AspectFit the cropped image is scaled to fit a 300-unit height while keeping
            // its proportions, so no part of the strip is cut off.
            var image = new Image { AutomationId = "imgCropped", HeightRequest = 300, Aspect = Aspect.AspectFit };
            // The image follows the view model's FinalImage4ToProcess, so a new crop replaces the
            // picture without rebuilding the view.
            image.SetBinding(Image.SourceProperty, "FinalImage4ToProcess");
            layout.Children.Add(image);

            // Three equal Star columns give each button one third of the width.
            var buttons = new Grid();
            buttons.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            buttons.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            buttons.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // The AutomationId names this button for automation and does not match its Retake
            // text.
            var retake = new Button { AutomationId = "AutoCaptureButton", Text = AppResources.btnConfirmationScreen_Text_Retake };
            retake.SetBinding(Button.CommandProperty, "ShowCameraPageCommand");
            buttons.Children.Add(retake);
            var crop = new Button { AutomationId = "ManualCropButton", Text = AppResources.btnConfirmationScreen_Text_CropManually };
            crop.SetBinding(Button.CommandProperty, "ShowManualCropCommand");
            Grid.SetColumn(crop, 1);
            buttons.Children.Add(crop);
            var accept = new Button { AutomationId = "AcceptButton", Text = AppResources.btnConfirmationScreen_Text_Accept };
            // Accept runs ProceedCommand. The buttons carry no CommandParameter, so each command
            // gets null.
            accept.SetBinding(Button.CommandProperty, "ProceedCommand");
            Grid.SetColumn(accept, 2);
            buttons.Children.Add(accept);
            layout.Children.Add(buttons);
            return layout;
        }

        private static void AddBody(Grid grid, View view)
        {
            // The row must be set before adding; otherwise the view would default to row 0 and sit
            // under the header.
            Grid.SetRow(view, 1);
            grid.Children.Add(view);
        }

        private static Color ResourceColor(string key)
        {
            // The colour is used only when an application exists, the key is present and the value
            // is a Color; anything else yields Color.Default.
            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out object value) && value is Color color ? color : Color.Default;
        }
    }
}
