namespace Bratero.CorePlatform.Library.Base.BatchCalculation
{
	/// <summary>
	/// ControlStrategyType
	/// </summary>
	public enum CalculationType
	{
		/// <summary>
		/// Performance
		/// </summary>
		Performance = 0,

		/// <summary>
		/// Compliance
		/// </summary>
		Compliance = 1,

		/// <summary>
		/// Insight
		/// </summary>
		Insight = 2
	}
}
