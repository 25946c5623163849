namespace Bratero.Numerics.Smoothing
{
	using System;

	/// <summary>
	/// Solves systems of linear equations.
	/// </summary>
	/// <remarks>
	/// <para>Basic use (M is the square coefficient Matrix, b the vector on the right side):</para>
	/// <para><code>LinearEqnSolver egsolver = new LinearEqnSolver(M, b);</code></para>
	/// <para><code>var x = egsolver.Solve();</code></para>
	/// <para>
	/// If you need to solve systems that differ only on the vector on the right side (b), create
	/// the egsolver object once and then call Solve() with each of the b vectors in the system.
	/// </para>
	/// </remarks>
	internal class LinearEqnSolver
	{
		private MatrixDouble mA;
		private double[] mB;

		/// <summary>
		/// Initializes a new instance of the <see cref="LinearEqnSolver"/> class.
		/// </summary>
		/// <param name="m">The coefficient Matrix.</param>
		/// <param name="b">The constant vector.</param>
		public LinearEqnSolver(MatrixDouble m, double[] b)
		{
			// The solver needs a square system whose size matches b, because the LU and the
			// permutation are built from mB.Length.
			if (m.Rows != m.Cols)
			{
				throw new ArgumentException("Matrix is not square.");
			}

			if (m.Rows != b.Length)
			{
				throw new ArgumentException(string.Format("Dimensions of lu {0} should match b {1}.", m.Rows, b.Length));
			}

			mA = m;
			mB = b;
		}

		/// <summary>
		/// Solve the linear equasions and place the solution
		/// parameters in the mB array.
		/// </summary>
		/// <returns>The array of solution weights (it's the &lt;m b&gt; argument)</returns>
		public double[] Solve()
		{
			// The decomposition rewrites mA in place, and the solve overwrites mB with the
			// solution. The returned array is the b passed in.
			var permutations = new int[mB.Length];
			var ludecomp = new LuDecomp(mA, permutations); // decompose A
			var svx = new LuSolveX(ludecomp.LU(), permutations, mB);
			svx.Svx();
			return mB;
		}
	}
}
