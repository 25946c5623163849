namespace Bratero.Modeling.Species
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.Serialization;

    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;

    /// <summary>
    /// A zirconium salt
    /// </summary>
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")] 
    [GeneratedCode("Bratero.Modeling.Species", "1.0")] 
    [DataContract]
    public struct Zirconium : ISpecies, IFormattable, IComparable, IComparable<Zirconium>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "Zr";

        [DataMember]
        internal double mValue;

        internal Zirconium(double value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// The equivalent weight of this salt
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(22.806, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// The formula weight of this salt
        /// </summary>
        /// <remarks>Obtained from the Handbook of Chemistry and Physics, 83rd Edition.</remarks>
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(91.224, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// The molar mass, in units (g/mol), of this salt
        /// </summary>
        /// <remarks>Obtained from the Handbook of Chemistry and Physics, 83rd Edition.</remarks>
        public MolarMass Weight
        {
            get { return mWeight; }
        }

        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        public int Charge
        {
            get { return 4; }
        }

        /// <summary>
        /// The name of this salt
        /// </summary>
        public string Name
        {
            get { return Names.Zirconium; }
        }

        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        public SpeciesType Type
        {
            get { return SpeciesType.Cation; }
        }

        /// <summary>
        /// Flags enumerating all of the subunits available in this class
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return (SpeciesSubunit.Percent) |
                       (SpeciesSubunit.Ppm) |
                       (SpeciesSubunit.Ppb) |
                       (SpeciesSubunit.MilligramPerLiter) |
                       (SpeciesSubunit.MicrogramPerLiter);
            }
        }

        /// <summary>
        /// Conversions associated with this species
        /// </summary>
        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>(
                Abbreviations.ResourceManager,
                Descriptions.ResourceManager,
                1.0, 1e-2, 1e-6, 1e-9, 1e-6, 1e-9);

        private static readonly MolarMass mWeight = new MolarMass(91.224, MolarMass.Subunit.gram_per_mole);

        /// <summary>
        /// A species containing 0.0 units of salt
        /// </summary>
        public static readonly Zirconium Zero = new Zirconium(0);

        public Zirconium(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Zirconium FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Zirconium(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Zirconium FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Zirconium(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int) Enum.Parse(typeof (Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (obj is Zirconium)
            {
                Zirconium other = (Zirconium)obj;
                return mValue.CompareTo(other.mValue);
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Zirconium"));
        }

        public int CompareTo(Zirconium other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Zirconium && this == (Zirconium) obj;
        }

        public static bool operator ==(Zirconium l, Zirconium r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(Zirconium l, Zirconium r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static bool operator <(Zirconium l, Zirconium r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Zirconium l, Zirconium r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Zirconium l, Zirconium r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Zirconium l, Zirconium r)
        {
            return l.mValue > r.mValue;
        }

        public static Zirconium operator +(Zirconium l, Zirconium r)
        {
            return new Zirconium(l.mValue + r.mValue);
        }

        public static Zirconium operator -(Zirconium l)
        {
            return new Zirconium(-l.mValue);
        }

        public static Zirconium operator -(Zirconium l, Zirconium r)
        {
            return new Zirconium(l.mValue - r.mValue);
        }

        public static Zirconium operator *(Zirconium l, double r)
        {
            return new Zirconium(l.mValue * r);
        }

        public static Zirconium operator *(double l, Zirconium r)
        {
            return new Zirconium(l * r.mValue);
        }

        public static MassRate operator *(Zirconium l, MassRate r)
        {
            return l.mValue*r;
        }

        public static MassRate operator *(MassRate l, Zirconium r)
        {
            return l*r.mValue;
        }

        public static Zirconium operator /(Zirconium l, double r)
        {
            return new Zirconium(l.mValue / r);
        }

        public static double operator /(Zirconium l, Zirconium r)
        {
            return l.mValue / r.mValue;
        }

        // ReSharper disable InconsistentNaming
        public static Zirconium operator %(Zirconium l, Zirconium r)
        // ReSharper restore InconsistentNaming
        {
            return new Zirconium(l.mValue % r.mValue);
        }

        public static Zirconium Min(Zirconium l, Zirconium r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Zirconium Max(Zirconium l, Zirconium r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            Ppb = 3,
            MilligramPerLiter = 4,
            MicrogramPerLiter = 5,
        }
    }
}
