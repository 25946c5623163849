using System;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{	
/// <summary>
///     A representation of PolymaleicAcid as a numeric model.
/// </summary>
/// <remarks>
///     <para>Model generated from TCPL Data.</para>
/// 	<para>Do <store>not</store> edit this file!</para>
/// </remarks>
[GeneratedCode("Bratero.Modeling.Species", "1.0")]
[DataContract()]
[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
public struct PolymaleicAcid : ISpecies, IFormattable, IComparable, IComparable<PolymaleicAcid>, IScalar<SpeciesSubunit>
{
    /// <summary>
    ///     Short name of the species.
    /// </summary>
    /// <seealso cref="ShortName"/>
    public const string SHORT_NAME = "PolymaleicAcid";

    /// <summary>
    ///     Available subunits for PolymaleicAcid
    /// </summary>
    public enum Subunit
    {
        MassFraction = 0,
        Percent = 1,
        Ppm = 2,
        Ppb = 3,
        MilligramPerLiter = 4,
        MicrogramPerLiter = 5,
    }

    /// <summary>
    ///     Equivalent weight of PolymaleicAcid.
    /// </summary>
    internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(56.53205, MolarMass.Subunit.gram_per_mole); } }

    /// <summary>
    ///     Formula weight of PolymaleicAcid.
    /// </summary>
    internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(113.0641, MolarMass.Subunit.gram_per_mole); } }

    /// <summary>
    ///     The molecular weight of this species in units of kg/kmol (or g/mol).
    /// </summary>
    public MolarMass Weight { get { return mWeight; } }

    /// <summary>
    ///     The equivalent weight of this species in units of g/eq.
    /// </summary>
    public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

    /// <summary>
    ///     The electrical charge of this species in units of electrons.
    /// </summary>
    public int Charge { get { return -2; } }

    /// <summary>
    ///     The unique <a href="http://en.wikipedia.org/wiki/International_Union_of_Pure_and_Applied_Chemistry">IUPAC</a> name of the species.
    /// </summary>
    public string Name { get { return Names.PolymaleicAcid; } }

    /// <summary>
    ///     The unique representation of the species as returned by <see cref="ToString()"/>.
    /// </summary>
    /// <seealso cref="ToString()"/>
    public string ShortName { get { return SHORT_NAME; } }

    /// <summary>
    ///     The chemical type of this species.
    /// </summary>
    public SpeciesType Type { get { return SpeciesType.Anion; } }

    /// <summary>
    ///     The enum of available subunits for PolymaleicAcid
    /// </summary>
    public SpeciesSubunit AvailableSubunits {
        get
        { 
            return SpeciesSubunit.Percent
                | SpeciesSubunit.Ppm
                | SpeciesSubunit.Ppb
                | SpeciesSubunit.MilligramPerLiter
                | SpeciesSubunit.MicrogramPerLiter
            ;
        }
    }

    /// <summary>
    ///     Conversions between PolymaleicAcid synonyms.
    /// </summary>
    public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(global::Bratero.Modeling.Species.Abbreviations.ResourceManager, global::Bratero.Modeling.Species.Descriptions.ResourceManager,
        new double[] { 1.0, 0.01, 0.000001, 0.000000001, 0.000001, 0.000000001 }
    );

    [DataMember()]
    internal double mValue;

    internal PolymaleicAcid(double value)
    {
        mValue = value;
    }

    public PolymaleicAcid(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }
    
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

    /// <summary>
    ///     The unique representation of this species as a string formatted for Examples: 1.234% or 123.4ppm.
    /// </summary>
    /// <seealso cref="ShortName"/>
    public override string ToString()
    {
        return Conversions.ToString(mValue, null, null);
    }

    /// <summary>
    ///     The unique representation of this species as a string formatted using the IFormattable interface.
    /// </summary>
    /// <param name="format">Specified formatter as defined on http://msdn.microsoft.com/en-us/library/dwhawy9k.aspx </param>
    /// <param name="provider">Used in the same manner as tdefined on http://msdn.microsoft.com/en-us/library/dwhawy9k.aspx </param>
    /// <returns>Returns a string representing a formatted string of the concentration </returns>
    public string ToString(string format, IFormatProvider provider)
    {
        return Conversions.ToString(mValue, format, provider);
    }

    /// <summary>
    ///     Returns the PolymaleicAcid value as a molar concentration in the given solvent.
    /// </summary>
    /// <param name="solvent">Density of the solvent this PolymaleicAcid was measured in.</param>
    public MolarConcentration ToMolarConcentration(Density solvent)
    {
        return (mValue * solvent) / Weight;
    }

    /// <summary>
    ///     Returns a PolymaleicAcid value from a molar concentration in a given solvents density.
    /// </summary>
    /// <param name="concentration">Concentration of this PolymaleicAcid in the given solvent.</param>
    /// <param name="solvent">Density of the solvent this PolymaleicAcid was measured in.</param>
    public static PolymaleicAcid FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
        return new PolymaleicAcid((concentration * mWeight) / solvent);
    }

    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
        return FromMolarConcentration(concentration, solvent);
    }

    public Density ToDensity(Density substanceDensity)
    {
        return mValue * substanceDensity;
    }

    public static PolymaleicAcid FromDensity(Density speciesDensity, Density substanceDensity)
    {
        return new PolymaleicAcid(speciesDensity / substanceDensity);
    }

    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
    {
        return FromDensity(speciesDensity, substanceDensity);
    }

    private static readonly MolarMass mWeight = new MolarMass(113.0641, MolarMass.Subunit.gram_per_mole);

    public static readonly PolymaleicAcid Zero = new PolymaleicAcid(0.0);

    private static int ToTypeSubunit(SpeciesSubunit subunit)
    {
        return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
    }

    #region Interface Implementations

    public int CompareTo(object obj)
    {
        if (obj is PolymaleicAcid)
            return mValue.CompareTo(((PolymaleicAcid)obj).mValue);
        else
            throw new ArgumentException(string.Format(global::System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
    }

    public int CompareTo(PolymaleicAcid other)
    {
        return mValue.CompareTo(other.mValue);
    }
	
    #endregion	
    #region Object Overrides and Equality Operator

    public override int GetHashCode()
    {
        return mValue.GetHashCode();
    }

    public override bool Equals(object obj)
    {
        return obj is PolymaleicAcid && this == (PolymaleicAcid)obj;
    }

    public static bool operator ==(PolymaleicAcid l, PolymaleicAcid r)
    {
        return Math.Abs(l.mValue - r.mValue) == 0;
    }

    public static bool operator !=(PolymaleicAcid l, PolymaleicAcid r)
    {
        return Math.Abs(l.mValue - r.mValue) > 0;
    }

    public static bool operator <(PolymaleicAcid l, PolymaleicAcid r)
    {
        return l.mValue < r.mValue;
    }

    public static bool operator <=(PolymaleicAcid l, PolymaleicAcid r)
    {
        return l.mValue <= r.mValue || l == r;
    }

    public static bool operator >=(PolymaleicAcid l, PolymaleicAcid r)
    {
        return l.mValue >= r.mValue || l == r;
    }

    public static bool operator >(PolymaleicAcid l, PolymaleicAcid r)
    {
        return l.mValue > r.mValue;
    }

    public static PolymaleicAcid operator +(PolymaleicAcid l, PolymaleicAcid r)
    {
        return new PolymaleicAcid(l.mValue + r.mValue);
    }

    public static PolymaleicAcid operator -(PolymaleicAcid l)
    {
        return new PolymaleicAcid(-l.mValue);
    }

    public static PolymaleicAcid operator -(PolymaleicAcid l, PolymaleicAcid r)
    {
        return new PolymaleicAcid(l.mValue - r.mValue);
    }

    public static PolymaleicAcid operator *(PolymaleicAcid l, double r)
    {
        return new PolymaleicAcid(l.mValue * r);
    }

    public static PolymaleicAcid operator *(double l, PolymaleicAcid r)
    {
        return new PolymaleicAcid(l * r.mValue);
    }

    public static MassRate operator *(PolymaleicAcid l, MassRate r)
    {
        return l.mValue * r;
    }

    public static MassRate operator *(MassRate l, PolymaleicAcid r)
    {
        return l * r.mValue;
    }

    public static PolymaleicAcid operator /(PolymaleicAcid l, double r)
    {
        return new PolymaleicAcid(l.mValue / r);
    }

    public static double operator /(PolymaleicAcid l, PolymaleicAcid r)
    {
        return l.mValue / r.mValue;
    }

    public static PolymaleicAcid operator %(PolymaleicAcid l, PolymaleicAcid r)
    {
        return new PolymaleicAcid(l.mValue % r.mValue);
    }

    public static PolymaleicAcid Min(PolymaleicAcid l, PolymaleicAcid r)
    {
        return l.mValue > r.mValue ? r : l;
    }

    public static PolymaleicAcid Max(PolymaleicAcid l, PolymaleicAcid r)
    {
        return l.mValue >= r.mValue ? l : r;
    }
    #endregion
}}
