/*
 * Declares saving an image to a stream in a chosen format and quality through three SaveAsync
 * overloads, which add nothing, a maximum size or a scale factor, plus discarding the cropped
 * image.
 */
using System.IO;
using Telerik.XamarinForms.ImageEditor;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Edata.Helpers
{
    /// <summary>
    /// Provides basic support for manipulating images.
    /// </summary>
    public interface IImageContext
    {
        Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality);
        Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality, Xamarin.Forms.Size maximumSize);
        Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality, double scaleFactor);
        void DiscardCroppedImage();
    }
}
