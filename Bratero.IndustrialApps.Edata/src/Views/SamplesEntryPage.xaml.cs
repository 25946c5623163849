/*
 * Builds a data template for option-name cells whose label colors switch between light and dark
 * app themes. Colors are looked up by key, first in the page's own resources and then in the
 * application's.
 */
#pragma warning disable RCS1213, IDE0060, RECS0165

namespace Bratero.IndustrialApps.Edata.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class SamplesEntryPage : ContentPage
    {
        private DataTemplate CreateOptionNameTemplate()
        {
            // Xamarin.Forms calls this factory once for each rendered item, so every item gets its
            // own centered label bound to that item's OptionName.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                label.SetOnAppTheme(VisualElement.BackgroundColorProperty, GetStaticResource("LMercuryE2E2E2"), GetStaticResource("DShuttleGray"));
                label.SetBinding(Label.TextProperty, "OptionName");
                label.SetOnAppTheme(Label.TextColorProperty, GetStaticResource("LShuttleGray"), GetStaticResource("DMercury"));
                return label;
            });
        }

        private object GetStaticResource(string key)
        {
            // A page-level entry overrides an application-level entry with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            var appResources = Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value))
            {
                return value;
            }

            // Returned when neither dictionary holds the key, and passed to SetOnAppTheme as that
            // theme's value.
            return null;
        }
    }
}
