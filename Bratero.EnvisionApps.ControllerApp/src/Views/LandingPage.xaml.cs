/*
 * Switches the background image and carousel height between landscape and portrait as the page
 * resizes, and has the view model load once, when the page first appears after being constructed.
 */
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LandingPage : ContentPageBase
    {
        /// <summary>
        /// The last size handled, so repeated calls with an unchanged size are skipped.
        /// </summary>
        private double width;
        private double height;
        private LandingPageViewModel mBindingContextVM;

        public LandingPage()
        {
            InitializeComponent();

            // OnAppearing depends on the XAML supplying a LandingPageViewModel here; otherwise
            // this is null.
            mBindingContextVM = BindingContext as LandingPageViewModel;
            App.LaunchOnLoad = true;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width != this.width || height != this.height)
            {
                this.width = width;
                this.height = height;

                // Wider than tall counts as landscape; a square size takes the portrait branch.
                if (width > height)
                {
                    imgBackgroundImage.Source = ImageSource.FromFile(Prism.PrismApplicationBase.Current.Resources["imgLandingBackgroundLandscape"].ToString());
                    landingPageCarousel.HeightRequest = 140;
                }
                else
                {
                    imgBackgroundImage.Source = ImageSource.FromFile(Prism.PrismApplicationBase.Current.Resources["imgLandingBackground"].ToString());
                    landingPageCarousel.HeightRequest = 300;
                }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (App.LaunchOnLoad)
            {
                // The flag is cleared before loading, so returning to this page does not reload.
                App.LaunchOnLoad = false;
                mBindingContextVM.Load();
            }

        }
    }
}
