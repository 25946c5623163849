/*
 * Detailed limit model that combines the threshold bands of a Limit with descriptive data about
 * asset, measurement, system and mapping. The constructor taking a Limit copies the definition,
 * bands, target, set point, frequency and change flags, and resolves a type name; every other
 * member keeps its default and must be filled separately. Limit has a constructor taking a
 * FEDLimit, so the two convert both ways, though each direction copies only part of the data.
 */
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.CorePlatform.Library.Base.Limits;

namespace Bratero.CorePlatform.Library.Model.Limits;

/// <summary>
/// This entity is used at detail level  where need all limit fields.
/// </summary>
public class FEDLimit
{
    public FEDLimit()
    {
    }

    public FEDLimit( Limit x )
    {
        DefinitionId = x.DefinitionId;
        LimitTypeId = x.LimitTypeId;
        // The type name comes from casting LimitTypeId to NumberType and calling GetDescription on
        // it; a null id leaves the name null.
        LimitTypName = x.LimitTypeId is not null ? ( (NumberType)x.LimitTypeId ).GetDescription() : null;
        LowLowLowLimit = x.LowLowLowLimit;
        LowLowLimit = x.LowLowLimit;
        LowLimit = x.LowLimit;
        HighHighHighLimit = x.HighHighHighLimit;
        HighHighLimit = x.HighHighLimit;
        HighLimit = x.HighLimit;
        MeasurementFrequency = x.MeasurementFrequency;
        SetPoint = x.SetPoint;
        Target = x.Target;
        Enabled = x.Enabled;
        IsAssetLimitChanged =  x.IsAssetLimitChanged;
    }

    public string? DefinitionId { get; set; }
    public int? LimitTypeId { get; set; }
    public string? LimitTypName { get; set; }

    public double? LowLowLowLimit { get; set; }
    public double? LowLowLimit { get; set; }
    public double? LowLimit { get; set; }

    public double? HighLimit { get; set; }
    public double? MinLowLimit { get; set; }
    public double? MaxHighLimit { get; set; }
    public double? HighHighLimit { get; set; }
    public double? HighHighHighLimit { get; set; }
    public double? MeasurementFrequency { get; set; }
    public double? Target { get; set; }
    public double? SetPoint { get; set; }
    public bool? Enabled { get; set; }
    public bool? AssetLevelWqAllowed { get; set; }
    public int AssetSubTypeId { get; set; }
    public string? AssetSubTypeName { get; set; }
    public int? AssetClassificationId { get; set; }
    public string? AssetClassificationName { get; set; }
    public int MeasurementId { get; set; }
    public string? MeasurementName { get; set; }
    public List<StuiInfo> StuiInfo { get; set; } = null!;
    public int? StuiTypeId { get; set; }
    public string? StuiTypeName { get; set; }

    public string? EntryUnit { get; set; }
    public string? EntrySubunit { get; set; }
    public string? DisplayName { get; set; }
    public string? PropertyKey { get; set; }
    public List<MappingLocation>? MappingLocations { get; set; } = null!;
    public List<Condition>? Conditions { get; set; } = null!;
    public int SystemTypeId { get; set; }
    public int SystemSubTypeId { get; set; }
    public string? SystemSubTypeName { get; set; }
    public long AssetContextPointId { get; set; }
    public bool? IsAssetLimitChanged { get; set; }
    public int? PortSubTypeId { get; set; }
    /// <summary>
    /// MemberwiseClone makes a shallow copy: the StuiInfo, MappingLocations and Conditions lists
    /// are shared with the copy, so changing a list through one object shows in the other.
    /// </summary>
    public FEDLimit Clone()
    {
        return (FEDLimit)this.MemberwiseClone();
    }
}
