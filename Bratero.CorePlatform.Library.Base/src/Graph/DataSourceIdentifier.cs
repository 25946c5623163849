namespace Bratero.CorePlatform.Library.Base.Graph
{
    /// <summary>
    /// Unique identifier for a data source. Inherits <see cref="ContextPointIdentifier"/>
    /// </summary>
	public class DataSourceIdentifier : ContextPointIdentifier
	{
		/// <summary>
		/// Data source serial number (i.e. provisioning code)
		/// </summary>
		public string SerialNumber { get; set; }

		/// <summary>
		/// default constructor
		/// </summary>
		public DataSourceIdentifier() { }

		/// <summary>
		/// three argument constructor
		/// </summary>
		/// <param name="contextPointId"></param>
		/// <param name="contextPointName"></param>
		/// <param name="serialNumber"></param>
		public DataSourceIdentifier(long contextPointId, string contextPointName, string serialNumber) :
			base(contextPointId, contextPointName)
		{
			// The ID and name are set by the base constructor before this runs; only the serial
			// number is added here.
			SerialNumber = serialNumber;
		}
	}
}
