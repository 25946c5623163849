/*
 * Data holders for a two-peak curve fit run over image pixels. KeyValues packs the nine fit
 * parameters into one array and can be built from a plain array or a MathNet vector. ColorPixel,
 * the indexed X, Y and error records, and ComputationalValues carry per-point inputs and results,
 * while CalculatedAB carries derived totals and error details. ProcessDataCollection gathers them
 * for a run, with one IterationStepValues per solver step. Beyond copying arrays, none of these
 * types computes or validates anything, so keeping them consistent is left to the callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Data
{
    /// <summary>
    /// Holds the nine fit parameters of two peaks plus a three-term base in one array, so a solver
    /// can treat them as a vector. The named properties alias fixed slots.
    /// </summary>
    public class KeyValues
    {
        public KeyValues()
        {
            // All nine slots start at 0.0, so a parameter that was never set reads as zero.
            FitParams = new double[FitParamsCount];
        }

        /// <summary>
        /// Copies the array, so changes to the copy do not affect v.
        /// </summary>
        public KeyValues(KeyValues v)
        {
            FitParams = new double[FitParamsCount];
            // A null v throws here. A v whose FitParams holds fewer than nine entries makes
            // Array.Copy throw, because the full FitParamsCount length is always copied.
            Array.Copy(v.FitParams, FitParams, FitParams.Length);
        }

        /// <summary>
        /// Copies only the first nine entries; a shorter array throws and extra entries are
        /// ignored.
        /// </summary>
        public static implicit operator KeyValues(double[] v)
        {
            KeyValues r = new KeyValues();
            // For example, a 12-element array fills slots 0 to 8 from its indexes 0 to 8 and
            // ignores the rest. A null array reaching this operator makes Array.Copy throw.
            Array.Copy(v, 0, r.FitParams, 0, r.FitParams.Length);
            return r;
        }

        /// <summary>
        /// Has the same length rule as the array conversion.
        /// </summary>
        public static implicit operator KeyValues(Vector<double> v)
        {
            KeyValues r = new KeyValues();
            // Because the values are copied into the fresh FitParams array, later changes to the
            // vector do not reach the returned KeyValues.
            Array.Copy(v.ToArray(), 0, r.FitParams, 0, r.FitParams.Length);
            return r;
        }

        /// <summary>
        /// This count fixes the array length for every constructor and conversion above. The slot
        /// order set by the properties is mean, sigma, amplitude for the first peak (0 to 2), then
        /// the same for the second peak (3 to 5), then the base terms (6 to 8).
        /// </summary>
        public const int FitParamsCount = 9;
        /// <summary>
        /// The field is public and can be replaced. The named properties index slots 0 to 8
        /// directly, so an array shorter than nine makes them throw IndexOutOfRangeException.
        /// </summary>
        public double[] FitParams;

        /// <summary>
        /// Each property reads and writes the shared array, so setting MeanF1 changes FitParams[0]
        /// and the change is seen by anything holding the same array reference.
        /// </summary>
        public double MeanF1 { get { return FitParams[0]; } set { FitParams[0] = value; } }
        public double SigmaF1 { get { return FitParams[1]; } set { FitParams[1] = value; } }
        public double AmplitudeF1 { get { return FitParams[2]; } set { FitParams[2] = value; } }
        public double MeanF2 { get { return FitParams[3]; } set { FitParams[3] = value; } }
        public double SigmaF2 { get { return FitParams[4]; } set { FitParams[4] = value; } }
        public double AmplitudeF2 { get { return FitParams[5]; } set { FitParams[5] = value; } }
        public double B0 { get { return FitParams[6]; } set { FitParams[6] = value; } }
        public double B1 { get { return FitParams[7]; } set { FitParams[7] = value; } }
        public double B2 { get { return FitParams[8]; } set { FitParams[8] = value; } }
    }

    /// <summary>
    /// The channel, gray and hue fields are independent plain fields, and nothing here derives one
    /// from another, so whoever fills a pixel must keep them in step.
    /// </summary>
    public class ColorPixel
    {
        public int Index;
        public int X, Y;
        public int ARGB;
        public int A, R, G, B;
        public double Gray;
        public int TotalRGB;
        public double Hue, Saturation, Luminance;
    }

    /// <summary>
    /// Each of these three record types pairs an Index with one value, so the X, Y and error series
    /// can be kept in separate lists and matched by Index.
    /// </summary>
    public class CalculatedXDat
    {
        public int Index;
        public double XData;
    }

    public class CalculatedYDat
    {
        public int Index;
        public double YData;
    }

    public class CalculatedError
    {
        public int Index;
        public double YError;
    }

    /// <summary>
    /// One row of fit output for a single X, holding the parameter values used and the terms, total
    /// and residue computed from them.
    /// </summary>
    public class ComputationalValues
    {
        public int X { get; set; }
        public double CalculatedX { get; set; }
        public double CalculatedY { get; set; }
        public double CalculatedError { get; set; }
        public double MeanF1 { get; set; }
        public double SigmaF1 { get; set; }
        public double AmpF1 { get; set; }
        public double PwrF1 { get; set; }
        public double NormalF1 { get; set; }
        public double MeanF2 { get; set; }
        public double SigmaF2 { get; set; }
        public double AmpF2 { get; set; }
        public double PwrF2 { get; set; }
        public double NormalF2 { get; set; }
        public double B0 { get; set; }
        public double B1 { get; set; }
        public double B2 { get; set; }
        public double Basevalue { get; set; }
        public double Total { get; set; }
        public double Residue { get; set; }
        public double SquaredError { get; set; }
        public double ResidueUW { get; set; }

    }

    /// <summary>
    /// Until set, ErrorCode is 0, the three message strings are null and all totals are 0.0.
    /// </summary>
    public class CalculatedAB
    {
        public double TotalFunc1A { get; set; }
        public double TotalFunc2B { get; set; }
        public double ABRatio { get; set; }
        public double AAB { get; set; }
        public double CFUPerML { get; set; }
        public double CFUPer100ML { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string UserErrorMessage { get; set; }
    }

    /// <summary>
    /// The constructor creates every list and parameter set so that callers can add to them without
    /// null checks. The matrix fields stay null until they are assigned.
    /// </summary>
    public class ProcessDataCollection
    {
        public ProcessDataCollection()
        {
            PixelValues = new List<ColorPixel>();
            InitVal = new KeyValues();
            FinalVal = new KeyValues();
            FinalIterationAB = new CalculatedAB();
            FinalIterationValues = new List<ComputationalValues>();
            FirstIterationFinalVal = new KeyValues();
            FirstIterationAB = new CalculatedAB();
            FirstIterationValues = new List<ComputationalValues>();
            IntmParamsAndStepValues = new List<IterationStepValues>();
            SinglePeakFinalVal = new KeyValues();
            SinglePeakValues = new List<ComputationalValues>();
        }
        public List<ColorPixel> PixelValues;
        public KeyValues InitVal;
        public KeyValues FinalVal;
        public KeyValues FirstIterationFinalVal;
        public KeyValues SinglePeakFinalVal;
        public CalculatedAB FirstIterationAB;
        public CalculatedAB FinalIterationAB;
        public double[,] JMatrix;
        public double[,] JTMatrix;
        public double[,] Hessian;
        public double[] Residue;
        public double[] RMatrix;
        public double[,] LMMatrix;
        
        

        /// <summary>
        /// Entries are kept in the order they are added, one per solver step.
        /// </summary>
        public List<Data.IterationStepValues> IntmParamsAndStepValues;
        public List<Data.ComputationalValues> FinalIterationValues;
        public List<Data.ComputationalValues> FirstIterationValues;
        public List<Data.ComputationalValues> SinglePeakValues;
        /// <summary>
        /// Both counts start at 0, InitialLambda at 0.0 and Runtime at null until a run assigns
        /// them.
        /// </summary>
        public int FirstIterationCount;
        public int FinalIterationCount;
        public double InitialLambda;
        public string Runtime;
    }

    /// <summary>
    /// Records one solver step: the parameters before and after, the step taken, the chi-square
    /// values and the outcome of each stop test.
    /// </summary>
    public class IterationStepValues
    {
        public int IterationCount;
        public double[] ParamCurrent;
        public double[] ParamNew;
        public double[] LMStep;
        public CalculatedAB AB;

        public double PNorm;
        public bool StopCriteria1;
        public bool StopCriteria2;
        public bool StopCriteria3;
        public double Chi2Current;
        public double Chi2New;
        public bool StepAcceptanceCriteria;

        /// <summary>
        /// AB is created up front so that callers can set its fields directly, while the parameter
        /// and step arrays stay null until they are assigned.
        /// </summary>
        public IterationStepValues()
        {
            AB = new CalculatedAB();
        }
    }
}
