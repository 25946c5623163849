/*
 * Builds the customers tab header as a control template: a transparent grid holding a vertical
 * stack of an icon and a title, whose icon and text colour follow the tab's IsSelected value
 * through converters taken from the app resources.
 */
using Acr.UserDialogs;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.EnvisionPlatform.Library.Model;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.Multilingual;
using Prism.Ioc;
using Prism.Unity;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// App class
    /// </summary>
    public abstract partial class App : PrismApplication, ILoginProvider
    {
        /// <summary>
        /// Header template of the customers tab: icon and title, coloured by selection.
        /// </summary>
        internal ControlTemplate CreateCustomersTabTemplate()
        {
            // The factory lambda runs each time the template is applied, so each tab gets its own
            // grid, image and label; resource lookups also happen then, and the Resources indexer
            // throws if a key is absent.
            return new ControlTemplate(() =>
            {
                var grid = new Grid
                {
                    BackgroundColor = Color.Transparent
                };

                var stackLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(0, 8, 0, 8)
                };

                var image = new Image();
                // TemplateBinding resolves against the templated parent, so the icon updates
                // whenever that parent's IsSelected changes; "Customers" is passed to the
                // converter with the selection state.
                image.SetBinding(Image.SourceProperty, new TemplateBinding(
                    "IsSelected",
                    converter: (IValueConverter)Resources["caTabImageSetConverter"],
                    converterParameter: "Customers"));
                stackLayout.Children.Add(image);

                var label = new Label
                {
                    AutomationId = "lblCustomersHeaderTitle",
                    Margin = new Thickness(0, 0, 0, 0),
                    FontSize = 14,
                    FontFamily = (string)Resources["SegoeUISemiboldFont"],
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The title comes from the templated parent's Text property rather than a fixed
                // string.
                label.SetBinding(Label.TextProperty, new TemplateBinding("Text"));
                // No converter parameter is given here, so the colour depends only on IsSelected.
                label.SetBinding(Label.TextColorProperty, new TemplateBinding(
                    "IsSelected",
                    converter: (IValueConverter)Resources["caTabTextColorForConverter"]));
                stackLayout.Children.Add(label);

                grid.Children.Add(stackLayout);
                return grid;
            });
        }
    }
}
