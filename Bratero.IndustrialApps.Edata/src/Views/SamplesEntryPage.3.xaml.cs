/*
 * Builds the row template for a list of historical readings and resolves the resources it needs,
 * looking in the page's own resources before the application's. Each row shows a comment icon when
 * the reading has an annotation and the converted reading text. A tap on a row sends the reading
 * to a command on the page's binding context. The reading's text colour is worked out from the
 * reading's value together with a value taken from the `entryEven` object passed in.
 */
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    public partial class SamplesEntryPage : ContentPage
    {
        private DataTemplate CreateHistoricalReadingTemplate(object entryEven)
        {
            // The factory runs once for each cell, so each row gets its own grid, gesture
            // recognizer and labels.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Margin = new Thickness(22.0, 0.0, 16.0, 6.0)
                };
                // The star widths 0.1 and 1 split the row roughly 9% to 91%, so the icon column
                // stays narrow.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var tapGestureRecognizer = new TapGestureRecognizer();
                // The binding source is the element named "SamplesEntry", because the row's own
                // binding context is the reading item rather than the page's view model.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.HistoricalCommentViewCommand", source: FindByName("SamplesEntry")));
                // The path "." passes the whole reading item to the command.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                var commentImage = new Image
                {
                    Margin = new Thickness(0.0, 0.0, 0.0, 0.0),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HeightRequest = 15.0,
                    WidthRequest = 15.0
                };
                Grid.SetColumn(commentImage, 0);
                // The first image is used under the light theme and the second under the dark
                // theme.
                commentImage.SetOnAppTheme<object>(Image.SourceProperty, FindStaticResource("imgLCommentFilledBlue"), FindStaticResource("imgLCommentFilledGrey"));
                commentImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("Annotation", converter: (IValueConverter)FindStaticResource("StringHasValueConverter")));
                grid.Children.Add(commentImage);

                // This label is never shown and sets no column. It exists so that `ReadingValue`
                // can feed the colour multi-binding below through its `Text`.
                var evenReadingValueLabel = new Label
                {
                    StyleId = "lblEvenReadingValue",
                    IsVisible = false
                };
                evenReadingValueLabel.SetBinding(Label.TextProperty, new Binding("ReadingValue"));
                grid.Children.Add(evenReadingValueLabel);

                var readingLabel = new Label
                {
                    StyleId = "lblTest",
                    FontSize = 12.0,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(readingLabel, 1);
                readingLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)FindStaticResource("HistoricalReadingsConverter")));

                var textColorBinding = new MultiBinding
                {
                    Converter = (IMultiValueConverter)FindStaticResource("LimitHistoryReadingColorConverter")
                };
                textColorBinding.Bindings.Add(new Binding(".Text", source: evenReadingValueLabel));
                // The colour is recomputed whenever either the hidden label's text or
                // `entryEven`'s `TextChangedCommandParameter` changes.
                textColorBinding.Bindings.Add(new Binding(".TextChangedCommandParameter", source: entryEven));
                readingLabel.SetBinding(Label.TextColorProperty, textColorBinding);
                grid.Children.Add(readingLabel);

                return new ViewCell
                {
                    View = grid
                };
            });
        }

        private object FindStaticResource(string key)
        {
            // Keys in the page's resources take precedence over application resources with the
            // same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
