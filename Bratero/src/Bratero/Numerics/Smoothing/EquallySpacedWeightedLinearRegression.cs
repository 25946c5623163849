namespace Bratero.Numerics.Smoothing
{
	using System;

	/// <summary>
	/// Perform Weighted Linear Regression on data assumed to be sequentially spaced. The
	/// dependant values are provided, and the independants are generated based on their
	/// relative index into the data. To adjust the actual x values, give a non-zero
	/// xOffset to normalize the points.
	/// </summary>
	internal static class EquallySpacedWeightedLinearRegression
	{
		/// <summary>
		/// Find linear coefficients b1 from y=b0+b1x.
		/// In the original implementation of this algorithm, all of these values were
		/// calculated on the fly in the inner loop. I was able to cache them all thanks to
		/// the even spacing of the data in x, and the repeatable lengths of the neighborhoods.
		/// *** U and V are based on using the X matrix so the computations are identical to a matrix approach.
		/// </summary>
		/// <param name="xOffset">
		/// Normalize the X values by subtracting the offset before calculation.
		/// </param>
		/// <param name="yData">
		/// The input y data.
		/// </param>
		/// <param name="weights">
		/// The weights of the inputs.
		/// </param>
		/// <returns>
		/// The array of coefficients from y=b0+b1x.
		/// </returns>
		public static double[] Fit(int xOffset, SubArrayDouble yData, SubArrayDouble weights)
		{
			var n = yData.Count;

			if (n != weights.Count)
			{
				throw new ArgumentException("yData and weights are different lengths.");
			}

			// U = x - xBar
			// V = y - yBar
			var sumOfWeights = 0.0;
			var xBar = 0.0;
			var yBar = 0.0;
			var x = (double)xOffset;

			for (var i = 0; i < n; ++i)
			{
				// Find means as E(x), and E(y)
				var w = weights.UnsafeGet(i);
				if (w > 0)
				{
					sumOfWeights += w;
					// This is a running weighted mean. Each new point moves the mean by w /
					// (weights so far). For example, equal weights at x = 0 and 2 give 0 and then
					// 1.
					var discount = w / sumOfWeights;
					xBar += (x - xBar) * discount;
					yBar += (yData.UnsafeGet(i) - yBar) * discount;
				}

				// x advances for every entry, including skipped zero-weight entries, so it stays
				// equal to xOffset + i.
				x += 1.0;
			}

			sumOfWeights = 0.0;
			var sse = 0.0;
			var sst = 0.0;
			// x is now centred on xBar, so the sums below are the weighted U'U and U'V.
			x = xOffset - xBar;
			for (var i = 0; i < n; ++i)
			{
				var w = weights.UnsafeGet(i);
				if (w > 0)
				{
					var diff = yData.UnsafeGet(i) - yBar;
					sumOfWeights += w;
					var discount = w / sumOfWeights;
					// sst and sse are weighted averages rather than sums. The shared divisor
					// cancels in the ratio.
					sst += (x * x - sst) * discount;
					sse += (x * diff - sse) * discount;
				}

				x += 1.0;
			}

			// Unrolled linear algebra to the following:
			// Xt X b = Xt y ;; Xt is transpose of X
			// b = (Xt X)^-1 Xt y
			// b1 = U'V / U'U ;; X is a vector and one of the columns is all 1.0, so we can reduce to this.
			// b0 = yBar - xBar * b1
			var xyRatio = sse / sst;
			var b0 = yBar - (xBar * xyRatio);

			return new[] { b0, xyRatio };
		}
	}
}
