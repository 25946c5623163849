using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

/// <summary>
/// One chart point, serialized by Newtonsoft.Json as "id" and "val" to keep the payload short.
/// </summary>
public class Datum<TIdent> 
{
    [JsonProperty(PropertyName = "id")]
    public TIdent Identity { get; set; }
    [JsonProperty(PropertyName = "val")]
    public double? Value { get; set; }

    /// <summary>
    /// Default constructor
    /// </summary>
    public Datum() {}

    /// <summary>
    /// Preferred constructor
    /// </summary>
    /// <param name="identity">Identifying value type for graphs / charts </param>
    /// <param name="value">Raw measurement value</param>
    public Datum(TIdent identity, float? value)
    {
        Identity = identity;
        // A null input stays null instead of turning into 0, so a gap stays a gap.
        Value    = value == null ? null : (double)value;
    }

    /// <summary>
    /// Preferred constructor
    /// </summary>
    /// <param name="identity">Identifying value type for graphs / charts </param>
    /// <param name="value">Raw measurement value</param>
    public Datum(TIdent identity, double? value)
    {
        Identity = identity;
        Value    = value;
    }
}
