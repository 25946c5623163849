namespace Bratero.CorePlatform.Library.Base.Document
{
	/// <summary> 
	/// Document Generation Types
	/// </summary>
	public enum DocumentGenerationType
	{
		/// <summary>
		/// No generation type (a document with no schedule type)
		/// </summary>
		Undefined = 0,

		/// <summary>
		/// Document Manually generated
		/// </summary>
		Manual = 1,

		/// <summary>
		/// Document Scheduled
		/// </summary>
		Scheduled = 2,

		/// <summary>
		/// Document created On Demand
		/// </summary>
		OnDemand = 3
	}
}
