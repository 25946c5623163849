using System;

namespace Bratero.CorePlatform.Library.Base.Numerics.Smoothing
{
	/// <summary>
	/// A Crout matrix decomposition based on Matrix.  This code based on Numerical Recipies in C.
	/// </summary>
	internal sealed class LuDecomp
	{
		/// <summary>
		/// LU solver with row permutation stored in p.
		/// </summary>
		//t is the matrix need to be decomposed, p is the permutation vector.
		public LuDecomp(MatrixDouble t, int[] p)
		{
			if (t.Rows != t.Cols)
			{
				throw new ArgumentException("Matrix is not square.");
			}
            
			//p is the permutation vector used in future steps
			if (t.Rows != p.Length)
			{
				throw new ArgumentException($"Permutation Vector length {p.Length} should match matrix rows {t.Rows}.");
			}
			
			mT = t;
			mPerm = p;
		}

		/// <summary>
		/// As in NRIC: calculate the LU factorization of a Matrix while keeping track of row permutations.  Solution is returned in t
		/// with the permutations in p.
		/// </summary>
		public MatrixDouble LU()
		{
			// Initialize permutation vector to identity.
			for (var i = 0; i < mPerm.Length; i++)
			{
				// The permutation is reset here on every call, so any values it held before are
				// discarded.
				mPerm[i] = i;
			}

			// Partial pivoting swaps in the row with the largest absolute value in column d, which
			// limits round-off error.
			for (var d = 0; d < mT.Rows - 1; d++)
			{
				//Pivoting.
				var max = Math.Abs(mT[d, d]);
				var ix = d;
                
				double temp;
				for (var j = d + 1; j < mT.Rows; j++)
				{
					temp = mT[j, d];
					if (temp < 0)
					{
						temp = -temp;
					}
					if (temp > max)
					{
						max = temp;
						ix = j;
					}
				}
				if (ix != d)
				{
					// The row swap and the permutation entry must be kept in step, because the
					// solver reorders b using this vector.
					mT.SwapRow(d, ix);
					var val = mPerm[d];
					mPerm[d] = mPerm[ix];
					mPerm[ix] = val;
				}

				//Decompose.
				var ld = mT[d, d];				
				// A zero pivot skips elimination for that column, so a singular matrix leaves a
				// zero on the diagonal instead of throwing.
				if (0.0 != ld)
				{
					for (var i = d+1; i < mT.Rows; i++)
					{
						// The multiplier is stored below the diagonal, where it forms L with an
						// implied unit diagonal; U stays on and above the diagonal.
						var li = mT.Divide(i, d, ld);
						for (var j = d+1; j < mT.Rows; j++)
						{
							mT.Subtract(i, j, li*mT[d, j]);
						}
					}
				}
			}
			return mT;
		}

		private MatrixDouble mT;
		private int[] mPerm;
	}
}
