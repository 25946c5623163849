namespace Bratero.CorePlatform.Library.Base.EData
{
	/// <summary>
	/// Operation Type
	/// </summary>
	public enum DataOperationType
	{
		/// <summary>
		/// None
		/// </summary>
		None = 0,

		/// <summary>
		/// Insert Operation Type
		/// </summary>
		Insert,
		/// <summary>
		/// Update Operation Type
		/// </summary>
		Update,
		/// <summary>
		/// Delete Operation Type
		/// </summary>
		Delete
	}
}
