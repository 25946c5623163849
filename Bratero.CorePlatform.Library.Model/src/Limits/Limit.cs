/*
 * Full limit record that adds the extreme bands, set point, key, units and change flag to the
 * LimitLite base.
 */
namespace Bratero.CorePlatform.Library.Model.Limits;

/// <summary>
/// This entity is referencing from LimitEntity
/// </summary>
public class Limit : LimitLite
{
    public Limit()
    {
    }

    /// <summary>
    /// Maps a FEDLimit back, renaming EntryUnit and EntrySubunit to Unit and Subunit. LimitTypeName
    /// and isEnabled are not set here, and isEnabled is a separate property from the inherited
    /// Enabled, which this constructor does set.
    /// </summary>
    public Limit(FEDLimit x)
    {
        DefinitionId = x.DefinitionId;
        Enabled = x.Enabled;
        MeasurementFrequency = x.MeasurementFrequency;
        HighHighHighLimit = x.HighHighHighLimit;
        HighHighLimit = x.HighHighLimit;
        HighLimit = x.HighLimit;
        LimitTypeId = x.LimitTypeId;
        LowLimit = x.LowLimit;
        LowLowLimit = x.LowLowLimit;
        LowLowLowLimit = x.LowLowLowLimit;
        SetPoint = x.SetPoint;
        Target = x.Target;
        PropertyKey = x.PropertyKey;
        Unit = x.EntryUnit;
        Subunit = x.EntrySubunit;
        IsAssetLimitChanged = x.IsAssetLimitChanged;
    }
    public double? LowLowLowLimit { get; set; }
    public double? LowLowLimit { get; set; }
    public double? HighHighLimit { get; set; }
    public double? HighHighHighLimit { get; set; }
    public double? SetPoint { get; set; }
    public string? PropertyKey { get; set; }
    public string? Unit { get; set; }
    public string? Subunit { get; set; }
    public bool? IsAssetLimitChanged { get; set; }
    public bool? isEnabled { get; set; }
}
