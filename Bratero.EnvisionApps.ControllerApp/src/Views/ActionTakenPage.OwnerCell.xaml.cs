/*
 * Builds a list cell that shows a row item's first-and-last name on a padded grey grid. Tapping
 * the grid runs a command found on the parent's binding context and passes it the row item.
 * Colours and fonts come from the page's resources first, then from the application's.
 */
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    public partial class ActionTakenPage : ContentPageBase
    {
        private ViewCell CreateOwnerCell()
        {
            var unEvenView = new ViewCell { StyleId = "unEvenView" };

            var grid = new Grid
            {
                BackgroundColor = (Color)GetResource("GreyLight"),
                Padding = new Thickness(10, 10, 0, 0)
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var tapGesture = new TapGestureRecognizer();
            // The source is the cell itself, so "Parent.BindingContext" reaches the container's
            // context rather than the row item; that context must expose OnOwnerSelectedCommand.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Parent.BindingContext.OnOwnerSelectedCommand", source: unEvenView));
            // "." passes the whole row item bound to the cell as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGesture);

            var lblFirstLastName = new Label
            {
                StyleId = "lblFirstLastName",
                FontSize = 14,
                TextColor = (Color)GetResource("Grey2"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontFamily = (string)GetResource("SegoeUISemiboldFont")
            };
            Grid.SetRow(lblFirstLastName, 0);
            lblFirstLastName.SetBinding(Label.TextProperty, "FirstAndLastName");
            grid.Children.Add(lblFirstLastName);

            unEvenView.View = grid;
            return unEvenView;
        }

        private object GetResource(string key)
        {
            // Page-level resources take precedence; a key found in neither dictionary fails in the
            // application dictionary's indexer below.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
