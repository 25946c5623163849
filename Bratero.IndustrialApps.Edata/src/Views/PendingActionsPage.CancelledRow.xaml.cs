/*
 * Builds in code a view tree for one cancelled pending action, in three stacked rows: a site name,
 * an action/mode pair, and a created/cancelled date pair. Each value comes from a binding path on
 * whatever binding context the tree receives, while captions come from localized resources.
 * Colours are looked up by key in the application resources and switch with the light or dark app
 * theme. The helpers are static and hold no state, so each call returns a fresh tree.
 */
using System;
using Bratero.IndustrialApps.Edata.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class PendingActionsPage : ContentPage
    {
        /// <summary>
        /// Caption and value spans share this size, so the plain caption and bold value read as one
        /// line.
        /// </summary>
        private const double CaptionFontSize = 10d;

        /// <summary>
        /// Falls back to Color.Default when there is no current Application, the key is absent, or
        /// its value is not a Color, so a missing or mistyped resource yields a default colour
        /// instead of an exception.
        /// </summary>
        private static Color ResourceColor(string key)
        {
            if (Application.Current != null
                && Application.Current.Resources.TryGetValue(key, out object value)
                && value is Color color)
            {
                return color;
            }

            return Color.Default;
        }

        private static Grid CreateTwoColumnGrid()
        {
            var grid = new Grid();
            // Two equal star widths split the space in half, so on a 300-unit-wide row each column
            // gets 150 whatever the label lengths.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            return grid;
        }

        private static Label CreateCaptionLabel(string caption, string valuePath, int column)
        {
            var label = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(label, column);
            // The first colour applies under the light theme and the second under the dark theme.
            label.SetAppThemeColor(Label.TextColorProperty, ResourceColor("LShuttleGray"), ResourceColor("DMercury"));

            var captionSpan = new Span
            {
                Text = caption,
                FontSize = CaptionFontSize
            };

            var valueSpan = new Span
            {
                FontSize = CaptionFontSize,
                FontAttributes = FontAttributes.Bold
            };
            // Only this span is bound, so the caption stays fixed while the value follows the
            // bound property.
            valueSpan.SetBinding(Span.TextProperty, new Binding(valuePath));

            var formatted = new FormattedString();
            formatted.Spans.Add(captionSpan);
            formatted.Spans.Add(valueSpan);
            label.FormattedText = formatted;

            return label;
        }

        private static View LoadCancelledRowTemplate()
        {
            var root = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            root.SetAppThemeColor(VisualElement.BackgroundColorProperty, ResourceColor("LMercuryE2E2E2"), ResourceColor("DShuttleGray"));
            // Auto heights let each row size to its content.
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var siteGrid = new Grid
            {
                Padding = new Thickness(14, 0, 0, 0)
            };
            Grid.SetRow(siteGrid, 0);
            // The root declares no columns, so column 0 is its single implicit column.
            Grid.SetColumn(siteGrid, 0);

            var siteLabel = new Label
            {
                Margin = new Thickness(0, 8, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                FontSize = 15d
            };
            siteLabel.SetBinding(Label.TextProperty, new Binding("SiteDisplayText"));
            siteLabel.SetAppThemeColor(Label.TextColorProperty, ResourceColor("BlueDark"), ResourceColor("DMercury"));
            siteGrid.Children.Add(siteLabel);
            root.Children.Add(siteGrid);

            var actionGrid = CreateTwoColumnGrid();
            actionGrid.Padding = new Thickness(14, 0, 0, 0);
            Grid.SetRow(actionGrid, 1);
            Grid.SetColumn(actionGrid, 0);
            actionGrid.Children.Add(CreateCaptionLabel(AppResources.txtAction, "SyncAction", 0));
            actionGrid.Children.Add(CreateCaptionLabel(AppResources.txtMode, "SyncMode", 1));
            root.Children.Add(actionGrid);

            var datesGrid = CreateTwoColumnGrid();
            // The bottom margin of 8 mirrors the site label's top margin of 8, framing the row's
            // content evenly.
            datesGrid.Margin = new Thickness(14, 0, 0, 8);
            Grid.SetRow(datesGrid, 2);
            Grid.SetColumn(datesGrid, 0);
            datesGrid.Children.Add(CreateCaptionLabel(AppResources.txtCreated, "CreatedOn", 0));
            datesGrid.Children.Add(CreateCaptionLabel(AppResources.txtCancelledOn, "SyncActionCompletedOn", 1));
            root.Children.Add(datesGrid);

            return root;
        }
    }
}
