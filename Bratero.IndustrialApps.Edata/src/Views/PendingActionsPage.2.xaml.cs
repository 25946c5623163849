/*
 * Builds in code the card shown for one pending sync action and resolves its light and dark
 * colours and images from resource dictionaries. CreateSyncActionTemplate lays out a root grid:
 * the site name in the top row, and caption/value detail pairs in the three rows below, each made
 * by CreateDetailGrid and CreateDetailLabel. A cancel icon sits in a narrow right-hand column.
 * Item bindings use no explicit source, so they resolve against whatever BindingContext the
 * returned view inherits. The cancel command is the exception: it is read from the page's own
 * BindingContext.
 */
using Bratero.IndustrialApps.Edata.Resources;
using Bratero.IndustrialApps.Edata.ViewModels;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class PendingActionsPage : ContentPage
    {
        public PendingActionsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns a new, unshared view tree on each call, so every item gets its own controls and
        /// bindings.
        /// </summary>
        private View CreateSyncActionTemplate()
        {
            var root = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // SetOnAppTheme takes the light-theme value first and the dark-theme value second; the
            // same order is used for every themed property here.
            root.SetOnAppTheme<object>(VisualElement.BackgroundColorProperty, FindThemeResource("LWhite"), FindThemeResource("DBlack232323"));
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Star widths split the row proportionally, so on a 400-unit-wide row the content
            // column gets 340 and the cancel column 60.
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.85, GridUnitType.Star) });
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.15, GridUnitType.Star) });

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
            siteLabel.SetBinding(Label.TextProperty, "SiteDisplayText");
            siteLabel.SetOnAppTheme<object>(Label.TextColorProperty, FindThemeResource("BlueDark"), FindThemeResource("DMercury"));
            siteGrid.Children.Add(siteLabel);
            root.Children.Add(siteGrid);

            var cancelGrid = new Grid();
            Grid.SetRow(cancelGrid, 0);
            // Spanning rows 0 to 2 centres the cancel icon beside the site and first two detail
            // rows, leaving the last row outside it.
            Grid.SetRowSpan(cancelGrid, 3);
            Grid.SetColumn(cancelGrid, 1);
            cancelGrid.SetBinding(VisualElement.IsVisibleProperty, "CanCancelSyncAction");
            var cancelTap = new TapGestureRecognizer();
            // The item's BindingContext is the sync action, which does not hold
            // DeleteActionCommand, so the binding reaches back to the page's context instead.
            cancelTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeleteActionCommand", source: this));
            // The "." path passes the item itself as the command parameter, telling the command
            // which action to delete.
            cancelTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            cancelGrid.GestureRecognizers.Add(cancelTap);
            var cancelImage = new Image
            {
                AutomationId = "imgCancelSyncAction",
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(14, 0, 0, 0)
            };
            cancelImage.SetOnAppTheme<object>(Image.SourceProperty, FindThemeResource("imgLCancel"), FindThemeResource("imgDCancel"));
            cancelGrid.Children.Add(cancelImage);
            root.Children.Add(cancelGrid);

            // Detail rows 1 to 3 each hold up to two caption/value pairs; the last row fills only
            // its left half.
            var actionGrid = CreateDetailGrid(1);
            actionGrid.Padding = new Thickness(14, 0, 0, 0);
            actionGrid.Children.Add(CreateDetailLabel(0, AppResources.txtAction, "SyncAction"));
            actionGrid.Children.Add(CreateDetailLabel(1, AppResources.txtMode, "SyncMode"));
            root.Children.Add(actionGrid);

            var createdGrid = CreateDetailGrid(2);
            createdGrid.Margin = new Thickness(14, 0, 0, 8);
            createdGrid.Children.Add(CreateDetailLabel(0, AppResources.txtCreated, "CreatedOn"));
            createdGrid.Children.Add(CreateDetailLabel(1, AppResources.txtStatus, "SyncStatus"));
            root.Children.Add(createdGrid);

            var startedGrid = CreateDetailGrid(3);
            startedGrid.Margin = new Thickness(14, 0, 0, 8);
            startedGrid.Children.Add(CreateDetailLabel(0, AppResources.txtStarted, "SyncActionStartedOn"));
            root.Children.Add(startedGrid);

            return root;
        }

        /// <summary>
        /// Places a grid in column 0 of the given root row and splits it into two equal star
        /// columns for a pair of detail labels.
        /// </summary>
        private static Grid CreateDetailGrid(int row)
        {
            var grid = new Grid();
            Grid.SetRow(grid, row);
            Grid.SetColumn(grid, 0);
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            return grid;
        }

        /// <summary>
        /// The label takes the column it will occupy inside its detail grid; only the value part is
        /// bound, the caption is fixed text.
        /// </summary>
        private Label CreateDetailLabel(int column, string caption, string valuePath)
        {
            var label = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(label, column);
            label.SetOnAppTheme<object>(Label.TextColorProperty, FindThemeResource("LShuttleGray"), FindThemeResource("DMercury"));

            var formatted = new FormattedString();
            formatted.Spans.Add(new Span { Text = caption, FontSize = 10 });
            // The bold value span follows the caption span directly, so any spacing between them
            // must come from the caption text itself.
            var valueSpan = new Span { FontSize = 10, FontAttributes = FontAttributes.Bold };
            valueSpan.SetBinding(Span.TextProperty, valuePath);
            formatted.Spans.Add(valueSpan);
            label.FormattedText = formatted;
            return label;
        }

        /// <summary>
        /// Looks in the page's own resources first, so a page-level entry overrides an
        /// application-level one with the same key. Otherwise it falls back to the application
        /// dictionary.
        /// </summary>
        private object FindThemeResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
