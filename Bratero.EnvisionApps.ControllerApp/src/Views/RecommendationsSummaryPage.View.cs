/*
 * Builds the recommendation card in code, not XAML. LoadDataTemplate lays out a three-column grid
 * inside a bordered Frame. Text labels bind to the recommendation, the row's own context. Caption
 * labels bind through the page to its view model's Resources. Colours and fonts are looked up
 * through root.
 */
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// The elements that the code-built view (InitializeComponent in RecommendationsSummaryPage.Layout)
    /// names, and the card of one recommendation that its list shows.
    /// </summary>
    public partial class RecommendationsSummaryPage : ContentPageBase
    {
        private ContentPageBase RecommendationSummary;
        private Label lblRecommendationsSummary;
        private Image imgaddRecommendation;
        private Image imginfo;
        private BoxView boxDividerAlarms;
        private RadBusyIndicator BusyIndicator;
        private RadListView lstRecommendationSummary;

        /// <summary>
        /// Builds one card per recommendation: asset status and name, recommended on, owner,
        /// problem with its status and impact icons, and the last action. The captions come from
        /// the page view model's Resources (the row's own context is the recommendation).
        /// </summary>
        private sealed class RecommendationItemTemplateLoader
        {
            /// <summary>
            /// Must be set before LoadDataTemplate runs. It is used for every resource lookup and
            /// as the source of the caption bindings.
            /// </summary>
            internal RecommendationsSummaryPage root;

            internal object LoadDataTemplate()
            {
                // The star widths share the width in the ratio 0.35 : 0.05 : 0.6. For example, 300
                // units left after padding give 105, 15 and 180. Both rows size to their content.
                var content = new Grid
                {
                    Padding = new Thickness(10, 15, 10, 10),
                    BackgroundColor = root.FindResource<Color>("White"),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(0.35, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.05, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) }
                    },
                    RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Auto } }
                };

                var asset = new StackLayout { Orientation = StackOrientation.Horizontal };
                // The asset header takes row 0 across all three columns. The later blocks go in
                // row 1.
                Grid.SetColumnSpan(asset, 3);
                var assetImage = new Image { AutomationId = "imgAsset" };
                assetImage.SetBinding(Image.SourceProperty, new Binding("ContextPointStatus", converter: root.FindResource<IValueConverter>("caAssetColorConveter")));
                asset.Children.Add(assetImage);
                asset.Children.Add(Text("ContextPointName", "BlueDark", "SegoeUISemiboldFont", "lblAssetName"));
                content.Children.Add(asset);

                var owner = new StackLayout { Spacing = 0 };
                // The owner block keeps the default column 0, under the asset header.
                Grid.SetRow(owner, 1);
                owner.Children.Add(Text("RecommendedOn", "Grey2", "SegoeUIRegularFont", "lblRecommendedOn"));
                owner.Children.Add(Caption("txtRecommendationsSummary_Owner"));
                owner.Children.Add(Text("FirstAndLastName", "GreyDark", "SegoeUIRegularFont", "lblNameOfOwner"));
                content.Children.Add(owner);

                // A 2-wide line centred in the narrow middle column splits the owner block from
                // the problem block.
                var separator = new BoxView { BackgroundColor = root.FindResource<Color>("Grey4"), WidthRequest = 2, HorizontalOptions = LayoutOptions.Center };
                Grid.SetRow(separator, 1);
                Grid.SetColumn(separator, 1);
                content.Children.Add(separator);

                var problem = new StackLayout { Spacing = 0 };
                Grid.SetRow(problem, 1);
                Grid.SetColumn(problem, 2);
                var problemHeader = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
                var problemCaption = Caption("txtRecommendationsSummary_Problem");
                // StartAndExpand takes up the spare width, pushing the status and impact icons to
                // the right edge.
                problemCaption.HorizontalOptions = LayoutOptions.StartAndExpand;
                problemHeader.Children.Add(problemCaption);
                // The right margin of 8 keeps the status icon apart from the impact icon.
                var statusImage = new Image { AutomationId = "imgRecommenadtionStatus", Margin = new Thickness(0, 0, 8, 0) };
                statusImage.SetBinding(Image.SourceProperty, "RecommendationStatusSource");
                problemHeader.Children.Add(statusImage);
                var impactImage = new Image { AutomationId = "imgImpact" };
                impactImage.SetBinding(Image.SourceProperty, "ImpactSource");
                problemHeader.Children.Add(impactImage);
                problem.Children.Add(problemHeader);
                problem.Children.Add(Text("Problem", "GreyDark", "SegoeUIRegularFont", "lblProblem"));
                problem.Children.Add(Caption("txtRecommendationsSummary_LastAction"));
                problem.Children.Add(Text("LastAction", "GreyDark", "SegoeUIRegularFont", "lblLastAction"));
                content.Children.Add(problem);

                var card = new Frame
                {
                    HasShadow = false,
                    CornerRadius = 0f,
                    BorderColor = root.FindResource<Color>("Grey3"),
                    Padding = new Thickness(0, 1, 1, 1),
                    Content = content
                };
                // The outer grid's padding of 16 by 10 leaves space around each card, so the cards
                // do not touch.
                return new ListViewTemplateCell
                {
                    View = new Grid { Padding = new Thickness(16, 10, 16, 10), Children = { card } }
                };
            }

            private Label Text(string path, string color, string font, string automationId)
            {
                var label = new Label
                {
                    AutomationId = automationId,
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = root.FindResource<Color>(color),
                    FontFamily = root.FindResource<string>(font)
                };
                // The path is resolved against the row's BindingContext, the recommendation.
                label.SetBinding(Label.TextProperty, path);
                return label;
            }

            private Label Caption(string key)
            {
                var label = new Label
                {
                    FontSize = 14,
                    TextColor = root.FindResource<Color>("Grey2"),
                    FontFamily = root.FindResource<string>("SegoeUIRegularFont")
                };
                // The source is the page, so the path follows its BindingContext, e.g.
                // "BindingContext.Resources[txtRecommendationsSummary_Owner]". A new view model
                // updates the captions. The key is placed inside the indexer brackets as it
                // stands.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Resources[" + key + "]", source: root));
                return label;
            }
        }
    }
}
