/*
 * Finds a wide, strip-shaped box in a camera frame with Emgu CV and crops a test area from it. The
 * frame's first channel is median-blurred, thresholded and edge-detected, and its outer contours
 * are filtered for wide boxes; the widest box must have the right aspect ratio. Results are kept
 * in static Bitmap properties that each call resets first, so they describe only the latest call.
 * The method returns the uncropped strip, and StripTestAreaImage is set only when a wide enough
 * test area is found.
 */
using Android.Graphics;
using Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android.Dependencies;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Bitmap = Android.Graphics.Bitmap;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;

namespace Bratero.Industrial.Mobile.Edata.Edata.Platforms.Android
{
    public static class ProcessImage
    {
        private const double AVERAGE_ASPECT_RATIO = 16.45;
        public static Bitmap StripTestAreaImage { get; set; }
        public static Bitmap CannyBitmap { get; set; }

        public static Bitmap UnRotatedStrip { get; set; }
        public static float UnRotatedStripAngle { get; set; }
        public static Bitmap BlurImage { get; set; }

        public static Bitmap ScanImageForEdges(Bitmap queryFrameImage, bool isCameraCustomized)
        {

            // Clearing every output first means a failed call, or one with null input, never
            // leaves images from an earlier frame behind.
            StripTestAreaImage = null;
            CannyBitmap = null;
            UnRotatedStrip = null;
            UnRotatedStripAngle = 0.0f;
            BlurImage = null;

            Image<Bgr, byte> imageToProcess = null;
            Mat mat = null;
            Image<Gray, byte> grayScaleImage = null;
            Mat imageSmoothened = null;
            Image<Gray, byte> smoothenedImage = null;
            Image<Gray, byte>[] mergedImage = null;


            if (queryFrameImage is not null)
            {
                try
                {
                    imageToProcess = queryFrameImage.ToImage<Bgr, byte>();
                    imageSmoothened = new Mat();
                    mergedImage = imageToProcess.Split();
                    // Split returns channels in Bgr order, so index 0 is blue. The 201-pixel
                    // median kernel wipes out fine detail and leaves only large regions.
                    CvInvoke.MedianBlur(mergedImage[0], imageSmoothened, 201);
                    BlurImage = imageSmoothened.ToBitmap();
                    grayScaleImage = imageToProcess.Convert<Gray, byte>().ThresholdBinary(new Gray(50), new Gray(255));
                    smoothenedImage = new Image<Gray, byte>(grayScaleImage.Size);

                    double cannyThreshold;
                    int possibleCombinations = 2;
                    int combinationsTried = 1;


                    // Post-increment makes the loop run exactly twice, with combinationsTried at 1
                    // and then 2. Because isCameraCustomized flips on each pass, one attempt uses
                    // the fixed threshold 35 and the other uses Otsu's, starting with the one the
                    // caller chose.
                    while (combinationsTried++ <= possibleCombinations)                         
                    {
                        if (isCameraCustomized)
                        {
                            // Threshold returns the level it used: 35 here, or Otsu's computed
                            // level below. That value becomes the upper Canny threshold.
                            cannyThreshold = CvInvoke.Threshold(imageSmoothened, smoothenedImage, 35, 255, ThresholdType.Binary);
                        }
                        else
                        {
                            cannyThreshold = CvInvoke.Threshold(imageSmoothened, smoothenedImage, 0, 255, ThresholdType.Otsu);
                        }
                        isCameraCustomized = !isCameraCustomized;

                        var boundingBoxList = GetCannyBoxes1(cannyThreshold, smoothenedImage);

                        if (boundingBoxList is not null && boundingBoxList.Count() > 0)
                        {
                            // The widest candidate wins, and on a tie the first in contour order
                            // is taken.
                            Rectangle r = boundingBoxList.Where(b => b.Size.Width == boundingBoxList.Max(a => a.Size.Width)).FirstOrDefault();

                            Image<Bgr, byte> unRotatedImage = imageToProcess.Copy(r);

                            UnRotatedStrip = imageToProcess.Copy(r).ToBitmap();

                            if (unRotatedImage.Height > 0 && unRotatedImage.Width > 0)
                            {
                                double ratio = (double)unRotatedImage.Width / (double)unRotatedImage.Height;
                                Extensions.LogCameraValues($"strip aspect ratio = {ratio}");
                                // Width over height must lie in [13, 20). For example, a 1650×100
                                // box gives 16.5 and passes, while a 1200×100 box gives 12 and the
                                // loop moves on to the next attempt.
                                if (ratio >= 13 && ratio < 20)
                                {
                                    Bitmap unRotatedBmp = unRotatedImage.ToBitmap();
                                    int imageWidth = unRotatedBmp.Width;

                                    // The test area is a fixed fraction of the strip: it starts
                                    // 45.8% across and 22% down and is 15% wide and 50% high. For
                                    // a 1650×100 strip that gives x=755, y=22 and a size of
                                    // 247×50.
                                    Rectangle testAreaBoundRect = new Rectangle((int)(0.458 * imageWidth), (int)(0.22 * unRotatedBmp.Height), (int)(0.150 * imageWidth), (int)(0.50 * unRotatedBmp.Height)); //bottom portion of strip/fixed width/height bigger area
                                    if (testAreaBoundRect.Height > 0 && testAreaBoundRect.Width > 0)
                                    {
                                        Extensions.LogCameraValues($"strip width={testAreaBoundRect.Width}, height={testAreaBoundRect.Height}");

                                        // A test-area width of at least 120 pixels means the strip
                                        // must be at least 800 pixels wide (120 / 0.15).
                                        if (testAreaBoundRect.Width >= 120)
                                        {
                                            StripTestAreaImage = unRotatedImage.Copy(testAreaBoundRect).ToBitmap();
                                            return unRotatedBmp;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged with its stack trace and ends the call with null. The
                    // finally block still releases the native images.
                    Log("Exception while processing image. Exception StackTrace: " + ex.StackTrace);
                    return null;
                }
                finally
                {
                    
                    imageToProcess?.Dispose();
                    mat?.Dispose();
                    grayScaleImage?.Dispose();
                    imageSmoothened?.Dispose();
                    smoothenedImage?.Dispose();
                }
            }

            // Reached when the input is null or when neither attempt produced a box that passed
            // every check.
            return null;
        }

        private static List<Emgu.CV.Structure.RotatedRect> GetCannyBoxes(double cannyThreshold, Image<Gray, byte> binImg)
        {
            Mat imageToDetectAngle = new Mat();
            double threshold = cannyThreshold * 0.4;
            Extensions.LogCameraValues($"Canny Threshold={cannyThreshold}");
            CvInvoke.Canny(binImg, imageToDetectAngle, cannyThreshold, threshold, 5, true);

            List<Emgu.CV.Structure.RotatedRect> boxList = null;
            CannyBitmap = imageToDetectAngle != null ? imageToDetectAngle.ToBitmap() : null;
            using (VectorOfVectorOfPoint contours = new VectorOfVectorOfPoint())
            {
                CvInvoke.FindContours(imageToDetectAngle, contours, null, RetrType.External, ChainApproxMethod.ChainApproxSimple);
                boxList = (contours.Size > 0) ? new List<Emgu.CV.Structure.RotatedRect>() : null; //a box is a rectangle with angle
                for (int i = 0; i < contours.Size; i++)
                {
                    var contour = CvInvoke.BoundingRectangle(contours[i]);
                    if (contour.Width > contour.Height * 4)
                    {
                        if (contour.X > 0 && contour.Y > 0)
                        {
                            boxList.Add(CvInvoke.MinAreaRect(contours[i]));
                        }
                    }
                }
            }

            return boxList;
        }

        private static List<Rectangle> GetCannyBoxes1(double cannyThreshold, Image<Gray, byte> binImg)
        {
            Mat imageToDetectAngle = new Mat();
            // The lower Canny threshold is 40% of the upper one, so 35 gives 14. Edge strength
            // uses aperture 5 with the L2 gradient.
            double threshold = cannyThreshold * 0.4;
            Extensions.LogCameraValues($"Canny Threshold={cannyThreshold}");
            CvInvoke.Canny(binImg, imageToDetectAngle, cannyThreshold, threshold, 5, true);

            List<Rectangle> boxList = null;
            // CannyBitmap is overwritten on each attempt, so afterwards it shows the edges from
            // the last attempt made.
            CannyBitmap = imageToDetectAngle != null ? imageToDetectAngle.ToBitmap() : null;
            using (VectorOfVectorOfPoint contours = new VectorOfVectorOfPoint())
            {
                CvInvoke.FindContours(imageToDetectAngle, contours, null, RetrType.External, ChainApproxMethod.ChainApproxSimple);
                // The list is null rather than empty when there are no contours, which is why the
                // caller checks for both.
                boxList = (contours.Size > 0) ? new List<Rectangle>() : null;
                for (int i = 0; i < contours.Size; i++)
                {
                    var contour = CvInvoke.BoundingRectangle(contours[i]);
                    // A box is kept only if it is more than four times as wide as it is tall and
                    // its left and top edges are not at 0, so shapes touching the top or left
                    // border are dropped.
                    if (contour.Width > contour.Height * 4)
                    {
                        if (contour.X > 0 && contour.Y > 0)
                        {
                            boxList.Add(contour);
                        }
                    }
                }
            }

            return boxList;
        }

        private static void Log(string message)
        {
            // Creates a new FileStore for each message. Its Log appends to MagicWandLogs.txt and
            // swallows errors.
            new FileStore().Log(message);
        }
    }
}
