namespace Bratero.CorePlatform.Library.Base.Graph
{
	/// <summary>
	/// Account sub types
	/// </summary>
	public enum AccountSubType
	{
		/// <summary>
		/// Sales Account
		/// </summary>
		SalesAccount = 1,

		/// <summary>
		/// Orphanage Account
		/// </summary>
		OrphanageAccount = 2,

		/// <summary>
		/// Divisional Account Group
		/// </summary>
		DivisionalAccountGroup = 3,

		/// <summary>
		/// Homeless Account
		/// </summary>
		HomelessAccount = 4,

		/// <summary>
		/// Sold To
		/// </summary>
		SoldTo = 5,

		/// <summary>
		/// Sold To Parent
		/// </summary>
		SoldToParent = 6,
	}
}
