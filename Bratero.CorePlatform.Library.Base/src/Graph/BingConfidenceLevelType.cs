namespace Bratero.CorePlatform.Library.Base.Graph
{
	/// <summary>
	/// The Bing Confidence Level Type
	/// </summary>
	public enum BingConfidenceLevelType
	{

		/// <summary>
		/// None
		/// </summary>
		None = 0,

		/// <summary>
		/// High
		/// </summary>
		High = 1,

		/// <summary>
		/// Medium
		/// </summary>
		Medium = 2,

		/// <summary>
		/// Low
		/// </summary>
		Low = 3
	}
}
