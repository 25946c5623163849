/*
 * Builds in code the visual tree for one pending-action row: a grid whose labels bind to
 * properties of the row's binding context, plus a cancel icon whose tap runs a command taken from
 * a named page element. LoadPendingActionTemplate assembles the tree and uses CreateDetailGrid and
 * CreateDetailLabel for the repeated caption/value rows. GetTemplateResource resolves colors and
 * images, first from the page's resources and then from the application's. Light and dark values
 * go through SetAppTheme, so they follow the current app theme.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Resources;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;

public partial class PendingActionsPage : ContentPage
{
    private object LoadPendingActionTemplate()
    {
        // Columns split the width 85/15 and all four rows size to their content; column 0 holds
        // the site line and three detail rows, column 1 holds the cancel icon.
        var root = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            },
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.85, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.15, GridUnitType.Star))
            }
        };
        // GetTemplateResource returns null when a key is in neither resource dictionary, and that
        // null is what gets applied here.
        root.SetAppTheme<object?>(VisualElement.BackgroundColorProperty, GetTemplateResource("LMercuryE2E2E2"), GetTemplateResource("DShuttleGray"));

        var siteGrid = new Grid
        {
            Padding = new Thickness(14, 0, 0, 0)
        };
        Grid.SetRow(siteGrid, 0);
        Grid.SetColumn(siteGrid, 0);
        var siteLabel = new Label
        {
            Margin = new Thickness(0, 8, 0, 0),
            FontSize = 15,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        siteLabel.SetBinding(Label.TextProperty, "SiteDisplayText");
        siteLabel.SetAppTheme<object?>(Label.TextColorProperty, GetTemplateResource("BlueDark"), GetTemplateResource("DMercury"));
        siteGrid.Children.Add(siteLabel);
        root.Children.Add(siteGrid);

        var cancelGrid = new Grid();
        Grid.SetRow(cancelGrid, 0);
        // Spanning rows 0–2 lets the icon's tap area cover the site line and the first two detail
        // rows, but not row 3.
        Grid.SetRowSpan(cancelGrid, 3);
        Grid.SetColumn(cancelGrid, 1);
        // Hides the whole tap target, not just the image, so rows that cannot be cancelled do not
        // respond to taps.
        cancelGrid.SetBinding(VisualElement.IsVisibleProperty, "CanCancelSyncAction");
        var cancelTap = new TapGestureRecognizer();
        // FindByName runs once while the template is built, so the element named
        // "SyncActionsListPage" must already be registered by then for the command binding to have
        // a source.
        cancelTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeleteActionCommand", source: FindByName("SyncActionsListPage")));
        // "." binds the parameter to the row's own binding context, so the delete command receives
        // the pending-action item itself.
        cancelTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        cancelGrid.GestureRecognizers.Add(cancelTap);
        var cancelImage = new Image
        {
            Margin = new Thickness(14, 0, 0, 0),
            AutomationId = "imgCancelSyncAction",
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center
        };
        cancelImage.SetAppTheme<object?>(Image.SourceProperty, GetTemplateResource("imgLCancel"), GetTemplateResource("imgDCancel"));
        cancelGrid.Children.Add(cancelImage);
        root.Children.Add(cancelGrid);

        var actionGrid = CreateDetailGrid(1);
        actionGrid.Padding = new Thickness(14, 0, 0, 0);
        actionGrid.Children.Add(CreateDetailLabel(AppResources.txtAction, "SyncAction", 0));
        actionGrid.Children.Add(CreateDetailLabel(AppResources.txtMode, "SyncMode", 1));
        root.Children.Add(actionGrid);

        var createdGrid = CreateDetailGrid(2);
        createdGrid.Margin = new Thickness(14, 0, 0, 8);
        createdGrid.Children.Add(CreateDetailLabel(AppResources.txtCreated, "CreatedOn", 0));
        createdGrid.Children.Add(CreateDetailLabel(AppResources.txtStatus, "SyncStatus", 1));
        root.Children.Add(createdGrid);

        var startedGrid = CreateDetailGrid(3);
        startedGrid.Margin = new Thickness(14, 0, 0, 8);
        startedGrid.Children.Add(CreateDetailLabel(AppResources.txtStarted, "SyncActionStartedOn", 0));
        root.Children.Add(startedGrid);

        return root;
    }

    /// <summary>
    /// Two equal star columns inside root column 0, which is 85% wide, give each caption/value pair
    /// about 42.5% of the row width.
    /// </summary>
    private static Grid CreateDetailGrid(int row)
    {
        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.5, GridUnitType.Star))
            }
        };
        Grid.SetRow(grid, row);
        Grid.SetColumn(grid, 0);
        return grid;
    }

    /// <summary>
    /// The caption span is placed directly before the bold value span with nothing inserted between
    /// them; only the value span is bound, to valuePath on the row's binding context.
    /// </summary>
    private Label CreateDetailLabel(string caption, string valuePath, int column)
    {
        var valueSpan = new Span
        {
            FontAttributes = FontAttributes.Bold,
            FontSize = 10
        };
        valueSpan.SetBinding(Span.TextProperty, valuePath);

        var label = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            FormattedText = new FormattedString
            {
                Spans =
                {
                    new Span
                    {
                        FontSize = 10,
                        Text = caption
                    },
                    valueSpan
                }
            }
        };
        Grid.SetColumn(label, column);
        label.SetAppTheme<object?>(Label.TextColorProperty, GetTemplateResource("LShuttleGray"), GetTemplateResource("DMercury"));
        return label;
    }

    private object? GetTemplateResource(string key)
    {
        // Checking the page's dictionary first means a page-level key overrides an
        // application-level key with the same name.
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        // The null check on Application.Current keeps the lookup from throwing when no application
        // instance exists.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }
}
