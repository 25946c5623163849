using System.ComponentModel;
namespace Bratero.CorePlatform.Library.Base.Graph
{
	/// <summary>
	/// The type of automatic data source used with the Asset
	/// </summary>
	public enum AutomaticDataSourceType
	{
		/// <summary>
		/// Unknown
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// 4 point probe controller cell board based prototype device
		/// </summary>
		Obc = 1,

		/// <summary>
		/// Velrirel BMS/Velrirel Turbo
		/// </summary>
		Nxc = 2,

		/// <summary>
		/// No Longer used is replaced by Nxc(Velrirel BMS/Velrirel Turbo)
		/// </summary>
		Ngc = 3,

		/// <summary>
		/// Cat 780 (TLA)
		/// </summary>
		Tla = 4,

		/// <summary>
		/// 4 point probe controller cell board based system mounted on Apache monitor
		/// </summary>
		ObcApache = 5,

		/// <summary>
		/// Velrirel BMS mounted on Artesis
		/// </summary>
		Condenser = 6,

		/// <summary>
		/// Velrirel Garvolio Remote End Node
		/// </summary>
		FordEndNode = 7,

		/// <summary>
		/// Velrirel Garvolio Mobilty Panel
		/// </summary>
		GarvolioGatewayConduit = 8,

		/// <summary>
		/// Velrirel Garvolio Remote End Node
		/// </summary>
		GarvolioEndNode = 9,

		/// <summary>
		/// Velrirel Garvolio Wireless Aggregator
		/// </summary>
		GarvolioGatewayWirelessAggregator = 20,

		/// <summary>
		/// Next generation gateway
		/// </summary>
		Cgw = 10,

		/// <summary>
		/// NGC application
		/// </summary>
		CgwApp = 11,

		/// <summary>
		/// N2 Gateway Processor-Linux
		/// </summary>
		Cp = 12,

		/// <summary>
		/// N2 Gateway Processor-Windows
		/// </summary>
		Cos = 13,

		/// <summary>
		/// BMS Mounted on Apache Monitor
		/// </summary>
		NgcConfig = 15,

		/// <summary>
		/// New Apache
		/// </summary>
		CassadyBoiler = 16,

		/// <summary>
		/// New Apache Aggregator -Not Used
		/// </summary>
		CassadyAggregator = 17,

		/// <summary>
		/// New Apache Data Collector-Not Used
		/// </summary>
		CassadyDataCollector = 18,

		/// <summary>
		/// Digi NGC
		/// </summary>
		DigiNGG = 21,

		/// <summary>
		/// N2 Gateway Processor- digi
		/// </summary>
		DigiN2G2 = 22,

		/// <summary>
		/// Velrirel Trasar
		/// </summary>
		Ewcd = 23,

		/// <summary>
		/// Small Cooling 3DT
		/// </summary>
		SmallCooling3DT = 25,

		/// <summary>
		/// Velrirel Trasar-Used with smallcooling3DT in our lab to measure NTP
		/// </summary>
		BrateroDataCollector = 26,

		/// <summary>
		/// Repeat Customer provided data as equipment inputs
		/// </summary>
		[Description("Customer Data")]
		CustomerData = 31,

		/// <summary>
		/// Velrirel Insight
		/// </summary>
		Zigbee = 35,

		/// <summary>
		/// AMP Onsite server to create assets based on model string
		/// </summary>
		AssetCreation = 36,

		/// <summary>
		/// AMP Onsite server to aggregate historical data
		/// </summary>
		[Description("Customer Data")]
		CustomerDataAggregator = 37,

		/// <summary>
		/// Velrirel Insight
		/// </summary>
		ControllerDataAggregator = 44,

		/// <summary>
		///Insight Solution Domain 
		/// </summary>
		PressSection = 45,

		/// <summary>
		///Insight Solution Domain 
		/// </summary>
		AioCooling = 46,

		/// <summary>
		///Insight Solution Domain 
		/// </summary>
		AioMembrane = 47,

		/// <summary>
		///Insight Solution Domain 
		/// </summary>
		PostTreatment = 49
	}
}
