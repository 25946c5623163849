/*
 * Shared numeric settings for image processing: iteration and lambda limits, acceptance ranges,
 * and slot indices into a nine-value parameter array holding two peaks' mean, sigma and amplitude
 * plus three baseline coefficients. Values marked const are copied into calling code when it
 * compiles, so changing one needs those callers rebuilt. The three square-root values are computed
 * once, at type initialization.
 */
using System;

namespace Bratero.IndustrialApps.Edata.ImageProcessing
{
    public static class Constants
    {
        public const bool UseJustAmplitude = true;
        public const bool FixSigma1 = true;


        /// <summary>
        /// Starting from LambdaInitial, 103 multiplications by LambdaFactor reach LambdaMax: 1e-3 ×
        /// 10^103 = 1e+100.
        /// </summary>
        public const double LambdaInitial = 1e-3;
        public const double LambdaFactor = 10;
        public const double LambdaMax = 1e+100;
        public const double minimumDeltaValue = 0;
        public const double minimumDeltaParameters = 0;
        public const int maximumIterations = 100;

        public const double MIN_ACCEPTABLE_AAB = 0.0;
        public const double MAX_ACCEPTABLE_AAB = 0.9;
        public const double MAX_CHI2_DIFFERENCE_1 = 1.2;
        public const double MAX_CHI2_DIFFERENCE_2 = 4.5;
        public const double MIN_ACCEPTABLE_AMPLITUDE_2 = 0.0;
        public const double MAX_ACCEPTABLE_SIGMA_F1 = 0.034;
        public const double MIN_ACCEPTABLE_SIGMA_F2 = 0.0;
        public const double MAX_ACCEPTABLE_BASELINE_FRACTION = 0.45;
        public const double MAX_ERROR_RATIO = 3.5;
        public const double MAX_ACCEPTABLE_CHI2 = 230;
        public const double MAX_ACCEPTABLE_CHI2UW = 0.0144;
        /// <summary>
        /// 0.05 and 0.95 each lie 0.05 from 0 and 1, matching FRACTION_OF_STRIP_THAT_IS_EDGE.
        /// </summary>
        public const double MIN_PEAK_DISTANCE_FROM_EDGE = 0.05;
        public const double MAX_PEAK_DISTANCE_FROM_EDGE = 0.95;
        public const double MAX_PEAK_WIDTH = 0.035;
        public const double MIN_PEAK_SEPARATION = 8.0;
        public const double MAX_PEAK_SEPARATION = 18.0;
        public const double MERGE_PEAK_MAX = 0.08;
        public const double LOD_PEAK_MAX = 0.03;
        public const double SIGMA_FACTOR = -1.5;
        public const double FRACTION_OF_STRIP_THAT_IS_EDGE = 0.05;
        public const double MIN_AMPLITUDE_VERSUS_BACKGROUND = 0.0;
        public const double MAX_AMPLITUDE_VERSUS_BACKGROUND = 2.0;
        public const double MULTIPLIER_B1_FRACTION = 0.5;
        public const double MULTIPLER_B2_FRACTION = 0.25;
        public const double MIN_ACCEPTABLE_IMAGE_RATIO = 6.5;
        public const double MAX_ACCEPTABLE_IMAGE_RATIO = 18.0;
        public const double MIN_ACCEPTABLE_LOD_IMAGE_RATIO = 8.0;
        public const double MAX_ACCEPTABLE_LOD_IMAGE_RATIO = 14.0;
        public const double MIN_WIDTH_OF_CROPPED_STRIP = 120;

        public const int BLUE_CHANNEL_BRIGHTNESS_THRESHOLD = 244;
        /// <summary>
        /// MeanF1 through B2 are indices 0 to 8: three values per Gaussian times NumberGaussians 2
        /// gives 6, plus BaselineOrder 2 + 1 = 3 baseline terms.
        /// </summary>
        public const int MeanF1 = 0;
        public const int SigmaF1 = 1;
        public const int AmplitudeF1 = 2;
        public const int MeanF2 = 3;
        public const int SigmaF2 = 4;
        public const int AmplitudeF2 = 5;
        public const int B0 = 6;
        public const int B1 = 7;
        public const int B2 = 8;
        public const int NumberGaussians = 2;
        public const int BaselineOrder = 2;
        /// <summary>
        /// Gradient indices restart at 0 within each three-value group, unlike the flat indices
        /// above.
        /// </summary>
        public const int GradientMeanIndx = 0;
        public const int GradientSigmaIndx = 1;
        public const int GradientAmplitudeIndx = 2;

        public const int GradientB0Indx = 0;
        public const int GradientB1Indx = 1;
        public const int GradientB2Indx = 2;

        public static readonly double Sqrt2 = Math.Sqrt(2);
        public static readonly double SqrtPi = Math.Sqrt(Math.PI);
        /// <summary>
        /// Equals √(2π) ≈ 2.5066; it must come after Sqrt2 and SqrtPi, because static readonly
        /// fields initialize in textual order.
        /// </summary>
        public static readonly double Sqrt2SqrtPi = Sqrt2 * SqrtPi;
    }
}
