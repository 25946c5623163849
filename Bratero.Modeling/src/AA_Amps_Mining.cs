using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /// <summary>AA_Amps_Mining</summary>
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0"), DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    public struct AA_Amps_Mining : ISpecies, IFormattable, IComparable, IComparable<AA_Amps_Mining>, IScalar<SpeciesSubunit>
    {
        /// <summary>AA_Amps_Mining</summary>
        public const string SHORT_NAME = "AA_Amps_Mining";

        /// <summary>EquivalentWeight of AA_Amps_Mining</summary>
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(98.1, MolarMass.Subunit.gram_per_mole); }
        }


        /// <summary>Formula Weight of AA_Amps_Mining</summary>
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(98.1, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>Subunits of AA_Amps_Mining</summary>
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

        /// <summary> Weight of AA_Amps_Mining</summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }
        /// <summary> Equivalent Weight of AA_Amps_Mining</summary>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }
        /// <summary> Charge of AA_Amps_Mining</summary>
        public int Charge
        {
            get { return 0; }
        }

        /// <summary> Name of AA_Amps_Mining</summary>
        public string Name
        {
            get { return Names.AA_Amps_Mining; }
        }

        /// <summary> ShortName of AA_Amps_Mining</summary>
        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        /// <summary> SpeciesType of AA_Amps_Mining</summary>
        public SpeciesType Type
        {
            get { return SpeciesType.Other; }
        }

        /// <summary> Available subunits of AA_Amps_Mining</summary>
        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter |
                SpeciesSubunit.MicrogramPerLiter; }
        }

        /// <summary> Conversions table of AA_Amps_Mining</summary>
        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 1, 0.01, 1E-06, 1E-09, 1E-06, 1E-09);

        private static readonly MolarMass mWeight = new MolarMass(98.1, MolarMass.Subunit.gram_per_mole);

        [DataMember]
        internal double mValue;
        internal AA_Amps_Mining(double value)
        {
            mValue = value;
        }
        /// <summary> AA_Amps_Mining constructor</summary>
        /// <param name="value">value of  AA_Amps_Mining</param>
        /// <param name="subunit">SpeciesSubunit of  AA_Amps_Mining</param>
        public AA_Amps_Mining(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }
        /// <summary>AA_Amps_Mining</summary>
        public static readonly AA_Amps_Mining Zero = new AA_Amps_Mining(0);

        /// <summary>Return the value of AA_Amps_Mining based on its SpeciesSubunit</summary>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }
        /// <summary>Abbreviation of  AA_Amps_Mining</summary>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }
        /// <summary> Description of AA_Amps_Mining</summary>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }
        /// <summary> ToString of AA_Amps_Mining</summary>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }
        /// <summary> ToString of AA_Amps_Mining</summary>
        /// <returns>Formatted AA_Amps_Mining</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }
        /// <summary>Returns the molar concentration of the AA_Amps_Mining</summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }
        /// <summary>Returns the AA_Amps_Mining based on the molar concentration and solvent</summary>
        public static AA_Amps_Mining FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new AA_Amps_Mining(concentration * mWeight / solvent);
        }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }
        /// <summary>Returns the Density based on the AA_Amps_Mining and substance density</summary>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        /// <summary>Returns the AA_Amps_Mining based on the speciesDensity and substance density</summary>
        public static AA_Amps_Mining FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new AA_Amps_Mining(speciesDensity / substanceDensity);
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
            if (!(obj is AA_Amps_Mining))
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "AA_Amps_Mining"));

            return mValue.CompareTo(((AA_Amps_Mining)obj).mValue);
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
        public int CompareTo(AA_Amps_Mining other)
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
            return obj is AA_Amps_Mining && this == (AA_Amps_Mining)obj;
        }
        /// <summary>Operator ==</summary>
        public static bool operator ==(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return System.Math.Abs(l.mValue - r.mValue) == 0;
        }
        /// <summary>Operator !=</summary>
        public static bool operator !=(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return System.Math.Abs(l.mValue - r.mValue) > 0;
        }
        /// <summary>Operator &lt;</summary>
        public static bool operator <(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return l.mValue < r.mValue;
        }
        /// <summary>Operator &lt;=</summary>
        public static bool operator <=(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return l.mValue <= r.mValue || l == r;
        }
        /// <summary>Operator &gt;=</summary>
        public static bool operator >=(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return l.mValue >= r.mValue || l == r;
        }
        /// <summary>Operator &gt;</summary>
        public static bool operator >(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return l.mValue > r.mValue;
        }
        /// <summary>Operator +</summary>
        public static AA_Amps_Mining operator +(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return new AA_Amps_Mining(l.mValue + r.mValue);
        }
        /// <summary>Operator -</summary>
        public static AA_Amps_Mining operator -(AA_Amps_Mining l)
        {
            return new AA_Amps_Mining(-l.mValue);
        }
        /// <summary>Operator -</summary>
        public static AA_Amps_Mining operator -(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return new AA_Amps_Mining(l.mValue - r.mValue);
        }
        /// <summary>Operator *</summary>
        public static AA_Amps_Mining operator *(AA_Amps_Mining l, double r)
        {
            return new AA_Amps_Mining(l.mValue * r);
        }
        /// <summary>Operator *</summary>
        public static AA_Amps_Mining operator *(double l, AA_Amps_Mining r)
        {
            return new AA_Amps_Mining(l * r.mValue);
        }
        /// <summary>Operator *</summary>
        public static MassRate operator *(AA_Amps_Mining l, MassRate r)
        {
            return l.mValue * r;
        }
        /// <summary>Operator *</summary>
        public static MassRate operator *(MassRate l, AA_Amps_Mining r)
        {
            return l * r.mValue;
        }
        /// <summary>Operator /</summary>
        public static AA_Amps_Mining operator /(AA_Amps_Mining l, double r)
        {
            return new AA_Amps_Mining(l.mValue / r);
        }
        /// <summary>Operator /</summary>
        public static double operator /(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return l.mValue / r.mValue;
        }
        /// <summary>Operator %</summary>
        public static AA_Amps_Mining operator %(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return new AA_Amps_Mining(l.mValue % r.mValue);
        }
        /// <summary>Min</summary>
        /// <returns>The lower of the two AA_Amps_Mining</returns>
        public static AA_Amps_Mining Min(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return l.mValue > r.mValue ? r : l;
        }
        /// <summary>Max</summary>
        /// <returns>The higher of the two AA_Amps_Mining</returns>
        public static AA_Amps_Mining Max(AA_Amps_Mining l, AA_Amps_Mining r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }
}
