namespace Bratero.CorePlatform.Library.Base.EData
{
	/// <summary>
	/// Application sources for a measure task to read from
	/// </summary>
	public enum ReadingSourceApplication
	{
		/// <summary>
		/// 0
		/// </summary>
		Legacy = 0,
		/// <summary>
		/// 1
		/// </summary>
		ErbOnline = 1,
		/// <summary>
		/// 2
		/// </summary>
		ErbOffline = 2,
		/// <summary>
		/// 3
		/// </summary>
		MdeModuleOnline = 3,
		/// <summary>
		/// 4
		/// </summary>
		OfflineLogSheet = 4,
		/// <summary>
		/// 5
		/// </summary>
		OfflineTransferTool = 5,
		/// <summary>
		/// 6
		/// </summary>
		InventoryErbOnline = 6,
		/// <summary>
		/// 7
		/// </summary>
		InventoryErbOffline = 7,
		/// <summary>
		/// 8
		/// </summary>
		InventoryManagementOnline = 8,
		/// <summary>
		/// 9
		/// </summary>
		MobileMdeOnline = 9,
		/// <summary>
		/// 10
		/// </summary>
		MobileMdeOffline = 10,
		/// <summary>
		/// 11
		/// </summary>
		OtherSystemModulesOnline = 11,
		/// <summary>
		/// 12
		/// </summary>
		MobileCrmOnline = 12,
		/// <summary>
		/// 13
		/// </summary>
		MobileCrmOffline = 13,
		/// <summary>
		/// 14
		/// </summary>
		CustomerPIDataSource = 14,
		/// <summary>
		/// 15
		/// </summary>
		MdeLogSheet = 15,
		/// <summary>
		/// 16
		/// </summary>
		EnvironmentalMonitoring = 16,
		EDataApp = 17,
		EDataMobile = 18
	}
}
