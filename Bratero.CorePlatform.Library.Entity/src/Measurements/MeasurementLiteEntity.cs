/*
 * Holds the core identity of a measurement: id, name, unit-or-species text, type ids, option group
 * and a context flag. MeasurementEntity builds on it. No constructor here sets OptionGroupId, so
 * it stays null unless assigned.
 */
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Entity.Measurements;

public class MeasurementLiteEntity
{
    public long MeasurementId { get; set; }
    public string MeasurementName { get; set; }
    public string VelrirelNumericsUnitOrSpecies { get; set; }
    public short? StuiTypeId { get; set; }
    public int? StuiId { get; set; }
    public bool NeedsMeasurementContext { get; set; }
    public int? OptionGroupId { get; set; }
    /// <summary>
    /// Newtonsoft skips this property when serializing and deserializing, and no constructor here
    /// assigns it.
    /// </summary>
    [JsonIgnore]
    public string ResourceName { get; set; }
    public MeasurementLiteEntity()
    {
    }
    public MeasurementLiteEntity(long measurementId, string measurementName, string velrirelNumericsUnitOrSpecies, short? stuiTypeId, bool needsMeasurementContext)
    {
        MeasurementId = measurementId;
        MeasurementName = measurementName;
        VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
        StuiTypeId = stuiTypeId;
        NeedsMeasurementContext = needsMeasurementContext;
    }

    /// <summary>
    /// Unlike the other overloads, this one takes stuiId before stuiTypeId and the unit-or-species
    /// text last, and it leaves NeedsMeasurementContext false.
    /// </summary>
    public MeasurementLiteEntity(long measurementId, string measurementName, int? stuiId, short? stuiTypeId, string velrirelNumericsUnitOrSpecies)
    {
        MeasurementId = measurementId;
        MeasurementName = measurementName;
        StuiId = stuiId;
        StuiTypeId = stuiTypeId;
        VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
    }

    /// <summary>
    /// The first overload plus stuiId, so it is the only one that sets both StuiId and
    /// NeedsMeasurementContext.
    /// </summary>
    public MeasurementLiteEntity(long measurementId, string measurementName, string velrirelNumericsUnitOrSpecies, short? stuiTypeId, int? stuiId, bool needsMeasurementContext)
    {
        MeasurementId = measurementId;
        MeasurementName = measurementName;
        VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
        StuiTypeId = stuiTypeId;
        StuiId = stuiId;
        NeedsMeasurementContext = needsMeasurementContext;
    }
}
