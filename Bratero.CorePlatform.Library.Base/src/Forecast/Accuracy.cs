using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Forecast
{
	/// <summary>
	/// Forecast Accuracy.
	/// </summary>
	public enum Accuracy
	{
		/// <summary>
		/// Ten Hours Accuracy.
		/// </summary>
		[Description("10Hours")]
		TenHours = 10,

		/// <summary>
		/// Seventy Two Hours Accuracy.
		/// </summary>
		[Description("72Hours")]
		SeventyTwoHours = 72,

		/// <summary>
		/// Seven Days Accuracy.
		/// </summary>
		[Description("7Days")]
		SevenDays = 7 * 24,

		/// <summary>
		/// Fourteen Days Accuracy.
		/// </summary>
		[Description("14Days")]
		FourteenDays = 14 * 24,

		/// <summary>
		/// Twenty One Days Accuracy.
		/// </summary>
		[Description("21Days")]
		TwentyOneDays = 21 * 24
	}
}
