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
    public struct Lead : ISpecies, IFormattable, IComparable, IComparable<Lead>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "Pb";

        internal Lead (Double value) :
            this()
        {
            mValue = value;
        }

        [DataMember]
        internal Double mValue;

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass (103.6, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass (207.2, MolarMass.Subunit.gram_per_mole); } }  // Pb

        #region ISpecies Members

        public MolarMass Weight { get { return mWeight; } }

        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return 2; } }

        public string Name { get { return Names.Lead; } }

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

        public Lead (double value, SpeciesSubunit subunit) :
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

        public static Lead FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Lead(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Lead FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Lead(speciesDensity / substanceDensity);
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
            if (obj is Lead)
                return mValue.CompareTo (((Lead) obj).mValue);

            throw new ArgumentException (string.Format (System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Lead"));
        }

        #endregion

        #region IComparable<T> Members

        public int CompareTo(Lead other)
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
            return obj is Lead && this == (Lead) obj;
        }

        public static bool operator== (Lead l, Lead r)
        {
            return Math.Abs (l.mValue - r.mValue) == 0;
        }

        public static bool operator!= (Lead l, Lead r)
        {
            return Math.Abs (l.mValue - r.mValue) > 0;
        }

        #endregion

        #region Relational Operators

        public static bool operator< (Lead l, Lead r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator<= (Lead l, Lead r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator>= (Lead l, Lead r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator> (Lead l, Lead r)
        {
            return l.mValue > r.mValue;
        }

        #endregion

        #region Binary Operators

        public static Lead operator+ (Lead l, Lead r)
        {
            return new Lead (l.mValue + r.mValue);
        }

        public static Lead operator- (Lead l)
        {
            return new Lead (-l.mValue);
        }

        public static Lead operator- (Lead l, Lead r)
        {
            return new Lead (l.mValue - r.mValue);
        }

        public static Lead operator* (Lead l, double r)
        {
            return new Lead (l.mValue * r);
        }

        public static Lead operator* (double l, Lead r)
        {
            return new Lead (l * r.mValue);
        }

        public static Velrirel.Numerics.SI.MassRate operator* (Lead l, Velrirel.Numerics.SI.MassRate r)
        {
            return l.mValue * r;
        }

        public static Velrirel.Numerics.SI.MassRate operator* (Velrirel.Numerics.SI.MassRate l, Lead r)
        {
            return l * r.mValue;
        }

        public static Lead operator/ (Lead l, double r)
        {
            return new Lead (l.mValue / r);
        }

        public static double operator/ (Lead l, Lead r)
        {
            return l.mValue / r.mValue;
        }

        public static Lead operator% (Lead l, Lead r)
        {
            return new Lead (l.mValue % r.mValue);
        }

        public static Lead Min(Lead l, Lead r)
        {
            return  l.mValue <= r.mValue ? l : r;
        }

        public static Lead Max(Lead l, Lead r)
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

        public readonly static Conversion<Lead.Subunit> Conversions = new ProportionalConversion<Lead.Subunit>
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

        static readonly MolarMass mWeight = new MolarMass (207.20, MolarMass.Subunit.gram_per_mole);

        #endregion // Weight Constants

        public static readonly Lead Zero = new Lead (0.0);
    }
}
