using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;

namespace Bratero.Modeling.Species
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ppm")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ppb")]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct Tannin : ISpecies, IFormattable, IComparable, IComparable<Tannin>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Provides the subunits conversions for Tannin
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager, Descriptions.ResourceManager,
            new double[] { 1,
                1.0E-02, 
                1.0E-06, 
                1.0E-09, 
                1.0E-06, 
                1.0E-09
 });

        /// <summary>
        /// Provides the short name for Tannin
        public const string SHORT_NAME = "Tannin";

        [DataMember]
        internal double mValue;

        private static readonly Velrirel.Numerics.SI.MolarMass mWeight = new Velrirel.Numerics.SI.MolarMass(
              1.00000000e+00
            , Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole
        );

        internal Tannin(double value)
        {
            mValue = value;
        }

        internal static Velrirel.Numerics.SI.MolarMass EQUIVALENT_WEIGHT
        {
            get {
                return new Velrirel.Numerics.SI.MolarMass(
                      1.00000000e+00
                    , Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole
                );
            }
        }
        internal static Velrirel.Numerics.SI.MolarMass FORMULA_WEIGHT
        {
            get {
                return new Velrirel.Numerics.SI.MolarMass(
                      1.00000000e+00
                    , Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole
                );
            }
        }

        /// <summary>
        /// Provides the Tannin weight
        /// </summary>
        public Velrirel.Numerics.SI.MolarMass Weight { get { return mWeight; } }

        /// <summary>
        /// Provides the Tannin equivalent weight
        /// </summary>
        public Velrirel.Numerics.SI.MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        /// <summary>
        /// Provides the Tannin charge
        /// </summary>
        public int Charge { get { return 0; } }
        /// <summary>
        /// Provides the Tannin name
        /// </summary>
        public string Name { get { return Names.Tannin; } }
     
        /// <summary>
        /// Provides the Tannin short name
        /// </summary>
        public string ShortName { get { return SHORT_NAME; } }

        /// <summary>
        /// Provides the Tannin type
        /// </summary>
        public SpeciesType Type { get { return SpeciesType.Other; } }

        /// <summary>
        ///  Provides the subunits supported by Tannin
        /// </summary>
		public SpeciesSubunit AvailableSubunits
		{
			get
			{
				return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
			}
		}

        /// <summary>
        /// Constructs  Tannin from its value in the given subunit
        /// </summary>
        /// <param name="value">Amount of  Tannin in the given subunit</param>
        /// <param name="subunit">Subunit for the amount of Tannin</param>
        public Tannin(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        { }

        /// <summary>
        /// Provides the value of Tannin in the given subunit
        /// </summary>
        /// <param name="subunit">Subunit for the amount of Tannin</param>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }
		
		/// <summary>
        /// Provides the short name for the given subunit
        /// </summary>
        /// <param name="subunit">Provides the subunit abbreviation for the given subunit</param>
		public string Abbreviation(SpeciesSubunit subunit)
		{
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
		}

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return (ISpecies)(this * factor);
        }

        /// <summary>
        /// Provides the long name for the given subunit
        /// </summary>
        /// <param name="subunit">Provides the subunit long name for the given subunit</param>
		public string Description(SpeciesSubunit subunit)
		{
            return Conversions.Description(ToTypeSubunit(subunit));
		}

        /// <summary>
        /// Provides the string for Tannin, with default unit of measure
        /// </summary>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }
        /// <summary>
        /// Provides the string for Tannin, with specified unit of measure as defined by the format provider
        /// </summary>
        /// <param name="format">Defines the unit of measurement</param>
        /// <param name="provider">Defines the format provider for the specified value</param>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>
        /// Provides the Tannin as a molar concentration in the given substance
        /// </summary>
        /// <param name="solvent">Substance for the concentration</param>
        public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Builds Tannin from a molar concentration of a given substance
        /// </summary>
        /// <param name="concentration">Concentration for Tannin</param>
        /// <param name="solvent">Substance for the concentration</param>
        public static Tannin FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent)
        {
            return new Tannin(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent)
        {
            return (ISpecies) FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Gets the Tannin as the amount of the given substance.
        /// </summary>
        /// <param name="substanceDensity">
        /// The density for the substance that the mass of Tannin is to be measured in.
        /// </param>
        /// <returns>
        /// The Tannin as the amount of the given substance.
        /// </returns>
        public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Builds Tannin from the amount of a given substance (as can occur for some polymers)
        /// </summary>
        /// <param name="speciesDensity">Amount of Tannin in terms of the mass of another substance</param>
        /// <param name="substanceDensity">Density of the substance the mass of Tannin is specified in.</param>
        public static Tannin FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity)
        {
            return new Tannin(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity)
        {
            return (ISpecies)FromDensity(speciesDensity, substanceDensity); 
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int) Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        /// <summary>
        /// Compares two instances of Tannin against each other
        /// </summary>
        /// <param name="obj">The object that is being compared</param>
        public int CompareTo(object obj)
        {
            if (obj is Tannin) return mValue.CompareTo(((Tannin) obj).mValue);
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }
        /// <summary>
        /// Compares two instances of Tannin against each other
        /// </summary>
        /// <param name="other">The object that is being compared</param>
        public int CompareTo(Tannin other)
        {
            return mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Provides the hash code for this instance
        /// </summary>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }
        /// <summary>
        /// Indicates whether the specified object are equal.
        /// </summary>
        /// <param name="obj">The object being compared.</param>
        public override bool Equals(object obj)
        {
            return obj is Tannin && this == (Tannin) obj;
        }

        /// <summary>
        /// Operator == indicates whether two objects are equal.
        /// </summary>
        /// <param name="l">The left object being compared.</param>
        /// <param name="r">The right object being compared.</param>
        public static bool operator ==(Tannin l, Tannin r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        /// <summary>
        /// Operator != indicates whether two objects are not equal.
        /// </summary>
        /// <param name="l">The left object being compared.</param>
        /// <param name="r">The right object being compared.</param>
        public static bool operator !=(Tannin l, Tannin r)
        {
            return Math.Abs(l.mValue-r.mValue) > 0;
        }
        /// <summary>
        /// Operator < indicates whether one object is smaller than another object.
        /// </summary>
        /// <param name="l">The left object being compared.</param>
        /// <param name="r">The right object being compared.</param>
        public static bool operator <(Tannin l, Tannin r)
        {
            return l.mValue < r.mValue;
        }
        /// <summary>
        /// Operator <= indicates whether one object is smaller than or equal to another object.
        /// </summary>
        /// <param name="l">The left object being compared.</param>
        /// <param name="r">The right object being compared.</param>
        public static bool operator <=(Tannin l, Tannin r)
        {
            return l.mValue <= r.mValue || l == r;
        }
        /// <summary>
        /// Operator >= indicates whether one object is larger than or equal to another object.
        /// </summary>
        /// <param name="l">The left object being compared.</param>
        /// <param name="r">The right object being compared.</param>
        public static bool operator >=(Tannin l, Tannin r)
        {
            return l.mValue >= r.mValue || l == r;
        }
        /// <summary>
        /// Operator > indicates whether one object is larger than another object.
        /// </summary>
        /// <param name="l">The left object being compared.</param>
        /// <param name="r">The right object being compared.</param>
        public static bool operator >(Tannin l, Tannin r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Operator + adds two objects of the same type.
        /// </summary>
        /// <param name="l">The left object being operated on.</param>
        /// <param name="r">The right object being operated on.</param>
		public static Tannin operator +(Tannin l, Tannin r)
		{
			return new Tannin(l.mValue + r.mValue);
		}

        /// <summary>
        /// Operator - negates an object.
        /// </summary>
        /// <param name="l">The object being operated on.</param>
        public static Tannin operator -(Tannin l)
        {
            return new Tannin(-l.mValue);
        }
        /// <summary>
        /// Operator - subtracts two objects of the same type.
        /// </summary>
        /// <param name="l">The left object being operated on.</param>
        /// <param name="r">The right object being operated on.</param>
		public static Tannin operator -(Tannin l, Tannin r)
		{
			return new Tannin(l.mValue - r.mValue);
		}
        /// <summary>
        /// Operator * multiplies an object by a number
        /// </summary>
        /// <param name="l">The object being operated on.</param>
        /// <param name="r">The number being operated on.</param>
		public static Tannin operator *(Tannin l, double r)
		{
			return new Tannin(l.mValue * r);
		}
        /// <summary>
        /// Operator * multiplies an object by a number
        /// </summary>
        /// <param name="l">The number being operated on.</param>
        /// <param name="r">The object being operated on.</param>
		public static Tannin operator *(double l, Tannin r)
		{
			return new Tannin(l * r.mValue);
		}
        /// <summary>
        /// Operator * multiplies an object by a mass rate (so the result is a mass rate)
        /// </summary>
        /// <param name="l">The object being operated on.</param>
        /// <param name="r">The mass rate being operated on.</param>
        public static Velrirel.Numerics.SI.MassRate operator *(Tannin l, Velrirel.Numerics.SI.MassRate r)
        {
            return l.mValue*r;
        }
        /// <summary>
        /// Operator * multiplies an object by a mass rate (so the result is a mass rate)
        /// </summary>
        /// <param name="l">The mass rate being operated on.</param>
        /// <param name="r">The object being operated on.</param>
        public static Velrirel.Numerics.SI.MassRate operator *(Velrirel.Numerics.SI.MassRate l, Tannin r)
        {
            return l*r.mValue;
        }
        /// <summary>
        /// Dimensionless subunits for the species
        ///  <list type="bullet">
        /// <item> <term> MassFraction</term> <description>kg/kg </description></item>
        /// </list> 
        /// Percentage subunits for the species
        ///  <list type="bullet">
        /// <item> <term> Percent</term> <description>% wt </description></item>
        /// <item> <term> Ppm</term> <description>ppm </description></item>
        /// <item> <term> Ppb</term> <description>ppb </description></item>
        /// </list> 
        /// Species subunits for the species
        ///  <list type="bullet">
        /// <item> <term> MilligramPerLiter</term> <description>mg/L </description></item>
        /// <item> <term> MicrogramPerLiter</term> <description>ug/L </description></item>
        /// </list> 
        /// </summary>
        public enum Subunit
        {
            MassFraction, Percent = 1, Ppm, Ppb, MilligramPerLiter, MicrogramPerLiter 
        }

        /// <summary>
        /// Operator / divides an object by a number
        /// </summary>
        /// <param name="l">The object being operated on.</param>
        /// <param name="r">The number being operated on.</param>
		public static Tannin operator /(Tannin l, double r)
		{
			return new Tannin(l.mValue / r);
		}
        /// <summary>
        /// Operator / divides an object by another object
        /// </summary>
        /// <param name="l">The left object being operated on.</param>
        /// <param name="r">The right object being operated on.</param>
		public static double operator /(Tannin l, Tannin r)
		{
			return l.mValue/r.mValue;
		}

        /// <summary>
        /// Operator % mod's an object by another object
        /// </summary>
        /// <param name="l">The left object being operated on.</param>
        /// <param name="r">The right object being operated on.</param>
        public static Tannin operator %(Tannin l, Tannin r)
		{
			return new Tannin(l.mValue % r.mValue);
		}

        /// <summary>
        /// Returns the smaller value of its inputs
        /// </summary>
        /// <param name="l">The left object being compared.</param>
        /// <param name="r">The right object being compared.</param>
        public static Tannin Min(Tannin l, Tannin r)
        {
            return l.mValue > r.mValue ? r : l;
        }
        /// <summary>
        /// Returns the larger value of its inputs
        /// </summary>
        /// <param name="l">The left object being compared.</param>
        /// <param name="r">The right object being compared.</param>
        public static Tannin Max(Tannin l, Tannin r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        /// <summary>
        /// Provides the value of Tannin that represents a zero amount
        /// </summary>
        public static readonly Tannin Zero = new Tannin(0);
    }
}
