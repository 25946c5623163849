// Stand-in for Emgu.CV.CvInvoke: the OpenCV functions the apps call, handed on to OpenCvSharp's Cv2.
using System.Drawing;
using System.Linq;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using OpenCvSharp;

namespace Emgu.CV
{
    public static class CvInvoke
    {
        /// <summary>The output's matrix (a Mat or an image; an image keeps its size and type).</summary>
        private static OpenCvSharp.Mat Out(IOutputArray dst) => dst.GetInputMat();

        public static void MedianBlur(IInputArray src, IOutputArray dst, int ksize)
            => Cv2.MedianBlur(src.GetInputMat(), Out(dst), ksize);

        /// <summary>Returns the threshold used (Otsu's computed value with ThresholdType.Otsu).</summary>
        public static double Threshold(IInputArray src, IOutputArray dst, double threshold, double maxValue, ThresholdType thresholdType)
            => Cv2.Threshold(src.GetInputMat(), Out(dst), threshold, maxValue, (ThresholdTypes)(int)thresholdType);

        public static void Canny(IInputArray image, IOutputArray edges, double threshold1, double threshold2, int apertureSize = 3, bool l2Gradient = false)
            => Cv2.Canny(image.GetInputMat(), Out(edges), threshold1, threshold2, apertureSize, l2Gradient);

        public static void FindContours(IInputOutputArray image, IOutputArray contours, IOutputArray hierarchy, RetrType mode, ChainApproxMethod method, System.Drawing.Point offset = default)
        {
            // The hierarchy is discarded here, so the hierarchy argument is never filled in this
            // stub, unlike Emgu CV, which writes the contour hierarchy into it; contours must also
            // be a VectorOfVectorOfPoint, or the cast throws.
            Cv2.FindContours(image.GetInputMat(), out OpenCvSharp.Point[][] found, out HierarchyIndex[] _, (RetrievalModes)(int)mode,
                (ContourApproximationModes)(int)method, new OpenCvSharp.Point(offset.X, offset.Y));
            ((VectorOfVectorOfPoint)contours).Contours = found;
        }

        public static Structure.RotatedRect MinAreaRect(IInputArray points)
            => Structure.RotatedRect.FromCv(Cv2.MinAreaRect(((VectorOfPoint)points).Points));

        public static Rectangle BoundingRectangle(IInputArray points)
        {
            var r = Cv2.BoundingRect(((VectorOfPoint)points).Points);
            return new Rectangle(r.X, r.Y, r.Width, r.Height);
        }

        public static MCvScalar Mean(IInputArray src, IInputArray mask = null)
        {
            var mean = mask == null ? Cv2.Mean(src.GetInputMat()) : Cv2.Mean(src.GetInputMat(), mask.GetInputMat());
            return new MCvScalar(mean.Val0, mean.Val1, mean.Val2, mean.Val3);
        }
    }
}
