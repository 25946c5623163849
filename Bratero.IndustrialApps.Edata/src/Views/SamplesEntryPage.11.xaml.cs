/*
 * Builds, in code, the header view for a grouped item: an outer grid whose color follows the light
 * or dark theme, wrapping a 50-unit-high two-column grid that holds an expand arrow and the group
 * title. Its data comes from the item's binding context (IsExpanded and GroupTitle). A tap on the
 * header runs a command found on the binding context of the element named SamplesEntry. Every
 * color and image is looked up through GetStaticResource, which checks the page's resources before
 * the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class SamplesEntryPage : ContentPage
    {
        /// <summary>
        /// Each call creates a new, separate view tree, so every item that uses it gets its own
        /// header instance.
        /// </summary>
        public View LoadDataTemplate()
        {
            // The 2-unit bottom padding leaves a thin strip of this grid's background visible
            // below the inner header grid, which paints over everything else.
            var headerContainer = new Grid()
            {
                // Padding
                Padding = new Thickness(0, 0, 0, 2),
            };
            // Background
            headerContainer.SetOnAppTheme<object>(VisualElement.BackgroundColorProperty, GetStaticResource("LWhite"), GetStaticResource("DBlack232323"));

            var headerGrid = new Grid()
            {
                // Column Spacing
                ColumnSpacing = 0,
                // RowSpacing
                RowSpacing = 0,
                // Padding
                Padding = new Thickness(8, 2, 12, 2),
                // Height
                HeightRequest = 50,
                RowDefinitions =
                {
                    new RowDefinition()
                    {
                        // The single star row fills the full 50-unit height, so vertically
                        // centered children sit in the middle of the header.
                        Height = GridLength.Star,
                    }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition()
                    {
                        // The Auto column is only as wide as the arrow image, and the star column
                        // gives the title all of the remaining width.
                        Width = GridLength.Auto,
                    },

                    new ColumnDefinition()
                    {
                        Width = GridLength.Star,
                    },
                },
            };
            // Background
            headerGrid.SetOnAppTheme<object>(VisualElement.BackgroundColorProperty, GetStaticResource("DNavyBlue"), GetStaticResource("LMercury"));

            // The command path is resolved against the SamplesEntry element rather than the item.
            // The "." parameter passes the item's own binding context, so the command knows which
            // group was tapped.
            var toggleGesture = new TapGestureRecognizer();
            // Command
            toggleGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ToggleContextPointCommentCommand", source: this.FindByName("SamplesEntry")));
            // CommandParameter
            toggleGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            // GestureRecognizers
            headerGrid.GestureRecognizers.Add(toggleGesture);

            // The arrow starts as the down image. The triggers switch it to the up image while
            // IsExpanded matches "True" and back to down when it matches "False".
            var arrowImage = new Image()
            {
                Source = (ImageSource)GetStaticResource("imgLDownArrow"),
                // Triggers
                Triggers =
                {
                    new DataTrigger(typeof(Image))
                    {
                        Binding = new Binding("IsExpanded"),
                        // Value
                        Value = "True",
                        // Setters
                        Setters =
                        {
                            new Setter()
                            {
                                // Property
                                Property = Image.SourceProperty,
                                // Value
                                Value = GetStaticResource("imgLUpArrow")
                            }
                        }
                    },
                    new DataTrigger(typeof(Image))
                    {
                        Binding = new Binding("IsExpanded"),
                        // Value
                        Value = "False",
                        // Setters
                        Setters =
                        {
                            new Setter()
                            {
                                // Property
                                Property = Image.SourceProperty,
                                // Value
                                Value = GetStaticResource("imgLDownArrow")
                            }
                        }
                    }
                }
            };
            // Grid
            Grid.SetRow(arrowImage, 0);
            // Grid
            Grid.SetColumn(arrowImage, 0);
            headerGrid.Children.Add(arrowImage);

            // The title wraps to at most two lines and is cut with an ellipsis at the end of the
            // second line if it is longer.
            var groupTitleLabel = new Label()
            {
                // Margin
                Margin = new Thickness(10, 0, 5, 0),
                // MaxLines
                MaxLines = 2,
                // LineBreakMode
                LineBreakMode = LineBreakMode.TailTruncation,
                // HorizontalOptions
                HorizontalOptions = LayoutOptions.StartAndExpand,
                // VerticalOptions
                VerticalOptions = LayoutOptions.CenterAndExpand,
                // FontSize
                FontSize = 16,
            };
            // Grid
            Grid.SetRow(groupTitleLabel, 0);
            // Grid
            Grid.SetColumn(groupTitleLabel, 1);
            // Text
            groupTitleLabel.SetBinding(Label.TextProperty, new Binding("GroupTitle"));
            // TextColor
            groupTitleLabel.SetOnAppTheme<object>(Label.TextColorProperty, GetStaticResource("LNavyBlue"), GetStaticResource("DMercury"));
            headerGrid.Children.Add(groupTitleLabel);

            // The outer container, not the inner grid, is returned, so the caller also gets the
            // themed bottom strip.
            headerContainer.Children.Add(headerGrid);
            return headerContainer;
        }

        /// <summary>
        /// A key present at both levels resolves to the page's value. A key found at neither level
        /// returns null, and the callers pass that null on as the color or image.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            // Checking Application.Current and its Resources for null lets the lookup return null
            // instead of failing when there is no current application.
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }
    }
}
