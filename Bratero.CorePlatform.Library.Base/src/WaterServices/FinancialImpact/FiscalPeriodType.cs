namespace Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

/// <summary>
/// Fiscal Period Type, named by the first and last month of the fiscal year.
/// </summary>
public enum FiscalPeriodType
{
    /// <summary>
    /// Each value is the month number the fiscal year starts in. For example, AprMar = 4 runs from
    /// April through the following March.
    /// </summary>
    JanDec = 1,
    FebJan = 2,
    MarFeb = 3,
    AprMar = 4,
    MayApr = 5,
    JunMay = 6,
    JulJun = 7,
    AugJul = 8,
    SepAug = 9,
    OctSep = 10,
    NovOct = 11,
    DecNov = 12
}
