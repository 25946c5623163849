/*
 * XAML markup extension that turns the resource key in Text into a localized string from an
 * embedded resource set, using the device culture on iOS and Android. A key with no translation
 * falls back to the key itself.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.Library.AppCore.Resource
{
    [ContentProperty("Text")]
    class TranslatesExtension : IMarkupExtension
    {
        private readonly CultureInfo mCi;
        private const string RESOURCE_ID = "Bratero.EnvisionApps.Tpa.Resource.TpaAppResource";
        public string Text { get; set; }

        public TranslatesExtension()
        {
            // On other platforms mCi stays null, so ResourceManager uses the current UI culture.
            if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
            {
                mCi = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
            }
        }


        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return "";
            }

            // A new ResourceManager is built on each lookup, reading resources from this
            // extension's own assembly.
            var resourceManager = new ResourceManager(RESOURCE_ID, typeof(TranslatesExtension).GetTypeInfo().Assembly);
            string translatedValue = resourceManager.GetString(Text, mCi);
            if (translatedValue == null)
            {
                translatedValue = Text;
            }

            return translatedValue;
        }
    }
}
