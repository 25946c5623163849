namespace Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

/// <summary>
/// Total Value Delivered Source Applications
/// </summary>
public enum TotalValueDelivered_SourceApplication
{
    /// <summary>
    /// Corrosion MV
    /// </summary>
    CMV = 1,

    /// <summary>
    /// Recommendation
    /// </summary>
    Recommendation,

    /// <summary>
    /// Sampling
    /// </summary>
    AnalyticalSampling,

    /// <summary>
    /// E-Audits In Core
    /// </summary>
    EGIC,

    /// <summary>
    /// In Tier Complaint
    /// </summary>
    ITC,

    /// <summary>
    /// Out Of Scope.
    /// </summary>
    OOS,
}
