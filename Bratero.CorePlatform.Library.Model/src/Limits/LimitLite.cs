/*
 * Minimal limit shape with a definition id, low and high bounds, target, frequency and flags. All
 * of them are nullable, so an unset value stays distinct from zero; Limit builds on this class.
 */
namespace Bratero.CorePlatform.Library.Model.Limits;

public class LimitLite
{
    public string? DefinitionId {
        get;
        set;
    }

    public double? LowLimit {
        get;
        set;
    }

    public double? HighLimit {
        get;
        set;
    }

    public int? LimitTypeId {
        get; set;
    }

    public string? LimitTypeName {
        get; set;
    }

    public double? MeasurementFrequency {
        get; set;
    }
    public double? Target {
        get;
        set;
    }

    public bool? Enabled
    {
        get; set;
    }
    public bool? AssetLevelWqAllowed
    {
        get; set;
    }
}
