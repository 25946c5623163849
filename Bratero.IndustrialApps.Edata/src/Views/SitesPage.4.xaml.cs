/*
 * Builds, in code, the list cell used for each site: a grid with three columns and two rows
 * showing a favourite icon, a red pending-submission marker, the site name, the last sync time, a
 * live sync status with a spinner, and a tappable arrow. Each displayed value is bound by property
 * name to the item in the cell's binding context. Whether the progress area and the arrow are
 * visible is decided by data triggers that read the text of the status label, so that one label is
 * state both areas depend on. Colours and images are chosen per light or dark theme from
 * application resources, and the casts assume each named entry is a Color. The tap command is not
 * taken from the item; it comes from the binding context of SitesListPage.
 */
using Bratero.IndustrialApps.Edata.Resources;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class SitesPage : ContentPage
    {
        /// <summary>
        /// Returns the cell typed as object. Elements are created from the innermost outward,
        /// because later grids and triggers refer to earlier instances: the triggers bind to
        /// syncStatusType as their source, so it must exist before the grids that watch it.
        /// </summary>
        private object LoadDataTemplate()
        {
            // Shows the bound status as text and is also the value every status trigger compares
            // against. The compared texts are "0", "Pending", "InProgress", "Completed",
            // "Cancelled" and "Failed". Text that matches none of these fires no trigger.
            var syncStatusType = new Label
            {
                StyleId = "syncStatusType",
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontSize = 10,
                FontAttributes = FontAttributes.Bold
            };
            // Column 1 of syncProgressGrid puts the text to the right of the busy indicator, which
            // stays in the default column 0.
            Grid.SetColumn(syncStatusType, 1);
            syncStatusType.SetBinding(Label.TextProperty, "SiteSyncStatusType");
            syncStatusType.SetOnAppTheme(Label.TextColorProperty, (Color)Application.Current.Resources["LShuttleGray"], (Color)Application.Current.Resources["DMercury"]);

            // IsBusy is fixed at true, so the animation runs whenever its parent grid is visible.
            // Hiding it is left entirely to syncProgressGrid's triggers.
            var busyIndicator = new RadBusyIndicator
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                AnimationContentHeightRequest = 20,
                AnimationContentWidthRequest = 20,
                AnimationType = Telerik.XamarinForms.Primitives.AnimationType.Animation10,
                IsBusy = true
            };
            busyIndicator.SetOnAppTheme(RadBusyIndicator.AnimationContentColorProperty, (Color)Application.Current.Resources["LBlue1367B8"], (Color)Application.Current.Resources["DMercury"]);

            // Kept as its own span so only the value is bound. The label's first span is a fixed
            // resource prefix.
            var lastSyncValueSpan = new Span
            {
                FontSize = 10,
                FontAttributes = FontAttributes.Bold
            };
            lastSyncValueSpan.SetBinding(Span.TextProperty, "LastSiteSyncDateTime");

            var lastSyncDateTime = new Label
            {
                StyleId = "lastSyncDateTime",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span
                        {
                            Text = AppResources.txtLastSync,
                            FontSize = 10
                        },
                        lastSyncValueSpan
                    }
                }
            };
            Grid.SetColumn(lastSyncDateTime, 0);
            lastSyncDateTime.SetOnAppTheme(Label.TextColorProperty, (Color)Application.Current.Resources["LShuttleGray"], (Color)Application.Current.Resources["DMercury"]);

            // Each trigger hides the grid on an exact text match. It is hidden for "0",
            // "Completed", "Cancelled" and "Failed", and stays visible for "Pending", "InProgress"
            // or any unlisted text. Example: status "InProgress" shows the spinner and the word,
            // and status "Failed" hides both.
            var syncProgressGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = GridLength.Auto},
                    new ColumnDefinition {Width = GridLength.Auto},
                },
                Triggers =
                {
                    new DataTrigger(typeof(Grid))
                    {
                        // The trigger binds to the label's Text rather than to the item property,
                        // so the comparison is made against the string the label shows. A status
                        // whose string form is "0" is therefore caught by the value "0".
                        Binding = new Binding("Text", source: syncStatusType),
                        Value = "0",
                        Setters =
                        {
                            new Setter
                            {
                                Property = IsVisibleProperty,
                                Value = false
                            }
                        }
                    },
                    new DataTrigger(typeof(Grid))
                    {
                        Binding = new Binding("Text", source: syncStatusType),
                        Value = "Completed",
                        Setters =
                        {
                            new Setter
                            {
                                Property = IsVisibleProperty,
                                Value = false
                            }
                        }
                    },
                    new DataTrigger(typeof(Grid))
                    {
                        Binding = new Binding("Text", source: syncStatusType),
                        Value = "Cancelled",
                        Setters =
                        {
                            new Setter
                            {
                                Property = IsVisibleProperty,
                                Value = false
                            }
                        }
                    },
                    new DataTrigger(typeof(Grid))
                    {
                        Binding = new Binding("Text", source: syncStatusType),
                        Value = "Failed",
                        Setters =
                        {
                            new Setter
                            {
                                Property = IsVisibleProperty,
                                Value = false
                            }
                        }
                    }
                },
                Children =
                {
                    busyIndicator,
                    syncStatusType
                }
            };
            // Placed in the narrower right column of syncRowGrid, which takes 0.35 of the width.
            Grid.SetColumn(syncProgressGrid, 1);

            // Second row of the cell, under the site name in the wide middle column. The 65/35
            // split puts the last sync text on the left and the progress area on the right. The
            // bottom margin of 8 keeps it off the cell's lower edge.
            var syncRowGrid = new Grid
            {
                Margin = new Thickness(0, 0, 0, 8),
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = new GridLength(0.65, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(0.35, GridUnitType.Star)},
                },
                Children =
                {
                    lastSyncDateTime,
                    syncProgressGrid
                }
            };
            // Row 1 and column 1 of cellGrid, so it lines up under siteNameLabel and beside
            // pendingLabel.
            Grid.SetRow(syncRowGrid, 1);
            Grid.SetColumn(syncRowGrid, 1);

            // A right-pointing chevron drawn from path data and scaled uniformly into a 22 by 22
            // box. The right margin of 14 keeps it off the cell edge.
            var arrowPath = new Path
            {
                Aspect = Stretch.Uniform,
                Margin = new Thickness(0, 0, 14, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = 22,
                WidthRequest = 22,
                Data = (Geometry)new PathGeometryConverter().ConvertFromInvariantString("M 106.601 490 412.15 245.004 106.601 0 77.85 35.856 338.702 245.004 77.85 454.159 Z")
            };
            arrowPath.SetOnAppTheme<Brush>(Shape.FillProperty, new SolidColorBrush((Color)Application.Current.Resources["BlueDark"]), new SolidColorBrush((Color)Application.Current.Resources["DMercury"]));

            // The command path is resolved against SitesListPage's BindingContext, so every cell
            // invokes the same page-level command. The parameter "." passes the cell's own item to
            // it.
            var siteTap = new TapGestureRecognizer();
            siteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectedSitesCommand", source: SitesListPage));
            siteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            // Holds the tap recognizer, so taps are caught only while this grid is visible. It is
            // hidden for status "0", "Pending" or "InProgress". It is also hidden when
            // LastSiteSyncDateTime equals the no-history resource text. Example: a site that has
            // never synced shows no arrow, while one with status "Completed" and a sync time does
            // show it.
            var arrowGrid = new Grid
            {
                GestureRecognizers =
                {
                    siteTap
                },
                Triggers =
                {
                    new DataTrigger(typeof(Grid))
                    {
                        Binding = new Binding("Text", source: syncStatusType),
                        Value = "0",
                        Setters =
                        {
                            new Setter
                            {
                                Property = IsVisibleProperty,
                                Value = false
                            }
                        }
                    },
                    new DataTrigger(typeof(Grid))
                    {
                        Binding = new Binding("Text", source: syncStatusType),
                        Value = "Pending",
                        Setters =
                        {
                            new Setter
                            {
                                Property = IsVisibleProperty,
                                Value = false
                            }
                        }
                    },
                    new DataTrigger(typeof(Grid))
                    {
                        Binding = new Binding("Text", source: syncStatusType),
                        Value = "InProgress",
                        Setters =
                        {
                            new Setter
                            {
                                Property = IsVisibleProperty,
                                Value = false
                            }
                        }
                    },
                    new DataTrigger(typeof(Grid))
                    {
                        Binding = new Binding("LastSiteSyncDateTime"),
                        Value = AppResources.txtNoHistory,
                        Setters =
                        {
                            new Setter
                            {
                                Property = IsVisibleProperty,
                                Value = false
                            }
                        }
                    }
                },
                Children =
                {
                    arrowPath
                }
            };
            // Spans both rows in the right column, so the arrow is centred vertically across the
            // whole cell.
            Grid.SetRow(arrowGrid, 0);
            Grid.SetRowSpan(arrowGrid, 2);
            Grid.SetColumn(arrowGrid, 2);

            // Top-left of the cell. Shown only while IsFavourite is true, with the image resource
            // chosen per theme.
            var favouriteImage = new Image
            {
                Margin = new Thickness(14, 8, 0, 0),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(favouriteImage, 0);
            Grid.SetColumn(favouriteImage, 0);
            favouriteImage.SetBinding(IsVisibleProperty, "IsFavourite");
            // The resources are passed as plain objects, so whatever each entry holds is assigned
            // to Source unchanged.
            favouriteImage.SetOnAppTheme<object>(Image.SourceProperty, Application.Current.Resources["imgFavoriteGrey"], Application.Current.Resources["imgFavoritewhite"]);

            // A red "(i)" under the favourite icon in the narrow left column, shown only while
            // HasPendingSubmissions is true. Its AutomationId lets UI automation find it.
            var pendingLabel = new Label
            {
                Margin = new Thickness(14, 0, 0, 8),
                AutomationId = "lblConfigPendingSubmissions",
                FontSize = 16,
                Text = "(i)",
                TextColor = Color.Red,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(pendingLabel, 1);
            Grid.SetColumn(pendingLabel, 0);
            pendingLabel.SetBinding(IsVisibleProperty, "HasPendingSubmissions");

            // Top of the middle column. Its colour matches the arrow's in light theme and uses the
            // shared DMercury in dark.
            var siteNameLabel = new Label
            {
                Margin = new Thickness(0, 6, 0, 0),
                FontSize = 15,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(siteNameLabel, 0);
            Grid.SetColumn(siteNameLabel, 1);
            siteNameLabel.SetBinding(Label.TextProperty, "SiteDisplayText");
            siteNameLabel.SetOnAppTheme(Label.TextColorProperty, (Color)Application.Current.Resources["BlueDark"], (Color)Application.Current.Resources["DMercury"]);

            // Columns split 10/75/15 and both rows size to their content. Row 0 holds the
            // favourite icon, the name and the arrow, which spans both rows. Row 1 holds the
            // pending marker and the sync row.
            var cellGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition {Height = GridLength.Auto},
                    new RowDefinition {Height = GridLength.Auto},
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = new GridLength(0.10, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(0.75, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(0.15, GridUnitType.Star)},
                },
                Children =
                {
                    favouriteImage,
                    pendingLabel,
                    siteNameLabel,
                    arrowGrid,
                    syncRowGrid
                }
            };
            // The light and dark backgrounds are applied to the whole grid, so they fill the
            // entire cell area.
            cellGrid.SetOnAppTheme(BackgroundColorProperty, (Color)Application.Current.Resources["LWhite"], (Color)Application.Current.Resources["DBlack232323"]);

            // Wraps cellGrid as the cell's view. The item reaches every relative binding above
            // through the binding context that the view inherits.
            return new ListViewTemplateCell
            {
                View = cellGrid
            };
        }
    }
}
