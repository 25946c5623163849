namespace Bratero.CorePlatform.Library.Base.Graph
{
	/// <summary>
	/// Unique identifier for a context point. Contains context point ID and name.
	/// </summary>
	public class ContextPointIdentifier
	{
		/// <summary>
		/// Context point GUID
		/// </summary>
		public long ContextPointId { get; set; }

		/// <summary>
		/// Context point name
		/// </summary>
		public string ContextPointName { get; set; }

		/// <summary>
		/// Context point type ID
		/// </summary>
		public int? ContextPointTypeId { get; set; }

		/// <summary>
		/// Context point sub type ID
		/// </summary>
		public int? ContextPointSubTypeId { get; set; }

		/// <summary>
		/// default constructor
		/// </summary>
		public ContextPointIdentifier() { }

		/// <summary>
		/// two argument constructor
		/// </summary>
		/// <param name="contextPointId"></param>
		/// <param name="contextPointName"></param>
		public ContextPointIdentifier(long contextPointId, string contextPointName)
		{
			// Only the ID and name are set here; the type and sub type IDs stay null until
			// assigned separately.
			ContextPointId = contextPointId;
			ContextPointName = contextPointName;
		}
	}
}
