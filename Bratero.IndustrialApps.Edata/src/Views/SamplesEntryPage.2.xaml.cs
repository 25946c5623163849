/*
 * Builds the row template for the sample entry page's option lists and resolves its colour
 * resources. Each time the template creates a row, it looks up every colour by key, so a colour
 * defined on the page wins over one with the same key on the application.
 */
namespace Bratero.IndustrialApps.Edata.Views
{
    #region Using

    using Prism.Navigation;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using static CommonModels.Common;
    using static CommonModels.StringHelper;
    using Xamarin.Essentials;
    using Bratero.IndustrialApps.Edata.Dependencies;
    using Prism.Unity;
    using Prism.Events;
    using CalculationForApps;
    using ValueObject.Model.SampleResult;
    using static CommonModels.Common;
    using Bratero.IndustrialApps.Edata.Models.Constants;
    using static Bratero.IndustrialApps.Edata.Models.Constants.Constants;
    using static Bratero.IndustrialApps.Edata.Models.Constants.Accessibility;
    using Plugin.Multilingual;
    using Prism.Services;
    using Newtonsoft.Json;
    using Bratero.IndustrialPlatform.Library.Entity.ViewModel.EDataBaseline;
    #endregion
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SamplesEntryPage : ContentPage
    {
        /// <summary>
        /// Builds the template that shows a single option name, themed for light and dark mode.
        /// </summary>
        private DataTemplate CreateOptionTemplate()
        {
            // The factory runs once for each item the host list creates, so every row gets its own
            // Grid and Label.
            return new DataTemplate(() =>
            {
                var optionGrid = new Grid();
                // SetAppThemeColor takes the light value first, then the dark one; the grid and
                // label use the same pair, so the row shows one background colour.
                optionGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetThemeColor("LWhite"), GetThemeColor("DMineShaft"));

                var optionLabel = new Label();
                optionLabel.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetThemeColor("LWhite"), GetThemeColor("DMineShaft"));
                optionLabel.HorizontalTextAlignment = TextAlignment.Center;
                optionLabel.VerticalTextAlignment = TextAlignment.Center;
                // The path is read from each item's BindingContext, so an item without OptionName
                // leaves the label empty.
                optionLabel.SetBinding(Label.TextProperty, "OptionName");
                optionLabel.SetAppThemeColor(Label.TextColorProperty, GetThemeColor("LShuttleGray"), GetThemeColor("DMercury"));

                optionGrid.Children.Add(optionLabel);
                return optionGrid;
            });
        }

        /// <summary>
        /// Looks up a colour resource on the page first, then on the application.
        /// </summary>
        private Color GetThemeColor(string key)
        {
            // The pattern match skips a key that exists but holds a non-Color value, and the
            // search falls through to the application dictionary.
            if (Resources != null && Resources.TryGetValue(key, out var pageValue) && pageValue is Color pageColor)
            {
                return pageColor;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue) && appValue is Color appColor)
            {
                return appColor;
            }

            // A key found in neither dictionary, for example "DMercury", yields Color.Default
            // instead of throwing.
            return Color.Default;
        }
    }
}
