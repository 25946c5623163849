namespace Bratero.Numerics.Smoothing
{
	using System;

	/// <summary>
	/// Perform Weighted Quadratic Regression on data assumed to be sequentially spaced. The
	/// dependant values are provided, and the independants are generated based on their
	/// relative index into the data. To adjust the actual x values, give a non-zero
	/// xOffset to normalize the points.
	/// </summary>
	internal static class EquallySpacedWeightedQuadraticRegression
	{
		/// <summary>
		/// Find a quadratic fit for the set of points.
		/// </summary>
		/// <param name="xOffset">Normalize X values by subtracting the offset before calculations.</param>
		/// <param name="yData">The input array of y data.</param>
		/// <param name="weights">The array of weights for the y data.</param>
		/// <returns>The coefficients of y=b0+b1x+b2x^2.</returns>
		public static double[] Fit(int xOffset, SubArrayDouble yData, SubArrayDouble weights)
		{
			if (yData.Count != weights.Count)
			{
				throw new ArgumentException("yData and weights are different lengths.");
			}

			double weightSum = 0;
			double sumWX = 0;
			double sumWY = 0;
			double sumWXX = 0;
			double sumWXXX = 0;
			double sumWXY = 0;
			double sumWXXY = 0;
			double sumWXXXX = 0;

			// short names legitimate here cuz it takes the "form" of the equations
			for (var i = 0; i < weights.Count; ++i)
			{
				var w = weights.UnsafeGet(i);
				// Non-positive weights are skipped. x = xOffset + i keeps the absolute index, as
				// in the loess caller.
				if (w > 0)
				{
					var x = i + (double)xOffset;

					// avoid sloww Math.Pow()
					var xx = x * x;
					var y = yData.UnsafeGet(i);

					weightSum += w;
					sumWX += w * x;
					sumWXX += w * xx;
					sumWXXX += w * xx * x;
					sumWXXXX += w * xx * xx;
					sumWY += w * y;
					sumWXY += w * x * y;
					sumWXXY += w * xx * y;
				}
			}

			var dim = 3;
			// These are the row-major 3x3 normal equations. Entry (r, c) is the sum of w *
			// x^(r+c).
			var matX = new[] { weightSum, sumWX, sumWXX, sumWX, sumWXX, sumWXXX, sumWXX, sumWXXX, sumWXXXX };
			var m = new MatrixDouble(dim, dim, matX);

			// The solution is ordered b0, b1, b2, matching CalculateQuadraticPoint.
			var yVec = new[] { sumWY, sumWXY, sumWXXY };
			return new LinearEqnSolver(m, yVec).Solve();
		}
	}
}
