namespace Bratero.CorePlatform.Library.Base.Crm
{
	/// <summary>
	/// Crm Project Source Type
	/// </summary>
	public enum CrmProjectSourceType
	{
		/// <summary>
		/// All Crm Types
		/// </summary>
		All = 0,

		/// <summary>
		/// Velrirel Water
		/// </summary>
		CrmCybeDor = 1,

		/// <summary>
		/// Food And Beverage
		/// </summary>
		CrmFoodAndBeverage = 2
	}
}
