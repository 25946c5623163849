namespace Bratero.Numerics.Smoothing
{
	/// <summary>
	/// Parameters for the loess smoothing fit.
	/// </summary>
	public class FitParameters
	{
		/// <summary>
		/// Gets or sets the number of neighboring data points in each smoothing window.
		/// </summary>
		public int WindowSize { get; set; }

		/// <summary>Gets or sets the number of robust iterations.</summary>
		/// <value>The number of robust iterations.</value>
		public int RobustIterations { get; set; }

		/// <summary>Gets or sets the degree of polynomial to fit.</summary>
		/// <value>The polynomial degree.</value>
		public int PolyDegree { get; set; }
	}
}
