/*
 * Decodes an encoded image into a flat array of pixel ints. As a side effect, it records the
 * image's height and width on App.CameraCaptureResponse.
 */
using Android.Graphics;
using Bratero.IndustrialApps.Edata.Dependencies;

[assembly: Xamarin.Forms.Dependency(typeof(Bratero.IndustrialApps.Edata.Droid.AutoSync.GetPoints))]

namespace Bratero.IndustrialApps.Edata.Droid.AutoSync
{
    public class GetPoints : IGetPoints
    {
        public int[] ConvertByteArrayToPoints(byte[] bytes)
        {
            // A null array throws here. Undecodable bytes give a null bitmap, and the method
            // returns null.
            var bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
            if (bitmap != null)
            {
                App.CameraCaptureResponse.ImageHeight = bitmap.Height;
                App.CameraCaptureResponse.ImageWidth = bitmap.Width;

                // Row-major pixel order, index y * width + x. A 4x3 image gives 12 ints.
                int[] ret = new int[bitmap.Width * bitmap.Height];
                bitmap.GetPixels(ret, 0, bitmap.Width, 0, 0, bitmap.Width, bitmap.Height);
                return ret;
            }
            return null;
        }
    }
}
