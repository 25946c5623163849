using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// The named elements and template loaders that the code-built tree (LandingPage.xaml.sg.cs)
    /// fills in, in the shape XamlC gives them.
    /// </summary>
    public partial class LandingPage : ContentPage
    {
        private Image imgBackgroundImage;
        private CarouselView landingPageCarousel;
        private IndicatorView indicatorview;
        private RadBusyIndicator BusyIndicator;
        private Grid overlayReleaseNote;

        /// <summary> Carousel item: one landing-page text (Header, Value). </summary>
        private sealed class CarouselItemTemplateLoader
        {
            internal object[] parentValues;
            internal LandingPage root;

            internal object LoadDataTemplate()
            {
                return root.LoadCarouselItemTemplate();
            }
        }

        /// <summary> One line of the release notes' Content list. </summary>
        private sealed class ReleaseNoteLineTemplateLoader
        {
            internal object[] parentValues;
            internal LandingPage root;

            internal object LoadDataTemplate()
            {
                var line = new Label
                {
                    FontSize = 14d,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Margin = new Thickness(0, 2, 0, 2)
                };
                line.SetBinding(Label.TextProperty, new Binding("."));
                return line;
            }
        }
    }
}
