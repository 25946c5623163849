/*
 * Builds, in code, the list cell for one site row: a root grid of three columns and two rows
 * holding a favourite icon, a pending-submission marker, the site name, a last-sync line, a
 * sync-status area and a tappable arrow. The status area and the arrow are shown or hidden by data
 * triggers that compare the sync-status label's text with fixed status strings, so that label is
 * created before any trigger that binds to it. Each colour and image picks a light or dark
 * resource by app theme. Tapping the arrow runs a command taken from the binding context of the
 * enclosing SitesPage's SitesListPage, which is found through parentValues.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Xaml;
using Bratero.IndustrialApps.Edata.Resources;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// Description: A page that allows the user to choose a registered site.
    /// </summary>
    public partial class SitesPage : ContentPage
    {
        private sealed partial class SiteRowTemplate
        {
            /// <summary>
            /// Each call builds a new set of controls and returns a ListViewTemplateCell. Column 0
            /// holds the favourite icon in row 0 and the pending marker in row 1, column 1 holds
            /// the name and the sync grid, and column 2 holds the arrow across both rows.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // The resource dictionary is read once here and then indexed by key for every
                // theme-dependent property below.
                var resources = Application.Current.Resources;

                var syncStatusType = new Label
                {
                    FontSize = 10,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(syncStatusType, 1);
                // This label's Text is also the source that HideWhenStatus compares against, so it
                // must exist before the triggers are built.
                syncStatusType.SetBinding(Label.TextProperty, "SiteSyncStatusType");
                syncStatusType.SetOnAppTheme(Label.TextColorProperty, resources["LShuttleGray"], resources["DMercury"]);

                // While the binding's value equals the given value, the element is hidden; when
                // the value no longer matches, the setter is undone and IsVisible returns to its
                // previous value. The trigger targets Grid, and both arrowGrid and statusGrid are
                // Grids.
                DataTrigger HideWhen(BindingBase binding, object value)
                {
                    var trigger = new DataTrigger(typeof(Grid)) { Binding = binding, Value = value };
                    trigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                    return trigger;
                }

                // The comparison is made against the label's displayed text, which is the bound
                // SiteSyncStatusType value. For example, a status of "InProgress" hides arrowGrid
                // and leaves statusGrid visible.
                DataTrigger HideWhenStatus(string status) =>
                    HideWhen(new Binding("Text", source: syncStatusType), status);

                var favourite = new Image
                {
                    Margin = new Thickness(14, 8, 0, 0),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                // The star is shown only while the item's IsFavourite is true.
                favourite.SetBinding(VisualElement.IsVisibleProperty, "IsFavourite");
                favourite.SetOnAppTheme(Image.SourceProperty, resources["imgFavoriteGrey"], resources["imgFavoritewhite"]);

                var pendingSubmissions = new Label
                {
                    Margin = new Thickness(14, 0, 0, 8),
                    AutomationId = "lblConfigPendingSubmissions",
                    FontSize = 16,
                    Text = "(i)",
                    TextColor = Color.Red,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };
                // No column is set, so the marker sits in column 0 of row 1, under the favourite
                // icon.
                Grid.SetRow(pendingSubmissions, 1);
                pendingSubmissions.SetBinding(VisualElement.IsVisibleProperty, "HasPendingSubmissions");

                var siteName = new Label
                {
                    Margin = new Thickness(0, 6, 0, 0),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    FontSize = 15
                };
                Grid.SetColumn(siteName, 1);
                siteName.SetBinding(Label.TextProperty, "SiteDisplayText");
                siteName.SetOnAppTheme(Label.TextColorProperty, resources["BlueDark"], resources["DMercury"]);

                // Stretch.Uniform scales the parsed path into the 22 by 22 box and keeps its
                // proportions.
                var arrow = new Path
                {
                    Aspect = Stretch.Uniform,
                    Margin = new Thickness(0, 0, 14, 0),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HeightRequest = 22,
                    WidthRequest = 22,
                    Data = (Geometry)new PathGeometryConverter().ConvertFromInvariantString("M 106.601 490 412.15 245.004 106.601 0 77.85 35.856 338.702 245.004 77.85 454.159 Z")
                };
                arrow.SetOnAppTheme(Shape.FillProperty, resources["BlueDark"], resources["DMercury"]);

                // sitesList is null when parentValues holds no SitesPage, because of
                // FirstOrDefault and the null-conditional access.
                var sitesList = parentValues.OfType<SitesPage>().FirstOrDefault()?.SitesListPage;
                var tap = new TapGestureRecognizer();
                // The row's own BindingContext is the site item, so the command is read from the
                // list page's context instead. The "." binding passes the whole row item as the
                // command parameter.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectedSitesCommand", source: sitesList));
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");

                var arrowGrid = new Grid
                {
                    Children = { arrow }
                };
                Grid.SetRowSpan(arrowGrid, 2);
                Grid.SetColumn(arrowGrid, 2);
                arrowGrid.GestureRecognizers.Add(tap);
                // The arrow is tappable only after a finished sync. It is hidden for "0",
                // "Pending", "InProgress", or when the last sync text equals the no-history text,
                // and shown for "Completed", "Cancelled" or "Failed".
                arrowGrid.Triggers.Add(HideWhenStatus("0"));
                arrowGrid.Triggers.Add(HideWhenStatus("Pending"));
                arrowGrid.Triggers.Add(HideWhenStatus("InProgress"));
                // This binding has no source, so it reads LastSiteSyncDateTime from the cell's
                // item.
                arrowGrid.Triggers.Add(HideWhen(new Binding("LastSiteSyncDateTime"), AppResources.txtNoHistory));

                var lastSyncSpan = new Span
                {
                    FontSize = 10,
                    FontAttributes = FontAttributes.Bold
                };
                lastSyncSpan.SetBinding(Span.TextProperty, "LastSiteSyncDateTime");

                // A fixed prefix span is followed by the bound date span. The label's text colour
                // applies to both spans, since neither sets its own colour.
                var lastSyncDateTime = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FormattedText = new FormattedString
                    {
                        Spans =
                        {
                            new Span { Text = AppResources.txtLastSync, FontSize = 10 },
                            lastSyncSpan
                        }
                    }
                };
                lastSyncDateTime.SetOnAppTheme(Label.TextColorProperty, resources["LShuttleGray"], resources["DMercury"]);

                // The indicator stays busy at all times; it appears or disappears only through
                // statusGrid's triggers.
                var busyIndicator = new Telerik.XamarinForms.Primitives.RadBusyIndicator
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    AnimationContentHeightRequest = 20,
                    AnimationContentWidthRequest = 20,
                    AnimationType = Telerik.XamarinForms.Primitives.AnimationType.Animation10,
                    IsBusy = true
                };
                busyIndicator.SetOnAppTheme(Telerik.XamarinForms.Primitives.RadBusyIndicator.AnimationContentColorProperty, resources["LBlue1367B8"], resources["DMercury"]);

                // Two auto-sized columns hold the spinner in column 0 and the status label in
                // column 1, the column set earlier.
                var statusGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = GridLength.Auto }
                    },
                    Children = { busyIndicator, syncStatusType }
                };
                Grid.SetColumn(statusGrid, 1);
                // These statuses are the opposite of the arrow's, so the spinner shows for
                // "Pending" and "InProgress". For "0", both the status area and the arrow are
                // hidden.
                statusGrid.Triggers.Add(HideWhenStatus("0"));
                statusGrid.Triggers.Add(HideWhenStatus("Completed"));
                statusGrid.Triggers.Add(HideWhenStatus("Cancelled"));
                statusGrid.Triggers.Add(HideWhenStatus("Failed"));

                // The star widths split the remaining width 65 to 35 between the last-sync text
                // and the status area.
                var syncGrid = new Grid
                {
                    Margin = new Thickness(0, 0, 0, 8),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(0.65, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.35, GridUnitType.Star) }
                    },
                    Children = { lastSyncDateTime, statusGrid }
                };
                Grid.SetRow(syncGrid, 1);
                Grid.SetColumn(syncGrid, 1);

                // Star widths are proportional. On a 400-unit-wide row, the columns get 40, 300
                // and 60 units.
                var root = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(0.10, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.75, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.15, GridUnitType.Star) }
                    },
                    Children = { favourite, pendingSubmissions, siteName, arrowGrid, syncGrid }
                };
                root.SetOnAppTheme(VisualElement.BackgroundColorProperty, resources["LMercuryE2E2E2"], resources["DShuttleGray"]);

                var cell = new Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell
                {
                    View = root
                };

                // The name scope is attached to the cell so the two labels registered below can be
                // looked up by name within this cell. Each label's StyleId is set to the same
                // name.
                var nameScope = new Xamarin.Forms.Internals.NameScope();
                Xamarin.Forms.Internals.NameScope.SetNameScope(cell, nameScope);
                ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("lastSyncDateTime", lastSyncDateTime);
                lastSyncDateTime.StyleId = "lastSyncDateTime";
                ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("syncStatusType", syncStatusType);
                syncStatusType.StyleId = "syncStatusType";

                // The cell takes ownership of root as its View. Nothing is cached, so each call
                // produces a new, independent cell.
                return cell;
            }
        }
    }
}
