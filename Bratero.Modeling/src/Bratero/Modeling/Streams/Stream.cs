using System;
using System.Text;
using System.CodeDom.Compiler;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.Streams
{
    /// <summary>
    /// Stores all stream related information, including conventional species, nonconventional species, calculated species,
    /// media usage information and calculated scaling indices.  The stream can be speciated as needed and scaling indices are
    /// computed when needed.
    /// </summary>
    [GeneratedCode("Bratero.Modeling.Stream", "2.0")]
    public sealed class Stream
    {
        #region Members

        ConventionalSpecies mConventional;

        Temperature mTemperature;
        double mpH;

        bool mIsSpeciated;
        #endregion

        #region Properties

        /// <summary>
        /// The stream's unique id, used for lookups.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Identifies the type of stream.  e.g. Softener Effluent, Feedwater, Soft Water, etc.
        /// </summary>
        public StreamType Type { get; set; }

        /// <summary>
        /// Returns a collection of boiler water and cooling tower relevant species.
        /// </summary>
        public ConventionalSpecies Conventional
        {
            get { return mConventional; }
            internal set
            {
                mConventional = value;
                IsSpeciated = false;
            }
        }

        /// <summary>
        /// Other miscelaneous species that may be present in the stream
        /// </summary>
        public NonconventionalSpecies Nonconventional { get; internal set; }

        /// <summary>
        /// Other calculated species, such as CO2, CO3, HCO3, Alkalinities, and water properties such as Hardness, TDS, Conductivity, etc.  
        /// </summary>
        public CalculatedSpecies Calculated { get; internal set; }
        
        /// <summary>
        /// Dimensionleff value used in speciation calculations
        /// </summary>
        public double IonicStrength { get; set; }

        /// <summary>
        /// The mass rate of the stream.
        /// </summary>
        public MassRate MassRate { get; set; }

        /// <summary>
        /// The volumentric rate of the stream
        /// </summary>
        public VolumeRate VolumeRate { get; set; }

        /// <summary>
        /// The pressure under which the stream will or did flow.
        /// </summary>
        public Pressure Pressure { get; set; }

        /// <summary>
        /// The stream's temperature
        /// </summary>
        public Temperature Temperature
        {
            get { return mTemperature; }
            set
            {
                mTemperature = value;
                IsSpeciated = false;
            }
        }

        /// <summary>
        /// The stream's pH
        /// </summary>
        public double pH
        {
            get { return mpH; }
            set
            {
                mpH = value;
                IsSpeciated = false;
            }
        }

        /// <summary>
        /// The ratio of vapor to total volume in the stream
        /// </summary>
        public double VaporFraction { get; set; }

        /// <summary>
        /// The energy present in the stream
        /// </summary>
        public SpecificEnthalpy SpecificEnthalpy { get; set; }

        /// <summary>
        /// Indicates that the pH is dominat on low alkalinity values, complicating the speciation.
        /// </summary>
        public bool IsPHDominantOnLowAlk { get; set; }

        /// <summary>
        /// Dictionary of indicies calculated for the current stream.  This different from SIndex in that it doesn't test for magnitude.  
        /// </summary>
        public Dictionary<ScalingSpecies, double> SaturationIndices { get; internal set; }

        #region Internal
        /// <summary>
        /// The name of the product, found via a product usage mixture.  
        /// </summary>
        internal string ProductName { get; set; }
        #endregion Internal

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Default constructor, defines all sub-collections needed for the stream class.
        /// </summary>
        public Stream()
        {
            // default to water
            Type = StreamType.Water;

            // create and define the conventional collection
            Conventional = new ConventionalSpecies();

            // create and define the nonconventional collection
            Nonconventional = new NonconventionalSpecies();

            // create and define the nonconventional calculated species
            Calculated = new CalculatedSpecies(Conventional, Nonconventional);

            // setup amounts
            MassRate = new MassRate(0.0, MassRate.Subunit.pound_per_hour);
            VolumeRate = new VolumeRate(0.0, VolumeRate.Subunit.cubic_meter_per_hour);

            // initialize dictionary
            SaturationIndices = new Dictionary<ScalingSpecies, double>();

            IsPHDominantOnLowAlk = false;

            IsSpeciated = false;
            ProductName = string.Empty;
        }

        /// <summary>
        /// Constructor for creating a stream with a given StreamType.
        /// </summary>
        /// <param name="streamType">StreamType</param>
        public Stream(StreamType streamType)
            : this()
        {
            Type = streamType;
        }

        #endregion Constructors

        #region Internal Methods

        internal double GetData(string parameter)
        {
            double value = double.NaN;

            switch (parameter)
            {
                case "MassRate": value = MassRate[MassRate.Subunit.pound_per_hour]; break;
                case "VolumeRate": value = VolumeRate[VolumeRate.Subunit.cubic_meter_per_hour]; break;
                case "Pressure": value = Pressure[Pressure.Subunit.kilopascal]; break;
                case "Temperature": value = Temperature[Temperature.Subunit.Fahrenheit]; break;
                case "pH": value = pH; break;
                case "VaporFraction": value = VaporFraction; break;
                case "SpecificEnthalpy": value = SpecificEnthalpy[SpecificEnthalpy.Subunit.Btu_IT_per_pound]; break;
                default:
                    if (ConventionalSpecies.SPECIES.Contains(parameter))
                        value = Conventional[parameter][SpeciesSubunit.MassFraction];
                    if (NonconventionalSpecies.SPECIES.Contains(parameter) || parameter.StartsWith("Tracer"))
                        value = Nonconventional[parameter][SpeciesSubunit.MassFraction];
                    break;
            }

            if (double.IsNaN(value))
                throw new ArgumentOutOfRangeException("parameter");
            else
                return value;
        }

        internal void SetData(string parameter, double value)
        {
            switch (parameter)
            {
                case "MassRate": MassRate = new MassRate(value, MassRate.Subunit.pound_per_hour); break;
                case "VolumeRate": VolumeRate = new VolumeRate(value, VolumeRate.Subunit.cubic_meter_per_hour); break;
                case "Pressure": Pressure = new Pressure(value, Pressure.Subunit.kilopascal); break;
                case "Temperature": Temperature = new Temperature(value, Temperature.Subunit.Fahrenheit); break;
                case "pH": pH = value; break;
                case "VaporFraction": VaporFraction = value; break;
                case "SpecificEnthalpy": SpecificEnthalpy = new SpecificEnthalpy(value, SpecificEnthalpy.Subunit.Btu_IT_per_pound); break;

                case "CO2": Calculated.CO2 = new CarbonDioxide(value, SpeciesSubunit.MassFraction); break;
                case "CO3": Calculated.CO3 = new Carbonate(value, SpeciesSubunit.MassFraction); break;
                case "Conductivity": Calculated.Conductivity = new ConductivityElectrolytic(value, ConductivityElectrolytic.Subunit.microSiemens_per_centimeter); break;
                case "Density": Calculated.Density = new Density(value, Density.Subunit.pound_per_cubic_foot); break;
                case "DO": Calculated.DO = new DissolvedOxygen(value, SpeciesSubunit.MassFraction); break;
                case "HCO3": Calculated.HCO3 = new Bicarbonate(value, SpeciesSubunit.MassFraction); break;
                case "MAlkalinity": Calculated.MAlkalinity = new MAlkalinity(value, SpeciesSubunit.MassFraction); break;
                case "OAlkalinity": Calculated.OAlkalinity = new OAlkalinity(value, SpeciesSubunit.MassFraction); break;
                case "OH": Calculated.OH = new Hydroxide(value, SpeciesSubunit.MassFraction); break;
                case "PAlkalinity": Calculated.PAlkalinity = new PAlkalinity(value, SpeciesSubunit.MassFraction); break;
                case "Hardness": /* ReadOnly */ break;
                case "TDS": /* ReadOnly */ break;
                case "TIP": /* ReadOnly */ break;
                case "TKN": /* ReadOnly */ break;
                case "TotalFe": /* ReadOnly */ break;
                case "TotalOrganicPO4": /* ReadOnly */ break;
                case "TotalPO4": /* ReadOnly */ break;

                default:
                    if (ConventionalSpecies.SPECIES.Contains(parameter))
                        Conventional.SetValueByName(parameter, value);
                    else if (NonconventionalSpecies.SPECIES.Contains(parameter) || parameter.StartsWith("Tracer"))
                        Nonconventional.SetValueByName(parameter, value);
                    break;
            }
        }

        #endregion


        #region Operators

        /// <summary>
        /// Get a string representation of the object
        /// </summary>
        /// <returns>string representation of this Stream</returns>
        public override string ToString()
        {
            return ToString(null);
        }

        /// <summary>
        /// Format a string based on a specific format provider
        /// </summary>
        /// <param name="provider">format provider</param>
        /// <returns>formatted string</returns>
        public string ToString(IFormatProvider provider)
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendLine("Stream Parameters");
            builder.AppendLine("====================");

            builder.AppendLine("Id: " + Id);
            builder.AppendLine("Type: " + Type.ToString());
            builder.AppendLine("ProductName: " + ProductName);

            builder.AppendLine("Conventional: " + Conventional.ToString(provider));
            builder.AppendLine("Nonconventional: " + Nonconventional.ToString(provider));
            builder.AppendLine("Calculated: " + Calculated.ToString(provider));
            builder.AppendLine("IonicStrength: " + IonicStrength.ToString(provider));

            builder.AppendLine("MassRate: " + MassRate.ToString(":pound_per_hour: a", provider));
            builder.AppendLine("VolumeRate: " + VolumeRate.ToString(":cubic_meter_per_hour: a", provider));
            builder.AppendLine("Pressure: " + Pressure.ToString(":kilopascal: a", provider));
            builder.AppendLine("Temperature: " + Temperature.ToString("N3:Fahrenheit: a", provider));
            builder.AppendLine("pH: " + pH.ToString(provider));
            builder.AppendLine("VaporFraction: " + VaporFraction.ToString(provider));
            builder.AppendLine("SpecificEnthalpy: " + SpecificEnthalpy.ToString(string.Empty, provider));
            builder.AppendLine("IsPHDominantOnLowAlk: " + IsPHDominantOnLowAlk.ToString());

            builder.AppendLine("SaturationIndices:");
            foreach (ScalingSpecies scalingSpecie in SaturationIndices.Keys)
                builder.AppendLine(scalingSpecie.ToString() + ": " + SaturationIndices[scalingSpecie].ToString(provider));

            return builder.ToString();
        }

        #region Object overrides

        /// <summary>
        /// Gets the hash code for the stream
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                int hc = (int)2166136261;

                hc = (hc * 16777619) ^ (Id == null ? 0 : Id.GetHashCode());

                hc = (hc * 16777619) ^ Type.GetHashCode();
                hc = (hc * 16777619) ^ (ProductName == null ? 0 : ProductName.GetHashCode());

                hc = (hc * 16777619) ^ IonicStrength.GetHashCode();

                hc = (hc * 16777619) ^ MassRate.GetHashCode();
                hc = (hc * 16777619) ^ VolumeRate.GetHashCode();
                hc = (hc * 16777619) ^ Pressure.GetHashCode();
                hc = (hc * 16777619) ^ Temperature.GetHashCode();
                hc = (hc * 16777619) ^ pH.GetHashCode();
                hc = (hc * 16777619) ^ VaporFraction.GetHashCode();
                hc = (hc * 16777619) ^ SpecificEnthalpy.GetHashCode();
                hc = (hc * 16777619) ^ IsPHDominantOnLowAlk.GetHashCode();
                return hc;
            }
        }

        /// <summary>
        /// Determine if this instance is exactly equal to another object.
        /// </summary>
        /// <param name="obj">other object</param>
        /// <returns>true if equal</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            if (obj == null)
                return false;

            Stream stream = obj as Stream;

            if (stream == null)
                return false;

            if (string.Equals(Id, stream.Id)
                && Type.Equals(stream.Type)
                && ProductName.Equals(stream.ProductName)
                && (Conventional == null && stream.Conventional == null || Conventional != null && Conventional.Equals(stream.Conventional))
                && (Nonconventional == null && stream.Nonconventional == null || Nonconventional != null && Nonconventional.Equals(stream.Nonconventional))
                && (Calculated == null && stream.Calculated == null || Calculated != null && Calculated.Equals(stream.Calculated))
                && IonicStrength.Equals(stream.IonicStrength)
                && MassRate.Equals(stream.MassRate)
                && VolumeRate.Equals(stream.VolumeRate)
                && Pressure.Equals(stream.Pressure)
                && Temperature.Equals(stream.Temperature)
                && pH.Equals(stream.pH)
                && VaporFraction.Equals(stream.VaporFraction)
                && SpecificEnthalpy.Equals(stream.SpecificEnthalpy)
                && IsPHDominantOnLowAlk.Equals(stream.IsPHDominantOnLowAlk)
                && ((SaturationIndices == null && stream.SaturationIndices == null) ||
                    (SaturationIndices.Count == stream.SaturationIndices.Count && (!SaturationIndices.Except(stream.SaturationIndices).Any()))))
            {
                return true;
            }

            return false;
        }

        #endregion Object overrides

        #endregion Operators

        /// <summary>
        /// Creates a deep clone of this object.
        /// </summary>
        /// <returns>a deep clone</returns>
        public Stream DeepClone()
        {
            var clone = new Stream();

            clone.Id = Id;
            clone.Type = Type;
            clone.ProductName = ProductName;

            clone.Conventional = Conventional?.DeepClone();
            clone.Nonconventional = Nonconventional?.DeepClone();

            clone.IonicStrength = IonicStrength;

            clone.MassRate = MassRate;
            clone.VolumeRate = VolumeRate;
            clone.Pressure = Pressure;
            clone.Temperature = Temperature;
            clone.pH = pH;
            clone.VaporFraction = VaporFraction;
            clone.SpecificEnthalpy = SpecificEnthalpy;
            clone.IsPHDominantOnLowAlk = IsPHDominantOnLowAlk;

            clone.SaturationIndices = SaturationIndices?.DeepClone();

            clone.Calculated = Calculated?.DeepClone(clone.Conventional, clone.Nonconventional);

            clone.IsSpeciated = IsSpeciated;

            return clone;
        }

        #region Constants

        /// <summary>
        /// The standard temperature, defined to be 25 degrees celsius.
        /// </summary>
        public static readonly Temperature STANDARD_TEMPERATURE = new Temperature(25.0, Temperature.Subunit.Celsius);

        /// <summary>
        /// The standard value for the pH
        /// </summary>
        public const int STANDARD_pH = 7;
        /// <summary>
        /// The standard pressure, defined to be 1 atm
        /// </summary>
        public static readonly Pressure STANDARD_PRESSURE = new Pressure(1.0, Pressure.Subunit.atmosphere);

        /// <summary>
        /// A standard M-Alkalinity value.
        /// </summary>
        public static readonly MAlkalinity STANDARD_MALKALINITY = new MAlkalinity(35.0, SpeciesSubunit.PpmAsCaCO3);

        #endregion Constants


        /// <summary>
        /// delegate for speciation
        /// </summary>
        public static Action<Stream> SpeciationHandler;

        /// <summary>
        /// Is this object equal to its speciated version
        /// </summary>
        public bool IsSpeciated
        {
            get { return mIsSpeciated && Conventional.IsSpeciated; }
            internal set
            {
                mIsSpeciated = value;
                Conventional.IsSpeciated = value;
            }
        }
    }


    /// <summary>
    /// Provides deep cloning extensions for the Stream class.
    /// </summary>
    public static class StreamDeepCloneExtensions
    {
        /// <summary>
        /// Create a deep clone of this stream.
        /// </summary>
        /// <param name="source">stream to clone</param>
        /// <returns>a deep clone</returns>
        public static IEnumerable<Stream> DeepClone(this IEnumerable<Stream> source)
        {
            List<Stream> clones = new List<Stream>();

            foreach (var stream in source)
                clones.Add(stream.DeepClone());

            return clones;
        }

        /// <summary>
        /// Creates a deep clone of the dictionary
        /// </summary>
        /// <typeparam name="TKey">key type</typeparam>
        /// <typeparam name="TValue">value type</typeparam>
        /// <param name="source">dictionary to clone</param>
        /// <returns>deep clone of the dictionary</returns>
        public static Dictionary<TKey, TValue> DeepClone<TKey, TValue>(this Dictionary<TKey, TValue> source)
            where TKey : struct
            where TValue : struct
        {
            return source.ToDictionary(kv => kv.Key, kv => kv.Value);
        }
    }
}
