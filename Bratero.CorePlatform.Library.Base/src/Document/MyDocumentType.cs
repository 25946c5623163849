using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Document
{
	/// <summary>
	///  My Document Type.
	/// </summary>
	public enum MyDocumentType
	{
		/// <summary>
		///  Service Summary Dashboard.
		/// </summary>
		[Description("ServiceSummaryDashboard")]
		ServiceSummaryDashboard = 1,
		/// <summary>
		///  Shared Documents.
		/// </summary>
		[Description("SharedDocuments")]
		SharedDocuments,
		/// <summary>
		/// Safety Data Sheet.
		/// </summary>
		[Description("SafetyDataSheet")]
		SafetyDataSheet,
		/// <summary>
		/// Customer Specific Tools.
		/// </summary>
		[Description("CustomerSpecificTools")]
		CustomerSpecificTools,
		/// <summary>
		/// Business Reviews.
		/// </summary>
		[Description("BusinessReviews")]
		BusinessReviews,
		/// <summary>
		/// Executive Summaries.
		/// </summary>
		[Description("ExecutiveSummaries")]
		ExecutiveSummaries,
		/// <summary>
		///  Miscellaneous Documents.
		/// </summary>
		[Description("MiscellaneousDocuments")]
		MiscellaneousDocuments,
		/// <summary>
		/// Key Business Drivers.
		/// </summary>
		[Description("KeyBusinessDrivers")]
		KeyBusinessDrivers,
		/// <summary>
		/// System Assurance.
		/// </summary>
		[Description("SystemAssurance")]
		SystemAssurance,
		/// <summary>
		/// Continuous Improvement.
		/// </summary>
		[Description("ContinuousImprovement")]
		ContinuousImprovement,
		/// <summary>
		/// Innovation.
		/// </summary>
		[Description("Innovation")]
		Innovation,
		/// <summary>
		/// Value Communications.
		/// </summary>
		[Description("ValueCommunications")]
		ValueCommunications,
		/// <summary>
		///  Metrics.
		/// </summary>
		[Description("Metrics")]
		Metrics,
		/// <summary>
		///  Additional Documents.
		/// </summary>
		[Description("AdditionalDocuments")]
		AdditionalDocuments,
		/// <summary>
		///  Visio Diagrams.
		/// </summary>
		[Description("VisioDiagrams")]
		VisioDiagrams,
		/// <summary>
		/// Lims Documents
		/// </summary>
		[Description("LimsDocument")]
		LimsDocument,
        /// <summary>
        /// Customer Logo
        /// </summary>
        [Description("CustomerLogo")]
        CustomerLogo
	}
}
