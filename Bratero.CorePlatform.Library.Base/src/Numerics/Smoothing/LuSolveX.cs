using System;
namespace Bratero.CorePlatform.Library.Base.Numerics.Smoothing
{
	/// <summary>
	/// It solves where Ax = b, and A is represented by its LU Factorization, lu. b is overwritten with the solution, x, and also let b to
	/// store the permutated vector from input b.
	/// </summary>
	internal sealed class LuSolveX
	{
		/// <summary>
		/// Svx() solves A*x=b the array x[] will contain b each time it's called, followed by a call to forward_back_sub lu and b[] must
		/// already have their correct initial values.
		/// </summary>
		/// <param name="lu"></param>
		/// <param name="p"></param>
		/// <param name="x"></param>
		public LuSolveX(MatrixDouble lu, int[] p, double[] x)
		{
			if (p.Length != x.Length)
			{
				throw new ArgumentException($"Permutation vector p dimensions {p.Length} should match dimensions of vector x {x.Length}.");
			}
			if (p.Length != lu.Rows)
			{
				throw new ArgumentException($"Permutation vector p dimensions {p.Length} should match dimensions of Matrix lu {lu.Rows}.");
			}
			if (lu.Cols != lu.Rows)
			{
				throw new ArgumentException("Matrix lu is not square.");
			}

			mLu = lu;
			mP = p;
			mX = x;
		}
		
		public void Svx()
		{
			PermuteVector(); //Pivot the b[] vector
			FwdSubst(); //Forward substitute
			BckSubst(); //Backward substitute
		}
		
		// This function accepts an
		// input vector x[], that was the constant vector
		// in original matrix problem.  The permutated vector
		// will be copied to x. The for loops following
		// the swap code move the other values of b[] to their
		// new positions.
		private void PermuteVector()
		{
			for (var j = 0; j < mP.Length; j++)
			{
				var i = mP[j];
				// Walks the cycle containing j; only the smallest index in each cycle does the
				// rotation, so each cycle moves once.
				while (i > j)
				{
					i = mP[i];
				}
				if (i < j) continue;
                  
				// We've found the start of a cycle.  We know j is
				// the lowest entry, because while(i > j), after it
				// runs, we know that the smallest i can be is j.
				var k = mP[i];  //Start of cycle
				// k equal to j is a fixed point, so there is nothing to move.
				if (k == j) continue;

				double t;
				t = t = mX[j];
				while (k != j)
				{
					// Each step sets mX[i] = mX[mP[i]], so the result is b reordered to match the
					// swapped rows of LU.
					mX[i] = mX[k];
					i = k;
					k = mP[i];
				}
				mX[i] = t;
			}
		}

		//For backwards compatibility, permit x[0] to use old value
		private void FwdSubst() 
		{
			//Starting assumption: x[0] is correct
			for (var i = 1; i < mLu.Rows; i++)
			{
				// L has an implied unit diagonal, so there is no division here; x[0] is already
				// final.
				var sum = mX[i];
				for (var j = 0; j < i; j++)
				{
					sum -= mLu[i, j] * mX[j];
				}
				mX[i] = sum;
			}
		}

		private void BckSubst()
		{
			var i = mLu.Rows - 1;
			// A zero diagonal left by a singular matrix gives Infinity or NaN here rather than an
			// exception.
			mX[i] = mX[i] / mLu[i, i];
			for (--i; i >= 0; --i)
			{
				double sum = mX[i];
				for (var j = i + 1; j < mLu.Rows; j++)
				{
					sum -= mLu[i, j] * mX[j];
				}
				mX[i] = sum / mLu[i, i];
			}
		}

		private MatrixDouble mLu;
		private double[] mX;
		private int[] mP;
	}
}
