using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.MyDocuments
{
    /// <summary>
    /// Enumeration holding the types of MyDocument
    /// </summary>
    public enum MyDocumentType
    {
        /// <summary>
        /// ServiceSummaryDashboard
        /// </summary>
        [Description("ServiceSummaryDashboard")]
        ServiceSummaryDashboard = 1,

        /// <summary>
        /// SharedDocuments
        /// </summary>
        [Description("SharedDocuments")]
        SharedDocuments = 2,

        /// <summary>
        /// SafetyDataSheet
        /// </summary>
        [Description("SafetyDataSheet")]
        SafetyDataSheet = 3,

        /// <summary>
        /// CustomerSpecificTools
        /// </summary>
        [Description("CustomerSpecificTools")]
        CustomerSpecificTools = 4,

        /// <summary>
        /// BusinessReviews
        /// </summary>
        [Description("BusinessReviews")]
        BusinessReviews = 5,

        /// <summary>
        /// ExecutiveSummaries
        /// </summary>
        [Description("ExecutiveSummaries")]
        ExecutiveSummaries = 6,

        /// <summary>
        /// MiscellaneousDocuments
        /// </summary>
        [Description("MiscellaneousDocuments")]
        MiscellaneousDocuments = 7,

        /// <summary>
        /// KeyBusinessDrivers
        /// </summary>
        [Description("KeyBusinessDrivers")]
        KeyBusinessDrivers = 8,

        /// <summary>
        /// SystemAssurance
        /// </summary>
        [Description("SystemAssurance")]
        SystemAssurance = 9,

        /// <summary>
        /// ContinuousImprovement
        /// </summary>
        [Description("ContinuousImprovement")]
        ContinuousImprovement = 10,

        /// <summary>
        /// Innovation
        /// </summary>
        [Description("Innovation")]
        Innovation = 11,

        ///<summary>
        ///ValueCommunications
        /// </summary>
        [Description("ValueCommunications")]
        ValueCommunications = 12,

        ///<summary>
        ///Metrics
        ///</summary>
        [Description("Metrics")]
        Metrics = 13,

        ///<summary>
        ///AdditionalDocuments
        ///</summary>
        [Description("AdditionalDocuments")]
        AdditionalDocuments = 14,

        ///<summary>
        ///VisioDiagrams
        ///</summary>
        [Description("VisioDiagrams")]
        VisioDiagrams = 15,

        ///<summary>
        /// LimsDocument
        ///</summary>
        [Description("LimsDocument")]
        LimsDocument = 16
    }
}
