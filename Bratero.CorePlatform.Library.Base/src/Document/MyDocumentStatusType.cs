namespace Bratero.CorePlatform.Library.Base.Document
{
	/// <summary>
	/// MyDocumentStatusType
	/// </summary>
	public enum MyDocumentStatusType
	{
		/// <summary>
		/// In Process.
		/// </summary>
		InProcess = 1,
		/// <summary>
		/// Completed.
		/// </summary>
		Completed = 2,
		/// <summary>
		/// Deleted.
		/// </summary>
		Deleted = 3
	}
}
