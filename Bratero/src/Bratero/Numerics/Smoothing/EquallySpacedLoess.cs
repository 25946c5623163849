namespace Bratero.Numerics.Smoothing
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;

	/// <summary>
	/// LOESS smoother for data that is equally spaced along the X axis.
	/// </summary>
	public class EquallySpacedLoess
	{
		/// <summary>
		/// Neighborhood weights are different for each subset depending on the one
		/// tricube weight function. First, the distance is scaled to lie between
		/// 0 and 1 by
		/// <code>
		///   d1 = d[i] / max(d[i])                     [1]
		/// </code>
		/// where <code>d[i]</code> are the distances of the data along x from the
		/// point that is being smoothed.
		/// Then the tricube weight function is
		/// <code>
		///   w[i] = (1 - d1 ^ 3) ^ 3                   [2]
		/// </code>
		/// <para>
		/// This implementation has a slight difference in that the data is
		/// equally spaced along the x axis, so we can pre-calculate the weights
		/// once for each neighborhood length. This cache is normally only
		/// relavant if you have a very large number of neighborhoods to smooth.
		/// It is kept static and shared between all <see cref="EquallySpacedLoess"/>. There
		/// is a <see cref="PreCacheWeights(int)"/> function to prepopulate the cache
		/// if you wish to maximize parallelism on multi-core CPUs.
		/// </para>
		/// </summary>
		private static Dictionary<int, double[]> mWeightCache = new Dictionary<int, double[]>();

		private readonly int mMaxIterations;
		private readonly int mNeighborCount;
		private readonly int mMaxOffset;
		private readonly double[] mDataY;
		private readonly double[] mWeights;
		private readonly Func<int, SubArrayDouble, SubArrayDouble, double[]> mPolyFit;
		private readonly Func<double[], double, double> mPolyPoint;

		/// <summary>
		/// Initializes a new instance of the <see cref="EquallySpacedLoess"/> class.
		/// Create a new <see cref="EquallySpacedLoess"/> smoothing over evenly spaced data.
		/// </summary>
		/// <param name="dataY">
		/// The y data.
		/// </param>
		/// <param name="fit">The parameters of the loess fit.</param>
		public EquallySpacedLoess(double[] dataY, FitParameters fit)
			: this(dataY, fit.RobustIterations, fit.WindowSize, fit.PolyDegree)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EquallySpacedLoess"/> class.
		/// Create a new <see cref="EquallySpacedLoess"/> smoothing over evenly spaced data.
		/// </summary>
		/// <param name="dataY">
		/// The data is evenly spaced along the X axis, and this is simply the Y data.
		/// </param>
		/// <param name="maxIterations">
		/// The number of robust iterations, 4 to 5 is probably enough for most cases
		/// if not set to zero.
		/// </param>
		/// <param name="neighborCount">
		/// The number of neighboring data points to consider for each smoothing calculation.
		/// should always be an odd number, if you specify an even number it will be
		/// incremented by 1 to the next higher odd number.
		/// </param>
		/// <param name="fitPolyDegree">
		/// The degree of polynomial fit to use: 1 for Linear regression, 2 for Quadratic, 3 for Cubic.
		/// </param>
		public EquallySpacedLoess(double[] dataY, int maxIterations, int neighborCount, int fitPolyDegree)
		{
			// The accepted range is 0 to 10 inclusive. Zero means only the initial non-robust pass
			// runs.
			if (maxIterations < 0 || maxIterations > 10)
			{
				throw new ArgumentOutOfRangeException(
					string.Format(
						"The number of iterations {0} does not lie between 1 and 10 (inclusive).",
						maxIterations));
			}

			// Each degree pairs a fitter with the matching evaluator. The fitter must return as
			// many coefficients as the evaluator reads: 2, 3 or 4.
			switch (fitPolyDegree)
			{
				case 1:
					mPolyFit = EquallySpacedWeightedLinearRegression.Fit;
					mPolyPoint = CalculateLinearPoint;
					break;
				case 2:
					mPolyFit = EquallySpacedWeightedQuadraticRegression.Fit;
					mPolyPoint = CalculateQuadraticPoint;
					break;
				case 3:
					mPolyFit = EquallySpacedWeightedCubicRegression.Fit;
					mPolyPoint = CalculateCubicPoint;
					break;
				default:
					throw new ArgumentException("Can only use Linear (1), Quadratic (2) or Cubic (3) regression", "fitPolyDegree");
			}

			mDataY = dataY;
			mMaxIterations = maxIterations;
			mNeighborCount = neighborCount;
			// An odd count keeps the window symmetric about its centre. For example, 6 becomes 7,
			// giving mMaxOffset 3 on each side.
			if (mNeighborCount % 2 == 0)
			{
				mNeighborCount++;
			}

			mMaxOffset = mNeighborCount / 2;
			// The weight array is shared through the static cache. It must never be written to,
			// because other instances read the same array.
			mWeights = TryGetCachedWeights();
		}

		/// <summary>
		/// <para>
		/// Pre compute the arrays of weights for weighting the neigbhorhoods. (This algorithm
		/// has the benefit of all neighborhoods being evenly distributed in the
		/// x axis so we only need one array of weights for all neighborhoods the
		/// same size, which is almost all neighborhoods).
		/// </para>
		/// This call is entirely optional. The code will lock a static
		/// <code>Dictionary&lt;int,double[]&gt;</code> and build the correct
		/// arrays as needed. This method is here to allow Parallizing the
		/// calculation of the arrays without the potential lock contention
		/// at the expense of having to know or guess how many cachable arrays
		/// you will need to calculate before starting the smoothing calculations.
		/// </summary>
		/// <param name="neighborCount">
		/// The value is assumed to be odd, if an even value is used, then
		/// <code>++neighborCount</code> will be used instead.
		/// </param>
		public static void PreCacheWeights(int neighborCount)
		{
			// This applies the same odd rounding as the constructor, so the cache key matches what
			// TryGetCachedWeights looks up.
			if (neighborCount % 2 == 0)
			{
				neighborCount++;
			}

			// The weights are computed outside the lock so that several threads can prepare
			// different sizes at once. A duplicate key simply overwrites an identical array.
			var weights = CalculateWeights(neighborCount);
			lock (mWeightCache)
			{
				mWeightCache[neighborCount] = weights;
			}
		}

		/// <summary>
		/// get the cached weights for the specific neighbor count. If not in
		/// the cache, then generate them and store them in the cache first.
		/// </summary>
		/// <returns>
		/// The (possibly newly generated) array of weights for the given
		/// neighbor count.
		/// </returns>
		private double[] TryGetCachedWeights()
		{
			double[] weights;
			// The lookup is made under the lock so that two threads missing at the same time
			// store only one array.
			lock (mWeightCache)
			{
				if (!mWeightCache.TryGetValue(mNeighborCount, out weights))
				{
					mWeightCache[mNeighborCount] = weights = CalculateWeights(mNeighborCount);
				}
			}

			return weights;
		}

		/// <summary>
		/// <para>
		/// By pre-computing the weights for this algorithm we can avoid the expensiveAbs(),
		/// divides, multiples for each of the thousands to millions neighborhoods.
		/// </para>
		/// <para>
		/// This precalculation needs to match dataIndex positions in the inner loop
		/// of the main algorithm. That means matching both the maxOffset when left or
		/// right edges are beyond the dataIndex.
		/// </para>
		/// </summary>
		/// <param name="neighborCount">
		/// The number of prior/following data points to consider in the weighted
		/// average for loess fitting.
		/// </param>
		/// <returns>
		/// The array of the tricube weights.
		/// </returns>
		private static double[] CalculateWeights(int neighborCount)
		{
			// This maps j to a distance from the centre, scaled to [-1, 1]. For example, with
			// neighborCount 5 and offset 2, d is 1, .5, 0, .5, 1. The weights are then 0,
			// 0.669921875, 1, 0.669921875, 0. The outermost entries are always 0, so the fits skip
			// them.
			var offset = neighborCount / 2;
			var weights = new double[neighborCount];
			for (var j = 0; j < weights.Length; j++)
			{
				// this aligns the weight with the index and inner loop.
				double temp = j - offset;

				// now scale to [0-1]
				temp /= offset;
				if (temp < 0) // abs val inline faster than Math.Abs()
				{
					temp = -temp;
				}

				// cube
				temp = temp * temp * temp;

				// 1.0 - temp
				temp = 1.0 - temp;

				// cube
				weights[j] = temp * temp * temp; // weight for indexing by inner loop
			}

			return weights;
		}

		/// <summary>
		/// Smooth the y data using the configured loess fit and robust iterations.
		/// </summary>
		/// <returns>
		/// The smoothed data.
		/// </returns>
		public double[] SmoothData()
		{
			// Lengths 0 to 3 are too short for the window fit. Longer data always goes through the
			// loess passes.
			if (mDataY.Length <= 3)
			{
				// Small datasets simple splining, for consistency
				return SmoothSmall();
			}

			var yFit = new double[mDataY.Length];

			// initial smoothing pass - non-robust
			Parallel.For(
				0,
				yFit.Length,
				i =>
					{
						int left, right;
						// Each index is computed independently from mDataY and writes only
						// yFit[i], so the parallel loop shares no writable state.
						GetWindow(i, out left, out right);

						var cutDim = right - left + 1;
						var weights = GetWeights(i, left, right, cutDim);

						var cut = new SubArrayDouble(mDataY, left, cutDim);

						// left is passed as the x offset, so the fit works in absolute index
						// units. That is why the polynomial is evaluated at i, not at the position
						// within the cut.
						var lineCoefficients = mPolyFit(left, cut, weights);
						yFit[i] = mPolyPoint(lineCoefficients, i);
					});

			// do the robust iterations
			for (var count = 0; count < mMaxIterations; ++count)
			{
				// Residuals are taken against the fit from the previous pass before that pass is
				// refit.
				var residuals = new double[yFit.Length];

				Parallel.For(
					0,
					yFit.Length,
					i =>
						{
							var t = mDataY[i] - yFit[i];
							if (t < 0)
							{
								t = -t; // inline fast Abs()
							}

							residuals[i] = t;
						});

				// This runs sequentially.
				DoRobustFit(residuals, yFit);
			}

			return yFit;
		}

		/// <summary>
		/// Smooth data sets of three or fewer points.
		/// </summary>
		/// <returns>
		/// The smoothed data.
		/// </returns>
		private double[] SmoothSmall()
		{
			double[] rv;

			// at least 4 points to smooth are needed.  Return the original data for lengths of 0 and 1
			// no derivative for lengths of 2 and 3 (just the average).
			var len = mDataY.Length;
			// Example for 3 points: the data 3, 6, 9 gives mid 4 and the result 5, 6, 7.
			switch (len)
			{
				case 3:
					rv = new double[3];
					var mid = mDataY[1] * 2 / 3.0;

					rv[0] = (mDataY[0] + mid + mDataY[2] / 3.0) / 2.0;
					rv[1] = ((mDataY[0] / 2.0) + mDataY[1] + (mDataY[2] / 2.0)) / 2.0;
					rv[2] = (mDataY[2] + mid + (mDataY[0] / 3.0)) / 2.0;
					break;

				case 2:
					rv = new double[2];
					rv[0] = rv[1] = (mDataY[0] + mDataY[1]) / 2.0;
					break;

				case 0:
				case 1:
					// For lengths 0 and 1, the input array itself is returned, not a copy.
					rv = mDataY;
					break;

				default:
					throw new InvalidOperationException("SmoothSmall does not support length of " + mDataY.Length);
			}

			return rv;
		}

		/// <summary>
		/// Do robust loess smoothing.
		/// </summary>
		/// <param name="residuals">
		/// Array of residuals from the last smoothing pass
		/// </param>
		/// <param name="yFit">
		/// The array to record the new values to.
		/// </param>
		private void DoRobustFit(double[] residuals, double[] yFit)
		{
			// yFit is refit in place from the original data, with the neighborhood weights scaled
			// by bisquare robustness weights derived from the residuals.
			var median = new SubArrayDouble(residuals).Median();
			var robust = new double[residuals.Length];
			for (var k = 0; k < robust.Length; ++k)
			{
				var u = median > 0 ? residuals[k] / (6.0 * median) : 0.0;
				robust[k] = u < 1.0 ? (1.0 - (u * u)) * (1.0 - (u * u)) : 0.0;
			}

			for (var i = 0; i < yFit.Length; ++i)
			{
				int left, right;
				GetWindow(i, out left, out right);

				var cutDim = right - left + 1;
				var combined = GetWeights(i, left, right, cutDim) * new SubArrayDouble(robust, left, cutDim);
				if (combined.Sum() <= 0)
				{
					continue;
				}

				var weights = new SubArrayDouble(combined);
				var yCut = new SubArrayDouble(mDataY, left, cutDim);

				var lineCoefficients = mPolyFit(left, yCut, weights);
				yFit[i] = mPolyPoint(lineCoefficients, i);
			}
		}

		/// <summary>
		/// <para>
		/// Get neighborhood weights. Most will be constant except at the edges of the data.
		/// </para>
		/// <para>
		/// This is measured from the center of the data so with a neighborhood based at dataIndex 10
		/// with a size of 7, the weights would start at an offset of 3 (rather than zero). The
		/// weights would be 3 wide ending at a dataIndex of 12 (rather than 13)-
		/// </para>
		/// </summary>
		/// <param name="i">
		/// The center of the window/neighborhood
		/// </param>
		/// <param name="left">
		/// The beginning of the data window
		/// </param>
		/// <param name="right">
		/// The end of the data window
		/// </param>
		/// <param name="cutDim">
		/// The width of the data window
		/// </param>
		/// <returns>
		/// The array of weights for the neighborhood which may be clipped entries at the array ends.
		/// </returns>
		private SubArrayDouble GetWeights(int i, int left, int right, int cutDim)
		{
			// A full-size window uses the cached array unchanged. Only windows clipped at the data
			// edges need a sub-range.
			if (cutDim >= mNeighborCount)
			{
				// The common case where we have our neighborhood weights stored already
				return new SubArrayDouble(mWeights);
			}

			// The less commone cases near the edges of data
			var start = 0;
			// Near an edge, the part of the weight array that falls outside the data is dropped,
			// so each weight stays aligned with its data point. For example, with neighborCount 7
			// (mMaxOffset 3) and i = 1, the window is 0..4. The weights used are entries 2..6,
			// length 5, which equals cutDim.
			if (i - left < mMaxOffset)
			{
				start = mMaxOffset - (i - left);
			}

			var end = mNeighborCount - 1;
			if (right - i < mMaxOffset)
			{
				end = mMaxOffset + (right - i);
			}

			return new SubArrayDouble(mWeights, start, end - start + 1);
		}

		/// <summary>
		/// A =  c[0] + c[1] * x.
		/// </summary>
		/// <param name="coefficients">
		/// The coefficients of the polynomial.
		/// </param>
		/// <param name="x">
		/// The value to solve for.
		/// </param>
		/// <returns>
		/// The value of the polynomial.
		/// </returns>
		private double CalculateLinearPoint(double[] coefficients, double x)
		{
			return coefficients[0] + (coefficients[1] * x);
		}

		/// <summary>
		/// A =  c[0] + c[1] * x + c[2] * x^2.
		/// </summary>
		/// <param name="coefficients">
		/// The coefficients of the polynomial.
		/// </param>
		/// <param name="x">
		/// The value to solve for.
		/// </param>
		/// <returns>
		/// The value of the polynomial.
		/// </returns>
		private double CalculateQuadraticPoint(double[] coefficients, double x)
		{
			return coefficients[0] + (coefficients[1] * x) + (coefficients[2] * x * x);
		}

		/// <summary>
		/// A =  c[0] + (c[1] * x) + (c[2] * x * x) + (c[3] * x * x * x).
		/// </summary>
		/// <param name="coefficients">
		/// The coefficients of the polynomial.
		/// </param>
		/// <param name="x">
		/// The value to solve for.
		/// </param>
		/// <returns>
		/// The value of the polynomial.
		/// </returns>
		private double CalculateCubicPoint(double[] coefficients, double x)
		{
			var xSquared = x * x;
			return coefficients[0] + (coefficients[1] * x) + (coefficients[2] * xSquared) + (coefficients[3] * xSquared * x);
		}

		/// <summary>
		/// <para>
		/// Get the window/neighborhood that is centered around the given index.
		/// </para>
		/// <para>
		/// The window is <see cref="mNeighborCount"/> wide centered around <paramref name="index"/>
		/// If the window extends past either edge of the data, then each end is limited
		/// to the bounds of the data. This algorithm results in the resulting smoothed
		/// data to have a "compressed" appearance near the ends of the data.
		/// </para>
		/// </summary>
		/// <param name="index">
		/// The center of the window.
		/// </param>
		/// <param name="left">
		/// The left end of the window.
		/// </param>
		/// <param name="right">
		/// The right end of the window.
		/// </param>
		private void GetWindow(int index, out int left, out int right)
		{
			// The window is clipped to [0, length-1] rather than shifted, so edge windows are
			// narrower and off-centre.
			left = index - mMaxOffset;
			if (left < 0)
			{
				left = 0;
			}

			right = index + mMaxOffset;
			if (right >= mDataY.Length)
			{
				right = mDataY.Length - 1;
			}
		}
	}
}
