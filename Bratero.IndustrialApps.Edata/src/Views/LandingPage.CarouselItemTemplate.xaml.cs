/*
 * Builds the item template for the landing page carousel in code: a scrollable header and body
 * view whose text comes from bindings. Colors and the body converter are looked up by key, in the
 * page's resources first and then in the application's.
 */
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class LandingPage : ContentPage
    {
        /// <summary>
        /// Builds one carousel page: bold white header over formatted body text, wrapped in a
        /// ScrollView so long notes scroll inside the fixed page height.
        /// </summary>
        private object LoadCarouselItemTemplate()
        {
            var content = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(15d, 25d, 15d, 10d)
            };
            // Ties the stack's height to the carousel's current Height, so each page follows the
            // carousel when it resizes.
            content.SetBinding(VisualElement.HeightRequestProperty, new Binding("Height", source: landingPageCarousel));

            var headerLabel = new Label
            {
                FontSize = 16d,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                TextColor = (Color)FindStaticResource("White")
            };
            // The binding has no source, so it resolves against the BindingContext each carousel
            // item inherits at runtime.
            headerLabel.SetBinding(Label.TextProperty, new Binding("Header"));
            content.Children.Add(headerLabel);

            var valueLabel = new Label
            {
                FontSize = 14d,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalOptions = LayoutOptions.StartAndExpand,
                TextColor = (Color)FindStaticResource("White")
            };
            // Value goes through the converter looked up by key and becomes a FormattedString;
            // "light" is passed through to the converter unchanged.
            valueLabel.SetBinding(Label.FormattedTextProperty, new Binding("Value",
                converter: (IValueConverter)FindStaticResource("caHtmlLabelConverter"),
                converterParameter: "light"));
            content.Children.Add(valueLabel);

            return new ScrollView
            {
                Content = content
            };
        }

        private object FindStaticResource(string key)
        {
            // Page-level entries are checked first, so a local key shadows an application-wide one
            // with the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // Without a local match, the application dictionary is indexed directly, with no
            // TryGetValue guard.
            return Application.Current.Resources[key];
        }
    }
}
