/*
 * Flags a photo as too bright when its blue channel's mean intensity exceeds 244 on the 0-255
 * scale. Bytes that fail to decode count as not too bright.
 */
using Android.Graphics;
using Emgu.CV;
using Emgu.CV.Structure;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;

namespace Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android.Dependencies
{
    public class ImageRejectionCriteria : IImageRejectionCriteria
    {
        public bool IsImageTooBright(byte[] imgBytes)
        {
            var bitmap = BitmapFactory.DecodeByteArray(imgBytes, 0, imgBytes.Length);
            if (bitmap != null)
            {
                Image<Bgr, byte> image = bitmap.ToImage<Bgr, byte>();
                Image<Gray, byte>[] channels = image.Split();
                // Only channel 0, blue in Bgr order, is averaged, and V0 holds that single mean.
                var blueChannelMeanIntensity = CvInvoke.Mean(channels[0]).V0;
                if (blueChannelMeanIntensity > 244)
                    return true;
            }
            return false;
        }
    }
}
