/*
 * Each SaveAsync overload writes to a stream the caller supplies, in a chosen format and quality.
 * The overloads differ only in size: none given, a maximum Size, or a scale factor.
 * DiscardCroppedImage is the separate call for dropping a cropped image.
 */
using System.IO;
using System.Threading.Tasks;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Skia;
using SkiaSharp;

namespace Bratero.Industrial.Mobile.Edata.Edata.Helpers
{
    /// <summary>
    /// Provides basic support for manipulating images.
    /// </summary>
    public interface IImageContext
    {
        Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality);
        Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality, Size maximumSize);
        Task SaveAsync(Stream outputStream, ImageFormat imageFormat, double imageQuality, double scaleFactor);
        void DiscardCroppedImage();
    }
}
