using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Globalization;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// PolyacrylicAcidQuad is composed of 3 atoms of carbon, 4 atoms of hydrogen, and 2 atoms of oxygen. 
    /// </summary>
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct PolyacrylicAcidQuad : ISpecies, IFormattable, IComparable, IComparable<PolyacrylicAcidQuad>, IScalar<SpeciesSubunit>
    {
        #region Constants

        public const string SHORT_NAME = "PAAQuad";

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(71.05562, MolarMass.Subunit.gram_per_mole); }
        }

        private static readonly MolarMass mWeight = new MolarMass(71.05562, MolarMass.Subunit.gram_per_mole);

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(71.05562, MolarMass.Subunit.gram_per_mole); }
        }

        #endregion

        #region Fields

        [DataMember]
        internal double mValue;

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion
            <Subunit>
            (Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]
            {
                1, 0.01, 1e-6, 1e-9, 1e-6, 1e-9
                ,
            });

        public static readonly PolyacrylicAcidQuad Zero = new PolyacrylicAcidQuad(0);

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

        #endregion

        public String Name
        {
            get { return Names.PolyacrylicAcidQuad; }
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
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
        }

        public enum Subunit
        {
            MassFraction,
            /// <summary>
            ///  Parts per hundred
            /// </summary>
            Percent,
            /// <summary>
            ///  Parts per million
            /// </summary>
            Ppm,
            /// <summary>
            ///  Parts per billion
            /// </summary>
            Ppb,
            /// <summary>
            ///  milligram per liter
            /// </summary>
            MilligramPerLiter,
            /// <summary>
            ///  microgram per liter
            /// </summary>
            MicrogramPerLiter
        }

        #region Constructors
        internal PolyacrylicAcidQuad(double value)
        {
            mValue = value;
        }

        public PolyacrylicAcidQuad(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }
        #endregion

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
            return (ISpecies)(this * factor);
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
            return (mValue * solvent) / Weight;
        }

        #region Conversion from an another Molar unit
        public static PolyacrylicAcidQuad FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new PolyacrylicAcidQuad((concentration * mWeight) / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)PolyacrylicAcidQuad.FromMolarConcentration(concentration, solvent);
        }
        #endregion

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        #region Conversion from an another Density unit
        public static PolyacrylicAcidQuad FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new PolyacrylicAcidQuad(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return (ISpecies)PolyacrylicAcidQuad.FromDensity(speciesDensity, substanceDensity);
        }
        #endregion

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        #region Comparison

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Cannot be CompareTo here because signatures already are used by IScalar.")]
        public int CompareTo(object obj)
        {
            if (obj is PolyacrylicAcidQuad) {
                return mValue.CompareTo(((PolyacrylicAcidQuad)obj).mValue);
            }
            else {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "PolyacrylicAcidQuad"));
            }
        }

        public int CompareTo(PolyacrylicAcidQuad other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is PolyacrylicAcidQuad && this == (PolyacrylicAcidQuad)obj;
        }

        public static bool operator ==(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static bool operator <(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            return l.mValue > r.mValue;
        }

        #endregion

        #region Arithmetic

        public static PolyacrylicAcidQuad operator +(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            return new PolyacrylicAcidQuad(l.mValue + r.mValue);
        }

        public static PolyacrylicAcidQuad operator -(PolyacrylicAcidQuad l)
        {
            return new PolyacrylicAcidQuad(-l.mValue);
        }

        public static PolyacrylicAcidQuad operator -(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            return new PolyacrylicAcidQuad(l.mValue - r.mValue);
        }

        public static PolyacrylicAcidQuad operator *(PolyacrylicAcidQuad l, double r)
        {
            return new PolyacrylicAcidQuad(l.mValue * r);
        }

        public static PolyacrylicAcidQuad operator *(double l, PolyacrylicAcidQuad r)
        {
            return new PolyacrylicAcidQuad(l * r.mValue);
        }

        public static MassRate operator *(PolyacrylicAcidQuad l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, PolyacrylicAcidQuad r)
        {
            return l * r.mValue;
        }

        public static PolyacrylicAcidQuad operator /(PolyacrylicAcidQuad l, double r)
        {
            return new PolyacrylicAcidQuad(l.mValue / r);
        }

        public static double operator /(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            return l.mValue / r.mValue;
        }

        public static PolyacrylicAcidQuad operator %(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            return new PolyacrylicAcidQuad(l.mValue % r.mValue);
        }

        #endregion

        #region Other

        public static PolyacrylicAcidQuad Min(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            if (l.mValue > r.mValue) {
                return r;
            }
            else {
                return l;
            }
        }

        public static PolyacrylicAcidQuad Max(PolyacrylicAcidQuad l, PolyacrylicAcidQuad r)
        {
            if (l.mValue < r.mValue) {
                return r;
            }
            else {
                return l;
            }
        }

        #endregion
    }
}
