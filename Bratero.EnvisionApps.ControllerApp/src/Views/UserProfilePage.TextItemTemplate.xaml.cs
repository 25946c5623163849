/*
 * Builds a data template whose label shows each bound item as text, coloured by a "Black" resource
 * looked up on the page first and then on the application.
 */
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    public partial class UserProfilePage : ContentPageBase
    {
        private DataTemplate CreateTextItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                // The "." path binds to the item itself, so the template suits lists of plain
                // values such as strings.
                label.SetBinding(Label.TextProperty, ".");

                // A missing key or a value that is not a Color leaves the label's default colour.
                if (TryFindResource("Black", out object color) && color is Color textColor)
                {
                    label.TextColor = textColor;
                }

                return label;
            });
        }

        private bool TryFindResource(string key, out object value)
        {
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return true;
            }

            // This is reached only when the page lacks the key, so page resources override
            // application ones.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return true;
            }

            value = null;
            return false;
        }
    }
}
