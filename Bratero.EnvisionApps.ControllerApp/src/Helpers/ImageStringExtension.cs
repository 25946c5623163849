using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Helpers
{
    /// <summary>
    /// XAML <c>{helpers:ImageString 'name'}</c>: the image file of that name (as the image keys of
    /// App's resources name them).
    /// </summary>
    [ContentProperty(nameof(Source))]
    public class ImageStringExtension : IMarkupExtension<ImageSource>
    {
        public string Source { get; set; }

        public ImageSource ProvideValue(IServiceProvider serviceProvider)
        {
            return string.IsNullOrEmpty(Source) ? null : ImageSource.FromFile(Source);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
