using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public struct HaloaceticAcids : ISpecies, IFormattable, IComparable, IComparable<HaloaceticAcids>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Defines available subunit of measurements.
        /// </summary>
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
	MilliEquivalentPerLiter,
}

static HaloaceticAcids()
{
    Conversions = new ProportionalConversion<Subunit>( 
        Abbreviations.ResourceManager,
        Descriptions.ResourceManager,
        // mass fraction, percent, ppm and ppb
        new [] { 1, 0.01, 1e-6, 1e-9,
        // ppm as CaCO3 and ppb as CaCO3
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9,  
        // mg/L and ug/L
            1e-6, 1e-9, 
        // mg/L and ug/L as CaCO3
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9,
        // mEq/L
            EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 1e-6,
            });
}

        /// <summary>
        /// Conversion class for this species.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions;

        [DataMember]
        internal double mValue;

        /// <summary>
        /// Identifies species represented by this type.
        /// </summary>
        public const string SHORT_NAME = "HAAs";

        /// <summary>
        /// Gets equivalent weight of this species.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass(1, MolarMass.Subunit.gram_per_mole);
        /// <summary>
        /// Gets weight of the formula of this species.
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT => new MolarMass(1, MolarMass.Subunit.gram_per_mole);
        private static readonly MolarMass mWeight = new MolarMass(1, MolarMass.Subunit.gram_per_mole);

        /// <summary>
        /// Initializes instance of this species with default value.
        /// </summary>
        internal HaloaceticAcids(double value)
        {
            mValue = value;
        }
        /// <summary>
        /// Gets a zero-value representation of the species.
        /// </summary>
        public static readonly HaloaceticAcids Zero = new HaloaceticAcids(0);
        /// <summary>
        /// Gets weight of the species.
        /// </summary>
        public MolarMass Weight => mWeight;
        /// <summary>
        /// Gets equivalent of the species.
        /// </summary>
        public MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;
        public int Charge => 0;

        public string Name => Names.HaloaceticAcids;
        public string ShortName => SHORT_NAME;
        public SpeciesType Type => SpeciesType.Other;
        public SpeciesSubunit AvailableSubunits => SpeciesSubunit.Percent
                | SpeciesSubunit.Ppm
                | SpeciesSubunit.Ppb
                | SpeciesSubunit.PpmAsCaCO3
                | SpeciesSubunit.PpbAsCaCO3
                | SpeciesSubunit.MilligramPerLiter
                | SpeciesSubunit.MicrogramPerLiter
                | SpeciesSubunit.MilligramPerLiterAsCaCO3
                | SpeciesSubunit.MicrogramPerLiterAsCaCO3
                | SpeciesSubunit.MilliEquivalentPerLiter;

        public double InfiniteDilutionConductivityContribution => 0;
        public double ConductivityContributionSlope => 0;

        /// <summary>
        /// Initializes instance of this species with a specific value.
        /// </summary>
        public HaloaceticAcids(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

        /// <summary>
        /// Gets value of this species by the unit of measurement in the requested subunit.
        /// </summary>
        /// <param name="subunit">Subunit of measurement.</param>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        /// <summary>
        /// Gets abbreviation of the selected subunit.
        /// </summary>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        /// <summary>
        /// Gets name of the selected subunit.
        /// </summary>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Gets string representation of the value in its native units.
        /// </summary>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        /// <summary>
        /// Gets string representation of the value in its native units.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>
        /// Gets molar concentration equivalent of this species for the given solvent.
        /// </summary>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Gets molar concentration equivalent of this species for the given solvent.
        /// </summary>
        public static HaloaceticAcids FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new HaloaceticAcids(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Gets density equivalent of this species for the given substance.
        /// </summary>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Gets density equivalent of this species for the given substance.
        /// </summary>
        public static HaloaceticAcids FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new HaloaceticAcids(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
public int CompareTo(object obj)
{
    if (obj is HaloaceticAcids)
    {
        return mValue.CompareTo(((HaloaceticAcids)obj).mValue);
    }
    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, 
                Exceptions.MustBeOfType, "HaloaceticAcids"));
}

public int CompareTo(HaloaceticAcids other)
{
    return mValue.CompareTo(other.mValue);
}

/// <summary>
/// Returns a hash code for this instance.
/// </summary>
/// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
/// <filterpriority>2</filterpriority>
public override int GetHashCode()
{
    return mValue.GetHashCode();
}

/// <summary>
/// Determines whether the specified object is equal to the current object.
/// </summary>
/// <returns>
/// true if the specified object is equal to the current object; otherwise, false.
/// </returns>
/// <param name="obj">The object to compare with the current object. </param><filterpriority>2</filterpriority>
public override bool Equals(object obj)
{
    return obj is HaloaceticAcids && this == (HaloaceticAcids)obj;
}

/// <summary>
/// Returns a value indicating whether lhs and rhs values are equal to each other.
/// </summary>
public static bool operator ==(HaloaceticAcids l, HaloaceticAcids r)
{
    return Math.Abs(l.mValue - r.mValue) == 0;
}

/// <summary>
/// Returns a value indicating whether lhs and rhs values are not equal to each other.
/// </summary>
public static bool operator !=(HaloaceticAcids l, HaloaceticAcids r)
{
    return Math.Abs(l.mValue - r.mValue) > 0;
}

/// <summary>
/// Returns a value indicating whether lhs value is less than rhs value. 
/// </summary>
public static bool operator <(HaloaceticAcids l, HaloaceticAcids r)
{
    return l.mValue < r.mValue;
}

/// <summary>
/// Returns a value indicating whether lhs value is less than or equal to rhs value. 
/// </summary>
public static bool operator <=(HaloaceticAcids l, HaloaceticAcids r)
{
    return l.mValue <= r.mValue || l == r;
}

/// <summary>
/// Returns a value indicating whether lhs value is greater than or equal to rhs value. 
/// </summary>
public static bool operator >=(HaloaceticAcids l, HaloaceticAcids r)
{
    return l.mValue >= r.mValue || l == r;
}

/// <summary>
/// Returns a value indicating whether lhs value is greater than rhs value. 
/// </summary>
public static bool operator >(HaloaceticAcids l, HaloaceticAcids r)
{
    return l.mValue > r.mValue;
}

/// <summary>
/// Returns a value containing l+r.
/// </summary>
public static HaloaceticAcids operator +(HaloaceticAcids l, HaloaceticAcids r)
{
    return new HaloaceticAcids(l.mValue + r.mValue);
}

/// <summary>
/// Returns a value containing -l.
/// </summary>
public static HaloaceticAcids operator -(HaloaceticAcids l)
{
    return new HaloaceticAcids(-l.mValue);
}

/// <summary>
/// Returns a value containing l-r.
/// </summary>
public static HaloaceticAcids operator -(HaloaceticAcids l, HaloaceticAcids r)
{
    return new HaloaceticAcids(l.mValue - r.mValue);
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static HaloaceticAcids operator *(HaloaceticAcids l, double r)
{
    return new HaloaceticAcids(l.mValue * r);
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static HaloaceticAcids operator *(double l, HaloaceticAcids r)
{
    return new HaloaceticAcids(l * r.mValue);
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static MassRate operator *(HaloaceticAcids l, MassRate r)
{
    return l.mValue * r;
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static MassRate operator *(MassRate l, HaloaceticAcids r)
{
    return l * r.mValue;
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static Mass operator *(HaloaceticAcids l, Mass r)
{
    return l.mValue * r;
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static Mass operator *(Mass l, HaloaceticAcids r)
{
    return l * r.mValue;
}

/// <summary>
/// Returns a value containing l/r.
/// </summary>
public static HaloaceticAcids operator /(HaloaceticAcids l, double r)
{
    return new HaloaceticAcids(l.mValue / r);
}

/// <summary>
/// Returns a value containing l/r.
/// </summary>
public static double operator /(HaloaceticAcids l, HaloaceticAcids r)
{
    return l.mValue / r.mValue;
}

/// <summary>
/// Returns a value containing l%r.
/// </summary>
public static HaloaceticAcids operator %(HaloaceticAcids l, HaloaceticAcids r)
{
    return new HaloaceticAcids(l.mValue % r.mValue);
}

/// <summary>
/// Returns smaller value.
/// </summary>
public static HaloaceticAcids Min(HaloaceticAcids l, HaloaceticAcids r)
{
    return l.mValue > r.mValue ? r : l;
}

/// <summary>
/// Gets larger value.
/// </summary>
public static HaloaceticAcids Max(HaloaceticAcids l, HaloaceticAcids r)
{
    return l.mValue >= r.mValue ? l : r;
}
    }
}
