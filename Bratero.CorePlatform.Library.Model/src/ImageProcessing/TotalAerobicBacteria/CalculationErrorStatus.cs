/*
 * Result codes for the total aerobic bacteria calculation. CalculationErrorStatus places Failure
 * at 0, so an unset status reads as Failure.
 */
namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria
{
    public enum CalculationErrorStatus
    {
        Success = 1,
        Failure = 0
    }

    /// <summary>
    /// Zero means no error and each negative value names one rejection reason; an unset value reads
    /// as NoError.
    /// </summary>
    public enum CalculationErrorValue
    {
        NoError = 0,
        SystemError = -1,
        ImageUnacceptable = -2,
        ImageUnacceptableMean1OutOfRange = -3,
        ImageUnacceptableMean2OutOfRange = -4,
        ImageUnacceptableSigma1Low = -5,
        ImageUnacceptableSigma2Low = -6,
        ImageUnacceptableAmp2Low = -7,
        ImageUnacceptableAABHigh = -8,
        ImageUnacceptableAABLow = -9,
        ImageUnacceptableB0High = -10,
        ImageUnacceptableSumB0B1B2High = -11,
        ImageUnacceptablePeak1TooCloseToEdge = -12,
        ImageUnacceptablePeak2TooCloseToEdge = -13,
        ImageUnacceptablePeak1TooWide = -14,
        ImageUnacceptableChi2FinalTooHigh = -15,
        ImageUnacceptableErrorRatioTooHigh = -16,
        ImageUnacceptableAmp1AboveMergePeak = -17,
        ImageUnacceptableAmp1AboveLODPeak = -18,
        ImageUnacceptableLowWidth = -19,
        ImageUnacceptableParameterNonNumeric = -20,
        ImageUnacceptableTooBright = -21,
        ImageUnacceptableChi2UnWeightedTooHigh = -22,
        ImageUnacceptableSigma1High = -23,
        ImageUnacceptableBaselineAtMiddle = -24,
        ImageUnacceptableImageRatio = -25,
        /// <summary>
        /// Lies far outside the consecutive run from -1 to -25, so it cannot be mistaken for a
        /// neighbouring rejection reason.
        /// </summary>
        DisplayError = -999999
    }
}
