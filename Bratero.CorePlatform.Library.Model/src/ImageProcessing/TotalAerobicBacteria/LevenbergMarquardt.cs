/*
 * Fits the nine-parameter two-peak-plus-baseline model to the strip profile by
 * Levenberg–Marquardt, minimising chi² of error-weighted residuals. The static fitList chooses
 * which parameter indexes vary, and these become the Jacobian columns. The static twoPeak flag
 * chooses which per-point collection the base class fills and turns on diagnostic capture. Because
 * both are static, the constructor and SinglePeak change state for every instance. Estimate
 * repeats a cycle: Jacobian and residual, damped J^T J, solve, trial step, then accept or reject
 * with a lambda adjustment, until ShouldTerminate stops it. Along the way it records data into
 * processData.
 */
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Data;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Dependencies;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria
{
    public sealed class LevenbergMarquardt : LevenbergMarquardtSolver, ISolver
    {
        /// <summary>
        /// Index 1 is left out because Estimate copies SigmaF2 into SigmaF1 after every step, as
        /// the parameter order recorded in CaptureParameterData shows. The one-peak list varies
        /// only indexes 3–8, so indexes 0–2 stay at their guesses.
        /// </summary>
        private static readonly int[] twoPeakFitList = { 0, 2, 3, 4, 5, 6, 7, 8 };
        private static readonly int[] onePeakFitList = { 3, 4, 5, 6, 7, 8 };
        public static int[] fitList;
        public static bool twoPeak;

        public LevenbergMarquardt(IModel model) : base(model)
        {
            // Cloning keeps the static templates unchanged if fitList is modified later; every
            // construction resets the mode to two peaks.
            LevenbergMarquardt.fitList = (int[])twoPeakFitList.Clone();
            twoPeak = true;
        }

        /// <summary>
        /// Must be called after construction, because the constructor resets the mode, and it
        /// affects every instance.
        /// </summary>
        public void SinglePeak()
        {
            LevenbergMarquardt.fitList = (int[])onePeakFitList.Clone();
            twoPeak = false;
        }

        public void Estimate(Vector<double> guessValues, ref List<Vector<double>> iterations, ref ProcessDataCollection processData)
        {
            int iterationCount = 0;
            int numOfParameters = guessValues.Count;
            int numOfFitList = fitList.Count();
            int dimension = TestStripData.ImageWidth;
            double lambda = Constants.LambdaInitial;
            processData.InitialLambda = lambda;

            // valueCurrent holds the last accepted parameters, and newGuess holds each trial.
            Vector<double> valueCurrent = new DenseVector(guessValues.ToArray());
            Vector<double> newGuess = new DenseVector(guessValues.ToArray());
            while (true)
            {
                // One row per pixel and one column per varied parameter.
                Matrix<double> jacobian = new DenseMatrix(dimension, numOfFitList);
                Vector<double> weightedResidual = new DenseVector(dimension);
                // Recomputed every pass from valueCurrent; this also refreshes the per-point
                // entries in processData.
                double chi2Current = GetResidualVector(valueCurrent, ref weightedResidual, ref processData);
                GetJacobian(valueCurrent, ref jacobian, ref processData);
                Matrix<double> jacobianTranspose = jacobian.Transpose();
                // Compute L-M equation but don't solve yet
                var hessian = jacobianTranspose.Multiply(jacobian);
                // The damping multiplies each diagonal entry by (1+lambda), so 50 with lambda 0.01
                // becomes 50.5. A large lambda gives short, gradient-like steps, and a small one
                // approaches Gauss–Newton.
                Matrix<double> lambdaDampedHessian = hessian.Clone();
                for (int i = 0; i < numOfFitList; i++)
                {
                    lambdaDampedHessian[i, i] += lambda * lambdaDampedHessian[i, i];
                    // Above takes care of diagonal, which only needs to be initialized once
                    // The code below provides full symmetry, which need to be done up until the last time lambda is updated.
                    for (int j = 0; j < i; j++)
                    {
                        double symTemp = (lambdaDampedHessian[i, j] + lambdaDampedHessian[j, i]) / 2;
                        lambdaDampedHessian[i, j] = symTemp;
                        lambdaDampedHessian[j, i] = symTemp;
                    }
                }

                // Values were not changed such that the symmetric matrix is ill conditioned
                for (int i = 0; i < numOfFitList; i++)
                {
                    // A row that is entirely zero means that parameter affects no residual;
                    // putting lambda on its diagonal keeps the system solvable and gives it a zero
                    // step.
                    bool flag = true;
                    for (int j = 0; j < numOfFitList && flag; j++)
                    {
                        flag = flag && (lambdaDampedHessian[i, j] == 0.0);
                    }
                    if (flag)
                    {
                        lambdaDampedHessian[i, i] = lambda;
                    }
                }
                // R is J^T·r. Because the residual is model minus data, R points uphill, so the
                // step below is subtracted.
                var R = jacobianTranspose.Multiply(weightedResidual);
                if ((0 == iterationCount && true == twoPeak))
                {
                    CaptureFirstIterationData(jacobian, jacobianTranspose, weightedResidual, hessian, R, lambdaDampedHessian, ref processData);
                }

                // L has one entry per fitList position, mapped back to a parameter index through
                // fitList[i].
                var L = lambdaDampedHessian.Evd().Solve(R);

                for (int i = 0; i < numOfFitList; i++)
                {
                    var index = fitList[i];
                    newGuess[index] = valueCurrent[index] - L[i];
                }
                // Tying the widths happens in one-peak mode too.
                newGuess[Constants.SigmaF1] = newGuess[Constants.SigmaF2];

                // This overwrites the per-point entries with the trial's values, which is why the
                // termination branch re-evaluates on rejection.
                double chi2New = GetResidualVector(newGuess, ref weightedResidual, ref processData);
                // Diagnostics are captured only in two-peak mode, and only for iteration counts up
                // to 100.
                if (iterationCount >= 0 && iterationCount <= 100 && LevenbergMarquardt.twoPeak) CaptureParameterData(valueCurrent, newGuess, L, chi2Current, chi2New, iterationCount, ref processData);
                if (iterations != null)
                {
                    iterations.Add(new DenseVector(newGuess.ToArray()));
                }
                else
                {
                    // When no iteration list is passed, the caller's vector is overwritten with
                    // every trial step; on termination a rejected one is replaced by the last
                    // accepted values.
                    newGuess.CopyTo(guessValues);
                }

                // Counted before the termination test, so stopping on the first step records
                // FinalIterationCount as 1.
                iterationCount++;

                //default condition should be prioritised, if not terminate because of chi2
                if (this.ShouldTerminate(chi2Current, chi2New, iterationCount, valueCurrent, newGuess))
                {
                    // When an iteration list is supplied, guessValues is left unchanged and the
                    // last list entry is the final trial, whether it was accepted or not.
                    if (iterations == null && !(chi2New < chi2Current))
                    {
                        valueCurrent.CopyTo(guessValues);
                        // The per-point residues the caller reads are those of the values returned.
                        GetResidualVector(valueCurrent, ref weightedResidual, ref processData);
                    }
                    processData.FinalIterationCount = iterationCount;
                    break;
                }
                // On acceptance, lambda shrinks by LambdaFactor but never below double.Epsilon, so
                // it stays positive. On rejection it grows up to LambdaMax and valueCurrent stays
                // as it was, so the next pass retries from the same point with more damping.
                if (chi2New < chi2Current)
                {
                    lambda /= Constants.LambdaFactor;
                    lambda = Math.Max(lambda, double.Epsilon);
                    newGuess.CopyTo(valueCurrent);
                    chi2Current = chi2New;
                }
                else
                {
                    lambda *= Constants.LambdaFactor;
                    lambda = Math.Min(lambda, Constants.LambdaMax);
                }
                
            }
        }

        /// <summary>
        /// Stops when any one test holds: the chi² change is at most minimumDeltaValue, the count
        /// has reached maximumIterations, or the Euclidean norm of the trial step is at most
        /// minimumDeltaParameters. The step is measured even for a trial that will be rejected.
        /// </summary>
        protected override bool ShouldTerminate(double chi2Current, double chi2New, int iterationCount, Vector<double> parametersCurrent, Vector<double> parametersNew)
        {
            bool chi2TerminationCriteria = Math.Abs(chi2New - chi2Current) <= Constants.minimumDeltaValue;
            bool iterationCountTerminationCriteria = iterationCount >= Constants.maximumIterations;
            Vector<double> parameterDifference = parametersNew.Subtract(parametersCurrent);
            bool parameterStepTerminationCriteria = parameterDifference.Norm(2) <= Constants.minimumDeltaParameters;
            return (parameterStepTerminationCriteria || iterationCountTerminationCriteria || chi2TerminationCriteria);
        }

        /// <summary>
        /// Runs before any step, so FinalIterationValues still holds the evaluation of the starting
        /// parameters made at the top of the loop; those values are copied into
        /// FirstIterationValues.
        /// </summary>
        private void CaptureFirstIterationData(Matrix<double> jacobian,
                                               Matrix<double> jacobianTranspose,
                                               Vector<double> weightedResidual,
                                               Matrix<double> hessian,
                                               Vector<double> R,
                                               Matrix<double> H,
                                               ref ProcessDataCollection processData)
        {
            processData.JMatrix = jacobian.ToArray();
            processData.JTMatrix = jacobianTranspose.ToArray();
            processData.Residue = weightedResidual.ToArray();
            processData.Hessian = hessian.ToArray();
            processData.RMatrix = R.ToArray();
            processData.LMMatrix = H.ToArray();
            foreach (var finalIterItem in processData.FinalIterationValues)
            {
                // Each item's X must be a valid index into FirstIterationValues.
                var firstIterItem = processData.FirstIterationValues[finalIterItem.X];
                firstIterItem.MeanF1 = finalIterItem.MeanF1;
                firstIterItem.SigmaF1 = finalIterItem.SigmaF1;
                firstIterItem.AmpF1 = finalIterItem.AmpF1;
                firstIterItem.PwrF1 = finalIterItem.PwrF1;
                firstIterItem.NormalF1 = finalIterItem.NormalF1;
                firstIterItem.MeanF2 = finalIterItem.MeanF2;
                firstIterItem.SigmaF2 = finalIterItem.SigmaF2;
                firstIterItem.AmpF2 = finalIterItem.AmpF2;
                firstIterItem.PwrF2 = finalIterItem.PwrF2;
                firstIterItem.NormalF2 = finalIterItem.NormalF2;

                firstIterItem.B0 = finalIterItem.B0;
                firstIterItem.B1 = finalIterItem.B1;
                firstIterItem.B2 = finalIterItem.B2;
                firstIterItem.Basevalue = finalIterItem.Basevalue;
                firstIterItem.Residue = finalIterItem.Residue;
                firstIterItem.SquaredError = finalIterItem.SquaredError;
                firstIterItem.ResidueUW = finalIterItem.ResidueUW;

            }
            // A and B sum each peak's evaluated height over all points; for example, A 300 and B
            // 100 give ABRatio 3 and AAB 0.75.
            double f1TempA = processData.FirstIterationValues.Sum(o => o.NormalF1);
            double f2TempB = processData.FirstIterationValues.Sum(o => o.NormalF2);
            processData.FirstIterationAB.TotalFunc1A = f1TempA;
            processData.FirstIterationAB.TotalFunc2B = f2TempB;
            processData.FirstIterationAB.ABRatio = f1TempA / f2TempB;
            processData.FirstIterationAB.AAB = f1TempA / (f1TempA + f2TempB);
            // Math.Exp takes a natural exponent; e.g. AAB 0.75 gives 19.64, and Exp of that is
            // about 3.4e8.
            var lnCFU = 18.55288 * processData.FirstIterationAB.AAB + 5.727;
            // Truncate drops the fractional part; A + B = 0 gives infinity, 0 or NaN here.
            processData.FirstIterationAB.CFUPerML = Math.Truncate(Math.Exp(lnCFU));
        }

        /// <summary>
        /// Appends one IterationStepValues per call, then fills its stop flags with the same three
        /// tests as ShouldTerminate. iterationCount here is the value before Estimate increments
        /// it, so StopCriteria2 lags ShouldTerminate's count by one.
        /// </summary>
        private void CaptureParameterData(Vector<double> parametersCurrent, Vector<double> parametersNew, Vector<double> step, double chi2Current, double chi2New, int iterationCount, ref ProcessDataCollection processData)
        {
            IterationStepValues IterStepValues = new IterationStepValues();

            IterStepValues.IterationCount = iterationCount;
            //Capturing Parameter details for every iteration
            IterStepValues.ParamCurrent = parametersCurrent.ToArray();
            IterStepValues.LMStep = step.ToArray();
            IterStepValues.ParamNew = parametersNew.ToArray();
            processData.IntmParamsAndStepValues.Add(IterStepValues);

            // Capturing Stopping criterias for each iteration
            Vector<double> parameterDifference = parametersNew.Subtract(parametersCurrent);
            IterStepValues.PNorm = parameterDifference.Norm(2);
            IterStepValues.StopCriteria1 = IterStepValues.PNorm <= Constants.minimumDeltaParameters;
            IterStepValues.StopCriteria2 = iterationCount >= Constants.maximumIterations;
            IterStepValues.StopCriteria3 = Math.Abs(chi2New - chi2Current) <= Constants.minimumDeltaValue;
            IterStepValues.Chi2Current = chi2Current;
            IterStepValues.Chi2New = chi2New;
            IterStepValues.StepAcceptanceCriteria = chi2New < chi2Current;

            //UpdatingFirstIterationData
            if (iterationCount == 0)
            {
                // On the first call, stores the first trial's nine parameters in index order 0 to
                // 8.
                processData.FirstIterationFinalVal.MeanF1 = parametersNew[0];
                processData.FirstIterationFinalVal.SigmaF1 = parametersNew[1];
                processData.FirstIterationFinalVal.AmplitudeF1 = parametersNew[2];
                processData.FirstIterationFinalVal.MeanF2 = parametersNew[3];
                processData.FirstIterationFinalVal.SigmaF2 = parametersNew[4];
                processData.FirstIterationFinalVal.AmplitudeF2 = parametersNew[5];
                processData.FirstIterationFinalVal.B0 = parametersNew[6];
                processData.FirstIterationFinalVal.B1 = parametersNew[7];
                processData.FirstIterationFinalVal.B2 = parametersNew[8];
            }
        }
    }
}
