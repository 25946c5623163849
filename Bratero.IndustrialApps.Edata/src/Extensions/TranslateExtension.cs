/*
 * XAML markup extension that looks up its Text as a key in the app's embedded resource strings,
 * using the culture reported by the multilingual plugin at the moment the value is provided.
 */
using Plugin.Multilingual;
using System;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Extensions {
    /// <summary>
    /// ContentProperty lets XAML set Text directly as the extension's argument.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension {
        private const string ResourceId = "Bratero.IndustrialApps.Edata.Resources.AppResources";

        private static readonly Lazy<ResourceManager> resmgr = new Lazy<ResourceManager>(
            () => new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));

        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider) {
            // A null key gives an empty string rather than a lookup.
            if (Text == null) {
                return "";
            }
            var cultureAddInfo = CrossMultilingual.Current.CurrentCultureInfo;
            string translation = resmgr.Value.GetString(Text, cultureAddInfo);
            if (translation == null) {
                translation = Text; // returns the key, which GETS DISPLAYED TO THE USER
            }
            return translation;
        }
    }
}
