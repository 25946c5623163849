/*
 * XAML markup extension that turns an embedded-resource name in Source into an ImageSource, or
 * returns null when none is set.
 */
using System;
using System.Reflection;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Extensions
{
    [ContentProperty("Source")]
    public class ImageResourceExtension : IMarkupExtension
    {
        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Source == null)
            {
                return null;
            }

            // The cast picks the Assembly overload rather than the Type one.
            return ImageSource.FromResource(Source, (Assembly)null);
        }
    }
}
