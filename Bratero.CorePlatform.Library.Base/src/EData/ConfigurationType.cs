namespace Bratero.CorePlatform.Library.Base.EData
{
	/// <summary>
	/// Configuration Type
	/// </summary>
	public enum ConfigurationType
	{
		/// <summary>
		///  SubConfiguration Type
		/// </summary>
		SubConfiguration = 0,
		/// <summary>
		/// Procedure Configuration Type
		/// </summary>
		ProcedureConfiguration = 1,

		/// <summary>
		///  Service Plan Configuration
		/// </summary>
		ServicePlanConfiguration = 2
	}
}
