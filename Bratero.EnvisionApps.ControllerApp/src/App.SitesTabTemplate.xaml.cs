/*
 * Builds the sites tab header: a transparent grid holding a vertical stack with an icon above a
 * centered title. Both parts use template bindings to the templated tab. Converters from the
 * application resources turn its IsSelected value into the icon source and the title colour, and
 * its Text value becomes the title.
 */
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Prism.Unity;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    public abstract partial class App : PrismApplication, ILoginProvider
    {
        #region Sites tab header template

        /// <summary>
        /// Creates the header layout of the sites tab: an icon and a title whose look follows the selection state.
        /// </summary>
        internal ControlTemplate CreateSitesTabHeaderTemplate()
        {
            // The factory runs each time the template is applied, so each header gets its own
            // controls and the resource lookups happen then, not when this method is called.
            return new ControlTemplate(() =>
            {
                var headerGrid = new Grid
                {
                    BackgroundColor = Color.Transparent
                };

                // Padding of 8 above and below keeps the icon and title off the header edges.
                var headerStack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(0, 8, 0, 8)
                };

                var tabImage = new Image();
                // The converter receives IsSelected with the parameter "Sites", so the image
                // depends on both the selection state and this tab's key.
                tabImage.SetBinding(Image.SourceProperty,
                    new TemplateBinding("IsSelected",
                        converter: (IValueConverter)Resources["caTabImageSetConverter"],
                        converterParameter: "Sites"));
                headerStack.Children.Add(tabImage);

                var titleLabel = new Label
                {
                    AutomationId = "lblSitesHeaderTitle",
                    Margin = new Thickness(0, 0, 0, 0),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                titleLabel.SetBinding(Label.TextProperty, new TemplateBinding("Text"));
                titleLabel.FontFamily = (string)Resources["SegoeUISemiboldFont"];
                // The title colour follows IsSelected through a converter given no parameter.
                titleLabel.SetBinding(Label.TextColorProperty,
                    new TemplateBinding("IsSelected",
                        converter: (IValueConverter)Resources["caTabTextColorForConverter"]));
                headerStack.Children.Add(titleLabel);

                headerGrid.Children.Add(headerStack);
                return headerGrid;
            });
        }

        #endregion
    }
}
