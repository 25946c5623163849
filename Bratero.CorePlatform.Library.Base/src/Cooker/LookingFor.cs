namespace Bratero.CorePlatform.Library.Base.Cooker
{
	/// <summary>
	/// The looking for enumerated values
	/// </summary>
	public enum LookingFor
	{
		/// <summary>
		/// 0
		/// </summary>
		Subject,

		/// <summary>
		/// 1
		/// </summary>
		SerialNo,

		/// <summary>
		/// 2
		/// </summary>
		ModelNo,
		
		/// <summary>
		/// 3
		/// </summary>
		Customer,

		/// <summary>
		/// 4
		/// </summary>
		Data,

		/// <summary>
		/// 5
		/// </summary>
		DataReadings,

		/// <summary>
		/// 6
		/// </summary>
		Calcs,

		/// <summary>
		/// 7
		/// </summary>
		CalcsReadings,

		/// <summary>
		/// 8
		/// </summary>
		Logs,

		/// <summary>
		/// 9
		/// </summary>
		LogsEntries,

		/// <summary>
		/// 10
		/// </summary>
		Done,

		/// <summary>
		/// 11
		/// </summary>
		Quit,

		/// <summary>
		/// 12
		/// </summary>
		BlankLine,
		
		/// <summary>
		/// 13,
		/// </summary>
		Alarms,

		/// <summary>
		/// 14
		/// </summary>
		Location,

		/// <summary>
		/// 15
		/// </summary>
		DataSourceName,

		/// <summary>
		/// 16
		/// </summary>
		ProbeFirmware,

		/// <summary>
		/// 17
		/// </summary>
		ArrowFirmware,

		/// <summary>
		/// 18
		/// </summary>
		MultiProbeFirmware,

		/// <summary>
		/// 19
		/// </summary>
		ProductTable,

		/// <summary>
		/// 20
		/// </summary>
		EmailFrequency
	}
}
