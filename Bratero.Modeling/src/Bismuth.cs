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
    /// A bismuth salt
    /// </summary>
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")] 
    [GeneratedCode("Bratero.Modeling.Species", "1.0")] 
    [DataContract]
    public struct Bismuth : ISpecies, IFormattable, IComparable, IComparable<Bismuth>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "Bi";

        [DataMember]
        internal double mValue;

        internal Bismuth(double value)
        {
            this.mValue = value;
        }

        /// <summary>
        /// The equivalent weight of this salt
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(69.6601333333333, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// The formula weight of this salt
        /// </summary>
        /// <remarks>Obtained from the Handbook of Chemistry and Physics, 83rd Edition.</remarks>
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(208.9804, MolarMass.Subunit.gram_per_mole); }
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
            get { return 3; }
        }

        /// <summary>
        /// The name of this salt
        /// </summary>
        public string Name
        {
            get { return Names.Bismuth; }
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

        private static readonly MolarMass mWeight = new MolarMass(208.9804, MolarMass.Subunit.gram_per_mole);

        /// <summary>
        /// A species containing 0.0 units of salt
        /// </summary>
        public static readonly Bismuth Zero = new Bismuth(0);

        public Bismuth(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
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

        public static Bismuth FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Bismuth(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Bismuth FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Bismuth(speciesDensity / substanceDensity);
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
            if (obj is Bismuth)
            {
                Bismuth other = (Bismuth)obj;
                return mValue.CompareTo(other.mValue);
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Bismuth"));
        }

        public int CompareTo(Bismuth other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Bismuth && this == (Bismuth) obj;
        }

        public static bool operator ==(Bismuth l, Bismuth r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(Bismuth l, Bismuth r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static bool operator <(Bismuth l, Bismuth r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Bismuth l, Bismuth r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Bismuth l, Bismuth r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Bismuth l, Bismuth r)
        {
            return l.mValue > r.mValue;
        }

        public static Bismuth operator +(Bismuth l, Bismuth r)
        {
            return new Bismuth(l.mValue + r.mValue);
        }

        public static Bismuth operator -(Bismuth l)
        {
            return new Bismuth(-l.mValue);
        }

        public static Bismuth operator -(Bismuth l, Bismuth r)
        {
            return new Bismuth(l.mValue - r.mValue);
        }

        public static Bismuth operator *(Bismuth l, double r)
        {
            return new Bismuth(l.mValue * r);
        }

        public static Bismuth operator *(double l, Bismuth r)
        {
            return new Bismuth(l * r.mValue);
        }

        public static MassRate operator *(Bismuth l, MassRate r)
        {
            return l.mValue*r;
        }

        public static MassRate operator *(MassRate l, Bismuth r)
        {
            return l*r.mValue;
        }

        public static Bismuth operator /(Bismuth l, double r)
        {
            return new Bismuth(l.mValue / r);
        }

        public static double operator /(Bismuth l, Bismuth r)
        {
            return l.mValue / r.mValue;
        }

        // ReSharper disable InconsistentNaming
        public static Bismuth operator %(Bismuth l, Bismuth r)
        // ReSharper restore InconsistentNaming
        {
            return new Bismuth(l.mValue % r.mValue);
        }

        public static Bismuth Min(Bismuth l, Bismuth r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Bismuth Max(Bismuth l, Bismuth r)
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
