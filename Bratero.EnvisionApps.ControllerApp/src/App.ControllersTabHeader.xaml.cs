using System;
using System.Xml.Serialization;

using Prism.Unity;
using Prism.Ioc;
using Prism.Events;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;

using Bratero.CybeDor.Azure.Core.Library.Model;

using Bratero.EnvisionPlatform.Library.Entity;
using Bratero.EnvisionPlatform.EnvisionContAlarmsClient;

using Bratero.EnvisionApps.ControllerApp.Models;

namespace Bratero.EnvisionApps.ControllerApp
{
    /* XAML Markup code pieces used in this template 
     
     * <Grid>
     *      Used by Controllers tab icon
     *      
     * <StackLayout>    
     *      Used by Controllers tab icon to stack the image and the text in a vertical layout
     *      
     * <Image>
     *      Used by Controllers tab icon
     *      
     * <Label>
     *      Used by Controllers tab icon
     *      
     * <XAML Converters>
     *      Used by Controllers tab icon
     */
    public partial class App : PrismApplication, ILoginProvider
    {
        /// <summary>
        /// Builds a fresh layout on each call; the returned grid has no data of its own and relies
        /// on its template host for both bindings.
        /// </summary>
        internal Grid CreateControllersTab()
        {
            /* Root element of the tab layout */
            Grid ctrlMainLayout = new Grid
            {
                BackgroundColor = Color.Transparent
            };

            /* Used to stack the image and the text in a vertical layout */
            StackLayout imgStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 13, 0, 8),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            Image ctrlsBottomTabImage = new Image();
            // TemplateBinding resolves against the templated parent, so this only works when the
            // grid is used inside a control template whose parent exposes IsSelected; the
            // converter picks the image from that flag and the "Controllers" parameter.
            ctrlsBottomTabImage.SetBinding(Image.SourceProperty, new TemplateBinding()
            {
                Converter = (IValueConverter)Application.Current.Resources["caTabImageSetConverter"],
                ConverterParameter = "Controllers",
                Path = "IsSelected"
            });

            // The casts on the resource lookups throw if "Grey2" is missing or not a Color; a
            // missing font key just leaves the default font.
            Label ctrlsBottomTabText = new Label
            {
                AutomationId = "lblControllersHeaderTitle",
                Margin = new Thickness(0, 0, 0, 0),
                FontSize = 14,
                FontFamily = Application.Current.Resources["SegoeUISemiboldFont"] as string,
                TextColor = (Color)Application.Current.Resources["Grey2"],
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The title comes from the templated parent's Text, so the same template can serve
            // other tabs without changing this label.
            ctrlsBottomTabText.SetBinding(Label.TextProperty, new TemplateBinding()
            {
                Path = "Text"
            });

            // Image is added before the label so the icon sits above the title in the vertical
            // stack.
            imgStackLayout.Children.Add(ctrlsBottomTabImage);
            imgStackLayout.Children.Add(ctrlsBottomTabText);

            ctrlMainLayout.Children.Add(imgStackLayout);

            return ctrlMainLayout;
        }
    }
}
