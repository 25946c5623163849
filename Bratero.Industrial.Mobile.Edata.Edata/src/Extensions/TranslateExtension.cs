/*
 * XAML markup extension that looks up Text as a key in the embedded AppResources resource set. A
 * null Text yields an empty string, and a key with no translation is returned unchanged. One
 * ResourceManager is created lazily on first lookup and shared by every instance.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Reflection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

#pragma warning disable 1591

namespace Bratero.Industrial.Mobile.Edata.Edata.Extensions
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        const string ResourceId = "Bratero.Industrial.Edata.Edata.Resources.AppResources";

        static readonly Lazy<ResourceManager> resmgr = new Lazy<ResourceManager>(() => new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));

        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return "";

            var ci = CultureInfo.CurrentCulture;
            // The lookup uses CurrentCulture rather than CurrentUICulture to choose the
            // translation.
            var translation = resmgr.Value.GetString(Text, ci);

            if (translation == null)
            {
                translation = Text; // returns the key, which gets displayed to the user
            }

            return translation;
        }
    }
}
#pragma warning restore 1591
