using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Configuration
{
	/// <summary>
	/// Signal Types
	/// </summary>
	public enum SignalType
	{
		/// <summary>
		///  NA
		/// </summary>
		[Description("NA")]
		NA = 0,

		/// <summary>
		/// FlowSwitch
		/// </summary>
		[Description("FLOWSWITCH")]
		FLOWSWITCH = 1,

		/// <summary>
		/// Interlock
		/// </summary>
		[Description("INTERLOCK")]
		INTERLOCK = 2,

		/// <summary>
		/// Sanitation Step
		/// </summary>
		[Description("SANITATIONSTEP")]
		SANITATIONSTEP = 3,

		/// <summary>
		/// Other
		/// </summary>
		[Description("OTHER")]
		OTHER = 4,

		/// <summary>
		/// Conductivity
		/// </summary>
		[Description("Conductivity")]
		Conductivity = 17,

		/// <summary>
		/// ph
		/// </summary>
		[Description("pH")]
		pH = 18,

		/// <summary>
		/// ORP
		/// </summary>
		[Description("ORP")]
		ORP = 19,

		/// <summary>
		/// TrasarTag
		/// </summary>
		[Description("TrasarTag")]
		TrasarTag = 21,

		/// <summary>
		/// NCM
		/// </summary>
		[Description("NCM")]
		NCM = 20,

		/// <summary>
		/// Temperature
		/// </summary>
		[Description("Temperature")]
		Temperature = 7,

		/// <summary>
		/// TankMonitor
		/// </summary>
		[Description("TankMonitor")]
		TankMonitor = 379,

		/// <summary>
		/// Pressure
		/// </summary>
		[Description("Pressure")]
		Pressure = 75
	}
}
