using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /// <summary>AA_PHO</summary>
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0"), DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    public struct AA_PHO : ISpecies, IFormattable, IComparable, IComparable<AA_PHO>, IScalar<SpeciesSubunit>
    {
        /// <summary>AA_PHO</summary>
        public const string SHORT_NAME = "AA_PHO";

        /// <summary>EquivalentWeight of AA_PHO</summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(71.052, MolarMass.Subunit.gram_per_mole); }
        }


        /// <summary>Formula Weight of AA_PHO</summary>
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(71.052, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>Subunits of AA_PHO</summary>
        public enum Subunit
        {
            /// <summary>Mass Fraction</summary>
            MassFraction,
            /// <summary>Percent</summary>
            Percent,
            /// <summary>ppm</summary>
            Ppm,
            /// <summary>Part per billion</summary>
            Ppb,
            /// <summary>milligram per liter</summary>
            MilligramPerLiter,
            /// <summary>microgram per liter</summary>
            MicrogramPerLiter,
        }

        /// <summary> Weight of AA_PHO</summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }
        /// <summary> Equivalent Weight of AA_PHO</summary>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }
        /// <summary> Charge of AA_PHO</summary>
        public int Charge
        {
            get { return -1; }
        }

        /// <summary> Name of AA_PHO</summary>
        public string Name
        {
            get { return Names.AA_PHO; }
        }

        /// <summary> ShortName of AA_PHO</summary>
        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        /// <summary> SpeciesType of AA_PHO</summary>
        public SpeciesType Type
        {
            get { return SpeciesType.Other; }
        }

        /// <summary> Available subunits of AA_PHO</summary>
        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter |
                SpeciesSubunit.MicrogramPerLiter; }
        }

        /// <summary> Conversions table of AA_PHO</summary>
        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 1, 0.01, 1E-06, 1E-09, 1E-06, 1E-09);

        private static readonly MolarMass mWeight = new MolarMass(71.052, MolarMass.Subunit.gram_per_mole);

        [DataMember]
        internal double mValue;
        internal AA_PHO(double value)
        {
            mValue = value;
        }
        /// <summary>AA_PHO constructor</summary>
        /// <param name="value">value of AA_PHO</param>
        /// <param name="subunit">SpeciesSubunit of AA_PHO</param>
        public AA_PHO(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }
        /// <summary>AA_PHO</summary>
        public static readonly AA_PHO Zero = new AA_PHO(0);

        /// <summary>Return the value of AA_PHO based on its SpeciesSubunit</summary>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }
        /// <summary>Abbreviation of AA_PHO</summary>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }
        /// <summary> Description of AA_PHO</summary>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }
        /// <summary> ToString of AA_PHO</summary>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }
        /// <summary> ToString of AA_PHO</summary>
        /// <returns>Formatted AA_PHO</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }
        /// <summary>Returns the molar concentration of the AA_PHO</summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }
        /// <summary>Returns the AA_PHO based on the molar concentration and solvent</summary>
        public static AA_PHO FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new AA_PHO(concentration * mWeight / solvent);
        }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }
        /// <summary>Returns the Density based on the AA_PHO and substance density</summary>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        /// <summary>Returns the AA_PHO based on the speciesDensity and substance density</summary>
        public static AA_PHO FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new AA_PHO(speciesDensity / substanceDensity);
        }
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), (subunit).ToString());
        }
        /// <summary>
        /// Compares this instance with a specified object and indicates whether this instance precedes, follows or appears in the same position
        /// in the sort order as the specified value.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>
        /// A signed number indicating the relative values of this instance and the <paramref name="obj"/> parameter.
        /// Less than zero indicates this instance precedes the <paramref name="obj"/> in the sort order.
        /// Zero indicates this instance occurs in the same position in the sort order as the <paramref name="obj"/> parameter.
        /// Greater than zero indicates this instance follows <paramref name="obj"/> in the sort order.
        /// </returns>
        /// <exception cref="ArgumentException"><paramref name="obj"/> is not the same type as this instance. </exception>
        public int CompareTo(object obj)
        {
            if (!(obj is AA_PHO))
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "AA_PHO"));

            return mValue.CompareTo(((AA_PHO)obj).mValue);
        }
        /// <summary>
        /// Compares this instance with a specified object and indicates whether this instance precedes, follows or appears in the same position
        /// in the sort order as the specified value.
        /// </summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>
        /// A signed number indicating the relative values of this instance and the <paramref name="other"/> parameter.
        /// Less than zero indicates this instance precedes the <paramref name="other"/> in the sort order.
        /// Zero indicates this instance occurs in the same position in the sort order as the <paramref name="other"/> parameter.
        /// Greater than zero indicates this instance follows <paramref name="other"/> in the sort order.
        /// </returns>
        public int CompareTo(AA_PHO other)
        {
            return mValue.CompareTo(other.mValue);
        }
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that is the hash code for this instance.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <returns>
        /// true if obj and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        /// <param name="obj">Another object to compare to.</param><filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            return obj is AA_PHO && this == (AA_PHO)obj;
        }
        /// <summary>Operator ==</summary>
        public static bool operator ==(AA_PHO l, AA_PHO r)
        {
            return System.Math.Abs(l.mValue - r.mValue) == 0;
        }
        /// <summary>Operator !=</summary>
        public static bool operator !=(AA_PHO l, AA_PHO r)
        {
            return System.Math.Abs(l.mValue - r.mValue) > 0;
        }
        /// <summary>Operator &lt;</summary>
        public static bool operator <(AA_PHO l, AA_PHO r)
        {
            return l.mValue < r.mValue;
        }
        /// <summary>Operator &lt;=</summary>
        public static bool operator <=(AA_PHO l, AA_PHO r)
        {
            return l.mValue <= r.mValue || l == r;
        }
        /// <summary>Operator &gt;=</summary>
        public static bool operator >=(AA_PHO l, AA_PHO r)
        {
            return l.mValue >= r.mValue || l == r;
        }
        /// <summary>Operator &gt;</summary>
        public static bool operator >(AA_PHO l, AA_PHO r)
        {
            return l.mValue > r.mValue;
        }
        /// <summary>Operator +</summary>
        public static AA_PHO operator +(AA_PHO l, AA_PHO r)
        {
            return new AA_PHO(l.mValue + r.mValue);
        }
        /// <summary>Operator -</summary>
        public static AA_PHO operator -(AA_PHO l)
        {
            return new AA_PHO(-l.mValue);
        }
        /// <summary>Operator -</summary>
        public static AA_PHO operator -(AA_PHO l, AA_PHO r)
        {
            return new AA_PHO(l.mValue - r.mValue);
        }
        /// <summary>Operator *</summary>
        public static AA_PHO operator *(AA_PHO l, double r)
        {
            return new AA_PHO(l.mValue * r);
        }
        /// <summary>Operator *</summary>
        public static AA_PHO operator *(double l, AA_PHO r)
        {
            return new AA_PHO(l * r.mValue);
        }
        /// <summary>Operator *</summary>
        public static MassRate operator *(AA_PHO l, MassRate r)
        {
            return l.mValue * r;
        }
        /// <summary>Operator *</summary>
        public static MassRate operator *(MassRate l, AA_PHO r)
        {
            return l * r.mValue;
        }
        /// <summary>Operator /</summary>
        public static AA_PHO operator /(AA_PHO l, double r)
        {
            return new AA_PHO(l.mValue / r);
        }
        /// <summary>Operator /</summary>
        public static double operator /(AA_PHO l, AA_PHO r)
        {
            return l.mValue / r.mValue;
        }
        /// <summary>Operator %</summary>
        public static AA_PHO operator %(AA_PHO l, AA_PHO r)
        {
            return new AA_PHO(l.mValue % r.mValue);
        }
        /// <summary>Min</summary>
        /// <returns>The lower of the two AA_PHO</returns>
        public static AA_PHO Min(AA_PHO l, AA_PHO r)
        {
            return l.mValue > r.mValue ? r : l;
        }
        /// <summary>Max</summary>
        /// <returns>The higher of the two AA_PHO</returns>
        public static AA_PHO Max(AA_PHO l, AA_PHO r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }
}
