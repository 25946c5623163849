using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Event
{
	/// <summary>
	/// Defines an event state
	/// </summary>
	public enum EventStateType
	{
		/// <summary>
		/// None = 0
		/// </summary>
		[Description("None")]
		None = 0,

		/// <summary>
		/// LowAlarmOn = 1
		/// </summary>
		[Description("Low Alarm On")]
		LowAlarmOn = 1,

		/// <summary>
		/// LowAlarmOff = 2
		/// </summary>
		[Description("Low Alarm Off")]
		LowAlarmOff = 2,

		/// <summary>
		/// HighAlarmOn = 3
		/// </summary>
		[Description("High Alarm On")]
		HighAlarmOn = 3,

		/// <summary>
		/// HighAlarmOff = 4
		/// </summary>
		[Description("High Alarm Off")]
		HighAlarmOff = 4,

		/// <summary>
		/// InLimit = 5
		/// </summary>
		[Description("In Limit")]
		InLimit = 5,

		/// <summary>
		/// OutOfLimit = 6
		/// </summary>
		[Description("Out Of Limit")]
		OutOfLimit = 6,

		/// <summary>
		/// LowAlarmInLimit = 7
		/// </summary>
		[Description("Low Alarm In Limit")]
		LowAlarmInLimit = 7,

		/// <summary>
		/// HighAlarmInLimit = 8
		/// </summary>
		[Description("High Alarm In Limit")]
		HighAlarmInLimit = 8,

		/// <summary>
		/// PredictiveAlarmOn = 9
		/// </summary>
		[Description("Predictive Alarm On")]
		PredictiveAlarmOn = 9,

		/// <summary>
		/// PredictiveAlarmOff = 10
		/// </summary>
		[Description("Predictive Alarm Off")]
		PredictiveAlarmOff = 10,

		/// <summary>
		/// Insert = 11
		/// </summary>
		[Description("Insert")]
		Insert = 11,

		/// <summary>
		/// Update = 12
		/// </summary>
		[Description("Update")]
		Update = 12,
		
		/// <summary>
		/// Delete = 13
		/// </summary>
		[Description("Delete")]
		Delete = 13,

		/// <summary>
		/// NoDataAvailable = 14
		/// </summary>
		[Description("No Data Available")]
		NoDataAvailable = 14,

		/// <summary>
		/// On = 15
		/// </summary>
		[Description("On")]
		On = 15,

		/// <summary>
		/// OnDelay = 16
		/// </summary>
		[Description("OnDelay")]
		OnDelay = 16,

		/// <summary>
		/// Off = 17
		/// </summary>
		[Description("Off")]
		Off = 17,

		/// <summary>
		/// OffDelay = 18
		/// </summary>
		[Description("OffDelay")]
		OffDelay = 18,

		/// <summary>
		/// SuppressOn = 19
		/// </summary>
		[Description("SuppressOn")]
		SuppressOn = 19,

		/// <summary>
		/// SuppressOff = 20
		/// </summary>
		[Description("SuppressOff")]
		SuppressOff = 20,

		[Description("Normal")]
		Normal = 21,

		[Description("Alarm")]
		Alarm = 22
	}
}
