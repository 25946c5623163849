using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using SI = Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct AA_AMPS : ISpecies, IFormattable, IComparable, IComparable<AA_AMPS>, IScalar<SpeciesSubunit>
    {
        // --------------------------------------------------------------------
        #region Constants

        public const string SHORT_NAME = "AA_AMPS";

        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,
            MicrogramPerLiter,
        }

        #endregion
        // --------------------------------------------------------------------
        #region Factors & Conversions

        static internal MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(49.045, MolarMass.Subunit.gram_per_mole); } }

        static internal MolarMass FORMULA_WEIGHT { get { return new MolarMass(98.09, MolarMass.Subunit.gram_per_mole); } }

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,

            1.0,
            1e-2,
            1e-6,
            1e-9,
            1e-06,
            1e-09);
        #endregion
        // --------------------------------------------------------------------
        #region Fields & Properties

        private static readonly SI.MolarMass mWeight = new SI.MolarMass(98.09, SI.MolarMass.Subunit.gram_per_mole);

        [DataMember]
        internal double mValue;

        public SI.MolarMass Weight { get { return mWeight; } }

        public SI.MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return -2; } }

        public string Name { get { return Names.AA_AMPS; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Anion; } }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent
                    | SpeciesSubunit.Ppm
                    | SpeciesSubunit.Ppb
                    | SpeciesSubunit.MilligramPerLiter
                    | SpeciesSubunit.MicrogramPerLiter;
            }
        }

        #endregion
        // --------------------------------------------------------------------
        #region Init

        public static readonly AA_AMPS Zero = new AA_AMPS(0.0);

        internal AA_AMPS(double value)
        {
            mValue = value;
        }

        public AA_AMPS(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        { }
        #endregion
        // --------------------------------------------------------------------
        #region Properties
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
        #endregion
        // --------------------------------------------------------------------
        #region Operators, Methods, and Functions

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

        public static AA_AMPS FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new AA_AMPS((concentration * mWeight) / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static AA_AMPS FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new AA_AMPS(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        #endregion
        // --------------------------------------------------------------------
        #region IComparable interface
        public int CompareTo(object obj)
        {
            if (obj is AA_AMPS)
                return mValue.CompareTo(((AA_AMPS)obj).mValue);

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        public int CompareTo(AA_AMPS other)
        {
            return mValue.CompareTo(other.mValue);
        }
        #endregion
        // --------------------------------------------------------------------
        #region Equality methods and operators
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return ((obj is AA_AMPS) && (this == (AA_AMPS)obj));
        }

        public static bool operator ==(AA_AMPS l, AA_AMPS r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        public static bool operator !=(AA_AMPS l, AA_AMPS r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        public static bool operator <(AA_AMPS l, AA_AMPS r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(AA_AMPS l, AA_AMPS r)
        {
            return (l.mValue <= r.mValue) || (l == r);
        }

        public static bool operator >=(AA_AMPS l, AA_AMPS r)
        {
            return (l.mValue >= r.mValue) || (l == r);
        }

        public static bool operator >(AA_AMPS l, AA_AMPS r)
        {
            return l.mValue > r.mValue;
        }

        #endregion

        #region Indempotent operators

        public static AA_AMPS operator +(AA_AMPS l, AA_AMPS r)
        {
            return new AA_AMPS(l.mValue + r.mValue);
        }

        public static AA_AMPS operator -(AA_AMPS l)
        {
            return new AA_AMPS(-l.mValue);
        }

        public static AA_AMPS operator -(AA_AMPS l, AA_AMPS r)
        {
            return new AA_AMPS(l.mValue - r.mValue);
        }

        public static AA_AMPS operator *(AA_AMPS l, double r)
        {
            return new AA_AMPS(l.mValue * r);
        }

        public static AA_AMPS operator *(double l, AA_AMPS r)
        {
            return new AA_AMPS(l * r.mValue);
        }

        public static MassRate operator *(AA_AMPS l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, AA_AMPS r)
        {
            return l * r.mValue;
        }

        public static AA_AMPS operator /(AA_AMPS l, double r)
        {
            return new AA_AMPS(l.mValue / r);
        }

        public static double operator /(AA_AMPS l, AA_AMPS r)
        {
            return l.mValue / r.mValue;
        }

        public static AA_AMPS operator %(AA_AMPS l, AA_AMPS r)
        {
            return new AA_AMPS(l.mValue % r.mValue);
        }

        public static AA_AMPS Min(AA_AMPS l, AA_AMPS r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static AA_AMPS Max(AA_AMPS l, AA_AMPS r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion
    }
}
