using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    public struct Lithium : ISpecies, IFormattable, IComparable, IComparable<Lithium>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "Li";

        internal Lithium (Double value) :
            this()
        {
            mValue = value;
        }

        [DataMember]
        internal Double mValue;

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass (6.94, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT    { get { return new MolarMass (6.94, MolarMass.Subunit.gram_per_mole); } } // Li

        #region ISpecies Members

        public MolarMass Weight { get { return mWeight; } }

        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return 1; } }

        public string Name { get { return Names.Lithium; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Cation; } }

        /// <summary>
        /// Gets a flag indicating all subunits available for this type.
        /// </summary>
        /// <value>The subunits.</value>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return
                    SpeciesSubunit.Percent |
                    SpeciesSubunit.Ppm |
                    SpeciesSubunit.Ppb |
                    SpeciesSubunit.PpmAsCaCO3 |
                    SpeciesSubunit.PpbAsCaCO3 |
                    SpeciesSubunit.MilligramPerLiter |
                    SpeciesSubunit.MicrogramPerLiter |
                    SpeciesSubunit.MilligramPerLiterAsCaCO3 |
                    SpeciesSubunit.MicrogramPerLiterAsCaCO3;
            }
        }

        public Lithium (double value, SpeciesSubunit subunit) :
            this (Conversions.ToBase (value, ToTypeSubunit (subunit)))
        {
        }

        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase (mValue, ToTypeSubunit (subunit)); }
        }

        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation (ToTypeSubunit (subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }
        
        public string Description(SpeciesSubunit subunit)
        {
        	return Conversions.Description (ToTypeSubunit (subunit));
        }

        public override string ToString ()
        {
            return Conversions.ToString (mValue, null, null);
        }

        public string ToString(string format, IFormatProvider provider)
        {
        	return Conversions.ToString (mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Lithium FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Lithium(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Lithium FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Lithium(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        #endregion ISpecies Members

        #region Helpers

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int) Enum.Parse (typeof (Subunit), subunit.ToString ());
        }

        #endregion // Helpers

        #region IComparable Members

        public int CompareTo(object obj)
        {
            if (obj is Lithium)
                return mValue.CompareTo (((Lithium) obj).mValue);

            throw new ArgumentException (string.Format (System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Lithium"));
        }

        #endregion

        #region IComparable<T> Members

        public int CompareTo(Lithium other)
        {
            return mValue.CompareTo(other.mValue);
        }

        #endregion

        #region Equality Members

        public override int GetHashCode ()
        {
            return mValue.GetHashCode ();
        }

        public override bool Equals (object obj)
        {
            return obj is Lithium && this == (Lithium) obj;
        }

        public static bool operator== (Lithium l, Lithium r)
        {
            return Math.Abs (l.mValue - r.mValue) == 0;
        }

        public static bool operator!= (Lithium l, Lithium r)
        {
            return Math.Abs (l.mValue - r.mValue) > 0;
        }

        #endregion

        #region Relational Operators

        public static bool operator< (Lithium l, Lithium r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator<= (Lithium l, Lithium r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator>= (Lithium l, Lithium r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator> (Lithium l, Lithium r)
        {
            return l.mValue > r.mValue;
        }

        #endregion

        #region Binary Operators

        public static Lithium operator+ (Lithium l, Lithium r)
        {
            return new Lithium (l.mValue + r.mValue);
        }

        public static Lithium operator- (Lithium l)
        {
            return new Lithium (-l.mValue);
        }

        public static Lithium operator- (Lithium l, Lithium r)
        {
            return new Lithium (l.mValue - r.mValue);
        }

        public static Lithium operator* (Lithium l, double r)
        {
            return new Lithium (l.mValue * r);
        }

        public static Lithium operator* (double l, Lithium r)
        {
            return new Lithium (l * r.mValue);
        }

        public static Velrirel.Numerics.SI.MassRate operator* (Lithium l, Velrirel.Numerics.SI.MassRate r)
        {
            return l.mValue * r;
        }

        public static Velrirel.Numerics.SI.MassRate operator* (Velrirel.Numerics.SI.MassRate l, Lithium r)
        {
            return l * r.mValue;
        }

        public static Lithium operator/ (Lithium l, double r)
        {
            return new Lithium (l.mValue / r);
        }

        public static double operator/ (Lithium l, Lithium r)
        {
            return l.mValue / r.mValue;
        }

        public static Lithium operator% (Lithium l, Lithium r)
        {
            return new Lithium (l.mValue % r.mValue);
        }

        public static Lithium Min(Lithium l, Lithium r)
        {
            return  l.mValue <= r.mValue ? l : r;
        }

        public static Lithium Max(Lithium l, Lithium r)
        {
            return  l.mValue >= r.mValue ? l : r;
        }

        #endregion

        #region Conversions

        public enum Subunit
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
        }

        public readonly static Conversion<Lithium.Subunit> Conversions = new ProportionalConversion<Lithium.Subunit>
        (
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,

            1.0,
            0.01,
            1e-6,
            1e-9,
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6,
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9,
            1e-6,
            1e-9,
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6,
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9
        );

        #endregion // Conversions

        #region Weight Constants

        static readonly MolarMass mWeight = new MolarMass (6.94, MolarMass.Subunit.gram_per_mole);

        #endregion // Weight Constants

        public static readonly Lithium Zero = new Lithium (0.0);
    }
}
