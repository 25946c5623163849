/*
 * Evaluates the fit model at one x. The model is two bell-shaped peaks plus a polynomial baseline,
 * read from the fitParams slices 0–2, 3–5 and 6–8. EvalTotal sums the three parts and writes each
 * part and the total into the ComputationalValues it is given.
 */
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Data;
using System;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria
{
    public static class EvalFunction
    {
        /// <summary>
        /// The param order is mean, width, amplitude, and the result is
        /// amplitude·exp(−((x−mean)/(Constants.Sqrt2·width))²). At x = mean it returns exactly the
        /// amplitude, and it falls off symmetrically on either side.
        /// </summary>
        private static double NormalFunction(double x, double[] param)
        {
            double mean = param[0];
            double width = param[1];
            double amplitude = param[2];

            double exponentRatio = (x - mean) / (Constants.Sqrt2 * width);
            double exponentTerm = exponentRatio * exponentRatio;
            return amplitude * Math.Exp(-1 * exponentTerm);
        }

        public static double EvalF1(double x, double[] fitParams)
        {
            double[] peakF1params = new double[3];
            // Copies into a fresh array so the shared fitParams is never touched.
            Array.Copy(fitParams, 0, peakF1params, 0, 3);
            return NormalFunction(x, peakF1params);
        }

        public static double EvalF2(double x, double[] fitParams)
        {
            double[] peakF2params = new double[3];
            Array.Copy(fitParams, 3, peakF2params, 0, 3);
            return NormalFunction(x, peakF2params);
        }

        public static double EvalBase(double x, double[] fitParams)
        {
            double[] baseParams = new double[3];
            Array.Copy(fitParams, 6, baseParams, 0, 3);
            return (EstimateFit.PolyVal(x, baseParams));
        }

        /// <summary>
        /// intv is passed by ref so the per-part values are written to the caller's variable; the
        /// returned total is also stored in intv.Total.
        /// </summary>
        public static double EvalTotal(ref ComputationalValues intv, double[] fitParams)
        {
            double x = intv.CalculatedX;
            intv.NormalF1 = EvalF1(x, fitParams);
            intv.NormalF2 = EvalF2(x, fitParams);
            intv.Basevalue = EvalBase(x, fitParams);
            double tempTotal = intv.NormalF1 + intv.NormalF2 + intv.Basevalue;
            intv.Total = tempTotal;
            return tempTotal;
        }
    }
}
