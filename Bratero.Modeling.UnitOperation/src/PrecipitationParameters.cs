namespace Bratero.Modeling.UnitOperation
{
    using Bratero.Modeling.Streams;
    using Bratero.Modeling.UnitOperation.Utilities.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Attributes for <see cref="Precipitation"/> unit operation.
    /// </summary>
    public class PrecipitationParameters
    {
        /// <summary>
        /// Gets or sets the species to precipitate.
        /// </summary>
        [JsonConverterType(typeof(PrecipitableSpeciesJsonConverter))]
        public PrecipitableSpecies SpeciesToPrecipitate { get; set; }

        /// <summary>
        /// Gets or sets input constant K modification factor.
        /// </summary>
        public double KMultiplicationFactor { get; set; }
    }
}
