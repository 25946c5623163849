// Stand-in for Emgu.CV.Structure, Emgu.CV.CvEnum and Emgu.CV.Util: colours, the rotated rectangle, the
// scalar, the enums (same values as OpenCV's) and the point vectors, over OpenCvSharp's types.
using System;
using System.Drawing;
using System.Linq;

namespace Emgu.CV
{
    /// <summary>Something that holds an OpenCV matrix (an image, a Mat, a vector).</summary>
    public interface IInputArray
    {
        OpenCvSharp.Mat GetInputMat();
    }

    public interface IOutputArray : IInputArray
    {
    }

    public interface IInputOutputArray : IOutputArray
    {
    }
}

namespace Emgu.CV.Structure
{
    public interface IColor
    {
        int Dimension { get; }
        OpenCvSharp.Scalar MCvScalar { get; }
    }

    public struct Bgr : IColor
    {
        public Bgr(double blue, double green, double red)
        {
            Blue = blue; Green = green; Red = red;
        }

        public Bgr(Color color) : this(color.B, color.G, color.R)
        {
        }

        public double Blue { get; set; }
        public double Green { get; set; }
        public double Red { get; set; }
        public int Dimension => 3;
        public OpenCvSharp.Scalar MCvScalar => new OpenCvSharp.Scalar(Blue, Green, Red);
    }

    public struct Bgra : IColor
    {
        public Bgra(double blue, double green, double red, double alpha)
        {
            Blue = blue; Green = green; Red = red; Alpha = alpha;
        }

        public double Blue { get; set; }
        public double Green { get; set; }
        public double Red { get; set; }
        public double Alpha { get; set; }
        public int Dimension => 4;
        public OpenCvSharp.Scalar MCvScalar => new OpenCvSharp.Scalar(Blue, Green, Red, Alpha);
    }

    public struct Gray : IColor
    {
        public Gray(double intensity) => Intensity = intensity;

        public double Intensity { get; set; }
        public int Dimension => 1;
        public OpenCvSharp.Scalar MCvScalar => new OpenCvSharp.Scalar(Intensity);
    }

    public struct MCvScalar
    {
        public MCvScalar(double v0, double v1 = 0, double v2 = 0, double v3 = 0)
        {
            V0 = v0; V1 = v1; V2 = v2; V3 = v3;
        }

        public double V0;
        public double V1;
        public double V2;
        public double V3;
    }

    /// <summary>A rectangle turned about its centre (angle in degrees, as OpenCV reports it).</summary>
    public struct RotatedRect
    {
        public RotatedRect(PointF center, SizeF size, float angle)
        {
            Center = center; Size = size; Angle = angle;
        }

        public PointF Center;
        public SizeF Size;
        public float Angle;

        internal OpenCvSharp.RotatedRect ToCv()
            => new OpenCvSharp.RotatedRect(new OpenCvSharp.Point2f(Center.X, Center.Y), new OpenCvSharp.Size2f(Size.Width, Size.Height), Angle);

        internal static RotatedRect FromCv(OpenCvSharp.RotatedRect r)
            => new RotatedRect(new PointF(r.Center.X, r.Center.Y), new SizeF(r.Size.Width, r.Size.Height), r.Angle);

        /// <summary>The corners: bottom-left, top-left, top-right, bottom-right.</summary>
        public PointF[] GetVertices() => ToCv().Points().Select(p => new PointF(p.X, p.Y)).ToArray();

        public Rectangle MinAreaRect()
        {
            var r = ToCv().BoundingRect();
            return new Rectangle(r.X, r.Y, r.Width, r.Height);
        }
    }
}

namespace Emgu.CV.CvEnum
{
    [Flags]
    public enum ThresholdType
    {
        Binary = 0,
        BinaryInv = 1,
        Trunc = 2,
        ToZero = 3,
        ToZeroInv = 4,
        Mask = 7,
        Otsu = 8,
        Triangle = 16,
    }

    public enum RetrType
    {
        External = 0,
        List = 1,
        Ccomp = 2,
        Tree = 3,
    }

    public enum ChainApproxMethod
    {
        ChainCode = 0,
        ChainApproxNone = 1,
        ChainApproxSimple = 2,
        ChainApproxTc89L1 = 3,
        ChainApproxTc89Kcos = 4,
        LinkRuns = 5,
    }

    public enum Inter
    {
        Nearest = 0,
        Linear = 1,
        Cubic = 2,
        Area = 3,
        Lanczos4 = 4,
    }
}

namespace Emgu.CV.Util
{
    public class VectorOfPoint : IInputArray, IDisposable
    {
        public VectorOfPoint()
        {
            Points = Array.Empty<OpenCvSharp.Point>();
        }

        public VectorOfPoint(Point[] points)
        {
            Points = points.Select(p => new OpenCvSharp.Point(p.X, p.Y)).ToArray();
        }

        internal VectorOfPoint(OpenCvSharp.Point[] points) => Points = points;

        internal OpenCvSharp.Point[] Points { get; private set; }

        public int Size => Points.Length;

        public Point this[int index] => new Point(Points[index].X, Points[index].Y);

        public Point[] ToArray() => Points.Select(p => new Point(p.X, p.Y)).ToArray();

        public OpenCvSharp.Mat GetInputMat() => OpenCvSharp.Mat.FromArray(Points);

        public void Dispose()
        {
        }
    }

    public class VectorOfVectorOfPoint : IOutputArray, IDisposable
    {
        public VectorOfVectorOfPoint()
        {
        }

        internal OpenCvSharp.Point[][] Contours { get; set; } = Array.Empty<OpenCvSharp.Point[]>();

        public int Size => Contours.Length;

        public VectorOfPoint this[int index] => new VectorOfPoint(Contours[index]);

        public OpenCvSharp.Mat GetInputMat() => throw new NotSupportedException("A vector of contours is not one matrix.");

        public void Dispose()
        {
        }
    }
}
