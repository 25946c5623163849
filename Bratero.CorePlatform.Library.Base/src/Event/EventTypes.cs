using System.ComponentModel;
namespace Bratero.CorePlatform.Library.Base.Event
{
	/// <summary>
	/// EventTypes
	/// </summary>
	public enum EventTypes
	{
		/// <summary>
		/// Low Failsafe
		/// </summary>
		[Description("Low Failsafe")]
		LowFailSafe = 7,

		/// <summary>
		/// LowAlert
		/// </summary>
		[Description("Low Alert")]
		LowAlert = 8,

		/// <summary>
		/// High Failsafe
		/// </summary>
		[Description("High Failsafe")]
		HighFailsafe = 9,

		/// <summary>
		/// HighAlert
		/// </summary>
		[Description("High Alert")]
		HighAlert = 10, 
		
		/// <summary>
		/// Channel Error
		/// </summary>
		[Description("Channel Error")]
		ChannelError = 70,

		/// <summary>
		/// MinimumDataPoint Error
		/// </summary>
		[Description("Minimum Data Point Error")]
		MinimumDataPointError = 71,

		/// <summary>
		/// InspectionSurvey
		/// </summary>
		[Description("InspectionSurvey")]
		InspectionSurvey = 482,

		/// <summary>
		/// MaintenanceSurvey
		/// </summary>
		[Description("MaintenanceSurvey")]
		MaintenanceSurvey = 483,

		/// <summary>
		/// ReorderAlert
		/// </summary>
		[Description("Tank Level Monitor Product Reorder Alert")]	
		ReorderAlert = 263,

		/// <summary>
		/// SafetyAlert
		/// </summary>
		[Description("Tank Level Monitor Product Safety Alert")]
		SafetyAlert = 485
	}
}
