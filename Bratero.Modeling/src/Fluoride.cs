namespace Bratero.Modeling.Species
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.Serialization;
    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;

    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    public struct Fluoride : ISpecies, IFormattable, IComparable, IComparable<Fluoride>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// The short name for fluoride.
        /// Value: "F".
        /// </summary>
        public const string SHORT_NAME = "F";

        /// <summary>
        /// Enumerates the subunits that this species can be expressed in.
        /// </summary>
        public enum Subunit : int
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            PpmAsCaCO3,
            PpbAsCaCO3,
            MilligramPerLiter,
            MicrogramPerLiter,
            MilligramPerLiterAsCaCO3,
            MicrogramPerLiterAsCaCO3,
            MilligramPerLiter_SeaWater,
            MilligramPerLiterAsCaCO3_SeaWater
        }

        /// <summary>
        /// Stores the value of this fluoride, in its base units.
        /// </summary>
        [DataMember]
        internal Double mValue;

        internal Fluoride(Double value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// Gets the equivalent weight of fluoride, in moles.
        /// Value: 18.9984032 Da.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(18.9984032, MolarMass.Subunit.gram_per_mole);
            }
        }

        /// <summary>
        /// Gets the formula weight of fluoride, in moles.
        /// Value: 18.9984032 Da.
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(18.9984032, MolarMass.Subunit.gram_per_mole);
            }
        }

        public Velrirel.Numerics.SI.MolarMass Weight
        {
            get
            {
                return mWeight;
            }
        }

        public Velrirel.Numerics.SI.MolarMass EquivalentWeight
        {
            get
            {
                return EQUIVALENT_WEIGHT;
            }
        }

        public int Charge
        {
            get
            {
                return -1;
            }
        }

        public string Name
        {
            get
            {
                return Names.Fluoride;
            }
        }

        public string ShortName
        {
            get
            {
                return SHORT_NAME;
            }
        }

        public SpeciesType Type
        {
            get
            {
                return SpeciesType.Anion;
            }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilligramPerLiter_SeaWater;
            }
        }

        public Fluoride(Double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, Fluoride.ToTypeSubunit(subunit)))
        {
        }

        /// <summary>
        /// Gets the value of this fluoride, in the specified subunit.
        /// </summary>
        /// <param name="subunit">The subunit in which to express the value being retrieved.</param>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "The value expressed by this indexer is Scalar/Vector-typed")]
        public Double this[SpeciesSubunit subunit]
        {
            get
            {
                return Conversions.FromBase(mValue, Fluoride.ToTypeSubunit(subunit));
            }
        }

        /// <summary>
        /// Gets the abbreviation for the units of this fluoride.
        /// </summary>
        /// <param name="subunit">Subunit repesenting the units being inquired about.</param>
        /// <returns>The abbrevation of the specified subunit.</returns>
        public String Abbreviation(SpeciesSubunit subunit)
        {
            return Fluoride.Conversions.Abbreviation(Fluoride.ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return (ISpecies)(this * factor);
        }

        /// <summary>
        /// Gets a description the units of this fluoride.
        /// </summary>
        /// <param name="subunit">Subunit repesenting the units being inquired about.</param>
        /// <returns>The description of the specified subunit.</returns>
        public String Description(SpeciesSubunit subunit)
        {
            return Fluoride.Conversions.Description(Fluoride.ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Converts the value of this fluoride, in its base subunit, to its equivalent string representation.
        /// </summary>
        /// <returns>String representation of value.</returns>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        /// <summary>
        /// Converts the value of this fluoride to its equivalent string representation.
        /// </summary>
        /// <param name="format">Format specification.</param>
        /// <param name="provider">Format provider.</param>
        /// <returns>String representation of value.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "This method delegates parameter validation in this way")]
        public String ToString(String format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Bratero.Modeling.Species.Fluoride FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Fluoride(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Bratero.Modeling.Species.Fluoride FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Fluoride(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return (ISpecies)FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (obj is Fluoride)
                return mValue.CompareTo(((Fluoride)obj).mValue);

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Fluoride"));
        }

        public int CompareTo(Fluoride other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Fluoride && this == (Fluoride)obj;
        }

        public static bool operator ==(Fluoride l, Fluoride r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0d;
        }

        public static bool operator !=(Fluoride l, Fluoride r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0d;
        }

        public static bool operator <(Fluoride l, Fluoride r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Fluoride l, Fluoride r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Fluoride l, Fluoride r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Fluoride l, Fluoride r)
        {
            return l.mValue > r.mValue;
        }

        public static Fluoride operator +(Fluoride l, Fluoride r)
        {
            return new Fluoride(l.mValue + r.mValue);
        }

        public static Fluoride operator -(Fluoride l)
        {
            return new Fluoride(-l.mValue);
        }

        public static Fluoride operator -(Fluoride l, Fluoride r)
        {
            return new Fluoride(l.mValue - r.mValue);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static Fluoride operator *(Fluoride l, double r)
        {
            return new Fluoride(l.mValue * r);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static Fluoride operator *(double l, Fluoride r)
        {
            return new Fluoride(l * r.mValue);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static MassRate operator *(Fluoride l, MassRate r)
        {
            return l.mValue * r;
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static MassRate operator *(MassRate l, Fluoride r)
        {
            return l * r.mValue;
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static Fluoride operator /(Fluoride l, double r)
        {
            return new Fluoride(l.mValue / r);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static double operator /(Fluoride l, Fluoride r)
        {
            return l.mValue / r.mValue;
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static Fluoride operator %(Fluoride l, Fluoride r)
        {
            return new Fluoride(l.mValue % r.mValue);
        }

        public static Fluoride Min(Fluoride l, Fluoride r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Fluoride Max(Fluoride l, Fluoride r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        private static readonly Double[] factors = new Double[]
        {
            1D,   // MassFraction
            0.01, // Percent
            1E-06, // Ppm
            1E-09, // Ppb
            Bratero.Modeling.Species.Fluoride.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1E-06, // PpmAsCaCO3
            Bratero.Modeling.Species.Fluoride.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1E-09, // PpbAsCaCO3
            1E-06, // MilligramPerLiter
            1E-09, // MicrogramPerLiter
            Bratero.Modeling.Species.Fluoride.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1E-06, // MilligramPerLiterAsCaCO3
            Bratero.Modeling.Species.Fluoride.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1E-09, // MicrogramPerLiterAsCaCO3
            0.9765625E-06, // MilligramPerLiter_SeaWater
            Bratero.Modeling.Species.Fluoride.EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1E-06 * 0.9765625, // MilligramPerLiterAsCaCO3_SeaWater
        }; // Fluoride.factors

        /// <summary>
        /// Conversion information for Fluoride.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, factors);

        /// <summary>
        /// The weight of 1 mole of fluoride.
        /// </summary>
        private static readonly MolarMass mWeight = Bratero.Modeling.Species.Fluoride.FORMULA_WEIGHT;

        /// <summary>
        /// A fluoride whose value is zero.
        /// </summary>
        public static readonly Fluoride Zero = new Fluoride(0D);
    } // Fluoride
} // Bratero.Modeling.Species
