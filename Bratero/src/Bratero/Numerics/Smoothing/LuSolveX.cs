namespace Bratero.Numerics.Smoothing
{
	using System;

	/// <summary>
	/// Sys.Solve() Solve a system of linear equations from a square non-singular Matrix
	/// using a LU-decomposition of the Matrix, where the decomposition provides
	/// a permutation vector.
	/// </summary>
	internal sealed class LuSolveX
	{
		private MatrixDouble mLu;
		private double[] mX;   // <---- x <= b: when calling Sys.Solve(), b is passed as the 'x' vector
		private int[] mP;

		/// <summary>
		/// Initializes a new instance of the <see cref="LuSolveX"/> class.
		/// </summary>
		/// <param name="lu">Decomposition matrix.</param>
		/// <param name="p">Permutation vector.</param>
		/// <param name="x">m.Solve(), but put b in the 'x' vector.</param>
		public LuSolveX(MatrixDouble lu, int[] p, double[] x)
		{
			if (p.Length != x.Length)
			{
				throw new ArgumentException(string.Format("Permutation vector p dimensions {0} should match dimensions of vector x {1}.", p.Length, x.Length));
			}

			if (p.Length != lu.Rows)
			{
				throw new ArgumentException(string.Format("Permutation vector p dimensions {0} should match dimensions of Matrix lu {1}.", p.Length, lu.Rows));
			}

			if (lu.Cols != lu.Rows)
			{
				throw new ArgumentException("Matrix lu is not square.");
			}

			mLu = lu;
			mP = p;
			mX = x;
		}

		/// <summary>
		/// Solve the problem represented by this arrangment. Place the results in the x vector.
		/// </summary>
		public void Svx() // solve via LU decomposition
		{
			// The order is fixed. b must be permuted first, then solved through L, then through U.
			PermuteVector();
			FwdSubst();
			BckSubst();
		}

		/// <summary>
		/// Permute mX to match decomposition.
		/// </summary>
		private void PermuteVector()
		{
			for (var i = 0; i < mP.Length; ++i)
			{
				var pi = mP[i];

				// The cycle is followed to its smallest index, so each permutation cycle is
				// rotated exactly once, from its leader.
				while (pi > i)
				{
					pi = mP[pi];
				}

				if (pi >= i)
				{
					var pip = mP[pi];
					if (pip != i)
					{
						var t = mX[i];
						while (pip != i)
						{
							mX[pi] = mX[pip];
							pi = pip;
							pip = mP[pi];
						}

						mX[pi] = t;
					}
				}
			}
		}

		/// <summary>
		/// Forward Subsitution from x to internal mX field.
		/// </summary>
		private void FwdSubst()
		{
			// L has an implied unit diagonal, so there is no division here and row 0 is unchanged.
			for (var i = 1; i < mLu.Rows; ++i)
			{
				var accumulate = mX[i];
				for (var j = 0; j < i; ++j)
				{
					accumulate = accumulate - (mLu[i, j] * mX[j]);
				}

				mX[i] = accumulate;
			}
		}

		/// <summary>
		/// Backward Subsitution of internal mX field results in mX field.
		/// </summary>
		private void BckSubst()
		{
			var n = mLu.Rows - 1;

			// This back-substitutes through U, starting from the last row. A zero diagonal gives
			// infinity or NaN.
			var accumulate = mX[n] / mLu[n, n];
			mX[n] = accumulate;

			for (--n; n >= 0; --n)
			{
				accumulate = mX[n];

				for (var j = n + 1; j < mLu.Rows; ++j)
				{
					accumulate = accumulate - (mLu[n, j] * mX[j]);
				}

				mX[n] = accumulate / mLu[n, n];
			}
		}
	}
}
