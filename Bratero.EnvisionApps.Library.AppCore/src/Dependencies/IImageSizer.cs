using System.Threading.Tasks;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore.Dependencies
{
    /// <summary>
    /// Scales image bytes and reads an image file's pixel size (implemented per platform, e.g.
    /// 009 ImageSizer).
    /// </summary>
    public interface IImageSizer
    {
        Task<byte[]> ResizeImage(byte[] imageData, double width, double height);
        Task<Size> GetImageDimensions(string filePath);
    }
}
