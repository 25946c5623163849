using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /* REFERENCES
     * http://www.onepetro.org/mslib/servlet/onepetropreview?id=AMPP-2010-9658&soc=AMPP
     * TMA Contributions in High pH Environments in Utility and Power Generation Industries, NACE Corrosion 2010, Paper No. 10054
     */
    [DebuggerDisplay("{this[SpeciesSubunit.PpmAsN]} ppm as N")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct TotalAmine : ISpecies, IFormattable, IComparable, IComparable<TotalAmine>, IScalar<SpeciesSubunit>
    {
        public const String SHORT_NAME = "TotalAmine";

        public enum Subunit
        {
            MassFraction,
            Percent,
            PpmAsN,
            MilligramPerLiterAsN,
            PpbAsN,
            MicrogramPerLiterAsN,
            PpmAsNH3,
            MilligramPerLiterAsNH3,
            PpbAsNH3,
            MicrogramPerLiterAsNH3
        }

        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>
            (
                Abbreviations.ResourceManager,
                Descriptions.ResourceManager,
                1,
                0.01,
                FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-6,
                FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-6,
                FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-9,
                FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-9,
                1e-6,
                1e-6,
                1e-9,
                1e-9
            );

        /// <summary>
        /// molar weight of NH3
        /// </summary>
        static readonly MolarMass mWeight = new MolarMass(17.03052, MolarMass.Subunit.gram_per_mole);

        public static readonly TotalAmine Zero = new TotalAmine(0);

        [DataMember]
        internal Double mValue;

        internal TotalAmine(Double value)
        {
            mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(17.03052, MolarMass.Subunit.gram_per_mole); }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(17.03052, MolarMass.Subunit.gram_per_mole); }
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
            get { return 0; }
        }

        public string Name
        {
            get { return Names.TotalAmine; }
        }

        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        public SpeciesType Type
        {
            get { return SpeciesType.Volatile; }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent
                        | SpeciesSubunit.PpmAsN
                        | SpeciesSubunit.PpmAsNH3
                        | SpeciesSubunit.MilligramPerLiterAsN
                        | SpeciesSubunit.PpbAsN
                        | SpeciesSubunit.PpbAsNH3
                        | SpeciesSubunit.MicrogramPerLiterAsN
                        | SpeciesSubunit.MilligramPerLiterAsNH3
                        | SpeciesSubunit.MicrogramPerLiterAsNH3;
            }
        }

        public double InfiniteDilutionConductivityContribution
        {
            get { return 0.0; }
        }

        public double ConductivityContributionSlope
        {
            get { return 0.0; }
        }

        public TotalAmine(double value, SpeciesSubunit subunit)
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

        ISpecies ISpecies.ApplyFactor(Double factor)
        {
            return this * factor;
        }

        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        public override String ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        public String ToString(String format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>
        /// Convert from dimensionless concentration (mass/mass) to molar concentration (mol/m^3)
        /// </summary>
        /// <param name="solvent"></param>
        /// <returns></returns>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static TotalAmine FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new TotalAmine(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Convert from dimensionless concentration (mass/mass) to density (kg/m^3)
        /// </summary>
        /// <param name="substanceDensity"></param>
        /// <returns></returns>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static TotalAmine FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new TotalAmine(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        /// <summary>
        /// Compares this instance to a specified object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>A signed number indicating the relative values of this instance
        /// and <paramref name="obj"/>.</returns>
        public int CompareTo(Object obj)
        {
            if (obj is TotalAmine)
            {
                return mValue.CompareTo(((TotalAmine)obj).mValue);
            }
            else
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
            }
        }

        public int CompareTo(TotalAmine other)
        {
            return mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>true if <paramref name="obj"/> and this instance are the
        /// same type and represent the same value; otherwise, false.</returns>
        public override Boolean Equals(Object? obj)
        {
            return (obj is TotalAmine && this == (TotalAmine)obj);
        }

        /// <summary>
        /// Returns a value indicating whether a specified <see cref="TotalAmine"/>
        /// is equal to another specified <see cref="TotalAmine"/>.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>.</param>
        /// <param name="r">A <see cref="TotalAmine"/>.</param>
        /// <returns>true if the values of <paramref name="l"/> and
        /// <paramref name="r"/> are equal; otherwise, false.</returns>
        public static Boolean operator ==(TotalAmine l, TotalAmine r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        /// <summary>
        /// Returns a value indicating whether a specified <see cref="TotalAmine"/>
        /// is not equal to another specified <see cref="TotalAmine"/>.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>.</param>
        /// <param name="r">A <see cref="TotalAmine"/>.</param>
        /// <returns>true if the values of <paramref name="l"/> and
        /// <paramref name="r"/> are not equal; otherwise, false.</returns>
        public static Boolean operator !=(TotalAmine l, TotalAmine r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        /// <summary>
        /// Returns a value indicating whether a specified <see cref="TotalAmine"/>
        /// is less than another specified <see cref="TotalAmine"/>.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>.</param>
        /// <param name="r">A <see cref="TotalAmine"/>.</param>
        /// <returns>true if <paramref name="l"/> is less than
        /// <paramref name="r"/>; otherwise, false.</returns>
        public static Boolean operator <(TotalAmine l, TotalAmine r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Returns a value indicating whether a specified <see cref="TotalAmine"/>
        /// is less than or equal to another specified <see cref="TotalAmine"/>.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>.</param>
        /// <param name="r">A <see cref="TotalAmine"/>.</param>
        /// <returns>true if <paramref name="l"/> is less than or equal
        /// to <paramref name="r"/>; otherwise, false.</returns>
        public static Boolean operator <=(TotalAmine l, TotalAmine r)
        {
            return (l.mValue <= r.mValue || l == r);
        }

        /// <summary>
        /// Returns a value indicating whether a specified <see cref="TotalAmine"/>
        /// is greater than or equal to another specified <see cref="TotalAmine"/>.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>.</param>
        /// <param name="r">A <see cref="TotalAmine"/>.</param>
        /// <returns>true if <paramref name="l"/> is greater than or equal
        /// to <paramref name="r"/>; otherwise, false.</returns>
        public static Boolean operator >=(TotalAmine l, TotalAmine r)
        {
            return (l.mValue >= r.mValue || l == r);
        }

        /// <summary>
        /// Returns a value indicating whether a specified <see cref="TotalAmine"/>
        /// is greater than another specified <see cref="TotalAmine"/>.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>.</param>
        /// <param name="r">A <see cref="TotalAmine"/>.</param>
        /// <returns>true if <paramref name="l"/> is greater than
        /// <paramref name="r"/>; otherwise, false.</returns>
        public static Boolean operator >(TotalAmine l, TotalAmine r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Returns the sum of its operands.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>.</param>
        /// <param name="r">A <see cref="TotalAmine"/>.</param>
        /// <returns>A <see cref="TotalAmine"/> whose value the sum of the mValue of
        /// <paramref name="l"/> and <paramref name="r"/>.</returns>
        public static TotalAmine operator +(TotalAmine l, TotalAmine r)
        {
            return new TotalAmine(l.mValue + r.mValue);
        }

        /// <summary>
        /// Returns the negation of a specified <see cref="TotalAmine"/>.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>.</param>
        /// <returns>A <see cref="TotalAmine"/> whose value the negative
        /// of the value of <paramref name="l"/>.</returns>
        public static TotalAmine operator -(TotalAmine l)
        {
            return new TotalAmine(-l.mValue);
        }

        /// <summary>
        /// Subtracts a specified <see cref="TotalAmine"/> from another
        /// specified <see cref="TotalAmine"/>.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>.</param>
        /// <param name="r">A <see cref="TotalAmine"/>.</param>
        /// <returns>A <see cref="TotalAmine"/> whose value is the result
        /// of value of <paramref name="l"/> minus the value of
        /// <paramref name="r"/>.</returns>
        public static TotalAmine operator -(TotalAmine l, TotalAmine r)
        {
            return new TotalAmine(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiplies two specified <see cref="TotalAmine"/> values.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/></param>
        /// <param name="r">A <see cref="Double"/>.</param>
        /// <returns>A <see cref="TotalAmine"/> whose value is the
        /// result of the mValue of <paramref name="l"/> times <paramref name="r"/>.</returns>
        public static TotalAmine operator *(TotalAmine l, double r)
        {
            return new TotalAmine(l.mValue * r);
        }

        /// <summary>
        /// Multiplies two specified <see cref="TotalAmine"/> values.
        /// </summary>
        /// <param name="l">A <see cref="Double"/>.</param>
        /// <param name="r">A <see cref="TotalAmine"/>.</param>
        /// <returns>A <see cref="TotalAmine"/> whose value is the
        /// result of <paramref name="l"/> times the mValue of <paramref name="r"/></returns>
        public static TotalAmine operator *(double l, TotalAmine r)
        {
            return new TotalAmine(l * r.mValue);
        }

        /// <summary>
        /// Multiplies a specified <see cref="MassRate"/> by a specified
        /// <see cref="TotalAmine"/> value.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>.</param>
        /// <param name="r">A <see cref="MassRate"/>.</param>
        /// <returns>A <see cref="MassRate"/> whose value is the
        /// result of the mValue of <paramref name="l"/> times the value
        /// of <paramref name="r"/></returns>
        public static MassRate operator *(TotalAmine l, MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies a specified <see cref="MassRate"/> by a specified
        /// <see cref="TotalAmine"/> value.
        /// </summary>
        /// <param name="l">A <see cref="MassRate"/>.</param>
        /// <param name="r">A <see cref="TotalAmine"/>.</param>
        /// <returns>A <see cref="MassRate"/> whose value is the
        /// result of the value of <paramref name="l"/> times the mValue
        /// of <paramref name="r"/></returns>
        public static MassRate operator *(MassRate l, TotalAmine r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Multiplies a specified <see cref="Mass"/> by a specified
        /// <see cref="TotalAmine"/> value.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>.</param>
        /// <param name="r">A <see cref="Mass"/>.</param>
        /// <returns>A <see cref="Mass"/> whose value is the
        /// result of the mValue of <paramref name="l"/> times the value
        /// of <paramref name="r"/></returns>
        public static Mass operator *(TotalAmine l, Mass r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies a specified <see cref="Mass"/> by a specified
        /// <see cref="TotalAmine"/> value.
        /// </summary>
        /// <param name="l">A <see cref="Mass"/>.</param>
        /// <param name="r">A <see cref="TotalAmine"/>.</param>
        /// <returns>A <see cref="Mass"/> whose value is the
        /// result of the value of <paramref name="l"/> times the mValue
        /// of <paramref name="r"/></returns>
        public static Mass operator *(Mass l, TotalAmine r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Divides a specified <see cref="TotalAmine"/> value by another
        /// specified <see cref="TotalAmine"/> value.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>, the dividend.</param>
        /// <param name="r">A <see cref="Double"/>, the divisor.</param>
        /// <returns>A <see cref="TotalAmine"/> whose value is the result of
        /// the value of <paramref name="l"/> divided by <paramref name="r"/>.</returns>
        public static TotalAmine operator /(TotalAmine l, double r)
        {
            return new TotalAmine(l.mValue / r);
        }

        /// <summary>
        /// Divides a specified <see cref="TotalAmine"/> value by another
        /// specified <see cref="TotalAmine"/> value.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>, the dividend.</param>
        /// <param name="r">A <see cref="TotalAmine"/>, the divisor.</param>
        /// <returns>A <see cref="Double"/> whose value is the result of the value of
        /// <paramref name="l"/> divided by <paramref name="r"/>.</returns>
        public static double operator /(TotalAmine l, TotalAmine r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Reduces a specified <see cref="TotalAmine"/> value to its
        /// Division remainder by a specified
        /// <see cref="TotalAmine"/> value.
        /// </summary>
        /// <param name="l">A <see cref="TotalAmine"/>, the dividend.</param>
        /// <param name="r">A <see cref="TotalAmine"/>, the divisor.</param>
        /// <returns>A <see cref="TotalAmine"/> whose value is the remainder of
        /// the value of <paramref name="l"/> divided by <paramref name="r"/>.</returns>
        public static TotalAmine operator %(TotalAmine l, TotalAmine r)
        {
            return new TotalAmine(l.mValue % r.mValue);
        }

        /// <summary>
        /// Returns the smaller of two <see cref="TotalAmine"/> values.
        /// </summary>
        /// <param name="l">The first <see cref="TotalAmine"/>.</param>
        /// <param name="r">The second <see cref="TotalAmine"/>.</param>
        /// <returns>Parameter <paramref name="l"/> or <paramref name="r"/>, whichever has the lesser value.</returns>
        public static TotalAmine Min(TotalAmine l, TotalAmine r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Returns the larger of two <see cref="TotalAmine"/> values.
        /// </summary>
        /// <param name="l">The first <see cref="TotalAmine"/>.</param>
        /// <param name="r">The second <see cref="TotalAmine"/>.</param>
        /// <returns>Parameter <paramref name="l"/> or <paramref name="r"/>, whichever has the greater value.</returns>
        public static TotalAmine Max(TotalAmine l, TotalAmine r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }
}
