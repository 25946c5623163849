/*
 * Two string constants; C# inlines them into referencing code, so changes need recompiling
 * callers.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact;

public static class FiConstant
{
    public const string AdditionalConfiguration = "additionalConfiguration";
    public const string CommonConfiguration = "commonConfiguration";
}
