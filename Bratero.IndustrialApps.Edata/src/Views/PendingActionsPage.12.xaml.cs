/*
 * Builds one pending-action row for a Xamarin.Forms page as a three-row grid with stacked labels
 * bound to Title, Message and Timestamp. Background and text colours switch between a light and a
 * dark value from the app theme. GetResourceValue looks those values up, first in the page's
 * resources and then in the application's.
 */
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class PendingActionsPage : ContentPage
    {
        /// <summary>
        /// The bindings resolve against whatever BindingContext the returned grid inherits or is
        /// given, so that object must expose Title, Message and Timestamp.
        /// </summary>
        private View CreatePendingActionItem()
        {
            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") }
                }
            };
            // The first value applies in light theme and the second in dark. A missing resource
            // key yields null here rather than an exception.
            grid.SetOnAppTheme(VisualElement.BackgroundColorProperty, GetResourceValue("LMercuryE2E2E2"), GetResourceValue("DShuttleGray"));

            var titleLabel = new Label
            {
                Padding = new Thickness(14, 0, 0, 0),
                Margin = new Thickness(0, 8, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("15")
            };
            titleLabel.SetBinding(Label.TextProperty, "Title");
            titleLabel.SetOnAppTheme(Label.TextColorProperty, GetResourceValue("BlueDark"), GetResourceValue("DMercury"));
            // Column 0, row 0. Message and Timestamp follow in rows 1 and 2.
            grid.Children.Add(titleLabel, 0, 0);

            var messageLabel = new Label
            {
                Padding = new Thickness(14, 0, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            messageLabel.SetOnAppTheme(Label.TextColorProperty, GetResourceValue("LShuttleGray"), GetResourceValue("DMercury"));
            messageLabel.SetBinding(Label.TextProperty, "Message");
            grid.Children.Add(messageLabel, 0, 1);

            var timestampLabel = new Label
            {
                Padding = new Thickness(14, 0, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            timestampLabel.SetOnAppTheme(Label.TextColorProperty, GetResourceValue("LShuttleGray"), GetResourceValue("DMercury"));
            timestampLabel.SetBinding(Label.TextProperty, "Timestamp");
            grid.Children.Add(timestampLabel, 0, 2);

            return grid;
        }

        /// <summary>
        /// Checks the page first, so a page-level key overrides an application key of the same
        /// name.
        /// </summary>
        private object GetResourceValue(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The null-conditional operator covers the case where no Application instance is
            // current.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // Neither dictionary has the key, so callers receive null as the theme colour.
            return null;
        }
    }
}
