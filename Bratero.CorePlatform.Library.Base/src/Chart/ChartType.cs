namespace Bratero.CorePlatform.Library.Base.Chart
{
	/// <summary>
	/// ChartType enumeration
	/// </summary>
	public enum ChartType
	{
		
		#region General Control Chart

		/// <summary>
		/// I Control Chart
		/// </summary>
		I,

		/// <summary>
		/// Moving Range Control Chart
		/// </summary>
		Mr,

		#endregion

		#region Xbar Control Chart

		/// <summary>
		/// X Bar Control Chart
		/// </summary>
		XBar,

		/// <summary>
		/// R Control Chart
		/// </summary>
		R,

		/// <summary>
		/// S Control Chart
		/// </summary>
		S,

		#endregion

		/// <summary>
		/// Individuals and moving range (I-MR) chart.
		/// </summary>
		I_MR
	}
}
