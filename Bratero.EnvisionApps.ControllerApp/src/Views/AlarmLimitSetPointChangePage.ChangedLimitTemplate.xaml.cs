/*
 * Builds the list-cell template that shows one changed alarm limit per row, with its value, its
 * type and a close icon that removes it. Each cell is a three-column grid wrapped in a padded
 * stack layout. The close tap calls the page's RemoveLimitCommand and passes the row's item.
 * Colours, fonts and the icon come from the page's resources first and then the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    public partial class AlarmLimitSetPointChangePage : ContentPageBase
    {
        private DataTemplate CreateChangedLimitTemplate()
        {
            // The factory runs once per cell the list creates, so each row gets its own labels,
            // grid and tap recognizer.
            return new DataTemplate(() =>
            {
                var changedLimitValueLabel = new Label
                {
                    AutomationId = "lblChangedLimitValue",
                    FontSize = 16,
                    TextColor = (Color)GetResource("BlueDark"),
                    FontFamily = (string)GetResource("SegoeUIRegularFont"),
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // The path is resolved against the row's item, which must expose
                // ChangedLimitValue.
                changedLimitValueLabel.SetBinding(Label.TextProperty, "ChangedLimitValue");
                Grid.SetColumn(changedLimitValueLabel, 0);

                var changedLimitTypeLabel = new Label
                {
                    AutomationId = "lblChangedLimitType",
                    FontSize = 16,
                    TextColor = (Color)GetResource("BlueDark"),
                    FontFamily = (string)GetResource("SegoeUIRegularFont"),
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                changedLimitTypeLabel.SetBinding(Label.TextProperty, "ChangedLimitType");
                Grid.SetColumn(changedLimitTypeLabel, 1);

                var removeLimitTap = new TapGestureRecognizer();
                // Setting the source to the page makes the path resolve on the page's binding
                // context, not on the row's item, which has no such command.
                removeLimitTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveLimitCommand", source: this));
                // The "." path passes the whole row item to the command, so it knows which limit
                // to remove.
                removeLimitTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                var closeImage = new Image
                {
                    AutomationId = "imgCloseAlarmLimit",
                    Source = (string)GetResource("imgClose"),
                    VerticalOptions = LayoutOptions.Center
                };

                var closeLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetColumn(closeLayout, 2);
                // The tap sits on the layout, not the image, so the target fills the row's height.
                closeLayout.GestureRecognizers.Add(removeLimitTap);
                closeLayout.Children.Add(closeImage);

                var rowGrid = new Grid
                {
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 0,
                    ColumnSpacing = 10
                };
                // Star widths split what the auto column and the two 10-unit gaps leave: with 200
                // units left, the value gets 90 and the type 110.
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(45, GridUnitType.Star) });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(55, GridUnitType.Star) });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                rowGrid.Children.Add(changedLimitValueLabel);
                rowGrid.Children.Add(changedLimitTypeLabel);
                rowGrid.Children.Add(closeLayout);

                var rowLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 0,
                    Margin = new Thickness(0, 5, 0, 5),
                    Padding = GetCellPadding()
                };
                rowLayout.Children.Add(rowGrid);

                return new ViewCell { View = rowLayout };
            });
        }

        /// <summary>
        /// Only Android and iOS get side padding; other platforms get none.
        /// </summary>
        private static Thickness GetCellPadding()
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    return new Thickness(16, 0, 16, 0);
                case Device.iOS:
                    return new Thickness(20, 0, 20, 0);
                default:
                    return new Thickness(0);
            }
        }

        /// <summary>
        /// Page resources override application ones; a key missing from both makes the application
        /// dictionary's indexer throw.
        /// </summary>
        private object GetResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }
    }
}
