/*
 * Converts Bitmaps to PNG byte arrays and logs camera values, routing errors and messages through
 * FileStore.
 */
using Android.Graphics;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android
{
    public static class Extensions
    {
        /// <summary>
        /// Read Bitmap data to Byte array
        /// </summary>
        /// <param name="myBitmapImage">Bitmap source</param>
        public static async Task<byte[]> BitmapToBytes(this Bitmap myBitmapImage)
        {
            try
            {
                if (myBitmapImage != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // PNG is lossless, so Android ignores the quality value 50. A null bitmap
                        // or any failure returns null, and failures are logged with their stack
                        // trace.
                        await myBitmapImage.CompressAsync(Bitmap.CompressFormat.Png, 50, ms);
                        return ms.ToArray();
                    }

                }
            }
            catch (Exception ex)
            {
                new Dependencies.FileStore().Log("BitmapToBytes-Exception: " + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Read Jpeg/Bitmap data to Byte array
        /// </summary>
        /// <param name="myBitmapImage">Bitmap source</param>
        public static byte[] ToByteArray(this Bitmap myBitmapImage)
        {
            try
            {
                if (myBitmapImage != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        // Same PNG encoding as BitmapToBytes but synchronous. The quality value 0
                        // is likewise ignored for PNG.
                        myBitmapImage.Compress(Bitmap.CompressFormat.Png, 0, stream);
                        return stream.ToArray();
                    }

                }
            }
            catch (Exception ex)
            {
                new Dependencies.FileStore().Log("BitmapToBytes-Exception: " + ex.StackTrace);
            }
            return null;
        }

        public static void LogCameraValues(string message)
        {
            // FileStore.LogCameraParams appends the message on a new line to the camera parameters
            // file under Documents and swallows write errors, so logging cannot interrupt image
            // processing.
            new Dependencies.FileStore().LogCameraParams(App.MAGICWAND_IMAGES_FOLDER_NAME, App.RBI_CAMERA_PARAMETERS_FILE_NAME, message);
        }
    }
}
