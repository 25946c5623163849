/*
 * Builds, in code rather than XAML, the visual tree for one pending sync action in the page's
 * list. LoadDataTemplate stacks three auto-height rows in one grid: the site text, an action/mode
 * pair and a start/completion pair. Two helpers lay out each pair as two equal columns of labels.
 * Each label pairs a fixed caption with a bold value bound to the item's BindingContext. Every
 * colour is read from application resources through GetColor, with one value for light theme and
 * one for dark.
 */
using Bratero.IndustrialApps.Edata.PageModels;
using Bratero.IndustrialApps.Edata.Resources;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// This class handles pending action page view
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PendingActionsPage : ContentPage
    {
        /// <summary>
        /// Constructor for Pending Action Page view to initialize the view components
        /// </summary>
        public PendingActionsPage()
        {
            // Loads the XAML-defined layout; it must run before any named XAML elements are used.
            InitializeComponent();
        }

        /// <summary>
        /// Builds the list item that shows the site and the details of a pending sync action
        /// </summary>
        private sealed partial class PendingActionTemplate
        {
            internal object LoadDataTemplate()
            {
                // The three rows below each size to their content, so the item's height is the sum
                // of the site, action and time sections.
                var itemGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // The first colour applies in light theme and the second in dark theme; the
                // framework switches between them when the app theme changes.
                itemGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColor("LWhite"), GetColor("DBlack232323"));
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var siteGrid = new Grid { Padding = new Thickness(14, 0, 0, 0) };
                Grid.SetRow(siteGrid, 0);
                Grid.SetColumn(siteGrid, 0);
                var siteLabel = new Label
                {
                    Margin = new Thickness(0, 8, 0, 0),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    FontSize = 15
                };
                // The path is resolved against the list item's BindingContext, so each item shows
                // its own site text.
                siteLabel.SetBinding(Label.TextProperty, "SiteDisplayText");
                siteLabel.SetAppThemeColor(Label.TextColorProperty, GetColor("BlueDark"), GetColor("DMercury"));
                siteGrid.Children.Add(siteLabel);
                itemGrid.Children.Add(siteGrid);

                // Placed in row 1 under the site label; it uses Padding for the left indent while
                // the time row uses Margin.
                var actionGrid = CreateDetailGrid(1);
                actionGrid.Padding = new Thickness(14, 0, 0, 0);
                actionGrid.Children.Add(CreateDetailLabel(0, AppResources.txtAction, "SyncAction"));
                actionGrid.Children.Add(CreateDetailLabel(1, AppResources.txtMode, "SyncMode"));
                itemGrid.Children.Add(actionGrid);

                var timeGrid = CreateDetailGrid(2);
                // The extra bottom margin of 8 leaves a gap below the last row of the item.
                timeGrid.Margin = new Thickness(14, 0, 0, 8);
                timeGrid.Children.Add(CreateDetailLabel(0, AppResources.txtStartOn, "SyncActionStartedOn"));
                timeGrid.Children.Add(CreateDetailLabel(1, AppResources.txtCompletedOn, "SyncActionCompletedOn"));
                itemGrid.Children.Add(timeGrid);

                return itemGrid;
            }

            /// <summary>
            /// Creates a grid row with two equal columns
            /// </summary>
            private static Grid CreateDetailGrid(int row)
            {
                var grid = new Grid();
                Grid.SetRow(grid, row);
                Grid.SetColumn(grid, 0);
                // Two 0.5-star columns get equal shares of the width, for example 150 each in a
                // 300-wide row.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                return grid;
            }

            /// <summary>
            /// Creates a label with a caption followed by a bold bound value
            /// </summary>
            private static Label CreateDetailLabel(int column, string caption, string valuePath)
            {
                var label = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(label, column);
                label.SetAppThemeColor(Label.TextColorProperty, GetColor("LShuttleGray"), GetColor("DMercury"));

                // Only this span is bound; the caption span holds static text, so the caption
                // stays fixed while the value changes per item.
                var valueSpan = new Span { FontSize = 10, FontAttributes = FontAttributes.Bold };
                valueSpan.SetBinding(Span.TextProperty, valuePath);

                var formattedText = new FormattedString();
                formattedText.Spans.Add(new Span { Text = caption, FontSize = 10 });
                formattedText.Spans.Add(valueSpan);
                label.FormattedText = formattedText;
                return label;
            }

            /// <summary>
            /// Looks up a colour from the application resources
            /// </summary>
            private static Color GetColor(string key)
            {
                // Requires the key to exist in Application.Current.Resources and to hold a Color;
                // otherwise the lookup or the cast throws while the item is being built.
                return (Color)Application.Current.Resources[key];
            }
        }
    }
}
