/*
 * Holds one row that links a measurement instance to the context point it maps to. Both sides
 * carry a context point type and a common subtype as nullable enums. An object is either created
 * empty and filled property by property, or built through the full constructor, which turns
 * integer codes into those enums.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.TelemetrySpan;

public class AssetMeasurementMappedInstance
{
    public long MeasurementId { get; set; }
    public int? StuiId { get; set; }
    public int? StuiTypeId { get; set; }
    public short? InstanceId { get; set; }
    public long MeasurementInstanceId { get; set; }
    public long? DataSourceCpId { get; set; }
    public ContextPointType? ContextPointTypeId { get; set; }
    public ContextPointCommonSubType? ContextPointCommonSubTypeId { get; set; }
    public long ToMeasurementInstanceId { get; set; }
    public ContextPointType? MappedContextPointTypeId { get; set; }
    public ContextPointCommonSubType? MappedContextPointCommonSubTypeId { get; set; }
    public long MappedContextPointId { get; set; }
    public long? SiteCpId { get; set; }
    public bool? IsCalc { get; set; } = false;

    public AssetMeasurementMappedInstance()
    {
        
    }

    /// <summary>
    /// The arguments are not passed in field order, and mappedContextPointSubTypeId comes before
    /// mappedContextPointTypeId, so swapping these two int? arguments still compiles and stores a
    /// type code as a subtype.
    /// </summary>
    public AssetMeasurementMappedInstance(long datasourceCpId, long measurementId, short? instanceId, int stuiId, short stuiTypeId,
        long measurementInstanceId, long toMeasurementInstanceId,bool? isCalc, int? contextPointTypeId, int? contextPointSubTypeId,
        int? mappedContextPointSubTypeId, int? mappedContextPointTypeId, long mappedContextPointId, long siteCpId)
    {
        DataSourceCpId = datasourceCpId;
        MeasurementId = measurementId;
        InstanceId = instanceId;
        StuiId = stuiId;
        StuiTypeId = stuiTypeId;
        MeasurementInstanceId = measurementInstanceId; 
        ToMeasurementInstanceId = toMeasurementInstanceId;
        // Casting int? to a nullable enum keeps null as null. Any other integer passes through
        // unchanged, even one the enum does not define.
        ContextPointTypeId = (ContextPointType?)contextPointTypeId;
        ContextPointCommonSubTypeId = (ContextPointCommonSubType?)contextPointSubTypeId;
        // This assignment overwrites the false initializer, so passing null leaves IsCalc null.
        IsCalc = isCalc;
        MappedContextPointTypeId = (ContextPointType?)mappedContextPointTypeId;
        MappedContextPointCommonSubTypeId = (ContextPointCommonSubType?)mappedContextPointSubTypeId;
        MappedContextPointId = mappedContextPointId;
        SiteCpId = siteCpId;
    }
}
