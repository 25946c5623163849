/*
 * Decodes images with Android's BitmapFactory, either scaling bytes to an exact size and
 * re-encoding them as PNG or reading a file's pixel dimensions. Both methods run synchronously
 * despite returning tasks.
 */
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies
{
    public class ImageSizer : IImageSizer
    {
        public async Task<byte[]> ResizeImage(byte[] imageData, double width, double height)
        {
            Bitmap originalImage = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length);
            // Width and height are truncated to integers, so 120.9 by 80.2 gives 120 by 80. The
            // aspect ratio is not corrected and filtering is off.
            Bitmap resizedImage = Bitmap.CreateScaledBitmap(originalImage, (int)width, (int)height, false);

            byte[] resizedImageByte = null;
            using (MemoryStream stream = new MemoryStream())
            {
                resizedImage.Compress(Bitmap.CompressFormat.Png, 100, stream);
                resizedImageByte = stream.ToArray();
            }

            return resizedImageByte;
        }

        public async Task<Size> GetImageDimensions(string filePath)
        {
            var options = new BitmapFactory.Options();
            // The full image is decoded only to read its size.
            var originalImage = BitmapFactory.DecodeFile(filePath, options);
            return new Size(originalImage.Width, originalImage.Height);
        }
    }
}
