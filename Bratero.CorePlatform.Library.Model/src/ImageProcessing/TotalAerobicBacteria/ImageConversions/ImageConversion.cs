/*
 * Turns a test strip image held in the static TestStripData into per-column intensity values with
 * error bars. The constructor checks that Pixels exists and matches ImageWidth times ImageHeigth.
 * GetPixelData then unpacks every ARGB pixel into a gray value and drops rows darker than a
 * background threshold. It takes a trimmed mean and a correlation-adjusted standard error for each
 * column and scales both against the spread of the column means. The results are written to
 * TestStripData and copied into three lists of processData, with the fit fields left at zero.
 */
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Data;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.ImageConversions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.ImageConversions
{
    public class ImageConversion
    {
        /// <summary>
        /// When true, gray is alpha-weighted linear luminance between 0 and 1; when false, it is
        /// the plain mean of R, G and B, between 0 and 255.
        /// </summary>
        public bool ScaleRgb { get; set; }
        /// <summary>
        /// Validates the shared static TestStripData, so Pixels and both dimensions must be set
        /// before an instance is created; for example, a 4 by 3 image needs exactly 12 pixels.
        /// </summary>
        public ImageConversion()
        {
            if (TestStripData.Pixels == null)
            {
                throw new ArgumentNullException("Pixels");
            }

            if (TestStripData.Pixels.Length != TestStripData.ImageWidth * TestStripData.ImageHeigth)
            {
                throw new ArgumentException("pixels.Length is " + TestStripData.Pixels.Length + ", should be " + TestStripData.ImageWidth * TestStripData.ImageHeigth);
            }

        }



        /// <summary>
        /// GetARGBList must run first, because it fills TestStripData.PixelColor, which
        /// ComputeXYAndError reads; the acceptance state is reset on each call.
        /// </summary>
        public void GetPixelData(ref ProcessDataCollection processData)
        {
            GetARGBList(ref processData);
            TestStripData.IsImageAcceptable = true;
            TestStripData.ReasonForImageNotAccepted= string.Empty;
            if (TestStripData.IsImageAcceptable)
            {
                ComputeXYAndError(ref processData);
            }
        }
        #region Calculations


        private void ComputeXYAndError(ref ProcessDataCollection processData)
        {
            double numSamples = TestStripData.PixelColor.Count;
            double avgGray = TestStripData.PixelColor.Sum(o => o.Gray) / numSamples;
            double stdGray = System.Math.Sqrt(TestStripData.PixelColor.Sum(o => System.Math.Pow(o.Gray - avgGray, 2)) / numSamples);
            // Rows whose mean gray falls below the overall mean minus one standard deviation are
            // treated as background and excluded from every column.
            double avgGrayBG = avgGray - stdGray;
            double[] avgYPixelValue = new double[TestStripData.ImageHeigth];
            // Average value within row
            for (int i = 0; i < numSamples; i++)
            {
                int curRow = TestStripData.PixelColor[i].Y;
                avgYPixelValue[curRow] += TestStripData.PixelColor[i].Gray;
            }
            for (int j = 0; j < TestStripData.ImageHeigth; j++)
            {
                avgYPixelValue[j] = avgYPixelValue[j] / TestStripData.ImageWidth;
            }
            // Calculation for each column
            double[] avg = new double[TestStripData.ImageWidth];
            double[] sig = new double[TestStripData.ImageWidth];
            for (int i = 0; i < TestStripData.ImageWidth; i++)
            {
                double[] pixelValues = new double[TestStripData.ImageHeigth];
                for (int s = 0; s < numSamples; s++)
                {
                    if (TestStripData.PixelColor[s].X == i)
                    {
                        int row = TestStripData.PixelColor[s].Y;
                        // Excluded pixels are marked -1, which cannot clash with real gray values
                        // because those are never negative.
                        if (avgYPixelValue[row] < avgGrayBG)
                        {
                            pixelValues[row] = -1;
                        }
                        else
                        {
                            pixelValues[row] = TestStripData.PixelColor[s].Gray;
                        }
                    }
                }
                double[] sortedPixelValues = new double[TestStripData.ImageHeigth]; //contains both -ve and +ve values
                Array.Copy(pixelValues, sortedPixelValues, TestStripData.ImageHeigth);
                Array.Sort(sortedPixelValues);
                int numBelowZero = 0;
                // Counts excluded rows, which the sorted copy puts first.
                while (sortedPixelValues[numBelowZero] < 0)
                {
                    numBelowZero++;
                }

                // Trims 10% of the valid values from each end; for example, height 100 with 20
                // excluded rows gives offset round(8) = 8, so min is sorted[28] and max is
                // sorted[91].
                int offset = (int)(System.Math.Round(0.1 * (TestStripData.ImageHeigth - numBelowZero)));
                double min = sortedPixelValues[numBelowZero + offset];
                double max = sortedPixelValues[TestStripData.ImageHeigth - offset - 1];
                int numInRange = 0;
                double sum = 0.0;
                for (int j = 0; j < TestStripData.ImageHeigth; j++)
                {
                    if (pixelValues[j] >= min && pixelValues[j] <= max)
                    {
                        numInRange++;
                        sum += pixelValues[j];
                    }
                }
                // avg is the trimmed mean; min is never below zero, so excluded rows never count,
                // and ties at either bound are included in numInRange.
                avg[i] = sum / numInRange;
                // Second averaging and stdev calculation
                double numerator = 0.0;
                int denominator = 0;
                double lagProductSum = 0.0;
                int lagPairCount = 0;
                double prev = 0.0;
                bool noprev = true;
                // The variance here uses all non-excluded rows, not only the trimmed ones, and
                // sums products of consecutive deviations; an excluded row sets noprev so that no
                // pair spans a gap.
                for (int j = 0; j < TestStripData.ImageHeigth; j++)
                {
                    if (pixelValues[j] < 0.0)
                    {
                        noprev = true;
                    }
                    else
                    {
                        double diff = pixelValues[j] - avg[i];
                        numerator += diff * diff;
                        denominator++;
                        if (!noprev)
                        {
                            lagProductSum += diff * prev;
                            lagPairCount++;
                        }
                        noprev = false;
                        prev = diff;
                    }
                }
                // The variance is floored at 0.25 so a flat column still gets a nonzero error; rho
                // is the lag-one autocorrelation, the mean neighbour product divided by that
                // variance.
                double q = System.Math.Max(numerator / denominator, 0.25);
                double rho = 0.0;
                if (lagPairCount > 0)
                {
                    rho = lagProductSum / lagPairCount / q;
                }
                // rho is capped at 0.5, so the inflation factor (1+rho)/(1-rho) is at
                // most 3.
                rho = System.Math.Min(rho, 0.5);
                // Inflates the variance for correlated neighbours; for example, rho 0.2 gives a
                // factor of 1.5 and rho 0 leaves q unchanged, then sig is the standard error over
                // numInRange values.
                q *= (1.0 + rho) / (1 - rho);
                sig[i] = System.Math.Sqrt(q / numInRange);
            }
            // Range collapsing - x
            double xScale = 1.0 / TestStripData.ImageWidth;
            double ymin = double.MaxValue;
            double ymax = double.MinValue;
            for (int i = 0; i < TestStripData.ImageWidth; i++)
            {
                ymin = System.Math.Min(ymin, avg[i]);
                ymax = System.Math.Max(ymax, avg[i]);
            }
            // Y is flipped and normalised so the darkest column maps to 1 and the brightest to 0;
            // for example, ymin 100, ymax 200 and avg 150 give 0.5, and errors use the same scale.
            double yScale = 1.0 / (ymax - ymin);
            List<double> avgList = avg.ToList();

            // Each list's Index equals its position, which CaptureCalculatedXYError relies on when
            // it looks up the Y and error lists by that index.
            TestStripData.ComputedXData = avgList.Select((item, index) => new CalculatedXDat
            {
                Index = index,
                XData = xScale * index
            })
                            .ToList();

            TestStripData.ComputedYData = avgList.Select((item, index) => new CalculatedYDat
            {
                Index = index,
                YData = yScale * (ymax - avg[index])
            })
                           .ToList();

            TestStripData.ComputedYError = avgList.Select((item, index) => new CalculatedError
            {
                Index = index,
                YError = yScale * (sig[index])
            })
               .ToList();

            CaptureCalculatedXYError(TestStripData.ComputedXData, TestStripData.ComputedYData, TestStripData.ComputedYError, ref processData);

        }



        /// <summary>
        /// Builds three lists with identical starting values, each from its own new objects, so
        /// later changes to one iteration's entries do not touch the others; all fit terms start at
        /// zero.
        /// </summary>
        private void CaptureCalculatedXYError(List<Data.CalculatedXDat> computedXData, List<Data.CalculatedYDat> computedYData, List<Data.CalculatedError> computedYError, ref ProcessDataCollection processData)
        {
            processData.FirstIterationValues = computedXData.Select(m => new
                                ComputationalValues()
            {
                X = m.Index,
                CalculatedX = m.XData,
                CalculatedY = computedYData[m.Index].YData,
                CalculatedError = computedYError[m.Index].YError,

                PwrF1 = 0,
                NormalF1 = 0,
                PwrF2 = 0,
                NormalF2 = 0,
                Basevalue = 0,
                Total = 0,
                Residue = 0,
                ResidueUW = 0,

            }).ToList();

            processData.FinalIterationValues = computedXData.Select(m => new
                               ComputationalValues()
            {
                X = m.Index,
                CalculatedX = m.XData,
                CalculatedY = computedYData[m.Index].YData,
                CalculatedError = computedYError[m.Index].YError,

                PwrF1 = 0,
                NormalF1 = 0,
                PwrF2 = 0,
                NormalF2 = 0,
                Basevalue = 0,
                Total = 0,
                Residue = 0,
                ResidueUW = 0,

            }).ToList();

            processData.SinglePeakValues = computedXData.Select(m => new
                               ComputationalValues()
            {
                X = m.Index,
                CalculatedX = m.XData,
                CalculatedY = computedYData[m.Index].YData,
                CalculatedError = computedYError[m.Index].YError,

                PwrF1 = 0,
                NormalF1 = 0,
                PwrF2 = 0,
                NormalF2 = 0,
                Basevalue = 0,
                Total = 0,
                Residue = 0,
                ResidueUW = 0,

            }).ToList();
        }


        #endregion
        #region Non Public Methods


        /// <summary>
        /// Walks column by column, so PixelColor and processData.PixelValues hold pixels in
        /// column-major order while Pixels is row-major; for example, width 4, column 1, row 2
        /// reads index 9.
        /// </summary>
        private void GetARGBList(ref ProcessDataCollection processData)
        {
            // Replaces the shared list on each call, while processData.PixelValues is appended to
            // and not cleared.
            TestStripData.PixelColor = new List<ColorPixel>();
            for (int j = 0; j < TestStripData.ImageWidth; j++)
            {
                for (int i = 0; i < TestStripData.ImageHeigth; i++)
                {
                    int index = j + i * TestStripData.ImageWidth;
                    int curARGB = TestStripData.Pixels[index];
                    byte[] curARGBComponents = BitConverter.GetBytes(curARGB);
                    ColorPixel pixcol = new ColorPixel();
                    pixcol.X = j;
                    pixcol.Y = i;
                    pixcol.Index = index;
                    pixcol.ARGB = curARGB;
                    // BitConverter puts the least significant byte first on little-endian
                    // machines, so for a value packed as 0xAARRGGBB, byte 3 is alpha and byte 0 is
                    // blue; the else branch handles big-endian order.
                    if (BitConverter.IsLittleEndian)
                    {
                        pixcol.A = curARGBComponents[3];
                        pixcol.R = curARGBComponents[2];
                        pixcol.G = curARGBComponents[1];
                        pixcol.B = curARGBComponents[0];
                    }
                    else
                    {
                        pixcol.A = curARGBComponents[0];
                        pixcol.R = curARGBComponents[1];
                        pixcol.G = curARGBComponents[2];
                        pixcol.B = curARGBComponents[3];
                    }

                    pixcol.TotalRGB = pixcol.R + pixcol.G + pixcol.B;
                    double gray;
                    if (ScaleRgb)
                    {
                        // Convert into Relative Linear RGB Components R', G', B'
                        double alpha = pixcol.A / 255.0;
                        double r_ = GammaExpansion(pixcol.R / 255.0 * alpha);
                        double g_ = GammaExpansion(pixcol.G / 255.0 * alpha);
                        double b_ = GammaExpansion(pixcol.B / 255.0 * alpha);

                        // Calculate Luminance Y
                        // Note that these coefficients differ from color to color spaces
                        gray = 0.2126 * r_ + 0.7152 * g_ + 0.0722 * b_;
                    }
                    else
                    {
                        // For example, R 30, G 60 and B 90 give gray 60.
                        gray = pixcol.TotalRGB / 3.0;
                    }
                    pixcol.Gray = gray;
                    TestStripData.PixelColor.Add(pixcol);
                    processData.PixelValues.Add(pixcol);
                }
            }
        }

        /// <summary>
        /// Inverse sRGB transfer function: a linear segment up to 0.04045 and a power curve above
        /// it; for example, 0.02 gives about 0.00155 and 1.0 gives 1.0.
        /// </summary>
        double GammaExpansion(double srgb)
        {
            if (srgb <= 0.04045)
            {
                return srgb / 12.92;
            }
            return System.Math.Pow((srgb + 0.055) / 1.055, 2.4);
        }
        #endregion

    }
}
