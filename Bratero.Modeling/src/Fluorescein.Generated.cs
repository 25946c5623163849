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
    public struct Fluorescein : ISpecies, IFormattable, IComparable, IComparable<Fluorescein>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// The short name for fluorescein.
        /// Value: "T3".
        /// </summary>
        public const string SHORT_NAME = "T3";

        /// <summary>
        /// Enumerates the subunits that this species can be expressed in.
        /// </summary>
        public enum Subunit : int
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,
            MicrogramPerLiter
        }

        /// <summary>
        /// Stores the value of this fluorescein, in its base units.
        /// </summary>
        [DataMember]
        internal Double mValue;

        internal Fluorescein(Double value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// Gets the equivalent weight of fluorescein, in ½ moles.
        /// Value: 165.1482 Da.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(165.1482, MolarMass.Subunit.gram_per_mole);
            }
        }

        /// <summary>
        /// Gets the formula weight of fluorescein, in moles.
        /// Value: 330.2964 Da.
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(330.2964, MolarMass.Subunit.gram_per_mole);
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
                return -2;
            }
        }

        public string Name
        {
            get
            {
                return Names.Fluorescein;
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
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }

        public Fluorescein(Double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, Fluorescein.ToTypeSubunit(subunit)))
        {
        }

        /// <summary>
        /// Gets the value of this fluorescein, in the specified subunit.
        /// </summary>
        /// <param name="subunit">The subunit in which to express the value being retrieved.</param>
        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers", Justification = "The value expressed by this indexer is Scalar/Vector-typed")]
        public Double this[SpeciesSubunit subunit]
        {
            get
            {
                return Conversions.FromBase(mValue, Fluorescein.ToTypeSubunit(subunit));
            }
        }

        /// <summary>
        /// Gets the abbreviation for the units of this fluorescein.
        /// </summary>
        /// <param name="subunit">Subunit repesenting the units being inquired about.</param>
        /// <returns>The abbrevation of the specified subunit.</returns>
        public String Abbreviation(SpeciesSubunit subunit)
        {
            return Fluorescein.Conversions.Abbreviation(Fluorescein.ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return (ISpecies)(this * factor);
        }

        /// <summary>
        /// Gets a description the units of this fluorescein.
        /// </summary>
        /// <param name="subunit">Subunit repesenting the units being inquired about.</param>
        /// <returns>The description of the specified subunit.</returns>
        public String Description(SpeciesSubunit subunit)
        {
            return Fluorescein.Conversions.Description(Fluorescein.ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Converts the value of this fluorescein, in its base subunit, to its equivalent string representation.
        /// </summary>
        /// <returns>String representation of value.</returns>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        /// <summary>
        /// Converts the value of this fluorescein to its equivalent string representation.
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

        public static Bratero.Modeling.Species.Fluorescein FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Fluorescein(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Bratero.Modeling.Species.Fluorescein FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Fluorescein(speciesDensity / substanceDensity);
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
            if (obj is Fluorescein)
                return mValue.CompareTo(((Fluorescein)obj).mValue);

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Fluorescein"));
        }

        public int CompareTo(Fluorescein other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Fluorescein && this == (Fluorescein)obj;
        }

        public static bool operator ==(Fluorescein l, Fluorescein r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0d;
        }

        public static bool operator !=(Fluorescein l, Fluorescein r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0d;
        }

        public static bool operator <(Fluorescein l, Fluorescein r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Fluorescein l, Fluorescein r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Fluorescein l, Fluorescein r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Fluorescein l, Fluorescein r)
        {
            return l.mValue > r.mValue;
        }

        public static Fluorescein operator +(Fluorescein l, Fluorescein r)
        {
            return new Fluorescein(l.mValue + r.mValue);
        }

        public static Fluorescein operator -(Fluorescein l)
        {
            return new Fluorescein(-l.mValue);
        }

        public static Fluorescein operator -(Fluorescein l, Fluorescein r)
        {
            return new Fluorescein(l.mValue - r.mValue);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static Fluorescein operator *(Fluorescein l, double r)
        {
            return new Fluorescein(l.mValue * r);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static Fluorescein operator *(double l, Fluorescein r)
        {
            return new Fluorescein(l * r.mValue);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static MassRate operator *(Fluorescein l, MassRate r)
        {
            return l.mValue * r;
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static MassRate operator *(MassRate l, Fluorescein r)
        {
            return l * r.mValue;
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static Fluorescein operator /(Fluorescein l, double r)
        {
            return new Fluorescein(l.mValue / r);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static double operator /(Fluorescein l, Fluorescein r)
        {
            return l.mValue / r.mValue;
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Conversion properties handle these")]
        public static Fluorescein operator %(Fluorescein l, Fluorescein r)
        {
            return new Fluorescein(l.mValue % r.mValue);
        }

        public static Fluorescein Min(Fluorescein l, Fluorescein r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Fluorescein Max(Fluorescein l, Fluorescein r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        private static readonly Double[] factors = new Double[]
        {
            1D,   // MassFraction
            0.01, // Percent
            1E-06, // Ppm
            1E-09, // Ppb
            1E-06, // MilligramPerLiter
            1E-09, // MicrogramPerLiter
        }; // Fluorescein.factors

        /// <summary>
        /// Conversion information for Fluorescein.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, factors);

        /// <summary>
        /// The weight of 1 mole of fluorescein.
        /// </summary>
        private static readonly MolarMass mWeight = Bratero.Modeling.Species.Fluorescein.FORMULA_WEIGHT;

        /// <summary>
        /// A fluorescein whose value is zero.
        /// </summary>
        public static readonly Fluorescein Zero = new Fluorescein(0D);
    } // Fluorescein
} // Bratero.Modeling.Species
