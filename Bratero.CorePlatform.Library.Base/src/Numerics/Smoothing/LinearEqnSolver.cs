using System;

namespace Bratero.CorePlatform.Library.Base.Numerics.Smoothing
{
	/// <summary>
	/// Provides method to do LU decomposition of nxn matrix and then use it to perform forward and backward procedures to solve this kind of equation. EX: Ax=b Please
	/// read "http://mathworld.wolfram.com/LUDecomposition.html" for details.
	/// </summary>
	internal class LinearEqnSolver
	{
		//m is the coefficient matrix of the equations.
		//b- is the constant vector of a equations and it will be overwritten by the solution of equations.
		public LinearEqnSolver(MatrixDouble m, double[] b)
		{
			// b is used in place: Solve writes the solution into this same array and returns it.
			if (m.Rows != m.Cols) throw new ArgumentException("Matrix is not square.");
			if (m.Rows != b.Length) throw new ArgumentException($"Dimensions of lu {m.Rows} should match b {b.Length}.");
			mA = m;
			mB = b;
		}

		/// <summary>
		/// Solves the lu*x = b problem
		/// </summary>
		public double[] Solve()
		{
			//decompose lu into P*lu = LU
			var permVector = new int[mB.Length];
			// LU decomposition changes the matrix in place, so m no longer holds A after Solve
			// runs.
			var lud = new LuDecomp(mA, permVector); //permVector stores permutation vector
			var luMatrix = lud.LU(); //luMatrix stores decomposed matrix LU-I

			var svx = new LuSolveX(luMatrix, permVector, mB);
			// The solve permutes b, then runs forward and backward substitution, and writes the
			// result over b.
			svx.Svx(); //solve x, and x is stored in b
			return mB; 
		}

		private MatrixDouble mA;
		private double[] mB;
	}
}
