namespace Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

/// <summary>
/// Assignment Time Type
/// </summary>
public enum AssignmentTimeType
{
    /// <summary>
    /// Phased Assignment
    /// </summary>
    Phased = 0,

    /// <summary>
    /// Immediate Assignment
    /// </summary>
    Immediate
}
