namespace Bratero.CorePlatform.Library.Base.Cooker
{
	/// <summary>
	/// Configuration Items Enumeration
	/// </summary>
	public enum ConfigItem
	{
		/// <summary>
		/// 1
		/// </summary>
		ControlMethod = 1,

		/// <summary>
		/// 2
		/// </summary>
		ControlRange = 2,

		/// <summary>
		/// 3
		/// </summary>
		Setpoint = 3,

		/// <summary>
		/// 4
		/// </summary>
		ConcentrationSetting = 4,

		/// <summary>
		/// 5
		/// </summary>
		ControlSetting = 5,

		/// <summary>
		/// 6
		/// </summary>
		FlowSetting = 6,

		/// <summary>
		/// 7
		/// </summary>
		MaximumSetting = 7,

		/// <summary>
		/// 8
		/// </summary>
		MinimumSetting = 8,

		/// <summary>
		/// 9
		/// </summary>
		PumpSetting = 9,

		/// <summary>
		/// 10
		/// </summary>
		ProductName = 10,

		/// <summary>
		/// 11
		/// </summary>
		ConcentrationSettingMax = 11,

		/// <summary>
		/// 12
		/// </summary>
		ConcentrationSettingMin = 12,

		/// <summary>
		/// 13
		/// </summary>
		ControlSettingHi = 13,

		/// <summary>
		/// 14
		/// </summary>
		ControlSettingLo = 14,

		/// <summary>
		/// 15
		/// </summary>
		DosageSetting = 15,

		/// <summary>
		/// 16
		/// </summary>
		PumpCurve100pct = 16,

		/// <summary>
		/// 17
		/// </summary>
		PumpCurve25pct = 17,

		/// <summary>
		/// 18
		/// </summary>
		PumpCurve50pct = 18,

		/// <summary>
		/// 19
		/// </summary>
		PumpCurve75pct = 19,

		/// <summary>
		/// 20
		/// </summary>
		RateChangeSettingHi = 20,

		/// <summary>
		/// 21
		/// </summary>
		RateChangeSettingLo = 21,

		/// <summary>
		/// 22
		/// </summary>
		Frequency = 22,

		/// <summary>
		/// 23
		/// </summary>
		UserEnteredPumpStroke = 23,

		/// <summary>
		/// 24
		/// </summary>
		MaximumPumpStroke = 24,

		/// <summary>
		/// 25
		/// </summary>
		MinimumPumpStroke = 25,

		/// <summary>
		/// 26
		/// </summary>
		ControlSettingLoLo = 26,

		/// <summary>
		/// 27
		/// </summary>
		ControlSettingHiHi = 27,

		/// <summary>
		/// 28
		/// </summary>
		RateChangeSettingHiHi = 28,

		/// <summary>
		/// 29
		/// </summary>
		RateChangeSettingLoLo = 29,

		/// <summary>
		/// 30
		/// </summary>
		SetpointAuto = 30,

		/// <summary>
		/// 31
		/// </summary>
		SetpointManual = 31,

		/// <summary>
		/// 32
		/// </summary>
		ControlRangeNeg = 32,

		/// <summary>
		/// 33
		/// </summary>
		ControlRangePos = 33,

		/// <summary>
		/// 34
		/// </summary>
		OverrideSetting = 34,

		/// <summary>
		/// 35
		/// </summary>
		PIDControlFactors = 35,

		/// <summary>
		/// 36
		/// </summary>
		SlaveRatio = 36,

		/// <summary>
		/// 37
		/// </summary>
		SpanSetting = 37,

		/// <summary>
		/// 38
		/// </summary>
		AlarmSettingHighOrange = 38,

		/// <summary>
		/// 39
		/// </summary>
		AlarmSettingHighRed = 39,

		/// <summary>
		/// 40
		/// </summary>
		AlarmSettingLowOrange = 40,

		/// <summary>
		/// 41
		/// </summary>
		AlarmSettingLowRed = 41,

		/// <summary>
		/// 42
		/// </summary>
		AlarmSettingHighYellow = 42,

		/// <summary>
		/// 43
		/// </summary>
		AlarmSettingLowYellow = 43,

		/// <summary>
		/// 44
		/// </summary>
		Metallurgy = 44
	}
}
