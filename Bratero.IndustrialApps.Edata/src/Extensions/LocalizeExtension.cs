/*
 * Turns the resource key written as Text in XAML into its string from AppResources for the current
 * culture. ProvideValue and the LabelValue setter both do this lookup and keep the result in one
 * static field shared by every instance, so the latest lookup is what LabelValue returns.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.IndustrialApps.Edata.Resources;
using System.Collections;

namespace Bratero.IndustrialApps.Edata.Extensions
{
    // Use the internal attribute to specify the markup extension for LocalizedLabel control
    [ContentProperty("Text")]
    [AcceptEmptyServiceProvider]
    public class LocalizeExtension : IMarkupExtension
    {
        public static Hashtable _textResources = new Hashtable();

        public static string _labelValue;

        public string Text { get; set; }

        public static string LabelValue
        {
            get
            {
                return _labelValue;
            }
            set
            {
                // The setter takes a key but stores its translated string, so reading LabelValue
                // back gives the looked-up text rather than the key.
                _labelValue = AppResources.ResourceManager.GetString(value, AppResources.Culture);
            }
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            _labelValue = AppResources.ResourceManager.GetString(Text, AppResources.Culture);

            return _labelValue;

        }
    }
}
