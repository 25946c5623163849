namespace Bratero.Numerics.Smoothing
{
	using System;

	/// <summary>
	/// Perform Weighted Cubic Regression on data assumed to be sequentially spaced. The
	/// dependant values are provided, and the independants are generated based on their
	/// relative index into the data. To adjust the actual x values, give a non-zero
	/// xOffset to normalize the points.
	/// </summary>
	internal static class EquallySpacedWeightedCubicRegression
	{
		/// <summary>
		/// Find a cubic fit for the set of points. Add the X offset to
		/// normalize the X values for the calculation. (this has the
		/// effect of reducing floating point errors in the summation
		/// components of the equations).
		/// </summary>
		/// <param name="xOffset">
		/// Offset to normalize the Xvalues by subtracting before calculation.
		/// </param>
		/// <param name="yData">
		/// The array and offset to the input y data.
		/// </param>
		/// <param name="weights">
		/// The array of weights for the y values.
		/// </param>
		/// <returns>
		/// The array of coefficients for the cubic polynomial.
		/// </returns>
		public static double[] Fit(int xOffset, SubArrayDouble yData, SubArrayDouble weights)
		{
			// The weights are expected to line up entry for entry with yData, as GetWeights
			// provides.
			if (yData.Count != weights.Count)
			{
				throw new ArgumentException("yData and weights are different lengths.");
			}

			var weightSum = 0.0;
			var sumWX = 0.0;
			var sumWY = 0.0;
			var sumWXX = 0.0;
			var sumWXXX = 0.0;
			var sumWXXXX = 0.0;
			var sumWXXXXX = 0.0;
			var sumWXXXXXX = 0.0;
			var sumWXY = 0.0;
			var sumWXXY = 0.0;
			var sumWXXXY = 0.0;

			// short names are OK, see sumWXXXXXXX.
			for (var i = 0; i < weights.Count; ++i)
			{
				var w = weights.UnsafeGet(i);
				// Zero weights, such as the tricube end points, add nothing and are skipped. x is
				// still derived from i, so the spacing is preserved.
				if (w > 0)
				{
					var x = (double)i + xOffset;

					// left off using Math.Pow() here because it's expensive and only supports double.
					var xx = x * x;

					var yi = yData.UnsafeGet(i);

					sumWX += w * x;
					sumWY += w * yi;
					sumWXX += w * xx;

					sumWXXX += w * xx * x;
					sumWXXXX += w * xx * xx;
					sumWXXXXX += w * xx * xx * x;
					sumWXXXXXX += w * xx * xx * xx;

					sumWXY += w * x * yi;
					sumWXXY += w * xx * yi;
					sumWXXXY += w * xx * x * yi;

					weightSum += w;
				}
			}

			var dim = 4;
			// These are the row-major 4x4 weighted normal equations. Entry (r, c) is the sum of w
			// * x^(r+c).
			var matX = new[] { weightSum, sumWX, sumWXX, sumWXXX, sumWX, sumWXX, sumWXXX, sumWXXXX, sumWXX, sumWXXX, sumWXXXX, sumWXXXXX, sumWXXX, sumWXXXX, sumWXXXXX, sumWXXXXXX };
			var m = new MatrixDouble(dim, dim, matX);

			// This is the right-hand side. Row r is the sum of w * x^r * y. The solved
			// coefficients are ordered c0..c3, matching CalculateCubicPoint.
			var yVec = new[] { sumWY, sumWXY, sumWXXY, sumWXXXY };
			return new LinearEqnSolver(m, yVec).Solve();
		}
	}
}
