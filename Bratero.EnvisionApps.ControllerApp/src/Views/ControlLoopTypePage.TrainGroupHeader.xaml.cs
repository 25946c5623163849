/*
 * Builds the group header template for the control loop type page. Each header is a grid with an
 * expand arrow and the group key as the train name in a 40-high first row, and a thin divider in a
 * second row. Colours and the font come from FindStaticResource, which checks the page's own
 * resources before the application's. A name scope on each grid registers the label and the
 * divider, so they can be found by name inside each header.
 */
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.CybeDor.Azure.Core.Library.Entity;
using Bratero.CybeDor.Azure.Core.Library.Model;
using TelerikListView = Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalaSoft.MvvmLight.Messaging;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    public partial class ControlLoopTypePage : ContentPageBase
    {
        private DataTemplate CreateTrainGroupHeaderTemplate()
        {
            // The factory runs once for each header it creates, so every header gets its own grid,
            // controls, trigger and name scope.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    BackgroundColor = (Color)FindStaticResource("BackgroundGrey"),
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                // Row 0 is a fixed 40 high for the arrow and the name. Row 1 is sized to the
                // 1-high divider.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                // In the collapsed state the glyph is turned 90 degrees. The trigger below turns
                // it to -90, so expanding flips the arrow by 180 degrees.
                var expandIndicator = new Label
                {
                    Text = "<",
                    Rotation = 90d,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    TextColor = Color.DarkGray,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(8d, 0d, 0d, 0d)
                };
                Grid.SetColumn(expandIndicator, 0);
                Grid.SetRow(expandIndicator, 0);

                // While the bound IsExpanded matches "True", both setters apply. Otherwise the
                // label falls back to its own Text and its Rotation of 90.
                var expandedTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsExpanded"),
                    Value = "True"
                };
                expandedTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "<" });
                expandedTrigger.Setters.Add(new Setter { Property = VisualElement.RotationProperty, Value = -90d });
                expandIndicator.Triggers.Add(expandedTrigger);
                grid.Children.Add(expandIndicator);

                var lblTrainName = new Label
                {
                    StyleId = "lblTrainName",
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.Start,
                    FontSize = 16d,
                    TextColor = (Color)FindStaticResource("BlueDark"),
                    Margin = new Thickness(8d, 0d, 0d, 0d),
                    FontFamily = (string)FindStaticResource("SegoeUISemiboldFont")
                };
                Grid.SetColumn(lblTrainName, 1);
                Grid.SetRow(lblTrainName, 0);
                // The group key is bound from the header context, so the header shows the key's
                // string form, which is the train name.
                lblTrainName.SetBinding(Label.TextProperty, new Binding("Key"));
                grid.Children.Add(lblTrainName);

                var boxDivider = new BoxView
                {
                    StyleId = "boxDivider",
                    BackgroundColor = (Color)FindStaticResource("GreyLight"),
                    HeightRequest = 1d,
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // Spanning both columns makes the divider run under the arrow as well as the name.
                Grid.SetColumnSpan(boxDivider, 2);
                Grid.SetRow(boxDivider, 1);
                grid.Children.Add(boxDivider);

                // These registered names match the StyleIds set above.
                var nameScope = new Xamarin.Forms.Internals.NameScope();
                Xamarin.Forms.Internals.NameScope.SetNameScope(grid, nameScope);
                ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("lblTrainName", lblTrainName);
                ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("boxDivider", boxDivider);

                return grid;
            });
        }

        /// <summary>
        /// If a key is in neither dictionary, the application indexer throws. A wrong value type
        /// also makes the caller's cast throw.
        /// </summary>
        private object FindStaticResource(string key)
        {
            // A key such as "BlueDark" that is defined only at application level skips this branch
            // and is read from Application.Current.Resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }
    }
}
