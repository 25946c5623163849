/*
 * Tests the Android image steps of the strip reader on PNGs drawn with SkiaSharp: finding and
 * straightening a strip in a photo, rejecting photos without one, the brightness check, and
 * turning image bytes into pixel values. Tests that go through the OpenCV runtime use X64Fact or
 * X64Theory and are skipped on other processor architectures. ProcessImage and
 * App.CameraCaptureResponse keep their results in static members, which the tests read after each
 * call.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Android.Graphics;
using Bratero.IndustrialApps.Edata;
using Bratero.IndustrialApps.Edata.Droid;
using Bratero.IndustrialApps.Edata.Droid.AutoSync;
using SkiaSharp;
using Xunit;

namespace EdataDroid.Tests
{
    /// <summary>OpenCvSharp's runtime (behind the Emgu.CV stand-in) loads on x64 only.</summary>
    public sealed class X64FactAttribute : FactAttribute
    {
        /// <summary>
        /// Setting Skip in the constructor makes xUnit report the test as skipped instead of
        /// running it.
        /// </summary>
        public X64FactAttribute()
        {
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64) Skip = "OpenCV runtime is x64 only";
        }
    }

    public class ImageTests
    {
        /// <summary>
        /// Runs once before the first test of the class, so all tests here share one temp data
        /// folder.
        /// </summary>
        static ImageTests()
        {
            // The camera log and the error log go to the data folder.
            Xamarin.Essentials.EssentialsHost.DataDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "edatadroid-tests-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>A PNG of the given size and background with a filled rectangle (the strip) on it.</summary>
        private static byte[] Png(int width, int height, SKColor background, SKRect? strip = null, SKColor? stripColor = null)
        {
            using var bitmap = new SKBitmap(width, height);
            using (var canvas = new SKCanvas(bitmap))
            {
                canvas.Clear(background);
                if (strip.HasValue)
                {
                    // Without a stripColor the strip is drawn white.
                    using var paint = new SKPaint { Color = stripColor ?? SKColors.White };
                    canvas.DrawRect(strip.Value, paint);
                }
            }
            using var image = SKImage.FromBitmap(bitmap);
            // PNG is lossless, so decoding gives back the exact colours drawn, which the pixel
            // test relies on.
            using var data = image.Encode(SKEncodedImageFormat.Png, 100);
            return data.ToArray();
        }

        private static Bitmap Decode(byte[] png) => BitmapFactory.DecodeByteArray(png, 0, png.Length);

        /// <summary>A white 2000 x 130 strip on black: found, straightened, its test area cut out.</summary>
        private static byte[] StripPhoto() => Png(2400, 700, SKColors.Black, SKRect.Create(200, 285, 2000, 130));

        [X64Fact]
        public void ScanImageForEdges_FindsTheStripAndItsTestArea()
        {
            var strip = ProcessImage.ScanImageForEdges(Decode(StripPhoto()), true);

            Assert.NotNull(strip);
            // The photo's strip is 2000 x 130, a ratio of about 15.4, so the found strip must keep
            // a ratio between 13 and 20 after straightening.
            double aspectRatio = (double)strip.Width / strip.Height;
            Assert.InRange(aspectRatio, 13, 20);
            Assert.NotNull(ProcessImage.StripTestAreaImage);
            Assert.True(ProcessImage.StripTestAreaImage.Width >= 120);
            // The test area is expected to be 15 % of the strip's width, truncated to an int. A
            // minimum of 120 pixels therefore needs a strip at least 800 wide.
            Assert.Equal((int)(0.15 * strip.Width), ProcessImage.StripTestAreaImage.Width);
        }

        [X64Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ScanImageForEdges_RejectsImagesWithoutAStrip(bool isCameraCustomized)
        {
            // Too bright: all white; and a square that is no strip (aspect ratio 1).
            Assert.Null(ProcessImage.ScanImageForEdges(Decode(Png(2400, 700, SKColors.White)), isCameraCustomized));
            // A 500 x 500 square has aspect ratio 1 and is rejected, like the all-white image.
            Assert.Null(ProcessImage.ScanImageForEdges(Decode(Png(2400, 700, SKColors.Black, SKRect.Create(900, 100, 500, 500))), isCameraCustomized));
            // StripTestAreaImage is static. After a rejected image it is expected to be null, not
            // left over from an earlier call.
            Assert.Null(ProcessImage.StripTestAreaImage);
        }

        [X64Fact]
        public void IsImageTooBright_MeasuresTheBlueChannel()
        {
            var criteria = new ImageRejectionCriteria();

            // An all-white image is too bright; the mostly black strip photo is not.
            Assert.True(criteria.IsImageTooBright(Png(400, 300, SKColors.White)));
            Assert.False(criteria.IsImageTooBright(StripPhoto()));
            // Bright red and green but no blue: not too bright by this measure.
            Assert.False(criteria.IsImageTooBright(Png(400, 300, new SKColor(255, 255, 0))));
        }

        [Fact]
        public void ConvertByteArrayToPoints_ReturnsRowMajorArgbPixels()
        {
            // A 4 x 3 black image with the one pixel at x 1, y 2 set to red 10, green 20, blue 30.
            var png = Png(4, 3, SKColors.Black, SKRect.Create(1, 2, 1, 1), new SKColor(10, 20, 30));

            int[] points = new GetPoints().ConvertByteArrayToPoints(png);

            Assert.Equal(12, points.Length);
            // Row-major order puts that pixel at index 2 * 4 + 1 = 9. Its ARGB value is alpha FF
            // followed by 0A, 14 and 1E, the hex forms of 10, 20 and 30.
            Assert.Equal(unchecked((int)0xFF0A141E), points[2 * 4 + 1]);
            Assert.Equal(unchecked((int)0xFF000000), points[0]);
            // The conversion also records the image's height and width on
            // App.CameraCaptureResponse.
            Assert.Equal(3, App.CameraCaptureResponse.ImageHeight);
            Assert.Equal(4, App.CameraCaptureResponse.ImageWidth);
        }

        [Fact]
        public void ConvertByteArrayToPoints_ReturnsNullForBytesThatAreNoImage()
        {
            // Four bytes that do not decode as an image give null rather than an exception.
            Assert.Null(new GetPoints().ConvertByteArrayToPoints(new byte[] { 1, 2, 3, 4 }));
        }
    }

    public sealed class X64TheoryAttribute : TheoryAttribute
    {
        public X64TheoryAttribute()
        {
            // Same skip rule as X64FactAttribute, for tests that take inline data.
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64) Skip = "OpenCV runtime is x64 only";
        }
    }
}
