/*
 * Builds the header view for an expandable group: an outer grid whose 2-unit bottom padding leaves
 * a themed strip under an inner themed grid holding an arrow image and a title label. Both
 * children read their values from the binding context, IsExpanded for the arrow and Key for the
 * text, so whatever the returned grid is bound to must expose those properties.
 */
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class SamplesEntryPage : ContentPage
    {
        #region Header
        /// <summary>
        /// Creates a new view tree on every call, so each header gets its own elements and shares
        /// only application resources.
        /// </summary>
        private Grid LoadDataTemplate()
        {
            var col = new Grid
            {
                Padding = new Thickness(0, 0, 0, 2),
            };
            // SetAppThemeColor takes the light-theme color first and the dark-theme color second,
            // and each resource key must hold a Color or the cast throws.
            col.SetAppThemeColor(VisualElement.BackgroundColorProperty, (Color)Application.Current.Resources["LWhite"], (Color)Application.Current.Resources["DBlack232323"]);
            
            var grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Padding = new Thickness(8, 12, 12, 16)
            };
            grid.SetAppThemeColor(VisualElement.BackgroundColorProperty, (Color)Application.Current.Resources["DNavyBlue"], (Color)Application.Current.Resources["LMercury"]);

            // Rows and columns are parsed from the same strings XAML would use, giving two
            // auto-height rows and auto, star, auto columns, where column 1 takes the remaining
            // width.
            grid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });
            grid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });

            var closeImage = new Image();
            Grid.SetRow(closeImage, 0);
            Grid.SetColumn(closeImage, 0);

            // The down arrow is also set directly, so the image has a source before a binding
            // context arrives.
            closeImage.Source = (ImageSource)Application.Current.Resources["imgLDownArrow"];
            // The trigger compares "True" with the bound IsExpanded value and shows the up arrow
            // while expanded; the next trigger brings back the down arrow when it is false.
            closeImage.Triggers.Add(new DataTrigger(typeof(Image))
            {
                Binding = new Binding("IsExpanded"),
                Value = "True",
                Setters =
                {
                    new Setter
                    {
                        Property = Image.SourceProperty,
                        Value = Application.Current.Resources["imgLUpArrow"]
                    }
                }
            });
            closeImage.Triggers.Add(new DataTrigger(typeof(Image))
            {
                Binding = new Binding("IsExpanded"),
                Value = "False",
                Setters =
                {
                    new Setter
                    {
                        Property = Image.SourceProperty,
                        Value = Application.Current.Resources["imgLDownArrow"]
                    }
                }
            });

            grid.Children.Add(closeImage);
            var name = new Label
            {
                Margin = new Thickness(10, 0, 5, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            Grid.SetRow(name, 0);
            Grid.SetColumn(name, 1);
            // The text follows the context's Key property and updates if that object raises change
            // notifications.
            name.SetBinding(Label.TextProperty, new Binding("Key"));
            name.SetAppThemeColor(Label.TextColorProperty, (Color)Application.Current.Resources["LNavyBlue"], (Color)Application.Current.Resources["DMercury"]);
            name.FontSize = 16;
            grid.Children.Add(name);
            // Only the inner grid is added to the outer one, so the outer padding alone produces
            // the bottom strip.
            col.Children.Add(grid);
            return col;
        }
        #endregion
    }
}
