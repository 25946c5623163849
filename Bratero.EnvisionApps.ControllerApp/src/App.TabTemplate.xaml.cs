/*
 * Builds the control template used for tab headers. It is a transparent grid holding a thin white
 * bar, shown only for the selected tab, and a centred label whose text and colour come from the
 * templated tab through template bindings. The colour goes through the converter registered under
 * "caTabTextColorForConverter", which receives the label itself as its parameter.
 */
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Prism.Unity;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    public abstract partial class App : PrismApplication, ILoginProvider
    {
        #region -- templates --
        internal static ControlTemplate CreateTabTemplate()
        {
            return new ControlTemplate(() =>
            {
                var grid = new Grid
                {
                    BackgroundColor = Color.Transparent
                };

                var selectionIndicator = new BoxView
                {
                    BackgroundColor = Color.White,
                    VerticalOptions = LayoutOptions.End,
                    HeightRequest = 2
                };
                // The bar is two units high and sits at the bottom of the grid cell. It is visible
                // only while the templated control's IsSelected is true.
                selectionIndicator.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsSelected"));
                grid.Children.Add(selectionIndicator);

                var stack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(0, 10, 0, 10)
                };

                var lblTemplateTab = new Label
                {
                    LineBreakMode = LineBreakMode.CharacterWrap,
                    FontSize = 16,
                    FontFamily = (string)Current.Resources["SegoeUISemiboldFont"],
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                lblTemplateTab.SetBinding(Label.TextProperty, new TemplateBinding("Text"));
                // The label is passed as the converter parameter, so the converter can choose a
                // colour from the label's current text as well as from IsSelected.
                lblTemplateTab.SetBinding(Label.TextColorProperty,
                    new TemplateBinding("IsSelected", BindingMode.Default,
                        (IValueConverter)Current.Resources["caTabTextColorForConverter"], lblTemplateTab));
                stack.Children.Add(lblTemplateTab);

                grid.Children.Add(stack);
                return grid;
            });
        }
        #endregion
    }
}
