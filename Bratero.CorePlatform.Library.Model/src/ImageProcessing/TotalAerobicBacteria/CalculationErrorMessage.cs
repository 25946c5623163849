/*
 * Holds the message templates reported when a fitted image profile fails a calculation check. Most
 * are composite format strings: the caller supplies the computed value as {0} and the limit as
 * {1}, and the operator written in the text shows the comparison that failed. For example,
 * formatting AAB_RATIO_TOO_HIGH with 0.95 and 0.9 gives "The calculated AAB ratio is too high (AAB
 * = 0.95 > 0.9)."
 */
namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria;

/// <summary>
/// Error message string after integrating the image
/// </summary>
public static class CalculationErrorMessage
{
 public static string AAB_RATIO_TOO_HIGH = "The calculated AAB ratio is too high (AAB = {0} > {1}).";
 public static string AAB_RATIO_TOO_LOW = "The calculated AAB ratio is too low (AAB = {0} <= {1}).";
 public static string AAB_RATIO_NON_NUMERIC = "The calculated AAB ratio is non-numeric.";
 public static string AMPLITUDE1_ABOVE_MERGE_PEAK = "The calculated amplitude1 is above merge peak (ampF1 = {0} > {1}).";
 public static string AMPLITUDE1_ABOVE_LOD_PEAK = "The calculated amplitude1 is above LOD peak (ampF1 = {0} >= {1}).";
 public static string AMPLITUDE2_TOO_LOW = "The calculated amplitude of control-line is too low (ampF2 = {0} < {1}).";
 public static string BASELINE_B0_TOO_HIGH = "The calculated baseline B0 is too high (B0 = {0} > {1}).";
 public static string BASELINE_SUM_TOO_HIGH = "The calculated baseline sum is too high (B0+B1+B2 = {0} > {1}).";
 /// <summary>
 /// Takes four arguments: {0} and {1} are the multipliers applied to B1 and B2, {2} is the
 /// resulting baseline value and {3} is the limit.
 /// </summary>
 public static string BASELINE_AT_MIDDLE = "The calculated baseline is at middle (B0+B1*{0}+B2*{1} = {2} > {3}).";
 public static string CHI2_TOO_HIGH = "The calculated Chi2/width is too high (Chi2/width = {0} > {1}).";
 public static string CHI2UW_TOO_HIGH = "The calculated Chi2UW/width is too high (Chi2UW/width = {0} > {1}).";

 public static string ERROR_RATIO_TOO_HIGH =
     "The calculated error ratio is beyond limit (error ratio = {0} > {1}).";

 public static string IMAGE_TOO_SMALL = "The image width is too low for the calculation (width = {0} <= {1}).";
 /// <summary>
 /// Here {0} is the mean, and {1} and {2} are the lower and upper bounds of the accepted range;
 /// MEANF2_OUT_OF_RANGE uses the same layout.
 /// </summary>
 public static string MEANF1_OUT_OF_RANGE = "MeanF1 is out of range (meanF1 = {0}, range = {1} - {2}).";
 public static string MEANF2_OUT_OF_RANGE = "MeanF2 is out of range (meanF2 = {0}, range = {1} - {2}).";
 public static string NORMAL_VALUE_UNINITIALIZED = "Normal Value object not initialized.";

 public static string PEAK1_TOO_CLOSE_TO_EDGE =
     "The first peak is too close to the edge (meanF1 = {0}, edge fraction = {1}).";

 public static string PEAK2_TOO_CLOSE_TO_EDGE =
     "The second peak is too close to the edge ((1 - meanF2) = {0}, edge fraction = {1}).";

 public static string SIGMAF1_TOO_HIGH = "SigmaF1 is too high (sigmaF1 = {0} > {1}).";
 public static string SIGMAF1_TOO_LOW = "SigmaF1 is too low (sigmaF1 = {0} < {1}).";
 public static string SIGMAF2_TOO_LOW = "SigmaF2 is too low (sigmaF2 = {0} < {1}).";
 public static string PARAMETERS_NAN = "Either calculated AAB ratio or one of the parameters is not a number";

 /// <summary>
 /// Takes four arguments: the ratio and upper limit as {0} and {1}, then the ratio and lower limit
 /// as {2} and {3}. The same expression appears in both halves, so its value fills {0} and {2}.
 /// </summary>
 public static string IMAGE_RATIO_OUT_OF_RANGE =
     "The calculated mean image ratio is out of range. (MeanF2-MeanF1)/SigmaF1 = {0} > {1} OR (MeanF2-MeanF1)/SigmaF1 ={2} < {3}.";
}
