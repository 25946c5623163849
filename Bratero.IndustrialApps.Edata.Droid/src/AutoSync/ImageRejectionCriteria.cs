/*
 * Flags an image as too bright by averaging one colour channel with Emgu CV. Bytes that cannot be
 * decoded count as not too bright.
 */
using Android.Graphics;
using Bratero.IndustrialApps.Edata.Dependencies;
using Emgu.CV;
using Emgu.CV.Structure;

[assembly: Xamarin.Forms.Dependency(typeof(Bratero.IndustrialApps.Edata.Droid.AutoSync.ImageRejectionCriteria))]

namespace Bratero.IndustrialApps.Edata.Droid.AutoSync
{
    public class ImageRejectionCriteria : IImageRejectionCriteria
    {
        public bool IsImageTooBright(byte[] imgBytes)
        {
            Bitmap bitmap = BitmapFactory.DecodeByteArray(imgBytes, 0, imgBytes.Length);
            if (bitmap != null)
            {
                Image<Bgr, byte> image = new Image<Bgr, byte>(bitmap);
                // Split returns one single-channel image per Bgr channel in that order, so index 0
                // is the blue channel.
                var imagesRGB = image.Split();
                var average = CvInvoke.Mean(imagesRGB[0]);
                // The mean is on a 0 to 255 scale. Only an average above 244, that is 245 or more,
                // rejects the image.
                if (average.V0 > 244)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
