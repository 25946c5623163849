/*
 * A XAML markup extension that translates Text as a resource key. It looks the key up in the
 * embedded AppResources, using the culture reported by CrossMultilingual. When there is no entry,
 * it falls back to the key itself. One lazily created ResourceManager is shared by all instances,
 * and ContentProperty lets the key be given as element content.
 */
using System;
using System.Resources;
using System.Net.NetworkInformation;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reflection;
using Plugin.Multilingual;

namespace Bratero.EnvisionApps.ControllerApp.Helpers
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        const string ResourceId = "Bratero.EnvisionApps.ControllerApp.Resources.AppResources";

        static readonly Lazy<ResourceManager> resmgr = new Lazy<ResourceManager>(() => new ResourceManager(
            ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));
        public string Text { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A missing key yields an empty string rather than null.
            if (Text == null)
                return "";

            var ci = CrossMultilingual.Current.CurrentCultureInfo;
            // ResourceManager falls back through parent cultures to the neutral resources before
            // returning null.
            var translation = resmgr.Value.GetString(Text, ci);

            if (translation == null)
            {
                translation = Text; // returns the key, which GETS DISPLAYED TO THE USER
            }

            return translation;
        }
    }
}
