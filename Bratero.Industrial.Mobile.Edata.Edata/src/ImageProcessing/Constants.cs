using System;

namespace Bratero.Industrial.Mobile.Edata.Edata.ImageProcessing
{
    public static class Constants
    {
        /// <summary>
        /// Use this flag to decide for each measurement (i.e. each gaussian) if the optimizer is allowed to optimize three
        /// parameters for that measurement type: (mean, amplitude, sigma), or just two parameters: (mean, amplitude).  
        /// </summary>
        public const bool UseJustAmplitude = true;

        /// <summary>
        /// F1 is the first measurement, it is correlated to test line #1.
        /// f2 is the other measurement, it is correlated to test line #2.
        /// 
        /// The sigma value is a measure of how 'round' the measurement is, or how 'wide' it is.  A low value indicates
        /// that the measurement is narrow.  A high value indicates that the measurement in the image is very wide.
        /// 
        /// When set, sigma of the first measurement is held fixed during the optimization.
        /// </summary>
        public const bool FixSigma1 = true;

        /// <summary>
        /// Specifies the Levenberg Marquardt lambda parameter used in closure
        /// </summary>
        public const double LambdaInitial = 0.001;

        /// <summary>
        /// Factor by which lambda is raised or lowered between iterations.
        /// </summary>
        public const double LambdaFactor = 10.0;

        /// <summary>
        /// Maximum value of the Levenberg Marquardt lambda parameter.
        /// </summary>
        public const double LambdaMax = 1.0E+100;

        /// <summary>
        /// Minimum Change In The Goodness Of Fit Measurement (Change In Chi2) Before Stopping Procedure
        /// </summary>
        public const double minimumDeltaValue = 0.00;

        /// <summary>
        /// Minimum Change In Estimated Parameters Before Stopping Procedure
        /// </summary>
        public const double minimumDeltaParameters = 0.00;

        /// <summary>
        /// Maximum number of iterations before stopping procedure
        /// </summary>
        public const int maximumIterations = 100;

        /// <summary>
        /// Minimum acceptable absolute amplitude bias using the optimized value of amplitude and baseline
        /// </summary>
        public const double MIN_ACCEPTABLE_AAB = 0.0;

        /// <summary>
        /// Maximum Acceptable Absolute Amplitude Bias
        /// </summary>
        public const double MAX_ACCEPTABLE_AAB = 0.9;

        /// <summary>
        /// Maximum difference in the goodness of fit test statistic for a successful regression of the two gaussians.
        /// </summary>
        public const double MAX_CHI2_DIFFERENCE_1 = 1.2;

        /// <summary>
        /// Maximum difference in the goodness of fit test statistic accepted for a true signal on test line 2.
        /// </summary>
        public const double MAX_CHI2_DIFFERENCE_2 = 4.5;

        /// <summary>
        /// Should be zero as a pure case
        /// </summary>
        public const double MIN_ACCEPTABLE_AMPLITUDE_2 = 0.0;

        /// <summary>
        /// This is the upper range for the 95% confidence interval for the mean value of sigmaF1.
        /// </summary>
        public const double MAX_ACCEPTABLE_SIGMA_F1 = 0.034;

        /// <summary>
        /// This is the lower range for the 95% confidence interval for the mean value of sigmaF2
        /// </summary>
        public const double MIN_ACCEPTABLE_SIGMA_F2 = 0.0;

        /// <summary>
        /// The measured b0 baseline must be bouded by a fraction of the maximum amplitude
        /// </summary>
        public const double MAX_ACCEPTABLE_BASELINE_FRACTION = 0.45;

        /// <summary>
        /// For orderly acceptance of the optimization, the maximum error ratio (the size in the goodness 
        /// of fit from the data the software produced vs. the test statistic, the level of which the errors
        /// could accept) must not be exceeded.
        /// </summary>
        public const double MAX_ERROR_RATIO = 3.5;

        /// <summary>
        /// Maximum acceptable goodness of fit value.
        /// </summary>
        public const double MAX_ACCEPTABLE_CHI2 = 230.0;

        /// <summary>
        /// Maximum acceptable unweighted goodness of fit value.
        /// </summary>
        public const double MAX_ACCEPTABLE_CHI2UW = 0.0144;

        /// <summary>
        /// Minimum peak position in fraction of strip length.
        /// Must be inclusive.
        /// </summary>
        public const double MIN_PEAK_DISTANCE_FROM_EDGE = 0.05;

        /// <summary>
        /// Maximum peak position in fraction of strip length.
        /// Must be inclusive.
        /// </summary>
        public const double MAX_PEAK_DISTANCE_FROM_EDGE = 0.95;

        /// <summary>
        /// Max Acceptable Absolute Sigma The Measurement Can Use
        /// Must be inclusive.
        /// </summary>
        public const double MAX_PEAK_WIDTH = 0.035;

        /// <summary>
        /// Fractional number of strip lengths
        /// </summary>
        public const double MIN_PEAK_SEPARATION = 8.0;

        /// <summary>
        /// Fractional number of strip lengths
        /// </summary>
        public const double MAX_PEAK_SEPARATION = 18.0;

        /// <summary>
        /// Maximum fraction used when merging peaks.
        /// </summary>
        public const double MERGE_PEAK_MAX = 0.08;

        /// <summary>
        /// Upper bound for a peak at the limit of detection.
        /// </summary>
        public const double LOD_PEAK_MAX = 0.03;

        /// <summary>
        /// Constant of multiple sigma to set the boundary when an extrema is looking for a peak
        /// </summary>
        public const double SIGMA_FACTOR = -1.5;

        /// <summary>
        /// Used to determine the strip length; VALUES OUTSIDE THIS RANGE ARE VALID, but this edge range
        /// is used to bound the physical strip to crop away the enviornment around the strip.
        /// </summary>
        public const double FRACTION_OF_STRIP_THAT_IS_EDGE = 0.05;

        /// <summary>
        /// The processing technique must produce an amplitude 0.0 or more.
        /// </summary>
        public const double MIN_AMPLITUDE_VERSUS_BACKGROUND = 0.0;

        /// <summary>
        /// The amplitude bias must not result in a foreground measurement that is more than double the
        /// max expected background amplitude bias.
        /// </summary>
        public const double MAX_AMPLITUDE_VERSUS_BACKGROUND = 2.0;

        /// <summary>
        /// Fraction multiplier for the B1 baseline term.
        /// </summary>
        public const double MULTIPLIER_B1_FRACTION = 0.5;

        /// <summary>
        /// Fraction multiplier for the B2 baseline term.
        /// </summary>
        public const double MULTIPLER_B2_FRACTION = 0.25;

        /// <summary>
        /// Minimum acceptable image ratio
        /// </summary>
        public const double MIN_ACCEPTABLE_IMAGE_RATIO = 6.5;

        /// <summary>
        /// Maximum acceptable image ratio
        /// </summary>
        public const double MAX_ACCEPTABLE_IMAGE_RATIO = 18.0;

        /// <summary>
        /// Minimum acceptable image ratio at the limit of detection
        /// </summary>
        public const double MIN_ACCEPTABLE_LOD_IMAGE_RATIO = 8.0;

        /// <summary>
        /// Maximum acceptable image ratio at the limit of detection
        /// </summary>
        public const double MAX_ACCEPTABLE_LOD_IMAGE_RATIO = 14.0;

        /// <summary>
        /// The minimum width of an image strip is verfied to be 120 pixels
        /// </summary>
        public const double MIN_WIDTH_OF_CROPPED_STRIP = 120;

        /// <summary>
        /// The threshold to be defining that the set of blue channel pixels is not saturated
        /// The problem is that different digital cameras display a different set of RGB values.
        /// </summary>
        public const int BLUE_CHANNEL_BRIGHTNESS_THRESHOLD = 244;

        /// <summary>
        /// Index in the parameter vector for the mean of the first gaussian.
        /// </summary>
        public const int MeanF1 = 0;

        /// <summary>
        /// Index in the parameter vector for the sigma of the first gaussian.
        /// </summary>
        public const int SigmaF1 = 1;

        /// <summary>
        /// Index in the parameter vector for the amplitude of the first gaussian.
        /// </summary>
        public const int AmplitudeF1 = 2;

        /// <summary>
        /// Index in the parameter vector for the mean of the second gaussian.
        /// </summary>
        public const int MeanF2 = 3;

        /// <summary>
        /// Index in the parameter vector for the sigma of the second gaussian.
        /// </summary>
        public const int SigmaF2 = 4;

        /// <summary>
        /// Index in the parameter vector for the amplitude of the second gaussian.
        /// </summary>
        public const int AmplitudeF2 = 5;

        /// <summary>
        /// Index in the parameter vector for the constant baseline term.
        /// </summary>
        public const int B0 = 6;

        /// <summary>
        /// Index in the parameter vector for the first order baseline term.
        /// </summary>
        public const int B1 = 7;

        /// <summary>
        /// Index in the parameter vector for the second order baseline term.
        /// </summary>
        public const int B2 = 8;

        /// <summary>
        /// Number of gaussians postulated as the measurement.
        /// </summary>
        public const int NumberGaussians = 2;

        /// <summary>
        /// Order of the baseline polynomial.
        /// </summary>
        public const int BaselineOrder = 2;

        /// <summary>
        /// Specifies the index in the gradient of a gaussian for its mean.
        /// </summary>
        public const int GradientMeanIndx = 0;

        /// <summary>
        /// Specifies the index in the gradient of a gaussian for its sigma.
        /// </summary>
        public const int GradientSigmaIndx = 1;

        /// <summary>
        /// Specifies the index in the gradient of a gaussian for its amplitude.
        /// </summary>
        public const int GradientAmplitudeIndx = 2;

        /// <summary>
        /// Specifies the index in the baseline gradient for the constant term.
        /// </summary>
        public const int GradientB0Indx = 0;

        /// <summary>
        /// Specifies the index in the baseline gradient for the first order term.
        /// </summary>
        public const int GradientB1Indx = 1;

        /// <summary>
        /// Specifies the index in the baseline gradient for the second order term.
        /// </summary>
        public const int GradientB2Indx = 2;

        /// <summary>
        /// √2
        /// </summary>
        public static readonly double Sqrt2 = Math.Sqrt(2);

        /// <summary>
        /// √π
        /// </summary>
        public static readonly double SqrtPi = Math.Sqrt(Math.PI);

        /// <summary>
        /// √2 * √π
        /// </summary>
        public static readonly double Sqrt2SqrtPi = Sqrt2 * SqrtPi;
    }
}
