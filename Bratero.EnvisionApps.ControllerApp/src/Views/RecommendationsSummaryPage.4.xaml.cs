/*
 * Builds, in code, the list cell for one recommendation on the summary page, while the page itself
 * loads its layout from XAML in the constructor. LoadDataTemplate nests a platform-padded Grid, a
 * bordered Frame and a content grid. The content grid has a full-width asset header on top, then
 * an owner column, a separator and a problem column. Item values bind to each row's own binding
 * context, while caption texts bind to the Resources of the BindingContext on the element named
 * "lstRecommendationSummary". Colours, fonts and the converter come from FindStaticResource, and
 * the caption source comes from FindReference, both of which walk parentValues, so it must be
 * filled before LoadDataTemplate runs.
 */
using System.Collections.Generic;
using Bratero.EnvisionApps.ControllerApp.Shared.UIHelpers;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Prism.Navigation;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecommendationsSummaryPage : ContentPageBase
    {
        #region -------------- Constructor ------------------

        public RecommendationsSummaryPage()
        {
            // InitializeComponent loads the XAML layout, so the elements it declares can only be
            // used after this call.
            InitializeComponent();
        }

        #endregion

        #region -------------- Item Template ------------------

        private sealed partial class RecommendationSummaryItemTemplate
        {
            /// <summary>
            /// Each call builds a new, separate visual tree and name scope, so each row gets its
            /// own controls rather than sharing them. It fails with KeyNotFoundException if any
            /// style key used below is missing.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var cell = new ListViewTemplateCell();
                // A name scope per cell keeps the names registered below, such as "imgAsset",
                // local to one row, so they do not clash across rows that reuse the same names.
                var nameScope = new NameScope();
                NameScope.SetNameScope(cell, nameScope);

                // Horizontal padding is 20 on iOS and 16 on Android, each with 10 top and bottom;
                // any other platform gets no padding at all.
                var itemGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    Padding = Device.RuntimePlatform == Device.iOS
                        ? new Thickness(20, 10, 20, 10)
                        : Device.RuntimePlatform == Device.Android
                            ? new Thickness(16, 10, 16, 10)
                            : new Thickness(0)
                };
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The same string is both registered in the cell's name scope and set as StyleId,
                // so the element can be looked up either way.
                nameScope.RegisterName("stckRecommendationSummaryListItem", itemGrid);
                itemGrid.StyleId = "stckRecommendationSummaryListItem";

                // Padding (0,1,1,1) leaves one unit between the frame edge and the content on the
                // top, right and bottom, and none on the left.
                var itemFrame = new Frame
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    HasShadow = false,
                    CornerRadius = 0f,
                    BorderColor = (Color)FindStaticResource("Grey3"),
                    Margin = new Thickness(0),
                    Padding = new Thickness(0, 1, 1, 1)
                };
                Grid.SetRow(itemFrame, 0);

                var contentGrid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(10, 15, 10, 10),
                    BackgroundColor = (Color)FindStaticResource("White")
                };
                // Star widths 0.35, 0.05 and 0.6 add up to 1, so they act as plain proportions:
                // with 300 units of width inside the padding, the columns get 105, 15 and 180.
                contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.35, GridUnitType.Star) });
                contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.05, GridUnitType.Star) });
                contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) });
                // Row 0 holds the asset header, and row 1 holds the owner, separator and problem
                // blocks.
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                // Asset header
                var assetGrid = new Grid
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetRow(assetGrid, 0);
                Grid.SetColumn(assetGrid, 0);
                // Spanning all three columns lets the asset header use the full width instead of
                // only the 35% owner column.
                Grid.SetColumnSpan(assetGrid, 3);
                assetGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                assetGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var assetImage = new Image
                {
                    AutomationId = "imgAsset",
                    Margin = new Thickness(0, 0, 2, 10),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                Grid.SetColumn(assetImage, 0);
                // The image source is not a path in the item; it is produced from the item's
                // ContextPointStatus by the converter resource, so changing the status changes the
                // picture.
                assetImage.SetBinding(Image.SourceProperty, new Binding("ContextPointStatus", BindingMode.OneWay, (IValueConverter)FindStaticResource("caAssetColorConveter")));
                nameScope.RegisterName("imgAsset", assetImage);
                assetImage.StyleId = "imgAsset";
                assetGrid.Children.Add(assetImage);

                var assetNameLabel = new Label
                {
                    AutomationId = "lblAssetName",
                    Margin = new Thickness(0, 0, 0, 10),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    LineBreakMode = LineBreakMode.WordWrap,
                    FontSize = 14,
                    FontFamily = (string)FindStaticResource("SegoeUISemiboldFont"),
                    TextColor = (Color)FindStaticResource("BlueDark")
                };
                // Auto-width columns place the image first and the name right after it, each sized
                // to its content.
                Grid.SetColumn(assetNameLabel, 1);
                assetNameLabel.SetBinding(Label.TextProperty, new Binding("ContextPointName", BindingMode.OneWay));
                nameScope.RegisterName("lblAssetName", assetNameLabel);
                assetNameLabel.StyleId = "lblAssetName";
                assetGrid.Children.Add(assetNameLabel);

                contentGrid.Children.Add(assetGrid);

                // Recommended on and owner
                var ownerGrid = new Grid
                {
                    RowSpacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                Grid.SetRow(ownerGrid, 1);
                Grid.SetColumn(ownerGrid, 0);
                ownerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                ownerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                ownerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var recommendedOnLabel = new Label
                {
                    AutomationId = "lblRecommendedOn",
                    FontSize = 14,
                    FontFamily = (string)FindStaticResource("SegoeUIRegularFont"),
                    TextColor = (Color)FindStaticResource("Grey2"),
                    Margin = new Thickness(0, 0, 0, 10)
                };
                Grid.SetRow(recommendedOnLabel, 0);
                recommendedOnLabel.SetBinding(Label.TextProperty, new Binding("RecommendedOn", BindingMode.OneWay));
                ownerGrid.Children.Add(recommendedOnLabel);

                var ownerCaptionLabel = new Label
                {
                    FontSize = 14,
                    FontFamily = (string)FindStaticResource("SegoeUIRegularFont"),
                    TextColor = (Color)FindStaticResource("Grey2")
                };
                Grid.SetRow(ownerCaptionLabel, 1);
                // This binding's source is the list element, not the row item, so the caption
                // reads the "txtRecommendationsSummary_Owner" entry of the Resources on the list's
                // BindingContext. Every row therefore shows the same caption text.
                ownerCaptionLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.Resources[txtRecommendationsSummary_Owner]", source: FindReference("lstRecommendationSummary")));
                ownerGrid.Children.Add(ownerCaptionLabel);

                // A WidthRequest of 100 together with word wrap makes long owner names wrap onto
                // more lines instead of widening the column.
                var ownerNameLabel = new Label
                {
                    AutomationId = "lblNameOfOwner",
                    FontSize = 14,
                    WidthRequest = 100,
                    LineBreakMode = LineBreakMode.WordWrap,
                    FontFamily = (string)FindStaticResource("SegoeUIRegularFont"),
                    TextColor = (Color)FindStaticResource("GreyDark")
                };
                Grid.SetRow(ownerNameLabel, 2);
                ownerNameLabel.SetBinding(Label.TextProperty, new Binding("FirstAndLastName", BindingMode.OneWay));
                ownerGrid.Children.Add(ownerNameLabel);

                contentGrid.Children.Add(ownerGrid);

                // Separator
                var separator = new BoxView
                {
                    BackgroundColor = (Color)FindStaticResource("Grey4"),
                    WidthRequest = 2,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.Center
                };
                Grid.SetRow(separator, 1);
                Grid.SetColumn(separator, 1);
                contentGrid.Children.Add(separator);

                // Problem and last action
                var problemGrid = new Grid
                {
                    RowSpacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetRow(problemGrid, 1);
                Grid.SetColumn(problemGrid, 2);
                problemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                problemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                problemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                problemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                // Horizontal layout with no spacing. The caption's StartAndExpand takes the spare
                // width, which pushes the status and impact images to the right end.
                var problemHeader = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0
                };
                Grid.SetRow(problemHeader, 0);

                var problemCaptionLabel = new Label
                {
                    FontSize = 14,
                    FontFamily = (string)FindStaticResource("SegoeUIRegularFont"),
                    TextColor = (Color)FindStaticResource("Grey2"),
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                problemCaptionLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.Resources[txtRecommendationsSummary_Problem]", source: FindReference("lstRecommendationSummary")));
                problemHeader.Children.Add(problemCaptionLabel);

                var statusImage = new Image
                {
                    AutomationId = "imgRecommenadtionStatus",
                    Margin = new Thickness(0, 0, 8, 0),
                    HorizontalOptions = LayoutOptions.End
                };
                // No mode is given, so this binding uses the property's default mode. The source
                // of the status image comes straight from the item's RecommendationStatusSource.
                statusImage.SetBinding(Image.SourceProperty, new Binding("RecommendationStatusSource"));
                nameScope.RegisterName("imgRecommenadtionStatus", statusImage);
                statusImage.StyleId = "imgRecommenadtionStatus";
                problemHeader.Children.Add(statusImage);

                var impactImage = new Image
                {
                    AutomationId = "imgImpact",
                    HorizontalOptions = LayoutOptions.End
                };
                impactImage.SetBinding(Image.SourceProperty, new Binding("ImpactSource"));
                nameScope.RegisterName("imgImpact", impactImage);
                impactImage.StyleId = "imgImpact";
                problemHeader.Children.Add(impactImage);

                problemGrid.Children.Add(problemHeader);

                // A WidthRequest of 180 with word wrap keeps long problem text in the right column
                // and lets it grow downward.
                var problemLabel = new Label
                {
                    AutomationId = "lblProblem",
                    FontSize = 14,
                    FontFamily = (string)FindStaticResource("SegoeUIRegularFont"),
                    TextColor = (Color)FindStaticResource("GreyDark"),
                    WidthRequest = 180,
                    LineBreakMode = LineBreakMode.WordWrap
                };
                Grid.SetRow(problemLabel, 1);
                problemLabel.SetBinding(Label.TextProperty, new Binding("Problem", BindingMode.OneWay));
                problemGrid.Children.Add(problemLabel);

                // The top padding of 10 sets the last-action block apart from the problem text
                // above it.
                var lastActionCaptionLabel = new Label
                {
                    FontSize = 14,
                    Padding = new Thickness(0, 10, 0, 0),
                    FontFamily = (string)FindStaticResource("SegoeUIRegularFont"),
                    TextColor = (Color)FindStaticResource("Grey2"),
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                Grid.SetRow(lastActionCaptionLabel, 2);
                lastActionCaptionLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.Resources[txtRecommendationsSummary_LastAction]", source: FindReference("lstRecommendationSummary")));
                problemGrid.Children.Add(lastActionCaptionLabel);

                var lastActionLabel = new Label
                {
                    FontSize = 14,
                    WidthRequest = 180,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    FontFamily = (string)FindStaticResource("SegoeUIRegularFont"),
                    TextColor = (Color)FindStaticResource("GreyDark"),
                    LineBreakMode = LineBreakMode.WordWrap
                };
                Grid.SetRow(lastActionLabel, 3);
                lastActionLabel.SetBinding(Label.TextProperty, new Binding("LastAction", BindingMode.OneWay));
                problemGrid.Children.Add(lastActionLabel);

                contentGrid.Children.Add(problemGrid);

                // Assembly runs inside out: content into the frame, the frame into the outer grid,
                // and the outer grid becomes the cell's view.
                itemFrame.Content = contentGrid;
                itemGrid.Children.Add(itemFrame);
                cell.View = itemGrid;
                return cell;
            }

            /// <summary>
            /// Checks each entry of parentValues in order and returns the first VisualElement whose
            /// Resources contain the key; entries that are not VisualElements are skipped.
            /// Application-level resources are checked only after all of these. For example, a
            /// "White" defined on a parent wins over one defined on the application. Callers cast
            /// the result, so a resource of the wrong type throws at the cast.
            /// </summary>
            private object FindStaticResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    var element = parent as VisualElement;
                    if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                }

                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
                {
                    return applicationValue;
                }

                // A key found nowhere stops template creation with the key in the message; there
                // is no fallback value.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            /// <summary>
            /// Returns the first non-null match that Element.FindByName finds among the entries of
            /// parentValues that are Elements, or null when no parent knows the name. The callers
            /// pass this result directly as a binding source.
            /// </summary>
            private object FindReference(string name)
            {
                foreach (var parent in parentValues)
                {
                    var element = parent as Element;
                    var found = element?.FindByName<object>(name);
                    if (found != null)
                    {
                        return found;
                    }
                }

                return null;
            }
        }

        #endregion
    }
}
