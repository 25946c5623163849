/*
 * Builds the header view for the Programs tab: a transparent grid holding a vertical stack with an
 * icon above a title label. Both children get their values through template bindings, so the
 * header only shows data when used inside a control template whose templated parent supplies
 * IsSelected and Text.
 */
using Prism.Unity;
using Xamarin.Forms;

using Bratero.EnvisionApps.Library.AppCore.Dependencies;

namespace Bratero.EnvisionApps.ControllerApp
{
    public abstract partial class App : PrismApplication, ILoginProvider
    {
        internal View LoadProgramsTabHeader()
        {
            var header = new Grid
            {
                BackgroundColor = Color.Transparent
            };

            var content = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 13, 0, 8)
            };

            var icon = new Image();
            // The app-level converter turns the templated parent's IsSelected value into the icon
            // source, with "Programs" as its parameter; a missing resource key makes this lookup
            // throw.
            icon.SetBinding(Image.SourceProperty, new TemplateBinding(
                "IsSelected",
                converter: (IValueConverter)Resources["caTabImageSetConverter"],
                converterParameter: "Programs"));
            content.Children.Add(icon);

            var title = new Label
            {
                AutomationId = "lblProgramsHeaderTitle",
                Margin = new Thickness(0, 0, 0, 0),
                FontSize = 14,
                FontFamily = (string)Resources["SegoeUISemiboldFont"],
                TextColor = (Color)Resources["Grey2"],
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The title text comes from the templated parent's Text property.
            title.SetBinding(Label.TextProperty, new TemplateBinding("Text"));
            content.Children.Add(title);

            header.Children.Add(content);
            return header;
        }
    }
}
