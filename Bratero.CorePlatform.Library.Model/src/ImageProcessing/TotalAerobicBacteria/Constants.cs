namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria;

/// <summary>Constants for gaussian fitting.</summary>
public static class Constants
{
    /// <summary>
    /// The index constants below lay out one nine-element parameter vector. MeanF1, SigmaF1 and
    /// AmplitudeF1 take slots 0 to 2, and MeanF2, SigmaF2 and AmplitudeF2 take slots 3 to 5. B0, B1
    /// and B2 take slots 6 to 8, which gives NumberGaussians * 3 + (BaselineOrder + 1) = 2 * 3 + 3
    /// = 9. Changing NumberGaussians or BaselineOrder shifts every later index. The Gradient*Indx
    /// values are offsets within one Gaussian or within the baseline, not positions in the full
    /// vector. These square roots are static readonly rather than const because Math.Sqrt is not a
    /// compile-time constant.
    /// </summary>
    public static readonly double Sqrt2 = Math.Sqrt(2);
    public static readonly double SqrtPi = Math.Sqrt(Math.PI);
    /// <summary>
    /// sqrt(2) * sqrt(pi) = sqrt(2 * pi), about 2.5066, the factor in the Gaussian normalization 1
    /// / (sigma * sqrt(2 * pi)).
    /// </summary>
    public static readonly double Sqrt2SqrtPi = Sqrt2 * SqrtPi;

    /// <summary>
    ///     Is set. Control baseline is fitted referncing the Aggregate Contrast Standard (ACS) strip.
    /// </summary>
    public const bool UseJustAmplitude = true;

    /// <summary>
    ///     To reduce number of Parameterize degree of freedom
    ///     For both strip and control sigma has been fixed to 1.
    /// </summary>
    public const bool FixSigma1 = true;

    /// <summary>
    ///     Initialized as 0.001; designed to be greater than one of stop condition
    /// </summary>
    public const double LambdaInitial = 0.001;

    /// <summary>
    ///     Increases incrementally to increase the convergence
    /// </summary>
    public const double LambdaFactor = 10;

    /// <summary>Maximum Lambda added to control convergence.</summary>
    public const double LambdaMax = 1e100;

    /// <summary>
    ///     Minimum Delta value is set to ensure convergence.
    /// </summary>
    public const double minimumDeltaValue = 0.0;

    /// <summary>
    ///     Minimum parameter is set to 0 which will ensure stopping the calculation of one of the
    ///     parameter stops changing between two iterations
    /// </summary>
    public const double minimumDeltaParameters = 0.0;

    /// <summary>Maximum number of iteration for convergence.</summary>
    public const int maximumIterations = 100;

    /// <summary>Minimum acceptable AAB value below which the reading is not considered for heatmap.</summary>
    public const double MIN_ACCEPTABLE_AAB = 0.0;

    /// <summary>Maximum acceptable AAB value beyond which the reading is not considered for heatmap.</summary>
    public const double MAX_ACCEPTABLE_AAB = 0.90;

    /// <summary>chi2 value at which the difference between chi2 and chi2uw is first checked</summary>
    public const double MAX_CHI2_DIFFERENCE_1 = 1.2;

    /// <summary>chi2 value at which the difference between chi2 and chi2uw is second checked</summary>
    public const double MAX_CHI2_DIFFERENCE_2 = 4.5;

    /// <summary>Minimum value for amplitude or control Max amplitude</summary>
    public const double MIN_ACCEPTABLE_AMPLITUDE_2 = 0.0;

    /// <summary>Maximum value for sigmaf1</summary>
    public const double MAX_ACCEPTABLE_SIGMA_F1 = 0.034;

    /// <summary>Minimum value for sigmaf2</summary>
    public const double MIN_ACCEPTABLE_SIGMA_F2 = 0.0;

    /// <summary>Ratio of baseline to control band amplitude</summary>
    public const double MAX_ACCEPTABLE_BASELINE_FRACTION = 0.45;

    /// <summary>Error ratio of the output</summary>
    public const double MAX_ERROR_RATIO = 3.5;

    /// <summary>error between the fitted curve and the image line as per the Gaussian Fit</summary>
    public const double MAX_ACCEPTABLE_CHI2 = 230.0;

    /// <summary>Maximum value for chi2uw acceptable</summary>
    public const double MAX_ACCEPTABLE_CHI2UW = 0.0144;

    /// <summary>Fraction of image length that identifies a peak too close to the edge of the image</summary>
    public const double MIN_PEAK_DISTANCE_FROM_EDGE = 0.05;

    /// <summary>Fraction of image length that identifies a peak too close to the edge of the image</summary>
    public const double MAX_PEAK_DISTANCE_FROM_EDGE = 0.95;

    /// <summary>Multiple of sigmaF1 over which a double peak (merged peak is valid gaussian). Values equal to MIN_PEAK_WDTH</summary>
    public const double MAX_PEAK_WIDTH = 0.035;

    /// <summary>Value of minimum peak separation allowed</summary>
    public const double MIN_PEAK_SEPARATION = 8.0;

    /// <summary>Value of maximum acceptable peak seperation</summary>
    public const double MAX_PEAK_SEPARATION = 18.0;

    /// <summary>Maximum peak for valid gaussian fitting</summary>
    public const double MERGE_PEAK_MAX = 0.08;

    /// <summary>Limit of detection constant.</summary>
    public const double LOD_PEAK_MAX = 0.03;

    /// <summary>Sigma factor used for x boundary calculation.</summary>
    public const double SIGMA_FACTOR = -1.5;

    /// <summary>Fraction of strip that is edge. Allows to discard edges and correct strip BL calculation.</summary>
    public const double FRACTION_OF_STRIP_THAT_IS_EDGE = 0.05;

    /// <summary>
    ///     0 (for MIN_AMPLITUDE_F2_VERSUS_BACKGROUND) is used as partial threshold and if below this and very
    ///     near edge.
    /// </summary>
    public const double MIN_AMPLITUDE_VERSUS_BACKGROUND = 0.0;

    /// <summary>Threshold and if above this, and very near edge</summary>
    public const double MAX_AMPLITUDE_VERSUS_BACKGROUND = 2.0;

    /// <summary>Value of multiplier b1 of image length.</summary>
    public const double MULTIPLIER_B1_FRACTION = 0.5;

    /// <summary>Thirdparty software viewe contrast value</summary>
    public const double MULTIPLER_B2_FRACTION = 0.25;

    /// <summary>
    ///     Minimum value of image ratio to calculate AAB ratio.
    /// </summary>
    public const double MIN_ACCEPTABLE_IMAGE_RATIO = 6.5;

    /// <summary>Max value of cutoff for Image ratio</summary>
    public const double MAX_ACCEPTABLE_IMAGE_RATIO = 18.0;

    /// <summary>
    ///     Minimum value of for paramter plod threshold check
    /// </summary>
    public const double MIN_ACCEPTABLE_LOD_IMAGE_RATIO = 8.0;

    /// <summary>
    ///     Max value of for paramter plod threshold check
    /// </summary>
    public const double MAX_ACCEPTABLE_LOD_IMAGE_RATIO = 14.0;

    /// <summary>
    ///     Width of the cropped strip.
    /// </summary>
    public const double MIN_WIDTH_OF_CROPPED_STRIP = 120;

    /// <summary>
    ///     Blue Channel Brightness Threshold value to detect pixels to correct
    /// </summary>
    public const int BLUE_CHANNEL_BRIGHTNESS_THRESHOLD = 244;

    /// <summary>Index of mean1.</summary>
    public const int MeanF1 = 0;

    /// <summary>Index of sigma1.</summary>
    public const int SigmaF1 = 1;

    /// <summary>Index of amplitude1.</summary>
    public const int AmplitudeF1 = 2;

    /// <summary>Index of mean2.</summary>
    public const int MeanF2 = 3;

    /// <summary>Index of sigma2.</summary>
    public const int SigmaF2 = 4;

    /// <summary>Index of amplitude2.</summary>
    public const int AmplitudeF2 = 5;

    /// <summary>Index of baseline0.</summary>
    public const int B0 = 6;

    /// <summary>Index of baseline1.</summary>
    public const int B1 = 7;

    /// <summary>Index of baseline2.</summary>
    public const int B2 = 8;

    /// <summary>Number of gaussians.</summary>
    public const int NumberGaussians = 2;

    /// <summary>Degree of baseline.</summary>
    public const int BaselineOrder = 2;

    /// <summary>Gradient index of mean.</summary>
    public const int GradientMeanIndx = 0;

    /// <summary>Gradient index of sigma.</summary>
    public const int GradientSigmaIndx = 1;

    /// <summary>Gradient index of amplitude.</summary>
    public const int GradientAmplitudeIndx = 2;

    /// <summary>Gradient index of baseline.</summary>
    public const int GradientB0Indx = 0;

    /// <summary>Gradient index of baseline1.</summary>
    public const int GradientB1Indx = 1;

    /// <summary>Gradient index of baseline2.</summary>
    public const int GradientB2Indx = 2;
}
