/*
 * Bitmap helpers that encode a bitmap to PNG bytes, one async and one blocking, plus a shortcut
 * that appends a message to the camera-parameters log. Both encoders return null for a null
 * bitmap, and also when encoding throws, after logging the stack trace through FileSystem.
 */
using Android.Graphics;
using Bratero.IndustrialApps.Edata.Droid.AutoSync;
using System;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Edata.Droid
{
    public static class Extensions
    {
        public static async Task<byte[]> BitmapToBytes(this Android.Graphics.Bitmap myBitmapImage)
        {

            try
            {
                if (myBitmapImage != null)
                {
                    byte[] bitmapData;
                    using (var ms = new System.IO.MemoryStream())
                    {
                        // For PNG, which is lossless, Android ignores the quality argument, so 50
                        // here and 0 below give the same output.
                        await myBitmapImage.CompressAsync(Bitmap.CompressFormat.Png, 50, ms);
                        bitmapData = ms.ToArray();
                        // Returning inside the using block still disposes the stream, after
                        // ToArray has already copied its bytes.
                        return bitmapData;
                    }
                }
            }
            catch (Exception ex)
            {
                FileSystem fileSystem = new FileSystem();
                fileSystem.Log("BitmapToBytes-Exception: " + ex.StackTrace);
            }
            return null;
        }

        public static byte[] ToByteArray(this Android.Graphics.Bitmap myBitmapImage)
        {
            try
            {
                if (myBitmapImage != null)
                {
                    byte[] bitmapData;
                    using (var ms = new System.IO.MemoryStream())
                    {
                        myBitmapImage.Compress(Bitmap.CompressFormat.Png, 0, ms);
                        bitmapData = ms.ToArray();
                        return bitmapData;
                    }
                }
            }
            catch (Exception ex)
            {
                FileSystem fileSystem = new FileSystem();
                fileSystem.Log("BitmapToBytes-Exception: " + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Writes the message to the camera-parameters file inside the folder named by the App
        /// constants, using a new FileSystem on each call.
        /// </summary>
        public static void LogCameraValues(string message)
        {
            var fileSystem = new FileSystem();
            fileSystem.LogCameraParams(App.MAGICWAND_IMAGES_FOLDER_NAME, App.RBI_CAMERA_PARAMETERS_FILE_NAME,message);
        }
    }
}
