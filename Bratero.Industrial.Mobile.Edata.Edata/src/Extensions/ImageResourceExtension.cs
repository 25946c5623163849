/*
 * XAML markup extension whose content value is a resource name. It returns an embedded-resource
 * image source for that name, or null when Source is unset.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System;

namespace Bratero.Industrial.Mobile.Edata.Edata.Extensions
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
            return ImageSource.FromResource(Source, null);
        }
    }

}
