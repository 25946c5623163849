using System.IO;
using System.Threading.Tasks;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore
{
    public class Utilities
    {
        /// <summary>
        /// Resolved once, when the class is first used, so the platform implementation must be
        /// registered before any method here runs.
        /// </summary>
        private static readonly IFileStore LocalStorage = DependencyService.Get<IFileStore>();
        private static readonly IImageSizer ImageSizer = DependencyService.Get<IImageSizer>();

        /// <summary>
        /// Delete uploaded image from mobile local storage
        /// </summary>
        /// <param name="fileName"></param>
        public static void DeleteUploadImage(string fileName)
        {
            LocalStorage.DeleteFile(fileName);
        }

        /// <summary>
        /// Resize image file and return resized image Byte array
        /// </summary>
        /// <param name="imageData"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public static async Task<byte[]> ResizeImage(byte[] imageData, double width, double height)
        {
            return await ImageSizer.ResizeImage(imageData, width, height);
        }

        /// <summary>
        /// Resize image file and return resized image dimension (width and height)
        /// </summary>
        /// <param name="originalSizeWidth"></param>
        /// <param name="originalSizeHeight"></param>
        /// <param name="maxSizeHeight"></param>
        /// <param name="maxSizeWidth"></param>
        public static Size ResizeImage(double originalSizeWidth, double originalSizeHeight, double maxSizeHeight, double maxSizeWidth)
        {
            // Takes the smaller ratio so both sides fit. Example: 4000x3000 into 1000x1000 gives
            // 0.25 and 0.33, so the result is 1000x750. Note that height comes before width in the
            // parameters.
            double multiplierWidth = maxSizeWidth / originalSizeWidth;
            double multiplierHeight = maxSizeHeight / originalSizeHeight;

            double multiplier = System.Math.Min(multiplierWidth, multiplierHeight);

            // Never enlarges: an image already inside the bounds keeps its size.
            if (multiplier > 1)
            {
                return new Size(originalSizeWidth, originalSizeHeight);
            }

            return new Size(originalSizeWidth * multiplier, originalSizeHeight * multiplier);
        }

        public static byte[] ConvertStreamToByteArray(Stream stream)
        {
            // Copies in 16 KB chunks from the stream's current position until Read returns 0.
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Get the dimension of image file
        /// </summary>
        /// <param name="fileName"></param>
        public static async Task<Size> GetImageDimensions(string fileName)
        {
            return await ImageSizer.GetImageDimensions(fileName);
        }
    }
}
