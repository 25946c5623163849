/*
 * Builds, in code, the list cell that shows one action taken on a recommendation, and resolves the
 * colours and font it needs from resources. Each cell nests a bordered frame inside a root grid;
 * the frame holds a two-column grid with the owner's name and date stacked on the left and the
 * action notes on the right. Tapping the frame runs a command on the list's parent view model and
 * passes the tapped item. Every styling lookup goes through FindStaticResource, so the named keys
 * must exist on the page or in the application resources.
 */
namespace Bratero.EnvisionApps.ControllerApp.Views
{
    using Library.Entity.UserEntity;
    using Prism.Navigation;
    using Bratero.EnvisionApps.ControllerApp.Helpers;
    using Bratero.EnvisionApps.ControllerApp.ViewModels;
    using Telerik.XamarinForms.DataControls;
    using Telerik.XamarinForms.DataControls.ListView;
    using Views.SPDCalibration;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Library.Entity.SPDCalibration;

    /// <summary>
    /// Recommendation page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecommendationPage : ContentPageBase
    {
        /// <summary>
        /// Builds the cell that shows one action taken on the recommendation.
        /// </summary>
        private ListViewTemplateCell LoadActionTakenTemplate()
        {
            var rootGrid = new Grid();
            // A single Auto row lets the cell's height follow the frame's content.
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var frame = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HasShadow = false,
                CornerRadius = 0f,
                BorderColor = (Color)FindStaticResource("Grey3"),
                Margin = new Thickness(0, 5, 0, 5),
                Padding = new Thickness(1, 1, 1, 1)
            };
            Grid.SetRow(frame, 0);

            var tapGesture = new TapGestureRecognizer();
            // The cell's BindingContext is the list item, so the command is reached through the
            // list's parent's BindingContext, which is the page-level view model, rather than
            // through the item.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Parent.BindingContext.OnActionTakenSelectedCommand", source: lstActionTaken));
            // Binding "." passes the whole item bound to this cell as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            frame.GestureRecognizers.Add(tapGesture);

            var contentGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0d,
                Padding = new Thickness(10, 10, 10, 10),
                BackgroundColor = (Color)FindStaticResource("White")
            };
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Star values are proportions of the width left after the grid's 10-unit side padding;
            // with a 300-wide grid the 280 remaining splits into 84 for the owner column and 196
            // for the notes column.
            contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.30, GridUnitType.Star) });
            contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.70, GridUnitType.Star) });

            var ownerGrid = new Grid();
            Grid.SetColumn(ownerGrid, 0);
            Grid.SetRow(ownerGrid, 0);
            ownerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // The name row takes its natural height, and the date sits at the top of the remaining
            // space because its label uses Start.
            ownerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var lblOwnerName = new Label
            {
                StyleId = "lblOwnerName",
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 14,
                WidthRequest = 80d,
                FontFamily = (string)FindStaticResource("SegoeUIRegularFont"),
                TextColor = (Color)FindStaticResource("Grey2"),
                LineBreakMode = LineBreakMode.WordWrap
            };
            Grid.SetRow(lblOwnerName, 0);
            // This path is resolved against the list item, so a null ActionTakenBy leaves the
            // label empty instead of failing.
            lblOwnerName.SetBinding(Label.TextProperty, new Binding("ActionTakenBy.FirstAndLastName", BindingMode.TwoWay));
            ownerGrid.Children.Add(lblOwnerName);

            var lblActionTakenDate = new Label
            {
                StyleId = "lblActionTakenDate",
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 80d,
                FontSize = 14,
                FontFamily = (string)FindStaticResource("SegoeUIRegularFont"),
                TextColor = (Color)FindStaticResource("Grey2")
            };
            Grid.SetRow(lblActionTakenDate, 1);
            lblActionTakenDate.SetBinding(Label.TextProperty, new Binding("ActionTakenOn", BindingMode.TwoWay));
            ownerGrid.Children.Add(lblActionTakenDate);

            contentGrid.Children.Add(ownerGrid);

            var lblActionTakenNotes = new Label
            {
                StyleId = "lblActionTakenNotes",
                FontSize = 14,
                WidthRequest = 200d,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontFamily = (string)FindStaticResource("SegoeUIRegularFont"),
                TextColor = (Color)FindStaticResource("Grey2"),
                LineBreakMode = LineBreakMode.WordWrap
            };
            Grid.SetColumn(lblActionTakenNotes, 1);
            Grid.SetRow(lblActionTakenNotes, 0);
            // The notes label spans the single content row in the wider column and wraps by word,
            // so long descriptions grow the row and, through the Auto rows, the whole cell.
            lblActionTakenNotes.SetBinding(Label.TextProperty, new Binding("ActionDescription", BindingMode.TwoWay));
            contentGrid.Children.Add(lblActionTakenNotes);

            frame.Content = contentGrid;
            rootGrid.Children.Add(frame);

            return new ListViewTemplateCell { View = rootGrid };
        }

        /// <summary>
        /// Looks up a resource on the page first, then in the application resources.
        /// </summary>
        private object FindStaticResource(string key)
        {
            // Page resources are checked first, so a key defined on the page overrides an
            // application key of the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // The indexer is used here, so a key found in neither dictionary throws rather than
            // returning null, and the callers' casts then expect the stored value to have the
            // matching type.
            return Application.Current.Resources[key];
        }
    }
}
