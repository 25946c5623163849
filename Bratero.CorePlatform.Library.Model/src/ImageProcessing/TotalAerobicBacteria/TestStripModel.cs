using System;
using System.Linq;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Data;
using Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria.Dependencies;
using MathNet.Numerics.LinearAlgebra;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria
{
    /// <summary>
    /// This class Defines all the Gaussian functions. The Faint Normal and Test Line Normal gaussian function
    /// are respectively defined. The GetGradient( has the jacobian (derivative of all the parameters).
    /// </summary>
    public class TestStripModel : IModel
    {
        public TestStripModel()
        {
        }

        /// <summary>
        /// Computes the gradient values of type Vector derivative of amplitude, size and x.
        /// </summary>
        /// <param name="x">Double x .</param>
        /// <param name="param">Vector param of type FitData.</param>
        /// <returns> Vector  Gradient.</returns>
        public Vector<double> GetGradient(double x, Vector<double> param)
        {
            // The gradient is laid out as [mean1, sigma1, amp1, mean2, sigma2, amp2, b0, b1, b2],
            // matching the parameter indices.
            int position = 0;
            double[] Funct1 = new double[param.Count];
            double[] dNormal1Params = NormalDerivatives(x, param[2], param[0], param[1]);
            Array.Copy(dNormal1Params, 0, Funct1, position, dNormal1Params.Length);
            position = position + dNormal1Params.Length;
            double[] dNormal2Params = NormalDerivatives(x, param[5], param[3], param[4]);
            Array.Copy(dNormal2Params, 0, Funct1, position, dNormal2Params.Length);
            position = position + dNormal2Params.Length;
            double[] dBaselineParams = BaselineDerivatives(x);
            Array.Copy(dBaselineParams, 0, Funct1, position, dBaselineParams.Length);

            // Only the parameters listed in LevenbergMarquardt.fitList are returned, in that
            // order. The length follows the active fit list, not param.Count.
            int count = LevenbergMarquardt.fitList.Count();
            Vector<double> G = new MathNet.Numerics.LinearAlgebra.Double.DenseVector(count);
            for (int i = 0; i < count; ++i)
            {
                int idx = LevenbergMarquardt.fitList[i];
                G[i] = Funct1[idx];
                // Index 4 also receives the sigma1 derivative, so both peaks share one width.
                // Changes to sigma4 therefore move both Gaussians.
                if (idx == 4) { G[i] += Funct1[1]; }
                // *** Sigma_1 for + and - is same***
            }
            return G;
        }

        /// <summary>
        /// Computes the derivatives of a normal distribution with respect to mean, sigma and amplitude.
        /// </summary>
        /// <param name="x">Double x .</param>
        /// <param name="amplitude">Double amplitude .</param>
        /// <param name="mean">Double mean .</param>
        /// <param name="sigma">Double sigma .</param>
        /// <returns> double array of derivatives.</returns>
        private double[] NormalDerivatives(double x, double amplitude, double mean, double sigma)
        {
            double[] deriv = new double[3];
            // A sigma of 0 gives an infinite or NaN xnorm, and that NaN flows into every
            // derivative.
            double xnorm = (x - mean) / sigma;
            // deriv[2] is d/dA of A·exp(-z²/2). deriv[0] is the derivative with respect to the
            // mean, A·e·z/σ. deriv[1] is the derivative with respect to sigma, A·e·z²/σ.
            deriv[2] = Math.Exp(-xnorm * xnorm / 2);
            deriv[0] = amplitude * deriv[2] * xnorm / sigma;
            deriv[1] = deriv[0] * xnorm;

            return deriv;
        }

        private double[] BaselineDerivatives(double x)
        {
            // The baseline is b0 + b1·x + b2·x², so its partial derivatives are 1, x and x².
            return new double[] { 1, x, x * x };
        }
    }
}
