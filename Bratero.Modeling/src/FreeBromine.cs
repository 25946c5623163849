using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using static System.Math;
using System.Diagnostics;

namespace Bratero.Modeling.Species
{
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public struct FreeBromine : ISpecies, IFormattable, IComparable, IComparable<FreeBromine>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "OBr";

        [DataMember]
        internal double mValue;

        internal FreeBromine(double value)
        {
            mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(95.903, MolarMass.Subunit.gram_per_mole); }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(95.903, MolarMass.Subunit.gram_per_mole); }
        }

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
            get { return -1; }
        }

        public string Name
        {
            get { return Names.FreeBromine; }
        }

        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCl2 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }

        public FreeBromine(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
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

        public static FreeBromine FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new FreeBromine(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static FreeBromine FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new FreeBromine(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static Subunit ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (Subunit)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (obj is FreeBromine)
            {
                return mValue.CompareTo(((FreeBromine)obj).mValue);
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "FreeBromine"));
        }

        public int CompareTo(FreeBromine other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is FreeBromine && this == (FreeBromine)obj;
        }

        public static bool operator ==(FreeBromine l, FreeBromine r)
        {
            return Abs(l.mValue - r.mValue) == 0d;
        }

        public static bool operator !=(FreeBromine l, FreeBromine r)
        {
            return Abs(l.mValue - r.mValue) > 0d;
        }

        public static bool operator <(FreeBromine l, FreeBromine r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(FreeBromine l, FreeBromine r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(FreeBromine l, FreeBromine r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(FreeBromine l, FreeBromine r)
        {
            return l.mValue > r.mValue;
        }

        public static FreeBromine operator +(FreeBromine l, FreeBromine r)
        {
            return new FreeBromine(l.mValue + r.mValue);
        }

        public static FreeBromine operator -(FreeBromine l)
        {
            return new FreeBromine(-l.mValue);
        }

        public static FreeBromine operator -(FreeBromine l, FreeBromine r)
        {
            return new FreeBromine(l.mValue - r.mValue);
        }

        public static FreeBromine operator *(FreeBromine l, double r)
        {
            return new FreeBromine(l.mValue * r);
        }

        public static FreeBromine operator *(double l, FreeBromine r)
        {
            return new FreeBromine(l * r.mValue);
        }

        public static MassRate operator *(FreeBromine l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, FreeBromine r)
        {
            return l * r.mValue;
        }

        public static FreeBromine operator /(FreeBromine l, double r)
        {
            return new FreeBromine(l.mValue / r);
        }

        public static double operator /(FreeBromine l, FreeBromine r)
        {
            return l.mValue / r.mValue;
        }

        public static FreeBromine operator %(FreeBromine l, FreeBromine r)
        {
            return new FreeBromine(l.mValue % r.mValue);
        }

        public static FreeBromine Min(FreeBromine l, FreeBromine r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static FreeBromine Max(FreeBromine l, FreeBromine r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new double[] { 1d, 0.01, 1e-06, 1e-09, 1e-06, 1e-09, EQUIVALENT_WEIGHT / Chlorine.EQUIVALENT_WEIGHT * 1e-06 });

        private static readonly MolarMass mWeight = new MolarMass(95.903, MolarMass.Subunit.gram_per_mole);

        public static readonly FreeBromine Zero = new FreeBromine(0d);

        public enum Subunit
        {
            MassFraction = 0,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,
            MicrogramPerLiter,
            PpmAsCl2
        }
    }
}
