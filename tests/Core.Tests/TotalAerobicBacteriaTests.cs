/*
 * Builds synthetic grey strip photos and runs TotalAerobicBacteria.Calculate on them. The tests
 * check the line ratio AAB, the rounded count, the detected line centres and the error status.
 * Strip draws each line as a Gaussian darkening across the columns, with seeded noise, so every
 * run sees the same pixels. Failures are expected to set ErrorStatus to Failure and both AAB and
 * the count to -999999. Two tests call the calibration and error-message helpers directly, without
 * an image.
 */
using System;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria;
using Xunit;

namespace Core.Tests
{
    /// <summary>
    /// Strip analysis on generated strip photos: a light strip with a test line (left) and a
    /// control line (right), each a dark Gaussian band across the strip.
    /// </summary>
    public class TotalAerobicBacteriaTests
    {
        /// <summary>
        /// Line centres and sigmas are fractions of Width. For example, centre 0.40 is column 120
        /// and sigma 0.012 is 3.6 pixels.
        /// </summary>
        private const int Width = 300, Height = 40;

        /// <summary>ARGB pixels, row-major; each line is (centre 0..1, sigma 0..1, darkening).</summary>
        internal static int[] Strip(double background, double noise, params (double centre, double sigma, double depth)[] lines)
        {
            // A fixed seed makes the noise, and so the analysis result, repeat exactly on every
            // run.
            var rnd = new Random(1);
            var pixels = new int[Width * Height];
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    // The noise is uniform within ±noise grey levels around the background.
                    double gray = background + (rnd.NextDouble() - 0.5) * 2 * noise;
                    foreach (var l in lines)
                    {
                        // Each line removes its full depth at its centre column and less further
                        // out along a Gaussian in x. The darkening does not depend on y, so all
                        // rows carry the same lines.
                        gray -= l.depth * Math.Exp(-Math.Pow((double)x / Width - l.centre, 2) / (2 * l.sigma * l.sigma));
                    }
                    // Clamping to 0..255 lets a background above 255 clip to pure white, as the
                    // overexposed test needs.
                    int v = (int)Math.Clamp(Math.Round(gray), 0, 255);
                    // The alpha byte is fully opaque and the same grey value goes into the red,
                    // green and blue bytes.
                    pixels[y * Width + x] = unchecked((int)0xFF000000) | (v << 16) | (v << 8) | v;
                }
            }
            return pixels;
        }

        private static TotalAerobicBacteria Analyse(int[] pixels)
        {
            var tab = new TotalAerobicBacteria();
            tab.Calculate(pixels, Width, Height);
            return tab;
        }

        [Theory]
        [InlineData(30, 0.20, 0.26, 20000)]
        [InlineData(60, 0.35, 0.40, 100000)]
        public void GoodStrip_GivesRatioOfLinesAndCountRoundedToOneDigit(double testLineDepth, double minAab, double maxAab, double count)
        {
            // The control line at 0.55 is always 100 deep. A deeper test line at 0.40 should raise
            // the ratio AAB and the count.
            var tab = Analyse(Strip(200, 3, (0.40, 0.012, testLineDepth), (0.55, 0.012, 100)));

            Assert.Equal(CalculationErrorStatus.Success, tab.ErrorStatus);
            Assert.Equal(CalculationErrorValue.NoError, tab.ErrorCode);
            Assert.InRange(tab.AAB.Value, minAab, maxAab);
            // The count is expected as a round figure (20000 or 100000) rather than the raw
            // calibration value.
            Assert.Equal(count, tab.TotalAerobicBacteriaCount);
            // MeanF1 and MeanF2 report the test and control line centres as fractions of the
            // width, matched to two decimals.
            Assert.Equal(0.40, tab.ImageProcessingData.FinalVal.MeanF1, 2);
            Assert.Equal(0.55, tab.ImageProcessingData.FinalVal.MeanF2, 2);
        }

        [Fact]
        public void DarkRowsBelowTheStrip_AreLeftOutOfTheColumnMeans()
        {
            // The crop takes in six rows of dark background under the strip.
            var pixels = Strip(200, 3, (0.40, 0.012, 30), (0.55, 0.012, 100));
            // Starting at row Height-6 covers the last six rows, 34 to 39, which are overwritten
            // with a uniform dark opaque grey.
            for (int i = (Height - 6) * Width; i < pixels.Length; i++)
            {
                pixels[i] = unchecked((int)0xFF1E1E1E);
            }

            var tab = Analyse(pixels);

            Assert.Equal(CalculationErrorStatus.Success, tab.ErrorStatus);
            // The count matches the undarkened image with the same test line, so the dark rows
            // must not pull the column means down.
            Assert.Equal(20000, tab.TotalAerobicBacteriaCount);
        }

        [Fact]
        public void FlatImage_IsRejectedWithSentinelResults()
        {
            // A uniform 180 image without noise has no lines at all.
            var tab = Analyse(Strip(180, 0));

            Assert.Equal(CalculationErrorStatus.Failure, tab.ErrorStatus);
            Assert.NotEqual(CalculationErrorValue.NoError, tab.ErrorCode);
            Assert.Equal(-999999, tab.AAB);
            Assert.Equal(-999999, tab.TotalAerobicBacteriaCount);
            Assert.False(string.IsNullOrEmpty(tab.UserErrorMessage));
        }

        [Fact]
        public void TooBrightImage_LosesTestLineAndReportsMinimumCount()
        {
            // Overexposed: the background clips at 255 and the faint test line vanishes in it.
            var tab = Analyse(Strip(300, 3, (0.40, 0.012, 30), (0.55, 0.012, 60)));

            Assert.Equal(CalculationErrorStatus.Success, tab.ErrorStatus);
            // When the faint test line is lost in the clipped background, the analysis still
            // succeeds and reports 1000.
            Assert.Equal(1000, tab.TotalAerobicBacteriaCount);
        }

        [Fact]
        public void PixelCountNotMatchingSize_IsImageError()
        {
            var tab = new TotalAerobicBacteria();
            // Ten pixels cannot fill 300 × 40 = 12000, so the size mismatch must be reported as a
            // failure.
            tab.Calculate(new int[10], Width, Height);

            Assert.Equal(CalculationErrorStatus.Failure, tab.ErrorStatus);
            Assert.Equal(-999999, tab.TotalAerobicBacteriaCount);
        }

        [Theory]
        [InlineData(0.2, 16157)]
        [InlineData(0.6, 1000000)]
        public void CfuPerMl_FollowsCalibrationAndIsCapped(double aab, double expected)
        {
            // AAB 0.2 maps to about 16157 on the calibration curve, while 0.6 would exceed the cap
            // and is held at 1000000.
            Assert.Equal(expected, new TotalAerobicBacteria().CalculateCFUperml(aab), 0);
        }

        [Fact]
        public void ErrorMessage_IsCodeAndShortText()
        {
            // The message is the error code, a semicolon, then a short text for the user.
            Assert.Equal("-19; camera too far from strip", new TotalAerobicBacteria().GetErrorMessage(CalculationErrorValue.ImageUnacceptableLowWidth));
        }
    }
}
