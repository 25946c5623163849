using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Configuration
{
	/// <summary>
	/// Analog Input electrical Type
	/// </summary>
	public enum AnalogInputElectricalType
	{
		/// <summary>
		/// NA
		/// </summary>
		[Description("None/NA")]
		NA = 0,

		/// <summary>
		/// 4mA-20mA
		/// </summary>
		[Description("4mA-20mA")]
		FourMAToTwentyMA = 1,
		
		/// <summary>
		/// 0V-10V
		/// </summary>
		[Description("0V-10V")]
		ZeroVToTenV = 2
	}
}
