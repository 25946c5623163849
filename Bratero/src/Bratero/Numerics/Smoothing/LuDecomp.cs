namespace Bratero.Numerics.Smoothing
{
	using System;

	/// <summary>
	/// Find an LU decomposition of M, returning the LU decomposition matrix and a permutations
	/// vector. The LU could be used to find the inverse, or could be used in solving linear systems.
	/// </summary>
	internal sealed class LuDecomp
	{
		private MatrixDouble mT;
		private int[] mPerm; // permutations vector

		/// <summary>
		/// Initializes a new instance of the <see cref="LuDecomp"/> class.
		/// </summary>
		/// <param name="t">
		/// Input Matrix. Must be square.
		/// </param>
		/// <param name="p">
		/// Vector to be 'permuted'.
		/// </param>
		public LuDecomp(MatrixDouble t, int[] p)
		{
			if (t.Rows != t.Cols)
			{
				throw new ArgumentException("Matrix is not square.");
			}

			if (t.Rows != p.Length)
			{
				throw new ArgumentException(string.Format("Permutation Vector length {0} should match matrix rows {1}.", p.Length, t.Rows));
			}

			mT = t;
			mPerm = p;
		}

		/// <summary>
		/// Calculate the Matrix decomposition.
		/// <para>Find an LU decomposition of Matrix M, returning the LU decomposition matrix and a permutations vector. The LU could be used to find the inverse, or could be used in solving linear systems.</para>
		/// </summary>
		/// <returns>
		/// A decomposition of the Matrix. Return type chosen for speed over OO purity
		/// to avoid object instance allocations and cleanup in the C# CLR.
		/// </returns>
		public MatrixDouble LU()
		{
			// The permutation starts as the identity and records every row swap made during
			// pivoting.
			int n = mPerm.Length;

			// initialize permutation vector
			for (var i = 0; i < n; ++i)
			{
				mPerm[i] = i;
			}

			// the decomposition iteration
			for (var k = 0; k < mT.Rows - 1; ++k)
			{
				// Partial pivoting picks the row with the largest absolute value in column k, to
				// limit rounding error.
				var max = Math.Abs(mT[k, k]);
				var pivot = k;
				for (var i = k + 1; i < mT.Rows; ++i)
				{
					var wipT = mT[i, k];
					if (wipT < 0)
					{
						wipT = -wipT; // faster than Math.Abs()
					}

					if (wipT > max)
					{
						max = wipT;
						pivot = i;
					}
				}

				// pivot
				if (pivot != k)
				{
					mT.SwapRow(k, pivot);

					// Each row swap is mirrored in mPerm so that the solver can reorder b the same
					// way.
					var t = mPerm[k];
					mPerm[k] = mPerm[pivot];
					mPerm[pivot] = t;
				}

				var pivotValue = mT[k, k];
				// A zero pivot is left as it is and elimination skips that column. A later
				// division by this diagonal in BckSubst will not give a finite result.
				if (0 == pivotValue)
				{
					continue;
				}

				for (var i = k + 1; i < mT.Rows; i++)
				{
					// The multiplier x is applied to every row below the pivot. The multipliers
					// form L below the diagonal, with an implied unit diagonal; U is stored on and
					// above it.
					var x = mT.Divide(i, k, pivotValue);
					for (var j = k + 1; j < mT.Rows; j++)
					{
						mT.Subtract(i, j, x * mT[k, j]);
					}
				}
			}

			return mT;
		}
	}
}
