// Stand-in for Emgu.CV's Image<TColor,TDepth> and Mat: an OpenCvSharp matrix (8-bit, 1, 3 or 4 channels)
// made from and turned back into an Android bitmap (the Android stand-in's SkiaSharp pixels), with the
// Emgu calls the apps make: Split, Convert, ThresholdBinary, Copy (a rectangle or a rotated box), Rotate.
using System;
using System.Drawing;
using System.Linq;
using Emgu.CV.Structure;
using OpenCvSharp;
using SkiaSharp;

namespace Emgu.CV
{
    internal static class Pixels
    {
        /// <summary>An Android bitmap as a BGR(A)/gray matrix of the given channel count.</summary>
        public static OpenCvSharp.Mat FromBitmap(Android.Graphics.Bitmap bitmap, int channels)
        {
            var skia = bitmap.Skia;
            using var bgra = new SKBitmap(new SKImageInfo(skia.Width, skia.Height, SKColorType.Bgra8888, SKAlphaType.Unpremul));
            if (!skia.CopyTo(bgra, SKColorType.Bgra8888)) skia.ScalePixels(bgra, new SKSamplingOptions(SKFilterMode.Nearest));
            using var mat4 = OpenCvSharp.Mat.FromPixelData(bgra.Height, bgra.Width, MatType.CV_8UC4, bgra.GetPixels(), bgra.RowBytes);
            var result = new OpenCvSharp.Mat();
            switch (channels)
            {
                case 1: Cv2.CvtColor(mat4, result, ColorConversionCodes.BGRA2GRAY); break;
                case 3: Cv2.CvtColor(mat4, result, ColorConversionCodes.BGRA2BGR); break;
                default: mat4.CopyTo(result); break;
            }
            return result;
        }

        /// <summary>A matrix (gray, BGR or BGRA, 8-bit) as an opaque Android bitmap.</summary>
        public static Android.Graphics.Bitmap ToBitmap(OpenCvSharp.Mat mat)
        {
            if (mat == null || mat.Empty()) return null;
            using var bgra = new OpenCvSharp.Mat();
            switch (mat.Channels())
            {
                case 1: Cv2.CvtColor(mat, bgra, ColorConversionCodes.GRAY2BGRA); break;
                case 3: Cv2.CvtColor(mat, bgra, ColorConversionCodes.BGR2BGRA); break;
                default: mat.CopyTo(bgra); break;
            }
            var skia = new SKBitmap(new SKImageInfo(bgra.Width, bgra.Height, SKColorType.Bgra8888, SKAlphaType.Unpremul));
            var size = (int)(bgra.Total() * bgra.ElemSize());
            var bytes = new byte[size];
            using (var continuous = bgra.IsContinuous() ? bgra.Clone() : bgra.Clone())
                System.Runtime.InteropServices.Marshal.Copy(continuous.Data, bytes, 0, size);
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, skia.GetPixels(), size);
            return Android.Graphics.Bitmap.FromSkia(skia);
        }

        public static int ChannelsOf<TColor>() where TColor : struct, IColor => new TColor().Dimension;
    }

    /// <summary>An image with a colour type (Bgr, Gray, Bgra) and a depth (byte).</summary>
    public class Image<TColor, TDepth> : IInputOutputArray, IDisposable
        where TColor : struct, IColor
        where TDepth : new()
    {
        internal Image(OpenCvSharp.Mat mat)
        {
            // Any depth but byte throws in this stub, unlike Emgu.CV, whose images also take other
            // depths such as float.
            if (typeof(TDepth) != typeof(byte)) throw new NotSupportedException("Only 8-bit images are supported.");
            Mat = mat;
        }

        public Image(Android.Graphics.Bitmap bitmap) : this(Pixels.FromBitmap(bitmap, Pixels.ChannelsOf<TColor>()))
        {
        }

        public Image(System.Drawing.Size size) : this(size.Width, size.Height)
        {
        }

        public Image(int width, int height)
            : this(new OpenCvSharp.Mat(height, width, MatType.MakeType(MatType.CV_8U, Pixels.ChannelsOf<TColor>()), Scalar.All(0)))
        {
        }

        internal OpenCvSharp.Mat Mat { get; private set; }

        public OpenCvSharp.Mat GetInputMat() => Mat;

        public int Width => Mat.Width;

        public int Height => Mat.Height;

        public int NumberOfChannels => Mat.Channels();

        public System.Drawing.Size Size => new System.Drawing.Size(Mat.Width, Mat.Height);

        public Android.Graphics.Bitmap Bitmap => Pixels.ToBitmap(Mat);

        public Android.Graphics.Bitmap ToBitmap() => Pixels.ToBitmap(Mat);

        /// <summary>One gray image per channel.</summary>
        public Image<Gray, TDepth>[] Split()
            => Cv2.Split(Mat).Select(m => new Image<Gray, TDepth>(m)).ToArray();

        public Image<TOtherColor, TOtherDepth> Convert<TOtherColor, TOtherDepth>()
            where TOtherColor : struct, IColor where TOtherDepth : new()
        {
            int from = NumberOfChannels, to = Pixels.ChannelsOf<TOtherColor>();
            var result = new OpenCvSharp.Mat();
            // Colour types with the same channel count are copied unchanged in this stub. Emgu.CV
            // converts between such colour spaces, for example BGR and HSV.
            if (from == to) Mat.CopyTo(result);
            else if (from == 3 && to == 1) Cv2.CvtColor(Mat, result, ColorConversionCodes.BGR2GRAY);
            else if (from == 4 && to == 1) Cv2.CvtColor(Mat, result, ColorConversionCodes.BGRA2GRAY);
            else if (from == 1 && to == 3) Cv2.CvtColor(Mat, result, ColorConversionCodes.GRAY2BGR);
            else if (from == 4 && to == 3) Cv2.CvtColor(Mat, result, ColorConversionCodes.BGRA2BGR);
            else if (from == 3 && to == 4) Cv2.CvtColor(Mat, result, ColorConversionCodes.BGR2BGRA);
            else if (from == 1 && to == 4) Cv2.CvtColor(Mat, result, ColorConversionCodes.GRAY2BGRA);
            else throw new NotSupportedException("No conversion from " + from + " to " + to + " channels.");
            return new Image<TOtherColor, TOtherDepth>(result);
        }

        /// <summary>Each channel: maxValue where it is above threshold, else 0.</summary>
        public Image<TColor, TDepth> ThresholdBinary(TColor threshold, TColor maxValue)
        {
            var thresholds = threshold.MCvScalar;
            var maxima = maxValue.MCvScalar;
            var channels = Cv2.Split(Mat);
            for (int i = 0; i < channels.Length; i++)
                Cv2.Threshold(channels[i], channels[i], thresholds[i], maxima[i], ThresholdTypes.Binary);
            var result = new OpenCvSharp.Mat();
            Cv2.Merge(channels, result);
            foreach (var channel in channels) channel.Dispose();
            return new Image<TColor, TDepth>(result);
        }

        public Image<TColor, TDepth> Copy() => new Image<TColor, TDepth>(Mat.Clone());

        public Image<TColor, TDepth> Copy(Rectangle roi)
        {
            var rect = new Rect(roi.X, roi.Y, roi.Width, roi.Height) & new Rect(0, 0, Mat.Width, Mat.Height);
            using var view = new OpenCvSharp.Mat(Mat, rect);
            return new Image<TColor, TDepth>(view.Clone());
        }

        /// <summary>The region under the rotated box, straightened to the box's own width and height.</summary>
        public Image<TColor, TDepth> Copy(Structure.RotatedRect box)
        {
            var corners = box.GetVertices();
            var source = corners.Take(3).Select(p => new Point2f(p.X, p.Y)).ToArray();
            var target = new[]
            {
                new Point2f(0, box.Size.Height - 1),
                new Point2f(0, 0),
                new Point2f(box.Size.Width - 1, 0),
            };
            using var transform = Cv2.GetAffineTransform(source, target);
            var result = new OpenCvSharp.Mat();
            Cv2.WarpAffine(Mat, result, transform, new OpenCvSharp.Size((int)box.Size.Width, (int)box.Size.Height));
            return new Image<TColor, TDepth>(result);
        }

        /// <summary>Turns the image clockwise by angle degrees; without crop the result grows to hold all of it.</summary>
        public Image<TColor, TDepth> Rotate(double angle, TColor background, bool crop)
        {
            var center = new Point2f(Mat.Width / 2f, Mat.Height / 2f);
            using var rotation = Cv2.GetRotationMatrix2D(center, -angle, 1.0);
            var size = new OpenCvSharp.Size(Mat.Width, Mat.Height);
            if (!crop)
            {
                double radians = angle * Math.PI / 180;
                double cos = Math.Abs(Math.Cos(radians)), sin = Math.Abs(Math.Sin(radians));
                size = new OpenCvSharp.Size((int)Math.Round(Mat.Width * cos + Mat.Height * sin), (int)Math.Round(Mat.Width * sin + Mat.Height * cos));
                rotation.Set(0, 2, rotation.At<double>(0, 2) + size.Width / 2.0 - center.X);
                rotation.Set(1, 2, rotation.At<double>(1, 2) + size.Height / 2.0 - center.Y);
            }
            var result = new OpenCvSharp.Mat();
            Cv2.WarpAffine(Mat, result, rotation, size, InterpolationFlags.Cubic, BorderTypes.Constant, background.MCvScalar);
            return new Image<TColor, TDepth>(result);
        }

        public void Dispose()
        {
            Mat?.Dispose();
            Mat = null;
        }
    }

    /// <summary>A matrix of any type.</summary>
    public class Mat : IInputOutputArray, IDisposable
    {
        public Mat()
        {
            Inner = new OpenCvSharp.Mat();
        }

        internal Mat(OpenCvSharp.Mat inner) => Inner = inner;

        internal OpenCvSharp.Mat Inner { get; private set; }

        public OpenCvSharp.Mat GetInputMat() => Inner;

        public int Width => Inner.Width;

        public int Height => Inner.Height;

        public int NumberOfChannels => Inner.Channels();

        public bool IsEmpty => Inner.Empty();

        public System.Drawing.Size Size => new System.Drawing.Size(Inner.Width, Inner.Height);

        public Android.Graphics.Bitmap Bitmap => Pixels.ToBitmap(Inner);

        public Android.Graphics.Bitmap ToBitmap() => Pixels.ToBitmap(Inner);

        public Image<TColor, TDepth> ToImage<TColor, TDepth>() where TColor : struct, IColor where TDepth : new()
            => new Image<TColor, TDepth>(Inner.Clone()).Convert<TColor, TDepth>();

        public void Dispose()
        {
            Inner?.Dispose();
            Inner = null;
        }
    }

    public static class BitmapExtension
    {
        public static Image<TColor, TDepth> ToImage<TColor, TDepth>(this Android.Graphics.Bitmap bitmap)
            where TColor : struct, IColor where TDepth : new()
            => new Image<TColor, TDepth>(bitmap);
    }
}
