/*
 * Builds the per-row template for context points on the samples entry page: a two-row grid with a
 * bold name label over a multi-line comment editor, with colours that switch between the light and
 * dark app themes. Each editor writes its text back to the row item, and when it loses focus it
 * runs a command taken from the page's binding context, passing the row item. Colours are looked
 * up in the page's resources first, then in the application's.
 */
using Bratero.IndustrialApps.Edata.Converters;
using Bratero.IndustrialApps.Edata.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CustomEditor = Bratero.IndustrialApps.Edata.CustomControls.Editor;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SamplesEntryPage : ContentPage
    {
        public SamplesEntryPage()
        {
            // InitializeComponent must run first, because it creates the XAML-named elements such
            // as listView that the next line uses.
            InitializeComponent();
            listView.BindingContext = viewModel;
            BuildEntryTree();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        private DataTemplate CreateContextPointTemplate()
        {
            // The factory runs once for each realised row, so every row gets its own grid, label
            // and editor.
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // The first colour applies in the light theme and the second in the dark theme.
                grid.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetResourceColor("LWhite"), GetResourceColor("LMercury"));
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var nameLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Margin = new Thickness(5, 0, 10, 5),
                    FontAttributes = FontAttributes.Bold
                };
                Grid.SetRow(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, "ContextPointName");
                nameLabel.SetAppThemeColor(Label.TextColorProperty, GetResourceColor("LNavyBlue"), GetResourceColor("LWhite"));
                grid.Children.Add(nameLabel);

                var commentEditor = new CustomEditor
                {
                    AutomationId = "txtSLComment",
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(5, 0, 5, 5),
                    HeightRequest = 100,
                    Placeholder = AppResources.txtAddComment,
                    PlaceholderColor = Color.LightGray
                };
                Grid.SetRow(commentEditor, 1);
                // TwoWay writes the typed text back into the row item's Annotation property.
                commentEditor.SetBinding(Editor.TextProperty, "Annotation", BindingMode.TwoWay);
                commentEditor.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(CustomEditor));
                commentEditor.SetAppThemeColor(Editor.TextColorProperty, GetResourceColor("LShuttleGray"), GetResourceColor("DMercury"));
                commentEditor.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetResourceColor("LWhite"), GetResourceColor("DMineShaft"));
                // The source is the page, not the row, so the command is resolved on the page's
                // binding context instead of on the context point.
                commentEditor.SetBinding(CustomEditor.UnfocusedCommandProperty, new Binding("BindingContext.CPAnnotationUnFocusedCommand", source: this));
                // "." binds the parameter to the whole row item.
                commentEditor.SetBinding(CustomEditor.CommandParameterProperty, ".");
                grid.Children.Add(commentEditor);

                return grid;
            });
        }

        private Color GetResourceColor(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (Color)value;
            }

            // If the key is absent here too, the indexer throws, and the cast throws if the value
            // is not a Color.
            return (Color)Application.Current.Resources[key];
        }
    }
}
