using MathNet.Numerics;

namespace Bratero.CorePlatform.Library.Model.ImageProcessing.TotalAerobicBacteria;

/// <summary>
///     Use to estimate fit for gaussian fitting.
/// </summary>
public static class EstimateFit
{
    /// <summary>
    ///     Polynomial fit.
    /// </summary>
    public static double[] Polynomial(double[] x, double[] y, int order){
        // Least-squares fit that returns order + 1 coefficients, lowest power first. x and y must
        // be the same length and hold at least order + 1 points.
        return Fit.Polynomial(x, y, order);
    }

    /// <summary>
    ///     Solve polynomial using coefficients.
    /// </summary>
    public static double PolyVal(double x, double[] coeff)
    {
        // Expects coefficients lowest power first, matching Polynomial's output. For example, {1,
        // 2, 3} at x = 2 gives 1 + 2*2 + 3*4 = 17.
        return Evaluate.Polynomial(x, coeff);
    }
}
