/*
 * Sets the landing page's background image and carousel height by orientation, and loads its view
 * model once when it first appears. The constructor sets the static App.LaunchOnLoad flag, and the
 * first OnAppearing clears it before calling Load.
 */
using Bratero.IndustrialApps.Edata.ViewModel.PageViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LandingPage : ContentPage
    {
        private double width;
        private double height;
        /// <summary>
        /// Cast from the binding context; null if that context is not a LandingPageViewModel.
        /// </summary>
        LandingPageViewModel mBindingContextVM;

        public LandingPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            mBindingContextVM = this.BindingContext as LandingPageViewModel;
            App.LaunchOnLoad = true;
        }
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Fields start at zero, so the first real allocation passes; repeated calls with the
            // same size skip reloading the image.
            if (width != this.width || height != this.height)
            {
                this.width = width;
                this.height = height;

                if (width > height)
                {
                    imgBackgroundImage.Source = ImageSource.FromFile(Application.Current.Resources["imgLandingBackgroundLandscape"].ToString());
                    // A landscape width of 640 gives 140, and 800 gives 160.
                    landingPageCarousel.HeightRequest = width < 695 ? 140 : 160;
                }
                else
                {
                    imgBackgroundImage.Source = ImageSource.FromFile(Application.Current.Resources["imgLandingBackground"].ToString());
                    landingPageCarousel.HeightRequest = 260;
                }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (App.LaunchOnLoad)
            {
                // Cleared before Load, so later appearances skip it.
                App.LaunchOnLoad = false;
                mBindingContextVM.Load();
            }
        }
    }
}
