using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Chart
{
	/// <summary>
	/// Possible ChartScale Type
	/// </summary>
	public enum ChartScaleType
	{

		/// <summary>
		/// Linear
		/// </summary>
		[Description("Linear Scale")]
		Linear = 0,

		/// <summary>
		/// Logarithmic Scale
		/// </summary>
		[Description("Logarithmic (Log10) Scale")]
		Logarithmic = 1
	}
}
