using Newtonsoft.Json.Converters;

namespace Bratero.Modeling.UnitOperation.Utilities.Json
{
    /// <summary>
    /// Writes <see cref="Bratero.Modeling.Streams.PrecipitableSpecies"/> by member name and reads
    /// a name or a number back.
    /// </summary>
    public class PrecipitableSpeciesJsonConverter : StringEnumConverter
    {
    }
}
