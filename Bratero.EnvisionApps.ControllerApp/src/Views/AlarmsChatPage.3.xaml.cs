/*
 * Builds the chat-bubble template for outgoing alarm-chat messages and provides the resource
 * lookup it uses for colors and fonts. Inside the template, the message text sits above a status
 * row holding the "sent" label and the timestamp. That stack is wrapped in a blue rounded border
 * inside a grid, and every style value is fetched through the page-then-application lookup.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// This is Alarms History Chat Page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsChatPage : ContentPageBase
    {
        /// <summary>
        /// Creates the template of a chat bubble for a message sent by the user.
        /// </summary>
        private DataTemplate CreateOutgoingMessageTemplate()
        {
            // The factory runs once for each item the template realizes, so each bubble gets its
            // own views; bindings resolve against that item's binding context.
            return new DataTemplate(() =>
            {
                var lblText = new Label
                {
                    StyleId = "lblText",
                    AutomationId = "lblText",
                    TextColor = (Color)FindResource("GreyDark"),
                    FontSize = 12,
                    FontFamily = (string)FindResource("SegoeUIRegularFont"),
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                // Binding paths such as Text, IsSentVisible and Data.ReceivedAt are read from the
                // bound message item, not from the page.
                lblText.SetBinding(Label.TextProperty, new Binding("Text"));

                var lblSent = new Label
                {
                    StyleId = "lblSent",
                    TextColor = (Color)FindResource("Grey2"),
                    FontSize = 12,
                    FontFamily = (string)FindResource("SegoeUIRegularFont"),
                    HorizontalOptions = LayoutOptions.End
                };
                lblSent.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSentVisible"));
                // This path indexes a Resources member on the bound item with the key txtSent; it
                // is not a lookup in this page's resource dictionary.
                lblSent.SetBinding(Label.TextProperty, new Binding("Resources[txtSent]"));

                var lblDateTime = new Label
                {
                    StyleId = "lblDateTime",
                    TextColor = (Color)FindResource("Grey2"),
                    FontSize = 12,
                    FontFamily = (string)FindResource("SegoeUIRegularFont"),
                    HorizontalOptions = LayoutOptions.End
                };
                lblDateTime.SetBinding(Label.TextProperty, new Binding("Data.ReceivedAt"));

                var statusLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                statusLayout.Children.Add(lblSent);
                statusLayout.Children.Add(lblDateTime);

                var messageLayout = new StackLayout
                {
                    Margin = new Thickness(5, 10, 5, 3),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Start
                };
                messageLayout.Children.Add(lblText);
                messageLayout.Children.Add(statusLayout);

                // The wider left margin (40) than right margin (20) shifts the bubble toward the
                // end side, and the zero in the corner radius leaves one corner square.
                var border = new RadBorder
                {
                    BackgroundColor = (Color)FindResource("ChatBlue"),
                    Margin = new Thickness(40, 0, 20, 0),
                    BorderColor = (Color)FindResource("ChatBlue"),
                    CornerRadius = new Thickness(7, 7, 0, 7),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Start,
                    Content = messageLayout
                };

                var grid = new Grid
                {
                    Margin = new Thickness(0, 2, 0, 10),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Start
                };
                grid.Children.Add(border);

                return grid;
            });
        }

        /// <summary>
        /// Looks up a resource in the page resources first, then in the application resources.
        /// </summary>
        private object FindResource(string key)
        {
            // Page-level resources are checked first, so a key defined here overrides an
            // application-wide key of the same name.
            if (Resources != null && Resources.TryGetValue(key, out object value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            // Callers cast the result to Color, so a missing color key fails when the null is
            // unboxed, while a missing font key only yields a null font family.
            return null;
        }
	}
}
