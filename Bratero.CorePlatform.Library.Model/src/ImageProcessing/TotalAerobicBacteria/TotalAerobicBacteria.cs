/*
 * Turns test-strip pixel data into a bacteria count in colony-forming units per ml, with an error
 * code and messages. Calculate stores the pixels in the shared TestStripData and runs GetData,
 * which converts them to grayscale. If that works, it runs the two-peak and single-peak fits in
 * TestStripAnalysis and then IsImageRejected, which checks the fitted parameters and residuals in
 * a fixed order. An accepted image gets a count from CalculateCFUperml, or the minimum count when
 * it is under the limit of detection. Rejection and exceptions both use -999999 for AAB and the
 * count, and every outcome is copied into FinalIterationAB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Data;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Dependencies;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.ImageConversions;
using System.Text;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria
{
    /// <summary>
    /// The strip test device calculates the ratio of bacteria. A ratio value is returned for the result
    /// figuring out the peaks of both the two normal gaussian distributions.
    /// There by the result of Aerobic Bacteria A as a ratio to F1 and F2 is calculated as
    /// AAB = F1/(F1+F2)
    /// </summary>
    public class TotalAerobicBacteria
    {
        /// <summary>
        /// Replaced with a new instance on every GetData call.
        /// </summary>
        private ImageConversion mConversionToNormalGrayScale = null;
        /// <summary>
        /// Built once in the constructor and passed to every new TestStripAnalysis, so each fit
        /// uses the same model.
        /// </summary>
        private readonly IModel mTestStripModel = null;
        private TestStripAnalysis mTestStripAnalysis;
        /// <summary>
        /// Created once per instance and passed by ref to the conversion and the analysis, which
        /// fill in the fit inputs, parameters and residuals read later by IsImageRejected.
        /// </summary>
        private ProcessDataCollection mImageProcessingData;

        /// <summary>
        /// Set to Success only by GetData. Set to Failure by RejectImage or by the catch in
        /// Calculate.
        /// </summary>
        public CalculationErrorStatus ErrorStatus { get; private set; }
        /// <summary>
        /// Numeric codes are looked up in ShortErrorMessages to get the user text.
        /// </summary>
        public CalculationErrorValue ErrorCode { get; private set; }
        /// <summary>
        /// Starts at 0 and is set to -999999 on any rejection or exception.
        /// </summary>
        public double? AAB { get; private set; } = 0;
        /// <summary>
        /// Holds MIN_CFU_ML for images under the limit of detection, the computed value otherwise,
        /// and -999999 on failure.
        /// </summary>
        public double? TotalAerobicBacteriaCount { get; private set; } = 0;
        public ProcessDataCollection ImageProcessingData => mImageProcessingData;
        /// <summary>
        /// Short text from ShortErrorMessages for rejections, or the raw exception message when
        /// Calculate catches one.
        /// </summary>
        public string UserErrorMessage { get; private set; } = string.Empty;
        /// <summary>
        /// Detailed reason for logs, filled from CalculationErrorMessage formats or the exception
        /// message.
        /// </summary>
        public string RBIErrorMessage { get; private set; } = string.Empty;

        /// <summary>
        /// CFU/ml = 10^(4.95*shape_ratio + 3.22)
        /// Min Value is 10^3 or 1,000.
        /// </summary>
        private const int MIN_CFU_ML = 1000;

        /// <summary>
        /// CFU/ml = 10^(4.95*shape_ratio + 3.22)
        /// Max Value is 10^6 or 1,000,000.
        /// </summary>
        private const int MAX_CFU_ML = 1000000;

        /// <summary>
        /// CFU/ml = 10^(4.95*shape_ratio + 3.22)
        /// Min AAB to convert.
        /// </summary>
        private const double MIN_AAB_TO_CONVERT = 0.055;

        /// <summary>
        /// CFU/ml = 10^(4.95*shape_ratio + 3.22)
        /// Max AAB to convert.
        /// </summary>
        private const double MAX_AAB_TO_CONVERT = 0.55;

        /// <summary>
        /// Short user error message for each error code.
        /// </summary>
        private readonly List<Tuple<CalculationErrorValue, string>> ShortErrorMessages = new List<Tuple<CalculationErrorValue, string>>
        {
            // 0
            new( CalculationErrorValue.NoError, string.Empty ),
            // -1
            new( CalculationErrorValue.SystemError, string.Empty ),
            // -2
            new( CalculationErrorValue.ImageUnacceptable, string.Empty ),
            // -3
            new( CalculationErrorValue.ImageUnacceptableMean1OutOfRange, "poor image quality" ),
            // -4
            new( CalculationErrorValue.ImageUnacceptableMean2OutOfRange, "not centered" ),
            // -5
            new( CalculationErrorValue.ImageUnacceptableSigma1Low, "poor image quality" ),
            // -6
            new( CalculationErrorValue.ImageUnacceptableSigma2Low, "poor image quality" ),
            // -7
            new( CalculationErrorValue.ImageUnacceptableAmp2Low, "poor image quality" ),
            // -8
            new( CalculationErrorValue.ImageUnacceptableAABHigh, "poor image quality"),
            // -9
            new( CalculationErrorValue.ImageUnacceptableAABLow, "poor image quality" ),
            // -10
            new( CalculationErrorValue.ImageUnacceptableB0High, "poor focus" ),
            // -11
            new( CalculationErrorValue.ImageUnacceptableSumB0B1B2High, "poor focus" ),
            // -12
            new( CalculationErrorValue.ImageUnacceptablePeak1TooCloseToEdge, "poor image quality" ),
            // -13
            new( CalculationErrorValue.ImageUnacceptablePeak2TooCloseToEdge, "poor image quality" ),
            // -14
            new( CalculationErrorValue.ImageUnacceptablePeak1TooWide, "image out of focus" ),
            // -15
            new( CalculationErrorValue.ImageUnacceptableChi2FinalTooHigh, "unidentified" ),
            // -16
            new( CalculationErrorValue.ImageUnacceptableChi2UnWeightedTooHigh, "unidentified" ),
            // -17
            new( CalculationErrorValue.ImageUnacceptableErrorRatioTooHigh, "poor image quality" ),
            // -18
            new( CalculationErrorValue.ImageUnacceptableAmp1AboveMergePeak, "poor image quality" ),
            // -19
            new( CalculationErrorValue.ImageUnacceptableAmp1AboveLODPeak, "poor image quality" ),
            // -20
            new( CalculationErrorValue.ImageUnacceptableLowWidth, "camera too far from strip" ),
            // -21
            new( CalculationErrorValue.ImageUnacceptableParameterNonNumeric, "unidentified" ),
            // -22
            new( CalculationErrorValue.ImageUnacceptableTooBright, "image too bright (overexposed)" ),
            // -23
            new( CalculationErrorValue.ImageUnacceptableSigma1High, "poor focus" ),
            // -24
            new( CalculationErrorValue.ImageUnacceptableBaselineAtMiddle, "poor focus" ),
            // -25
            new (CalculationErrorValue.ImageUnacceptableImageRatio, "poor focus" ),
            // -127
            new( CalculationErrorValue.DisplayError, string.Empty )
        };

        /// <summary>
        /// Create new object for the test strip analysis.
        /// </summary>
        public TotalAerobicBacteria()
        {
            // The same collection is reused by every Calculate call on this instance.
            mImageProcessingData = new ProcessDataCollection();
            mTestStripModel = new TestStripModel();
        }

        /// <summary>
        /// Once the pixel by pixel picture of the test strip is converted into a grayscale, the
        /// final grayscale data is returned in the form of a array, which is represented in y = f(x).
        /// Provide the y data to this method to start the process of gaussian fit.
        /// </summary>
        /// <param name="imagePixelColorValues"></param>
        /// <param name="imageWidth"></param>
        /// <param name="imageHeight"></param>
        public void Calculate(int[] imagePixelColorValues, int imageWidth, int imageHeight)
        {
            try
            {
                // When the array is null, the pixels and size already held by TestStripData are
                // used unchanged.
                if (imagePixelColorValues != null)
                {
                    TestStripData.Pixels = imagePixelColorValues;
                    TestStripData.ImageWidth = imageWidth;
                    TestStripData.ImageHeigth = imageHeight;
                }

                // Get the pixel data from the Test-Strip picture. Conversion from color data to grayscale occurs here.
                GetData();

                // GetData has already called RejectImage when this is not Success, so the sentinel
                // assignments in the else branch repeat what RejectImage set.
                if (this.ErrorStatus == CalculationErrorStatus.Success)
                {
                    // Create new object for analysis.
                    mTestStripAnalysis = new TestStripAnalysis(mTestStripModel);
                    // Perform peak analysis.
                    this.AAB = mTestStripAnalysis.Analyze(ref mImageProcessingData);
                    // isImageUnderLOD is only true when IsImageRejected has already set the count
                    // to MIN_CFU_ML, so the curve is skipped in that case.
                    if (!IsImageRejected(out bool isImageUnderLOD))
                    {
                        if (!isImageUnderLOD)
                        {
                            TotalAerobicBacteriaCount = CalculateCFUperml(AAB);
                        }
                        // Stores the value before rounding, so FinalIterationAB keeps full
                        // precision while the public property is rounded below.
                        mImageProcessingData.FinalIterationAB.CFUPerML = TotalAerobicBacteriaCount.Value;
                        mImageProcessingData.FinalIterationAB.CFUPer100ML = TotalAerobicBacteriaCount.Value * 100;
                        ErrorCode = CalculationErrorValue.NoError;
                        RBIErrorMessage = string.Empty;
                        UserErrorMessage = string.Empty;
                        // Rounding is the last step, so the values stored above are unaffected by
                        // it.
                        TotalAerobicBacteriaCount = Bratero.CorePlatform.Library.Model.UnitConversion.SignificantDigit.RoundToSignificantDigit(TotalAerobicBacteriaCount, 1);
                    }
                }
                else
                {
                    AAB = -999999;
                    TotalAerobicBacteriaCount = -999999;
                }
            }
            catch (Exception ex)
            {
                // TestStripAnalysis prefixes MathNet failures with "Image Error : ", so fit
                // failures map to ImageUnacceptable and other exceptions to SystemError unless
                // their message happens to contain "Image".
                CalculationErrorValue errCode = ex.Message.Contains("Image") ? CalculationErrorValue.ImageUnacceptable : CalculationErrorValue.SystemError;
                ErrorStatus = CalculationErrorStatus.Failure;
                ErrorCode = errCode;
                RBIErrorMessage = ex.Message;
                UserErrorMessage = ex.Message;
                AAB = -999999;
                TotalAerobicBacteriaCount = -999999;
            }
            finally
            {
                // Runs on success, rejection and exception alike, so FinalIterationAB always holds
                // the last code and messages.
                mImageProcessingData.FinalIterationAB.ErrorCode = (int)ErrorCode;
                mImageProcessingData.FinalIterationAB.ErrorMessage = RBIErrorMessage;
                mImageProcessingData.FinalIterationAB.UserErrorMessage = UserErrorMessage;
            }
        }

        /// <summary>
        /// Checks the fit results against the image acceptance rules.
        /// </summary>
        /// <param name="isImageUnderLOD"></param>
        /// <returns></returns>
        private bool IsImageRejected(out bool isImageUnderLOD)
        {
            // Becomes true only in the branches that reject the image. The two limit-of-detection
            // branches leave it false and change only the count.
            bool ret = false;
            KeyValues fitParams = ImageProcessingData.FinalVal;
            KeyValues singlePeakFitParams = ImageProcessingData.SinglePeakFinalVal;
            isImageUnderLOD = false;

            // Residue and ResidueUW are summed as squares over every point of the two-peak fit.
            double chi2Final = ImageProcessingData.FinalIterationValues.Sum(o => Math.Pow(o.Residue, 2));
            double chi2UnWeighted = ImageProcessingData.FinalIterationValues.Sum(o => Math.Pow(o.ResidueUW, 2));

            // Same sums for the single-peak fit, so the two fits can be compared below.
            double singlePeakChi2Final = ImageProcessingData.SinglePeakValues.Sum(o => Math.Pow(o.Residue, 2));
            double singlePeakChi2UnWeighted = ImageProcessingData.SinglePeakValues.Sum(o => Math.Pow(o.ResidueUW, 2));

            // Check for NAN first
            if (double.IsNaN(fitParams.MeanF1) ||
                double.IsNaN(fitParams.AmplitudeF1) ||
                double.IsNaN(fitParams.SigmaF1) ||
                double.IsNaN(fitParams.MeanF2) ||
                double.IsNaN(fitParams.AmplitudeF2) ||
                double.IsNaN(fitParams.B0) ||
                double.IsNaN(fitParams.B1) ||
                double.IsNaN(fitParams.B2) ||
                double.IsNaN(chi2Final) ||
                double.IsNaN(chi2UnWeighted) ||
                double.IsNaN(singlePeakFitParams.SigmaF1) ||
                double.IsNaN(singlePeakFitParams.MeanF2) ||
                double.IsNaN(singlePeakFitParams.AmplitudeF2) ||
                double.IsNaN(singlePeakFitParams.B0) ||
                double.IsNaN(singlePeakFitParams.B1) ||
                double.IsNaN(singlePeakFitParams.B2) ||
                double.IsNaN(singlePeakChi2Final) ||
                double.IsNaN(singlePeakChi2UnWeighted))
            {
                ret = true;
                ErrorCode = CalculationErrorValue.ImageUnacceptableParameterNonNumeric;
                RBIErrorMessage = string.Format(CalculationErrorMessage.PARAMETERS_NAN);
            }
            // Check for Zero fit
            else if (fitParams.MeanF1 == 0 || fitParams.AmplitudeF1 == 0 || fitParams.SigmaF1 == 0 ||
                fitParams.MeanF2 == 0 || fitParams.AmplitudeF2 == 0 ||
                fitParams.B0 == 0 || fitParams.B1 == 0 || fitParams.B2 == 0 ||
                chi2Final == 0 || chi2UnWeighted == 0 ||
                singlePeakFitParams.SigmaF1 == 0 || singlePeakFitParams.MeanF2 == 0 || singlePeakFitParams.AmplitudeF2 == 0 ||
                singlePeakFitParams.B0 == 0 || singlePeakFitParams.B1 == 0 || singlePeakFitParams.B2 == 0 ||
                singlePeakChi2Final == 0 || singlePeakChi2UnWeighted == 0)
            {
                ret = true;
                ErrorCode = CalculationErrorValue.ImageUnacceptableParameterNonNumeric;
                RBIErrorMessage = string.Format(CalculationErrorMessage.PARAMETERS_NAN);
            }
            // Check for width
            else if (TestStripData.ImageWidth < Constants.MIN_WIDTH_OF_CROPPED_STRIP)
            {
                ret = true;
                ErrorCode = CalculationErrorValue.ImageUnacceptableLowWidth;
                RBIErrorMessage = String.Format(CalculationErrorMessage.IMAGE_TOO_SMALL, TestStripData.ImageWidth, Constants.MIN_WIDTH_OF_CROPPED_STRIP);
            }
            // Chi2Final=(fit_residuals/width)^2
            else if (chi2Final / TestStripData.ImageWidth > Constants.MAX_ACCEPTABLE_CHI2)
            {
                ret = true;
                ErrorCode = CalculationErrorValue.ImageUnacceptableChi2FinalTooHigh;
                RBIErrorMessage = String.Format(CalculationErrorMessage.CHI2_TOO_HIGH, chi2Final / TestStripData.ImageWidth, Constants.MAX_ACCEPTABLE_CHI2);
            }
            // chi2_unweighted = (fit_residuals/width)^2
            else if (chi2UnWeighted / TestStripData.ImageWidth > Constants.MAX_ACCEPTABLE_CHI2UW)
            {
                ret = true;
                ErrorCode = CalculationErrorValue.ImageUnacceptableChi2UnWeightedTooHigh;
                RBIErrorMessage = String.Format(CalculationErrorMessage.CHI2UW_TOO_HIGH, chi2UnWeighted / TestStripData.ImageWidth, Constants.MAX_ACCEPTABLE_CHI2UW);
            }
            // MeanF2 outside 0.05 to 0.95
            else if ((fitParams.MeanF2 < Constants.MIN_PEAK_DISTANCE_FROM_EDGE) || (fitParams.MeanF2 > Constants.MAX_PEAK_DISTANCE_FROM_EDGE))
            {
                ret = true;
                ErrorCode = CalculationErrorValue.ImageUnacceptableMean2OutOfRange;
                RBIErrorMessage = string.Format(CalculationErrorMessage.MEANF2_OUT_OF_RANGE, fitParams.MeanF2, Constants.MIN_PEAK_DISTANCE_FROM_EDGE, Constants.MAX_PEAK_DISTANCE_FROM_EDGE);
            }
            // SigmaF1 greater than or equal to 0.034
            else if (fitParams.SigmaF1 >= Constants.MAX_ACCEPTABLE_SIGMA_F1)
            {
                ret = true;
                ErrorCode = CalculationErrorValue.ImageUnacceptableSigma1High;
                RBIErrorMessage = string.Format(CalculationErrorMessage.SIGMAF1_TOO_HIGH, fitParams.SigmaF1, Constants.MAX_ACCEPTABLE_SIGMA_F1);
            }
            // Baseline B0 higher than 0.45
            else if (fitParams.B0 > Constants.MAX_ACCEPTABLE_BASELINE_FRACTION)
            {
                ret = true;
                ErrorCode = CalculationErrorValue.ImageUnacceptableB0High;
                RBIErrorMessage = string.Format(CalculationErrorMessage.BASELINE_B0_TOO_HIGH, fitParams.B0, Constants.MAX_ACCEPTABLE_BASELINE_FRACTION);
            }
            // Baseline sum B0+B1+B2 higher than 0.45
            else if ((fitParams.B0 + fitParams.B1 + fitParams.B2) > Constants.MAX_ACCEPTABLE_BASELINE_FRACTION)
            {
                ret = true;
                ErrorCode = CalculationErrorValue.ImageUnacceptableSumB0B1B2High;
                RBIErrorMessage = string.Format(CalculationErrorMessage.BASELINE_SUM_TOO_HIGH, (fitParams.B0 + fitParams.B1 + fitParams.B2), Constants.MAX_ACCEPTABLE_BASELINE_FRACTION);
            }
            // Compute Baseline B0+B1*0.5+B2*0.25 of test line
            else if ((fitParams.B0 + (fitParams.B1 * Constants.MULTIPLIER_B1_FRACTION) + (fitParams.B2 * Constants.MULTIPLER_B2_FRACTION)) > Constants.MAX_ACCEPTABLE_BASELINE_FRACTION)
            {
                ret = true;
                ErrorCode = CalculationErrorValue.ImageUnacceptableBaselineAtMiddle;
                RBIErrorMessage = string.Format(CalculationErrorMessage.BASELINE_AT_MIDDLE, Constants.MULTIPLIER_B1_FRACTION, Constants.MULTIPLER_B2_FRACTION, (fitParams.B0 + (fitParams.B1 * Constants.MULTIPLIER_B1_FRACTION) + (fitParams.B2 * Constants.MULTIPLER_B2_FRACTION)), Constants.MAX_ACCEPTABLE_BASELINE_FRACTION);
            }
            // Merged peak below 1.2: report the minimum bacteria count
            else if ((singlePeakChi2Final - chi2Final) / TestStripData.ImageWidth < Constants.MAX_CHI2_DIFFERENCE_1)
            {
                isImageUnderLOD = true;
                TotalAerobicBacteriaCount = MIN_CFU_ML;
            }
            // Between 1.2 and 4.5 the peak ratio decides whether the minimum bacteria count is reported
            else if ((singlePeakChi2Final - chi2Final) / TestStripData.ImageWidth < Constants.MAX_CHI2_DIFFERENCE_2)
            {
                // Distance between the two means measured in widths of peak 1. For example, MeanF2
                // = 0.5, MeanF1 = 0.4 and SigmaF1 = 0.01 give 10.
                double peakRatio = (fitParams.MeanF2 - fitParams.MeanF1) / fitParams.SigmaF1;
                // In this middle band a ratio outside the limit-of-detection range gives the
                // minimum count, and a ratio inside it goes on to the normal count.
                if ((peakRatio < Constants.MIN_ACCEPTABLE_LOD_IMAGE_RATIO) || (peakRatio > Constants.MAX_ACCEPTABLE_LOD_IMAGE_RATIO))
                {
                    isImageUnderLOD = true;
                    TotalAerobicBacteriaCount = MIN_CFU_ML;
                }
            }
            // At 4.5 or above the peak ratio must lie between 6.5 and 18
            else if ((singlePeakChi2Final - chi2Final) / TestStripData.ImageWidth >= Constants.MAX_CHI2_DIFFERENCE_2)
            {
                double peakRatio = (fitParams.MeanF2 - fitParams.MeanF1) / fitParams.SigmaF1;
                if (peakRatio > Constants.MAX_ACCEPTABLE_IMAGE_RATIO || peakRatio < Constants.MIN_ACCEPTABLE_IMAGE_RATIO)
                {
                    // Image Ratio = (MeanF2 - MeanF1)/SigmaF1
                    double imageRatio = ((fitParams.MeanF2 - fitParams.MeanF1) / fitParams.SigmaF1);
                    {
                        ret = true;
                        ErrorCode = CalculationErrorValue.ImageUnacceptableImageRatio;
                        // imageRatio is passed twice, once next to each limit, to fill the
                        // format's placeholders.
                        RBIErrorMessage = String.Format(CalculationErrorMessage.IMAGE_RATIO_OUT_OF_RANGE, imageRatio, Constants.MAX_ACCEPTABLE_IMAGE_RATIO, imageRatio, Constants.MIN_ACCEPTABLE_IMAGE_RATIO);
                    }
                }
            }

            // RejectImage uses the ErrorCode set by the branch that matched, so it has to run
            // after the checks.
            if (ret)
            {
                RejectImage();
            }

            return ret;
        }

        /// <summary>
        /// Reject this image.
        /// </summary>
        private void RejectImage()
        {
            // Sentinel values used on every failure path, so callers can tell a failure from a
            // real count.
            AAB = -999999;
            TotalAerobicBacteriaCount = -999999;
            ErrorStatus = CalculationErrorStatus.Failure;
            // Gives null if ErrorCode has no entry in the table. SystemError and ImageUnacceptable
            // map to an empty string.
            UserErrorMessage = ShortErrorMessages.FirstOrDefault(i => i.Item1 == ErrorCode)?.Item2;
        }

        /// <summary>
        /// Get short error message.
        /// </summary>
        /// <param name="errorVal"></param>
        /// <returns></returns>
        public string GetErrorMessage(CalculationErrorValue errorVal)
        {
            // Output is the code's integer value, "; " and its short text. An unlisted code leaves
            // only the number and the separator.
            StringBuilder sb = new StringBuilder(256)
                .Append($"{(int)errorVal}")
                .Append("; ")
                .Append($"{ShortErrorMessages.FirstOrDefault(i => i.Item1 == errorVal)?.Item2}");
            return sb.ToString();
        }

        /// <summary>
        /// Get data from the picture.
        /// </summary>
        private void GetData()
        {
            mConversionToNormalGrayScale = new ImageConversion();

            // Passed by ref, so the conversion can fill in or replace the processing data that the
            // later fit uses.
            mConversionToNormalGrayScale.GetPixelData(ref mImageProcessingData); // The computed Y values are stored here.

            // A null ComputedYData means the conversion produced no grayscale curve, and that is
            // treated as a system error rather than a bad image.
            if (TestStripData.ComputedYData != null)
            {
                if (TestStripData.IsImageAcceptable)
                {
                    // This is the only place ErrorStatus becomes Success, and the fit in Calculate
                    // runs only after it.
                    this.ErrorStatus = CalculationErrorStatus.Success;
                    ErrorCode = CalculationErrorValue.NoError;
                    RBIErrorMessage = string.Empty;
                    return; // all good.
                }

                // image not accepted, has some issues.
                ErrorCode = CalculationErrorValue.ImageUnacceptable;
                // The conversion's own reason is kept as the detailed message, while the user sees
                // the table text for ImageUnacceptable.
                RBIErrorMessage = TestStripData.ReasonForImageNotAccepted;
                RejectImage();
            }
            else
            {
                ErrorCode = CalculationErrorValue.SystemError;
                RBIErrorMessage = CalculationErrorMessage.NORMAL_VALUE_UNINITIALIZED;
                RejectImage();
            }
        }

        /// <summary>
        /// CFU/ml = 10^(4.95*shape_ratio + 3.22)
        /// Non-Linear equation is converted to log and a line y= mx + c is fitted. The result is capped at 10^6.
        /// </summary>
        /// <param name="aab">The shape ratio (peak to peak).</param>
        /// <returns>CFU.</returns>
        public double CalculateCFUperml(double? aab)
        {
            double CFUperCC = 0;
            // Straight line in log10 space, so the count grows tenfold for every rise of about
            // 0.2025 in aab. aab.Value throws if aab is null. For example, aab = 0.3 gives 4.9376
            // × 0.3 + 3.2208 ≈ 4.702, about 50,370 per ml, and aab = 0 gives about 1,663.
            double logCFU_CC = ((4.93760112206148) * aab.Value) + (3.22082879797431);
            CFUperCC = Math.Pow(10, logCFU_CC);
            // Only an upper cap is applied, which is reached when aab is about 0.563 or more. No
            // lower limit is applied in this method.
            if (CFUperCC > MAX_CFU_ML)
            {
                CFUperCC = MAX_CFU_ML;
            }
            return CFUperCC;
        }
    }
}
