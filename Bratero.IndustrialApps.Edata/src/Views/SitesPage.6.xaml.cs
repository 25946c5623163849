/*
 * Builds a list item template whose labels show each bound item as text, coloured by the "Black"
 * resource, looked up on the page before the application.
 */
using Prism.Navigation;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class SitesPage : ContentPage
    {
        private DataTemplate CreateTextItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                // Path "." binds each label to the whole item.
                label.SetBinding(Label.TextProperty, ".");
                label.TextColor = (Color)FindStaticResource("Black");
                return label;
            });
        }

        private object FindStaticResource(string key)
        {
            // Page entries override application entries with the same key.
            if (Resources.TryGetValue(key, out object value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
