namespace Bratero.CorePlatform.Library.Base.Forecast
{
	/// <summary>
	/// The Confidence level of a forecast.
	/// </summary>
	public enum Confidence
	{
		/// <summary>
		/// Not enough data to derive some Confidence
		/// </summary>
		None = 0,

		/// <summary>
		/// Low Confidence.
		/// </summary>
		Low = 1,

		/// <summary>
		/// High Confidence.
		/// </summary>
		High = 2,
	}
}
