/*
 * Builds, in code, the visual tree for one row of the pending actions list. The row is a grid with
 * four auto-height rows and an 85/15 column split, holding a site title, a cancel image and
 * caption/value label pairs bound to the row's item. Colors and images come from resource pairs
 * picked per light or dark app theme through FindResource, which looks through parentValues before
 * the application dictionary. The cancel tap reaches a command on the element named
 * "SyncActionsListPage", which FindReference locates through the name scopes of parentValues.
 */
using System.Collections.Generic;
using Bratero.IndustrialApps.Edata.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class PendingActionsPage : ContentPage
    {
        private sealed partial class PendingRowTemplate
        {
            /// <summary>
            /// Each call returns a new grid. Bindings given only a path resolve against the
            /// BindingContext the grid receives as a row, which is the pending item.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var itemGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // The first resource is used in the light theme and the second in the dark theme.
                itemGrid.SetOnAppTheme(VisualElement.BackgroundColorProperty, FindResource("LMercuryE2E2E2"), FindResource("DShuttleGray"));
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // Star widths share the available width in proportion. For example, 400 units of
                // width gives 340 to the text column and 60 to the cancel column.
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.85, GridUnitType.Star) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.15, GridUnitType.Star) });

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
                siteLabel.SetOnAppTheme(Label.TextColorProperty, FindResource("BlueDark"), FindResource("DMercury"));
                siteGrid.Children.Add(siteLabel);
                itemGrid.Children.Add(siteGrid);

                var cancelGrid = new Grid();
                Grid.SetRow(cancelGrid, 0);
                // Spanning rows 0 to 2 makes the whole upper part of the right column the tap
                // target. Row 3 of that column stays empty.
                Grid.SetRowSpan(cancelGrid, 3);
                Grid.SetColumn(cancelGrid, 1);
                // When CanCancelSyncAction is false the grid is hidden, and with it the tap
                // target.
                cancelGrid.SetBinding(VisualElement.IsVisibleProperty, "CanCancelSyncAction");
                var cancelTap = new TapGestureRecognizer();
                // The row's own context is the item, so the command is read from the
                // BindingContext of the named list page instead.
                cancelTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeleteActionCommand", source: FindReference("SyncActionsListPage")));
                // The path "." passes the row's item itself, so the command knows which action to
                // delete.
                cancelTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                cancelGrid.GestureRecognizers.Add(cancelTap);
                var cancelImage = new Image
                {
                    AutomationId = "imgCancelSyncAction",
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(14, 0, 0, 0)
                };
                cancelImage.SetOnAppTheme(Image.SourceProperty, FindResource("imgLCancel"), FindResource("imgDCancel"));
                cancelGrid.Children.Add(cancelImage);
                itemGrid.Children.Add(cancelGrid);

                var actionGrid = new Grid { Padding = new Thickness(14, 0, 0, 0) };
                Grid.SetRow(actionGrid, 1);
                Grid.SetColumn(actionGrid, 0);
                actionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                actionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                // Action and mode sit side by side in the two half-width columns.
                actionGrid.Children.Add(CreateDetailLabel(0, AppResources.txtAction, "SyncAction"));
                actionGrid.Children.Add(CreateDetailLabel(1, AppResources.txtMode, "SyncMode"));
                itemGrid.Children.Add(actionGrid);

                var statusGrid = new Grid { Margin = new Thickness(14, 0, 0, 8) };
                Grid.SetRow(statusGrid, 2);
                Grid.SetColumn(statusGrid, 0);
                statusGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                statusGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                statusGrid.Children.Add(CreateDetailLabel(0, AppResources.txtCreated, "CreatedOn"));
                statusGrid.Children.Add(CreateDetailLabel(1, AppResources.txtStatus, "SyncStatus"));
                itemGrid.Children.Add(statusGrid);

                var startedGrid = new Grid { Margin = new Thickness(14, 0, 0, 8) };
                Grid.SetRow(startedGrid, 3);
                Grid.SetColumn(startedGrid, 0);
                startedGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                startedGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                // Only the start time is shown, so the second half of this row stays empty.
                startedGrid.Children.Add(CreateDetailLabel(0, AppResources.txtStarted, "SyncActionStartedOn"));
                itemGrid.Children.Add(startedGrid);

                return itemGrid;
            }

            /// <summary>
            /// Caption and value share one label as two spans, and no separator is added between
            /// them. Any spacing must therefore come from the caption text.
            /// </summary>
            private Label CreateDetailLabel(int column, string caption, string valuePath)
            {
                var label = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(label, column);
                label.SetOnAppTheme(Label.TextColorProperty, FindResource("LShuttleGray"), FindResource("DMercury"));

                var captionSpan = new Span { Text = caption, FontSize = 10 };
                var valueSpan = new Span { FontSize = 10, FontAttributes = FontAttributes.Bold };
                // The span has no source of its own, so it binds to the row's item through the
                // inherited binding context.
                valueSpan.SetBinding(Span.TextProperty, valuePath);

                var text = new FormattedString();
                text.Spans.Add(captionSpan);
                text.Spans.Add(valueSpan);
                label.FormattedText = text;
                return label;
            }

            /// <summary>
            /// The first match wins. The entries in parentValues are checked in enumeration order,
            /// and the application resources are checked last. A missing key throws instead of
            /// returning null, so a typo fails while the row is built.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // Only visual elements (the page) carry resources here; the template and the
                    // dictionary entries are skipped.
                    if (parent is VisualElement provider && provider.Resources.TryGetValue(key, out var value))
                        return value;
                }

                // With no current application, the lookup falls straight through to the exception.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            /// <summary>
            /// Same search order as FindResource, but for a named element rather than a resource
            /// key.
            /// </summary>
            private object FindReference(string name)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is BindableObject bindable)
                    {
                        // Elements without a name scope return null here and are skipped. The
                        // first element whose scope knows the name is returned.
                        var found = NameScope.GetNameScope(bindable)?.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }

                throw new KeyNotFoundException($"Can not find the object referenced by {name}");
            }
        }
    }
}
