using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Data;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Dependencies;
using MathNet.Numerics.LinearAlgebra;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria
{
    /// <summary>
    /// Analysis of the test strip data points.
    /// F1 is the Faint line into which AAB (Active Aerobic Bacteria) shows up.
    /// F2 is the traffic lane peak which is always present despite the presence of AAB.
    /// F2 and AAB are independent of each otherly.
    /// Due to the thickness of the traffic lane as well, AAB line merges with the
    /// traffic lane in cases of low AAB.
    /// Theory behind traffic lane and AAB being independent is that the faint line
    /// is nutrient primed and in presence of AAB shows up much earlier than when
    /// nutrient primed plates show up colonies.
    /// </summary>
    public class TestStripAnalysis
    {
        /// <summary>
        /// Built from the model passed to the constructor. Each Analyze call runs the two-peak fit
        /// and then the single-peak fit on this same solver.
        /// </summary>
        private ISolver LMASolver;
        private KeyValues SolverParameters { get; set; }

        /// <summary>
        /// Defines all the parameters required to compute.
        /// </summary>
        /// <param name="testStripModel"></param>
        public TestStripAnalysis(IModel testStripModel)
        {
            LMASolver = new LevenbergMarquardt(testStripModel);
        }

        /// <summary>
        /// Do the math and calculate the ratio of the two peaks. --> AAB Aerobic Active Bacteria F1/(F1 + F2);
        /// </summary>
        /// <param name="processData"></param>
        /// <returns>double type AAB value.</returns>
        public double Analyze(ref ProcessDataCollection processData)
        {
            double aab = 0;
            try
            {
                // The returned vector is the two-peak fit, not the single-peak one. GetAAB reads
                // its amplitudes through SolverParameters.
                Vector<double> fitparams = GetFit(ref processData);
                SolverParameters = new KeyValues((KeyValues)fitparams);
                aab = GetAAB(processData);
            }
            catch (Exception exMath)
            {
                // Callers tell image faults from system faults by the "Image" prefix.
                // TotalAerobicBacteria.Calculate looks for "Image" in the message, so the prefix
                // text must stay as it is.
                throw new Exception(exMath.Source == "MathNet.Numerics" ? String.Concat("Image Error : ", exMath.Message) : String.Concat("System Error : ", exMath.Message), exMath);
            }

            return aab;
        }

        /// <summary>
        /// getting the fit coefficients and inital values of the fit means.
        /// Fit is done for two normal distributions and one base line.
        /// </summary>
        /// <param name="processData"></param>
        /// <returns>Vector of type Fit </returns>
        private Vector<double> GetFit(ref ProcessDataCollection processData)
        {
            // Both fits start from the same initial guess. InitVal keeps a copy so the second fit
            // can start again from the unfitted values.
            EstimateGuess estimateGuess = new EstimateGuess();
            estimateGuess.SetInitialGuess();
            processData.InitVal = new KeyValues(estimateGuess.keyValues); //initial values
            Vector<double> fitVector = new MathNet.Numerics.LinearAlgebra.Double.DenseVector(estimateGuess.keyValues.FitParams);
            List<Vector<double>> indexedResidue = null;

            LMASolver.Estimate(fitVector, ref indexedResidue, ref processData);
            processData.FinalVal = (KeyValues)fitVector;

            // The single-peak start is built from InitVal, not from the two-peak result. This
            // keeps the second fit independent of the first.
            Vector<double> fitVector2 = new MathNet.Numerics.LinearAlgebra.Double.DenseVector(new KeyValues(processData.InitVal).FitParams);

            // If peak 1 is higher than peak 2, move it into peak 2 for the single peak fit
            if (fitVector2[2] > fitVector2[5])
            {
                // Index 2 is the amplitude and index 0 the mean of peak 1. Indices 5 and 3 are the
                // same for peak 2. The larger starting peak is kept as peak 2.
                fitVector2[5] = fitVector2[2];
                fitVector2[3] = fitVector2[0];
            }

            // Peak 1 is zeroed in amplitude and mean so the second fit models one Gaussian plus
            // the baseline.
            fitVector2[2] = 0;
            fitVector2[0] = 0;
            // Must be called before the second Estimate, which is what switches the solver to the
            // single-peak parameter set.
            LMASolver.SinglePeak();
            LMASolver.Estimate(fitVector2, ref indexedResidue, ref processData);
            processData.SinglePeakFinalVal = (KeyValues)fitVector2;

            return fitVector;
        }

        /// <summary>
        /// AAB = F1/(F1+F2)
        /// </summary>
        ///<param name="processData"></param>
        /// <returns>double.</returns>
        private double GetAAB(ProcessDataCollection processData)
        {
            double amp1 = SolverParameters.AmplitudeF1;
            double amp2 = SolverParameters.AmplitudeF2;

            // Negative fitted amplitudes are clamped to zero, so the ratio can never go negative.
            amp1 = Math.Max(amp1, 0);
            amp2 = Math.Max(amp2, 0);

            // When amp2 is 0 the ratio is Infinity, or NaN if amp1 is also 0, and aab =
            // amp1/(amp1+amp2) is 1, or NaN. For example, amp1 = 1 and amp2 = 3 give ratio 0.333
            // and aab 0.25.
            double ratio = amp1 / amp2;
            double aab = amp1 / (amp1 + amp2);

            processData.FinalIterationAB.TotalFunc1A = amp1;
            processData.FinalIterationAB.TotalFunc2B = amp2;
            processData.FinalIterationAB.ABRatio = ratio;
            processData.FinalIterationAB.AAB = aab;

            return aab;
        }
    }
}
