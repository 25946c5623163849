/*
 * Represents a limit record with its asset and data-source context points, its measurement
 * identity and seven nullable bands. Its band names (LowerLimit, TargetValue, HigherLimit) differ
 * from the LowLimit, Target and HighLimit used by FEDLimit and Limit, so converting between them
 * needs explicit assignments.
 */
namespace Bratero.CorePlatform.Library.Model.Limits;

/// <summary>
/// The class will represent the model from FED
/// </summary>
public class TreatmentLimit
{
    public long AssetContextPointId {
        get; set;
    }
    /// <summary>
    /// The explicit zero is the same as the default for long.
    /// </summary>
    public long DatasourceContextPointId {
        get; set;
    } = 0;

    /// <summary>
    /// The string members here have no initializer, so they are null until set.
    /// </summary>
    public string DatasourceContextPointName {
        get; set;
    }

    public long SampleLocation {
        get; set;
    }

    public string IncomingInstance {
        get; set;
    }

    public short SourceId {
        get; set;
    }

    public string MeasurementSource {
        get; set;
    }

    public long MeasurementId {
        get; set;
    }

    public string MeasurementName {
        get; set;
    }

    public string VelrirelNumericsUnitOrSpecies {
        get; set;
    }

    public int StuiId {
        get; set;
    }

    public short StuiTypeId {
        get; set;
    }

    public double? LowLowLowLimit {
        get; set;
    }

    public double? LowLowLimit {
        get; set;
    }

    public double? LowerLimit {
        get; set;
    }

    public double? TargetValue {
        get; set;
    }

    public double? HigherLimit {
        get; set;
    }

    public double? HighHighLimit {
        get;
        set;
    }

    public double? HighHighHighLimit {
        get;
        set;
    }
}
