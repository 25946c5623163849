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
    [DebuggerDisplay("{mValue} kg/kg")]
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public struct GenericConcentration : ISpecies, IFormattable, IComparable, IComparable<GenericConcentration>, IScalar<SpeciesSubunit>
    {

        /// <summary>
        /// Conversion between the subunits of this species.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new[] { 1, 0.01, 1e-6, 1e-9 });
        private static readonly MolarMass mWeight = new MolarMass(1, MolarMass.Subunit.gram_per_mole);
        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
        }

        [DataMember]
        internal double mValue;

        /// <summary>
        /// Identifies species represented by this type.
        /// </summary>
        public const string SHORT_NAME = "Concentration";
        /// <summary>
        /// Contains equivalent weight of this species.
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass(1, MolarMass.Subunit.gram_per_mole);
        /// <summary>
        /// Contains weight of the formula of this species.
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT => new MolarMass(1, MolarMass.Subunit.gram_per_mole);

        /// <summary>
        /// Initializes instance of this species with default value.
        /// </summary>
        internal GenericConcentration(double value)
        {
            mValue = value;
        }
        /// <summary>
        /// Gets a zero-value representation of the species.
        /// </summary>
        public static readonly GenericConcentration Zero = new GenericConcentration(0);
        /// <summary>
        /// Gets weight of the species.
        /// </summary>
        public MolarMass Weight => mWeight;
        /// <summary>
        /// Gets equivalent of the species.
        /// </summary>
        public MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;
        public int Charge => 0;

        public string Name => Names.GenericConcentration;
        public string ShortName => SHORT_NAME;
        public SpeciesType Type => SpeciesType.Other;
        public SpeciesSubunit AvailableSubunits => SpeciesSubunit.Percent
                | SpeciesSubunit.Ppm
                | SpeciesSubunit.Ppb;

        public double InfiniteDilutionConductivityContribution => 0;
        public double ConductivityContributionSlope => 0;

        /// <summary>
        /// Initializes instance of this species with a specific value.
        /// </summary>
        public GenericConcentration(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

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
        public static GenericConcentration FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new GenericConcentration(concentration * mWeight / solvent);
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
        public static GenericConcentration FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new GenericConcentration(speciesDensity / substanceDensity);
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
    if (obj is GenericConcentration)
    {
        return mValue.CompareTo(((GenericConcentration)obj).mValue);
    }
    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, 
                Exceptions.MustBeOfType, "GenericConcentration"));
}

public int CompareTo(GenericConcentration other)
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
    return obj is GenericConcentration && this == (GenericConcentration)obj;
}

/// <summary>
/// Returns a value indicating whether lhs and rhs values are equal to each other.
/// </summary>
public static bool operator ==(GenericConcentration l, GenericConcentration r)
{
    return Math.Abs(l.mValue - r.mValue) == 0;
}

/// <summary>
/// Returns a value indicating whether lhs and rhs values are not equal to each other.
/// </summary>
public static bool operator !=(GenericConcentration l, GenericConcentration r)
{
    return Math.Abs(l.mValue - r.mValue) > 0;
}

/// <summary>
/// Returns a value indicating whether lhs value is less than rhs value. 
/// </summary>
public static bool operator <(GenericConcentration l, GenericConcentration r)
{
    return l.mValue < r.mValue;
}

/// <summary>
/// Returns a value indicating whether lhs value is less than or equal to rhs value. 
/// </summary>
public static bool operator <=(GenericConcentration l, GenericConcentration r)
{
    return l.mValue <= r.mValue || l == r;
}

/// <summary>
/// Returns a value indicating whether lhs value is greater than or equal to rhs value. 
/// </summary>
public static bool operator >=(GenericConcentration l, GenericConcentration r)
{
    return l.mValue >= r.mValue || l == r;
}

/// <summary>
/// Returns a value indicating whether lhs value is greater than rhs value. 
/// </summary>
public static bool operator >(GenericConcentration l, GenericConcentration r)
{
    return l.mValue > r.mValue;
}

/// <summary>
/// Returns a value containing l+r.
/// </summary>
public static GenericConcentration operator +(GenericConcentration l, GenericConcentration r)
{
    return new GenericConcentration(l.mValue + r.mValue);
}

/// <summary>
/// Returns a value containing -l.
/// </summary>
public static GenericConcentration operator -(GenericConcentration l)
{
    return new GenericConcentration(-l.mValue);
}

/// <summary>
/// Returns a value containing l-r.
/// </summary>
public static GenericConcentration operator -(GenericConcentration l, GenericConcentration r)
{
    return new GenericConcentration(l.mValue - r.mValue);
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static GenericConcentration operator *(GenericConcentration l, double r)
{
    return new GenericConcentration(l.mValue * r);
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static GenericConcentration operator *(double l, GenericConcentration r)
{
    return new GenericConcentration(l * r.mValue);
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static MassRate operator *(GenericConcentration l, MassRate r)
{
    return l.mValue * r;
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static MassRate operator *(MassRate l, GenericConcentration r)
{
    return l * r.mValue;
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static Mass operator *(GenericConcentration l, Mass r)
{
    return l.mValue * r;
}

/// <summary>
/// Returns a value containing l*r.
/// </summary>
public static Mass operator *(Mass l, GenericConcentration r)
{
    return l * r.mValue;
}

/// <summary>
/// Returns a value containing l/r.
/// </summary>
public static GenericConcentration operator /(GenericConcentration l, double r)
{
    return new GenericConcentration(l.mValue / r);
}

/// <summary>
/// Returns a value containing l/r.
/// </summary>
public static double operator /(GenericConcentration l, GenericConcentration r)
{
    return l.mValue / r.mValue;
}

/// <summary>
/// Returns a value containing l%r.
/// </summary>
public static GenericConcentration operator %(GenericConcentration l, GenericConcentration r)
{
    return new GenericConcentration(l.mValue % r.mValue);
}

/// <summary>
/// Returns smaller value.
/// </summary>
public static GenericConcentration Min(GenericConcentration l, GenericConcentration r)
{
    return l.mValue > r.mValue ? r : l;
}

/// <summary>
/// Gets larger value.
/// </summary>
public static GenericConcentration Max(GenericConcentration l, GenericConcentration r)
{
    return l.mValue >= r.mValue ? l : r;
}
    }
}
