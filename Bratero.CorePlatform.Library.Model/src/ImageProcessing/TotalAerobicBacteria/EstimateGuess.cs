/*
 * Estimates starting values for a model of two peaks on a quadratic baseline, fitted to a test
 * strip's intensity profile, and stores them in keyValues. SetInitialGuess runs three steps in
 * order: EstimatePeaks, then EstimateBaseValues, then GaussFit. Each step reads what the step
 * before it wrote into keyValues, and all three read the static TestStripData arrays.
 * EstimatePeaks locates the highest sample and measures a width around it. It then scans both
 * sides for a second peak using window sums taken from a running total, and writes the peak
 * indexes back to TestStripData. EstimateBaseValues fits a polynomial to samples far from both
 * peaks, and GaussFit refines the means, a shared sigma and the amplitudes from
 * baseline-subtracted moments.
 */
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Data;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria
{
    public class EstimateGuess
    {
        /// <summary>
        /// Each call to SetInitialGuess overwrites the fields of this same object rather than
        /// replacing it.
        /// </summary>
        public Data.KeyValues keyValues { get; set; }

        public EstimateGuess()
        {
            keyValues = new Data.KeyValues();
        }

        /// <summary>
        /// The order matters: EstimateBaseValues needs MeanF1, MeanF2 and SigmaF2 from
        /// EstimatePeaks, and GaussFit needs those means together with the baseline coefficients.
        /// </summary>
        public void SetInitialGuess()
        {
            InitialGuess();
            GaussFit();
        }

        private void InitialGuess()
        {
            EstimatePeaks();
            EstimateBaseValues();
        }

        private void EstimatePeaks()
        {
            int imageWidth = TestStripData.ImageWidth;
            // Average x step per sample, dividing by the sample count rather than by count minus
            // one; for example, x running from 0 to 99 over 100 samples gives 0.99.
            double xIntervals = (TestStripData.ComputedXData[imageWidth - 1].XData - TestStripData.ComputedXData[0].XData) / imageWidth;
            double cumulativeSum = 0;
            // cumulativeYData[i] is the sum of Y over samples 0..i, so the sum over samples (a, b]
            // is cumulativeYData[b] - cumulativeYData[a], a constant-time lookup for every window
            // used below.
            double[] cumulativeYData = new double[imageWidth];
            for (int i = 0; i < imageWidth; i++)
            {
                cumulativeSum += TestStripData.ComputedYData[i].YData;
                cumulativeYData[i] = cumulativeSum;
            }
            //fetch Max YData
            var maxValueData = TestStripData.ComputedYData.Where(o => o.YData == TestStripData.ComputedYData.Max(m => m.YData)).FirstOrDefault();
            // Holds the first sample in order whose Y equals the maximum; its Index is the
            // starting centre of the main peak.
            double yMaxF1 = maxValueData.YData;
            int peakF1Pos = maxValueData.Index;
            double background = 0;
            int tempBackGroundCalc = 0;
            double width;
            // Runs exactly twice. The first pass measures the width with background 0 and
            // estimates a background from side bands. The second pass re-measures with topLevel
            // raised by that background and leaves at the tempBackGroundCalc check.
            while (true)
            {
                int leftData = peakF1Pos, rightData = peakF1Pos;
                double topLevel = yMaxF1 + background;
                // Grows [leftData, rightData] one sample at a time toward the higher edge and
                // stops once the two edge values sum below topLevel. For example, with a peak of
                // 100 and background 0, it stops when left plus right falls under 100.
                while (leftData > 0 || rightData < imageWidth)
                {
                    // Once an edge has run past the array, the other edge's value stands in for
                    // it.
                    double leftValue = (leftData >= 0) ? TestStripData.ComputedYData[leftData].YData : TestStripData.ComputedYData[rightData].YData;
                    double rightValue = (rightData >= imageWidth) ? TestStripData.ComputedYData[leftData].YData : TestStripData.ComputedYData[rightData].YData;

                    if ((leftValue + rightValue) < topLevel)
                    {
                        break;
                    }

                    if (rightValue > leftValue || leftData < 0)
                    {
                        rightData += 1;
                    }
                    else
                    {
                        leftData -= 1;
                    }
                }

                // Turns the interval's span in samples into x units and divides by 2.355. For
                // example, 20 samples at spacing 0.5 gives 10 / 2.355, about 4.25. This value
                // later becomes both SigmaF1 and SigmaF2.
                width = (rightData - leftData) * xIntervals / 2.355;
                // Re-centres the peak on the interval's midpoint, using integer division.
                peakF1Pos = (rightData + leftData) / 2;

                if (tempBackGroundCalc != 0)
                {
                    break;
                }

                // Side bands lie between 2 and 3 widths from the centre on each side. For example,
                // width/xIntervals = 4 gives bands from pos-12 to pos-8 and from pos+8 to pos+12.
                int baseHalfLeft = peakF1Pos - (int)System.Math.Round(3 * width / xIntervals);
                int baseHalfRight = peakF1Pos + (int)System.Math.Round(3 * width / xIntervals);
                int baseInnerLeft = peakF1Pos - (int)System.Math.Round(2 * width / xIntervals);
                int baseInnerRight = peakF1Pos + (int)System.Math.Round(2 * width / xIntervals);

                // Clamping keeps the band bounds inside the array, so near an edge a band can
                // shrink to zero length.
                baseHalfLeft = System.Math.Max(baseHalfLeft, 0);
                baseInnerLeft = System.Math.Max(baseInnerLeft, 0);
                baseInnerRight = System.Math.Min(baseInnerRight, imageWidth - 1);
                baseHalfRight = System.Math.Min(baseHalfRight, imageWidth - 1);

                if (baseHalfLeft < 0)
                {
                    baseHalfLeft = 0;
                    baseInnerLeft = System.Math.Max(baseInnerLeft, 0);
                }

                if (baseHalfRight >= imageWidth)
                {
                    baseHalfRight = imageWidth - 1;
                    baseInnerRight = System.Math.Min(baseInnerRight, baseInnerRight);
                }

                // Background is the mean Y per sample across both bands; sums of 40 and 60 over 4
                // + 4 samples give 12.5. If both bands clamp to zero length, the result is 0/0,
                // which is NaN.
                background = (cumulativeYData[baseInnerLeft] - cumulativeYData[baseHalfLeft] + (cumulativeYData[baseHalfRight] - cumulativeYData[baseInnerRight]));
                background /= (baseInnerLeft - baseHalfLeft) + (baseHalfRight - baseInnerRight);
                tempBackGroundCalc++;
            }

            // The amplitude of the main peak is the Y at the re-centred position minus the
            // per-sample background.
            yMaxF1 = TestStripData.ComputedYData[peakF1Pos].YData - background;

            //find peak F2
            int peakWidth = (int)System.Math.Round(4 * width / xIntervals);
            // oneHalf is the width in whole samples. Second-peak candidates are scanned on each
            // side of F1, skipping 4 widths (peakWidth) next to it.
            int oneHalf = (int)System.Math.Round(width / xIntervals);
            double yMaxF2 = 0;
            int peakF2Pos = 0;
            double peakBackground = 0;
            // For each i, the score is the sum over (i-oneHalf, i+oneHalf] minus the two side
            // bands (i-3h, i-2h] and (i+2h, i+3h], each h samples wide, with h being oneHalf. With
            // h=2, a centre sum of 80 and bands totalling 40 score 40. Only a positive score can
            // replace yMaxF2, and starting at 3*oneHalf keeps peakHalfLeft at or above 0.
            for (int i = 3 * oneHalf; i < peakF1Pos - peakWidth; i++)
            {
                int peakHalfLeft = i - 3 * oneHalf;
                int peakHalfRight = i + 3 * oneHalf;
                int peakInnerLeft = i - 2 * oneHalf;
                int peakInnerRight = i + 2 * oneHalf;
                int peakOuterLeft = i - oneHalf;
                int peakOuterRight = i + oneHalf;
                double maxValue = cumulativeYData[peakOuterRight] - cumulativeYData[peakOuterLeft];

                background = cumulativeYData[peakInnerLeft] - cumulativeYData[peakHalfLeft] + (cumulativeYData[peakHalfRight] - cumulativeYData[peakInnerRight]);

                maxValue -= background;

                /*  Check whether we have found a bigger one   */
                if (maxValue > yMaxF2)
                {
                    peakF2Pos = i;
                    yMaxF2 = maxValue;
                    peakBackground = background;
                }
            }

            // The band sum covers 2*oneHalf samples, so dividing by that count gives a per-sample
            // background to subtract from the candidate's Y.
            yMaxF2 = TestStripData.ComputedYData[peakF2Pos].YData - (peakBackground / (2 * oneHalf));

            double yMaxF3 = 0;
            int peakF3Pos = 0;
            // Same scan to the right of F1; it stops 3*oneHalf before the end so that
            // peakHalfRight stays in range.
            for (int i = peakF1Pos + peakWidth; i < imageWidth - 3 * oneHalf; i++)
            {
                int peakHalfLeft = i - 3 * oneHalf;
                int peakHalfRight = i + 3 * oneHalf;
                int peakInnerLeft = i - 2 * oneHalf;
                int peakInnerRight = i + 2 * oneHalf;
                int peakOuterLeft = i - oneHalf;
                int peakOuterRight = i + oneHalf;
                double maxValue = cumulativeYData[peakOuterRight] - cumulativeYData[peakOuterLeft];
                background = cumulativeYData[peakInnerLeft] - cumulativeYData[peakHalfLeft] + (cumulativeYData[peakHalfRight] - cumulativeYData[peakInnerRight]);
                maxValue -= background;

                if (maxValue > yMaxF3)
                {
                    peakF3Pos = i;
                    yMaxF3 = maxValue;
                    peakBackground = background;
                }
            }

            yMaxF3 = TestStripData.ComputedYData[peakF3Pos].YData - (peakBackground / (2 * oneHalf));
            // Position 0 is left in place when no positive score was found, and the matching
            // amplitude is then zeroed.
            if (peakF2Pos == 0) { yMaxF2 = 0; }
            if (peakF3Pos == 0) { yMaxF3 = 0; }

            int peakF2NewPos;
            double yMaxF2New;

            // The right candidate wins only if it beats the left one and exceeds a fifth of F1.
            // With F1 at 100, an F3 of 25 passes and an F3 of 15 does not. With no candidate at
            // all, F2 is placed at half of F1's index with a tenth of its amplitude.
            if ((yMaxF3 > yMaxF2) && (5 * yMaxF3 > yMaxF1))
            {
                peakF2NewPos = peakF3Pos;
                yMaxF2New = yMaxF3;
            }
            else if (yMaxF2 > 0d)
            {
                peakF2NewPos = peakF2Pos;
                yMaxF2New = yMaxF2;
            }
            else
            {
                peakF2NewPos = peakF1Pos / 2;
                yMaxF2New = yMaxF1 / 10;
            }

            // Swaps the peaks so that F1 is always the lower-index peak and F2 the higher one.
            if (peakF1Pos > peakF2NewPos)
            {
                int tempPeakPos = peakF1Pos;
                double tempyMax = yMaxF1;
                peakF1Pos = peakF2NewPos;
                yMaxF1 = yMaxF2New;
                peakF2NewPos = tempPeakPos;
                yMaxF2New = tempyMax;
            }

            // TestStripData receives sample indexes, while keyValues receives x values looked up
            // at those indexes.
            TestStripData.MeanPosF1 = peakF1Pos;
            TestStripData.MeanPosF2 = peakF2NewPos;
            keyValues.MeanF1 = TestStripData.ComputedXData[peakF1Pos].XData;
            keyValues.AmplitudeF1 = yMaxF1;
            keyValues.SigmaF1 = width;
            keyValues.MeanF2 = TestStripData.ComputedXData[peakF2NewPos].XData;
            keyValues.AmplitudeF2 = yMaxF2New;
            keyValues.SigmaF2 = width;
        }

        /// <summary>
        /// Subtracts the baseline polynomial at each x and keeps only positive remainders. It sums
        /// y, x·y and x²·y for samples within 2*SigmaF2 of each mean; a sample close to both means
        /// counts toward both peaks.
        /// </summary>
        private void GaussFit()
        {
            double[] fitParams = new double[3];
            // Takes the three values starting at FitParams index 6, the same slice that EvalBase
            // evaluates as polynomial coefficients.
            System.Array.Copy(this.keyValues.FitParams, 6, fitParams, 0, fitParams.Length);
            double yFitF1 = 0, yFitF2 = 0, aTermF1 = 0, aTermF2 = 0, bTermF1 = 0, bTermF2 = 0;
            double window = 2 * keyValues.SigmaF2;
            for (int i = 0; i < TestStripData.ImageWidth; i++)
            {
                double tempX = TestStripData.ComputedXData[i].XData;
                double tempY = TestStripData.ComputedYData[i].YData;

                double lastKnownBase = EstimateFit.PolyVal(tempX, fitParams);
                double adjustedY = tempY - lastKnownBase;
                if (adjustedY > 0)
                {
                    if (System.Math.Abs(tempX - keyValues.MeanF1) < window)
                    {
                        yFitF1 = yFitF1 + adjustedY;
                        aTermF1 = aTermF1 + tempX * adjustedY;
                        bTermF1 = bTermF1 + tempX * tempX * adjustedY;
                    }
                    if (System.Math.Abs(tempX - keyValues.MeanF2) < window)
                    {
                        yFitF2 = yFitF2 + adjustedY;
                        aTermF2 = aTermF2 + tempX * adjustedY;
                        bTermF2 = bTermF2 + tempX * tempX * adjustedY;
                    }
                }
            }
            double xIntervals = (TestStripData.ComputedXData[TestStripData.ImageWidth - 1].XData - TestStripData.ComputedXData[0].XData) / TestStripData.ImageWidth;
            if (yFitF1 > 0)
            {
                // The weighted mean is Σxy/Σy, and bTerm becomes Σx²y − mean²·Σy, the weighted
                // squared deviation. Weights 1, 2, 1 at x = 9, 10, 11 give mean 10 and 402 − 400 =
                // 2. A peak with no positive samples keeps aTerm 0, so its mean becomes 0.
                aTermF1 = aTermF1 / yFitF1;
                bTermF1 = bTermF1 - aTermF1 * aTermF1 * yFitF1;
            }
            if (yFitF2 > 0)
            {
                aTermF2 = aTermF2 / yFitF2;
                bTermF2 = bTermF2 - aTermF2 * aTermF2 * yFitF2;
            }
            // Pools both peaks into one variance; the example above gives 2/4 = 0.5 and a sigma of
            // about 0.707. If neither peak gathered any weight, the result is NaN.
            double width = (bTermF1 + bTermF2) / (yFitF1 + yFitF2);
            width = System.Math.Sqrt(width);
            keyValues.MeanF2 = aTermF2;
            keyValues.SigmaF2 = width;
            // Divides the summed heights by Constants.Sqrt2SqrtPi times sigma measured in samples
            // to get a peak height.
            keyValues.AmplitudeF2 = yFitF2 / (Constants.Sqrt2SqrtPi * (width / xIntervals));
            keyValues.MeanF1 = aTermF1;
            keyValues.SigmaF1 = width;
            keyValues.AmplitudeF1 = yFitF1 / (Constants.Sqrt2SqrtPi * (width / xIntervals));
        }

        /// <summary>
        /// Keeps samples more than 4*SigmaF2 (in x units) from both means and fits a degree-2
        /// polynomial through them with EstimateFit.Polynomial. The coefficients are stored as B0
        /// to B2 in the order it returns them.
        /// </summary>
        private void EstimateBaseValues()
        {
            const int nBaseTerms = 3;
            double window = 4 * keyValues.SigmaF2;
            List<CalculatedXDat> baseRangePeakF1 = TestStripData.ComputedXData.Where(o => System.Math.Abs(o.XData - keyValues.MeanF1) > window).ToList();
            List<CalculatedXDat> baseRangePeakF2 = TestStripData.ComputedXData.Where(o => System.Math.Abs(o.XData - keyValues.MeanF2) > window).ToList();
            // Both lists hold elements taken from the same ComputedXData, so Intersect keeps the
            // samples that lie far from both peaks.
            List<int> bkgIndex = baseRangePeakF1.Intersect(baseRangePeakF2).Select(m => m.Index).ToList();
            // A quadratic needs more than 3 points; with 3 or fewer, the baseline is set to zero.
            if (bkgIndex.Count() <= nBaseTerms)
            {
                keyValues.B0 = 0;
                keyValues.B1 = 0;
                keyValues.B2 = 0;
                return;
            }
            // bkgX and bkgY are matched by Index membership, so they pair up only when both
            // collections list samples in the same Index order.
            double[] bkgX = TestStripData.ComputedXData.Where(o => bkgIndex.Contains(o.Index)).Select(m => m.XData).ToArray();
            double[] bkgY = TestStripData.ComputedYData.Where(o => bkgIndex.Contains(o.Index)).Select(m => m.YData).ToArray();
            double[] basePolynomial = EstimateFit.Polynomial(bkgX, bkgY, nBaseTerms - 1);
            keyValues.B0 = basePolynomial[0];
            keyValues.B1 = basePolynomial[1];
            keyValues.B2 = basePolynomial[2];
        }
    }
}
