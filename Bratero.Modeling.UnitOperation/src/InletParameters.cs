namespace Bratero.Modeling.UnitOperation
{
    using Bratero.Modeling.Species;
    using Bratero.Modeling.Streams;
    using Bratero.Modeling.UnitOperation.Utilities.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Inlet stream, charge correction, conductivity correction ions.
    /// </summary>
    public class InletParameters
    {
        /// <summary>
        /// Keeps the stream and all three correction species as given, with no null checks.
        /// </summary>
        public InletParameters(Stream stream, ISpecies chargeBalanceCorrection, ISpecies conductivityCorrectionCation, ISpecies conductivityCorrectionAnion)
        {
            InputStream = stream;
            IonicBalanceCorrection = chargeBalanceCorrection;
            ConductivityCorrectionCation = conductivityCorrectionCation;
            ConductivityCorrectionAnion = conductivityCorrectionAnion;
        }

        /// <summary>
        /// Leaves the ionic-balance and conductivity correction species null; callers must allow
        /// for that.
        /// </summary>
        public InletParameters(Stream stream)
        {
            InputStream = stream;
        }

        /// <summary>
        /// Gets the input stream.
        /// </summary>
        [JsonConverterType(typeof(StreamConverter))]
        public Stream InputStream { get; private set; }

        /// <summary>
        /// Gets the Ion that needs to be corrected
        /// </summary>
        public ISpecies IonicBalanceCorrection { get; private set; }

        /// <summary>
        /// Gets conductivity balance correction cation.
        /// </summary>
        [JsonConverterType(typeof(SpeciesConverter))]
        public ISpecies ConductivityCorrectionCation { get; private set; }

        /// <summary>
        /// Gets conductivity balance correction anion.
        /// </summary>
        [JsonConverterType(typeof(SpeciesConverter))]
        public ISpecies ConductivityCorrectionAnion { get; private set; }

    }
}
