/*
 * Base for the Levenberg–Marquardt loop, holding the model and computing per pixel the two
 * quantities each pass needs. The Jacobian comes from the model's gradient, and the chi² and
 * weighted residuals come from EvalFunction. Subclasses decide when to stop. Both helpers read the
 * static TestStripData and LevenbergMarquardt.fitList and twoPeak.
 */
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Data;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Dependencies;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using System;
using System.Linq;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria
{
    /// <summary>
    /// This is an abstract base for a Levenberg-Marquardt Algorithm.
    /// </summary>
    public abstract class LevenbergMarquardtSolver
    {
        /// <summary>
        /// Set once in the constructor and used only for gradients.
        /// </summary>
        private IModel LMAModel;

        protected LevenbergMarquardtSolver(IModel model)
        {
            this.LMAModel = model;
        }

        protected abstract bool ShouldTerminate(double valueCurrent, double valueNew, int iterationCount, Vector<double> parametersCurrent, Vector<double> parametersNew);

        /// <summary>
        /// Calculates the model's jacobian at the specified parameters.
        /// </summary>
        /// <remarks>
        /// Matrix containing the Jacobian.
        /// The calculated matrix is overwritten with the result.
        /// </remarks>
        protected void GetJacobian(Vector<double> parameters, ref Matrix<double> jacobian, ref ProcessDataCollection processData)
        {
            // The model's gradient must have fitList's length to fill one Jacobian row. Dividing
            // by the pixel's ComputedYError matches the Jacobian to the error-weighted residual.
            int numOfparams = LevenbergMarquardt.fitList.Count();
            int nPoints = TestStripData.ImageWidth;
            Vector<double> gradientRow = new DenseVector(numOfparams);
            for (int i = 0; i < nPoints; i++)
            {
                double calculatedError = TestStripData.ComputedYError[i].YError;
                gradientRow = this.LMAModel.GetGradient(TestStripData.ComputedXData[i].XData, parameters);
                gradientRow /= calculatedError;
                jacobian.SetRow(i, gradientRow);
            }
        }

        /// <summary>
        /// Calculates the model's value(chi2) at the specified parameters -- i.e. the total error (I-F)
        /// </summary>
        protected double GetResidualVector(Vector<double> parameters, ref Vector<double> residual, ref ProcessDataCollection processData)
        {
            // Per point, the residual is (model − data)/error, added to chi² as its square; model
            // 12, data 10, error 2 gives residual 1 and adds 1. The point's ResidueUW, Residue and
            // SquaredError are written into FinalIterationValues or SinglePeakValues, depending on
            // twoPeak.
            int nPoints = TestStripData.ImageWidth;
            var tempKeyValues = new Data.KeyValues((Data.KeyValues)parameters);
            //calculating the value 'chi2'
            double tempChi2 = 0;
            for (int i = 0; i < nPoints; i++)
            {
                var intv = LevenbergMarquardt.twoPeak ? processData.FinalIterationValues[i] : processData.SinglePeakValues[i];
                double tempY = EvalFunction.EvalTotal(ref intv, tempKeyValues.FitParams);
                double cntY = intv.CalculatedY;
                double cntError = intv.CalculatedError;
                double orgResidual = tempY - cntY;
                intv.ResidueUW = orgResidual;
                double tempResidual = orgResidual / cntError;
                double tempSquaredError = tempResidual * tempResidual;
                tempChi2 += tempSquaredError;
                // residual must hold at least ImageWidth entries.
                residual[i] = tempResidual;
                intv.SquaredError = tempSquaredError;
                intv.Residue = tempResidual;
            }
            return tempChi2;
        }
    }
}
