namespace Bratero.CorePlatform.Library.Base.DocumentDb
{
	/// <summary>
	/// Strongly type representation of a context point for the purpose of document DB entities. 
	/// 
	/// NOTE!!! Consider carefully the implications of changing this struct!
	/// </summary>
	public struct ContextPoint
	{
		/// <summary>
		///  A <see cref="Telemetry.DataSourceType"/>. If changed, device and gateways would need updating, as well as context points before setting this
		/// property.
		/// </summary>
		public string DataSource { get; set; }

		/// <summary>
		/// A GUID for the context point
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// A <see cref="Telemetry.TelemetryForm"/>. If changed, device and gateways would need updating before setting this
		/// property.
		/// </summary>
		public string TelemetryForm { get; set; }

		/// <summary>
		/// default 3-param ctor
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="id"></param>
		/// <param name="telemetryForm"></param>
		public ContextPoint(Telemetry.DataSourceType dataSource, long id, Telemetry.TelemetryForm telemetryForm)
		{
			// The enum names are stored as strings, so renaming an enum member changes every
			// document ID and partition built from them.
			DataSource = dataSource.ToString();
			Id = id;
			TelemetryForm = telemetryForm.ToString();
		}
	}
}
