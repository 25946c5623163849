/*
 * Finds a test strip in a camera frame with Emgu CV. It median-blurs the blue channel and
 * thresholds it, then runs Canny and finds contours. It keeps the widest minimum-area rectangle,
 * crops it and turns it horizontal, then accepts it only if its aspect ratio and the width of its
 * measurement window are in range. Intermediate bitmaps are exposed through static properties that
 * each call resets and then overwrites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emgu.CV;
using Emgu.CV.Structure;
using System.Drawing;
using Emgu.CV.Util;
using Java.Util;
using Android.Graphics;
using Bratero.IndustrialApps.Edata.Droid.AutoSync;

namespace Bratero.IndustrialApps.Edata.Droid
{
    public static class ProcessImage
    {
        private const double AVERAGE_ASPECT_RATIO = 16.45;

        public static Android.Graphics.Bitmap StripTestAreaImage { get; set; } = null;
        public static Android.Graphics.Bitmap CannyBitmap { get; set; } = null;
        public static Android.Graphics.Bitmap UnRotatedStrip { get; set; } = null;
        public static float UnRotatedStripAngle { get; set; } = 0f;
        public static Android.Graphics.Bitmap BlurImage { get; set; } = null;
        public static Android.Graphics.Bitmap ScanImageForEdges(Android.Graphics.Bitmap queryFrameImage, bool isCameraCustomized)
        {
            // Reset first, so any image left from a previous scan never looks like this scan's
            // result; StripTestAreaImage is set only on success.
            StripTestAreaImage = null;
            CannyBitmap = null;
            UnRotatedStrip = null;
            UnRotatedStripAngle = 0f;
            BlurImage = null;
            Image<Bgr, byte> sourceImage = null;
            Mat graySourceImage = null;
            Image<Gray, byte> binImage = null;
            Image<Gray, byte> processedImage = null;
            Mat blurImage = null;
            Image<Gray, byte>[] intensityChannels = null;

            if (queryFrameImage != null)
            {
                try
                {
                    sourceImage = new Image<Bgr, byte>(queryFrameImage);
                    blurImage = new Mat();
                    // Split on a Bgr image returns channels in blue, green, red order, so index 0
                    // is the blue channel.
                    intensityChannels = sourceImage.Split();
                    // The median aperture must be odd; this large value smooths fine detail before
                    // thresholding.
                    CvInvoke.MedianBlur(intensityChannels[0], blurImage, 201);
                    BlurImage = blurImage.Bitmap;
                    // The gray conversion is used only for its size, to allocate the threshold
                    // output.
                    binImage = sourceImage.Convert<Gray, Byte>();
                    processedImage = new Image<Gray, byte>(binImage.Size);
                    double hardcodedThreshold;
                    // Two passes try both threshold modes: first the one matching
                    // isCameraCustomized, then the other, because the flag is flipped on each
                    // pass. With true, pass 1 is a fixed binary threshold of 35 and pass 2 is
                    // Otsu. Threshold returns the level it used, 35 or Otsu's computed value, and
                    // that level becomes the Canny threshold.
                    for (int i = 1; i <= 2; i++)
                    {
                        if (isCameraCustomized)
                        {
                            hardcodedThreshold = CvInvoke.Threshold(blurImage, processedImage, 35, 255, Emgu.CV.CvEnum.ThresholdType.Binary);
                        }
                        else
                        {
                            hardcodedThreshold = CvInvoke.Threshold(blurImage, processedImage, 0, 255, Emgu.CV.CvEnum.ThresholdType.Otsu);
                        }
                        isCameraCustomized = !isCameraCustomized;
                        List<RotatedRect> boxList = GetCannyBoxes(hardcodedThreshold, processedImage);
                        if (boxList != null && boxList.Count() > 0)
                        {
                            // Picks the box with the greatest width; on a tie, the first one found
                            // wins.
                            var systemBox = boxList.FirstOrDefault(b => b.Size.Width == boxList.Max(a => a.Size.Width));
                            Image<Bgr, byte> testAreaImage = sourceImage.Copy(systemBox);
                            UnRotatedStrip = sourceImage.Copy(systemBox).Bitmap;
                            UnRotatedStripAngle = systemBox.Angle;
                            // A negative angle with a crop taller than wide means the strip is
                            // standing upright, so it is turned 90 degrees to lie horizontally and
                            // give Width/Height as long side over short side. With crop false the
                            // canvas is enlarged and the new corners are filled with black.
                            if (systemBox.Angle < 0 && testAreaImage.Width < testAreaImage.Height)
                            {
                                testAreaImage = testAreaImage.Rotate(-90, new Bgr(System.Drawing.Color.Black), false);
                            }

                            if (testAreaImage.Height > 0 && testAreaImage.Width > 0)
                            {
                                var aspectRatio = (testAreaImage.Width / (double)testAreaImage.Height);
                                Extensions.LogCameraValues($"strip aspect ratio = {aspectRatio}");
                                // Accepts ratios from 13 up to but not including 20. A 1640x100
                                // crop gives 16.4 and passes, while 1000x100 gives 10 and falls
                                // through to the next pass.
                                if (aspectRatio >= 13 && aspectRatio < 20)
                                {
                                    Android.Graphics.Bitmap finalBitmap = testAreaImage.Bitmap;
                                    int width = finalBitmap.Width;
                                    // The window starts at 45.8% of the width and 20% of the
                                    // height and spans 15% of the width and 50% of the height. For
                                    // 1000x60 that is x=458, y=12, w=150, h=30.
                                    Rectangle loiRect = new Rectangle((int)(0.458 * width), (int)(0.2 * finalBitmap.Height), (int)(0.15 * width), (int)(0.5 * finalBitmap.Height));
                                    if (loiRect.Height > 0 && loiRect.Width > 0)
                                    {
                                        Extensions.LogCameraValues($"strip width={loiRect.Width}, height={loiRect.Height}");
                                        // Because of the int truncation, the crop must be at least
                                        // 800 pixels wide: 0.15*800 is 120, while 0.15*799
                                        // truncates to 119.
                                        if (loiRect.Width >= 120)
                                        {
                                            StripTestAreaImage = testAreaImage.Copy(loiRect).Bitmap;
                                            return finalBitmap;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends both passes and returns null; the finally block still
                    // disposes the intermediates.
                    Log("Exception while processing image. Exception StackTrace: " + ex.StackTrace);
                    return null;
                }
                finally
                {
                    sourceImage?.Dispose();
                    graySourceImage?.Dispose();
                    binImage?.Dispose();
                    blurImage?.Dispose();
                    processedImage?.Dispose();

                }
            }
            return null;
        }

        private static List<RotatedRect> GetCannyBoxes(double cannyThreshold, Image<Gray, byte> binImg)
        {
            Mat cannyResult = new Mat();
            // The linking threshold is 40% of the main one, so 35 gives 14. Canny is run with a
            // 5x5 aperture and the L2 gradient norm.
            double cannyThresholdLinking = cannyThreshold * 0.40;
            Extensions.LogCameraValues($"Canny Threshold={cannyThreshold}");
            CvInvoke.Canny(binImg, cannyResult, cannyThreshold, cannyThresholdLinking, 5, true);
            // Overwritten on each pass, so after two failed passes it holds the second pass's
            // edges.
            CannyBitmap = cannyResult?.Bitmap;

            List<RotatedRect> boxList = null;
            using (VectorOfVectorOfPoint contours = new VectorOfVectorOfPoint())
            {
                CvInvoke.FindContours(cannyResult, contours, null, Emgu.CV.CvEnum.RetrType.List, Emgu.CV.CvEnum.ChainApproxMethod.ChainApproxSimple);
                // List retrieval skips the hierarchy, and simple chain approximation keeps only
                // segment endpoints. The list is null when there are no contours, and the caller
                // checks for null.
                boxList = contours.Size > 0 ? new List<RotatedRect>() : null;
                for (int i = 0; i < contours.Size; i++)
                {
                    // MinAreaRect can return a rotated rectangle, which is why the caller reads
                    // Angle.
                    boxList.Add(CvInvoke.MinAreaRect(contours[i]));
                }
            }
            cannyResult.Dispose();
            return boxList;
        }

        private static void Log(string message)
        {
            FileSystem fileSystem = new FileSystem();
            fileSystem.Log(message);
        }
    }
}
