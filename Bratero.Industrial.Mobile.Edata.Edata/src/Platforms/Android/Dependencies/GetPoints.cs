/*
 * Decodes encoded image bytes into a Bitmap and returns its pixels as packed ARGB ints, storing
 * the image size on App.CameraCaptureResponse.
 */
using Android.Graphics;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using System.Runtime.CompilerServices;

namespace Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android.Dependencies
{
    public class GetPoints : IGetPoints
    {
        public int[] ConvertByteArrayToPoints(byte[] bytes)
        {
            // bytes must not be null. Undecodable data yields a null Bitmap, and null is returned
            // without updating the stored size.
            var decodedBitmap = global::Android.Graphics.BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
            if (decodedBitmap != null)
            {
                App.CameraCaptureResponse.ImageHeight = decodedBitmap.Height;
                App.CameraCaptureResponse.ImageWidth = decodedBitmap.Width;
                int[] pixelsArray = new int[decodedBitmap.Width * decodedBitmap.Height];
                decodedBitmap.GetPixels(pixelsArray, 0, decodedBitmap.Width, 0, 0, decodedBitmap.Width, decodedBitmap.Height);
                return pixelsArray;
            }
            return null;
        }
    }
}
