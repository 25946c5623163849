/*
 * Static lookup values for four measurements: CO2 emission, utility cost, carbon intensity and
 * production. Each has a measurement id, a zero stui id and a null stui type id, and carbon
 * intensity also has a tag string.
 */
namespace Bratero.CorePlatform.Library.Model.Recommendation;

public class ClimateIntelligenceConstants
{
    public ClimateIntelligenceConstants()
    {
    }
    /// <summary>
    /// These are static readonly rather than const, so assemblies that reference them read the
    /// value at run time instead of compiling it in.
    /// </summary>
    public static readonly short Co2EmissionMeasurementId = 1348; 
    public static readonly short Co2EmissionStuiId = 0;
    public static readonly short? Co2EmissionStuiTypeId = null;
    public static readonly short UtilityCostMeasurementId = 1347;
    public static readonly short UtilityCostStuiId = 0;
    public static readonly short? UtilityCostStuiTypeId = null;
    public static readonly short CarbonIntensityMeasurementId = 1395;
    public static readonly short CarbonIntensityStuiId = 0;
    public static readonly short? CarbonIntensityStuiTypeId = null;
    public static readonly string CarbonIntensityTag = "Carbon Intensity-reconciled"; 
    public static readonly short ProductionMeasurementId = 339;
    public static readonly short ProductionStuiId = 0;
    public static readonly short? ProductionStuiTypeId = null;
}
