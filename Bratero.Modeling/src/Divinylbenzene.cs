namespace Bratero.Modeling.Species;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

using static System.Enum;

/// <summary>
///     Represents a compound dissolved in a solvent to produce a mass concentration.
/// </summary>
[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
[GeneratedCode("Bratero.Modeling.Species", "1.0"), DataContract]
public struct Divinylbenzene : ISpecies, IFormattable, IComparable, IComparable<Divinylbenzene>, IScalar<SpeciesSubunit>
{
    #region Constructors

    /// <summary>Divinylbenzene constructor.</summary>
    /// <param name="value">The value, in base subunit of Divinylbenzene.</param>
    internal Divinylbenzene(double value)
    {
        mValue = value;
    }

    #endregion

    #region Properties

    internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass(130.19, MolarMass.Subunit.gram_per_mole);

    internal static MolarMass FORMULA_WEIGHT => new MolarMass(130.19, MolarMass.Subunit.gram_per_mole);

    /// <summary>Gets the weight of Divinylbenzene.</summary>
    /// <value>The weight.</value>
    public MolarMass Weight => mWeight;

    /// <summary>Gets the equivalent weight of Divinylbenzene.</summary>
    /// <value>The equivalent weight.</value>
    public MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;

    /// <summary>Gets the charge of a single molecule of Divinylbenzene.</summary>
    /// <value>The charge.</value>
    public int Charge => 0;

    /// <summary>Gets the name of Divinylbenzene.</summary>
    /// <value>The name.</value>
    public string Name => Names.Divinylbenzene;

    /// <summary>Gets the short name of Divinylbenzene.</summary>
    /// <value>The short name.</value>
    public string ShortName => SHORT_NAME;

    /// <summary>Gets the type of Divinylbenzene.</summary>
    /// <value>The type.</value>
    public SpeciesType Type => SpeciesType.Other;

    /// <summary>
    ///     Gets the <see cref="SpeciesSubunit" />s available for Divinylbenzene.
    /// </summary>
    /// <value>The available subunits.</value>
    public SpeciesSubunit AvailableSubunits => SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilliEquivalentPerLiter;
    /// <summary>
    ///     Gets the Divinylbenzene's contribution to infinite dilution conductivity.
    /// </summary>
    /// <value>The infinite dilution conductivity.</value>
    public double InfiniteDilutionConductivityContribution => 0.0;

    /// <summary>
    ///     Gets the Divinylbenzene's contribution to conductivity's first order slope with respect to concentration.
    /// </summary>
    /// <value>The conductivity contribution slope with respect to concentration.</value>
    public double ConductivityContributionSlope => 0.0;


    #endregion

    #region Methods

    /// <summary>Divinylbenzene constructor.</summary>
    /// <param name="value">The value.</param>
    /// <param name="subunit">The subunit.</param>
    public Divinylbenzene(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
    {
    }

    /// <summary>Gets the value in the given <see cref="SpeciesSubunit" />.</summary>
    /// <value>The value in the given <see cref="SpeciesSubunit" />.</value>
    public double this[SpeciesSubunit subunit] => Conversions.FromBase(mValue, ToTypeSubunit(subunit));


    /// <summary>Gets the abbreviation of the given <see cref="SpeciesSubunit" />.</summary>
    /// <returns>The abbreviation.</returns>
    public string Abbreviation(SpeciesSubunit subunit) => Conversions.Abbreviation(ToTypeSubunit(subunit));

    /// <summary>Applies a factor.</summary>
    ISpecies ISpecies.ApplyFactor(double factor) => this * factor;


    /// <summary>
    ///     Gets the description of the given <see cref="SpeciesSubunit" />.
    /// </summary>
    /// <returns>The description.</returns>
    public string Description(SpeciesSubunit subunit) => Conversions.Description(ToTypeSubunit(subunit));

    /// <summary>
    ///     Converts the value in its base subunit to a string.
    /// </summary>
    /// <returns>A string representation of the object.</returns>
    public override string ToString() => Conversions.ToString(mValue, null, null);

    /// <summary>
    ///     Converts the value in its base subunit to a specified string format.
    /// </summary>
    /// <param name="format">A numeric format string.</param>
    /// <param name="provider">A format provider that controls formatting.</param>
    /// <returns>
    ///     A string representation of value in its base subunit as
    ///     specified by <paramref name="format" /> and
    ///     <paramref name="provider" />.
    /// </returns>
    public string ToString(
        string? format,
        IFormatProvider? provider) =>
        Conversions.ToString(mValue, format, provider);


    /// <summary>Convert to a molar concentration.</summary>
    /// <param name="solvent">The solvent density.</param>
    /// <returns>The molar concentration.</returns>
    public MolarConcentration ToMolarConcentration(Density solvent) => mValue * solvent / Weight;

    /// <summary>Gets a Divinylbenzene from a molar concentration.</summary>
    /// <param name="concentration">The concentration.</param>
    /// <param name="solvent">The solvent density.</param>
    /// <returns>A Divinylbenzene.</returns>
    public static Divinylbenzene FromMolarConcentration(MolarConcentration concentration, Density solvent) => new Divinylbenzene(concentration * mWeight / solvent);

    /// <summary>Gets a Divinylbenzene from a molar concentration.</summary>
    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) => FromMolarConcentration(concentration, solvent);


    /// <summary>Convert to a density.</summary>
    /// <param name="substanceDensity">The substance density.</param>
    /// <returns>The density.</returns>
    public Density ToDensity(Density substanceDensity) => mValue * substanceDensity;

    /// <summary>Gets a Divinylbenzene from a density.</summary>
    /// <param name="speciesDensity">Species density.</param>
    /// <param name="substanceDensity">Substance density.</param>
    /// <returns>A Divinylbenzene.</returns>
    public static Divinylbenzene FromDensity(Density speciesDensity, Density substanceDensity) => new Divinylbenzene(speciesDensity / substanceDensity);

    /// <summary>Gets a Divinylbenzene from a density.</summary>
    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) => FromDensity(speciesDensity, substanceDensity);

    private static int ToTypeSubunit(SpeciesSubunit subunit) => (int)Parse(typeof(Subunit), subunit.ToString());

    #endregion

    #region IComparable Members

    /// <summary>
    ///     Compares this instance to a given object and returns an integer that
    ///     indicates whether the value of this instance is less than, equal to,
    ///     or greater than the object.
    /// </summary>
    /// <param name="obj">The object to compare to.</param>
    /// <returns>
    ///     A signed integer that indicates the relationship of this instance to value,
    ///     as shown in the following table.
    ///     Value Meaning Less than zero This instance is less than object.
    ///     Zero This instance is equal to object. Greater than zero This instance
    ///     is greater than object.
    /// </returns>
    /// <exception cref="ArgumentException">Thrown if <paramref name="obj" /> is not an Divinylbenzene.</exception>
    public int CompareTo(
        object? obj)
    {
        if (obj is Divinylbenzene other)
            return mValue.CompareTo(other.mValue);
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, nameof(Divinylbenzene)));
    }

    #endregion

    #region IComparable<Divinylbenzene> Members

    /// <summary>
    ///     Compares this instance to a given object and returns an integer that
    ///     indicates whether the value of this instance is less than, equal to,
    ///     or greater than the object.
    /// </summary>
    /// <param name="other">The object to compare to.</param>
    /// <returns>
    ///     A signed integer that indicates the relationship of this instance to value,
    ///     as shown in the following table.
    ///     Value Meaning Less than zero This instance is less than object.
    ///     Zero This instance is equal to object. Greater than zero This instance
    ///     is greater than object.
    /// </returns>
    public int CompareTo(Divinylbenzene other) => mValue.CompareTo(other.mValue);

    #endregion

    #region Object Overrides

    /// <inheritdoc />
    /// <summary>
    ///     Gets the hashcode of this Divinylbenzene instance.
    /// </summary>
    /// <returns>The integer hashcode.</returns>
    public override int GetHashCode() => mValue.GetHashCode();

    /// <inheritdoc />
    public override bool Equals(object? obj) => obj is Divinylbenzene other && this == other;

    #endregion

    #region Operators

    /// <summary>Performs the == operation.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Boolean.</returns>
    public static bool operator ==(
        Divinylbenzene l,
        Divinylbenzene r) => Math.Abs(l.mValue - r.mValue) == 0.0;

    /// <summary>Performs the != operation.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Boolean.</returns>
    public static bool operator !=(
        Divinylbenzene l,
        Divinylbenzene r) => Math.Abs(l.mValue - r.mValue) > 0.0;

    /// <summary>Performs the &lt; operation.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Boolean.</returns>
    public static bool operator <(
        Divinylbenzene l,
        Divinylbenzene r) => l.mValue < r.mValue;

    /// <summary>Performs the &lt;= operation.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Boolean.</returns>
    public static bool operator <=(
        Divinylbenzene l,
        Divinylbenzene r) => l.mValue <= r.mValue || l == r;

    /// <summary>Performs the &gt;= operation.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Boolean.</returns>
    public static bool operator >=(
        Divinylbenzene l,
        Divinylbenzene r) => l.mValue >= r.mValue || l == r;

    /// <summary>Performs the &gt; operation.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Boolean.</returns>
    public static bool operator >(
        Divinylbenzene l,
        Divinylbenzene r) => l.mValue > r.mValue;

    /// <summary>Performs the binary + operation on Divinylbenzenes.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Divinylbenzene.</returns>
    public static Divinylbenzene operator +(
        Divinylbenzene l,
        Divinylbenzene r) => new Divinylbenzene(l.mValue + r.mValue);

    /// <summary>Performs the unary - operation on a Divinylbenzene.</summary>
    /// <param name="l">The left operand.</param>
    /// <returns>A Divinylbenzene.</returns>
    public static Divinylbenzene operator -(Divinylbenzene l) => new Divinylbenzene(-l.mValue);

    /// <summary>Performs the binary - operation on Divinylbenzenes.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Divinylbenzene.</returns>
    public static Divinylbenzene operator -(
        Divinylbenzene l,
        Divinylbenzene r) => new Divinylbenzene(l.mValue - r.mValue);

    /// <summary>Performs the * operation with a double.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Divinylbenzene.</returns>
    public static Divinylbenzene operator *(
        Divinylbenzene l,
        double r) => new Divinylbenzene(l.mValue * r);

    /// <summary>Performs the * operation with a double.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Divinylbenzene.</returns>
    public static Divinylbenzene operator *(
        double l,
        Divinylbenzene r) => new Divinylbenzene(l * r.mValue);

    /// <summary>Performs the * operation with a MassRate.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A MassRate.</returns>
    public static MassRate operator *(Divinylbenzene l, MassRate r) => l.mValue * r;

    /// <summary>Performs the * operation with a MassRate.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A MassRate.</returns>
    public static MassRate operator *(MassRate l, Divinylbenzene r) => l * r.mValue;

    /// <summary>Performs the * operation with a Mass.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Mass.</returns>
    public static Mass operator *(Divinylbenzene l, Mass r) => l.mValue * r;

    /// <summary>Performs the * operation with a Mass.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Mass.</returns>
    public static Mass operator *(Mass l, Divinylbenzene r) => l * r.mValue;


    /// <summary>
    ///     Performs the / operation with a double.
    /// </summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Divinylbenzene.</returns>
    public static Divinylbenzene operator /(
        Divinylbenzene l,
        double r) => new Divinylbenzene(l.mValue / r);

    /// <summary>
    ///     Performs the / operation with Divinylbenzenes producing a double.
    /// </summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A double.</returns>
    public static double operator /(
        Divinylbenzene l,
        Divinylbenzene r) => l.mValue / r.mValue;

    /// <summary>Performs the % operation with Divinylbenzenes.</summary>
    /// <param name="l">The left operand.</param>
    /// <param name="r">The right operand.</param>
    /// <returns>A Divinylbenzene.</returns>
    public static Divinylbenzene operator %(
        Divinylbenzene l,
        Divinylbenzene r) => new Divinylbenzene(l.mValue % r.mValue);

    /// <summary>Gets a Divinylbenzene representing the minimum of the given Divinylbenzenes.</summary>
    /// <param name="l">The Divinylbenzene.</param>
    /// <param name="r">The Divinylbenzene.</param>
    /// <returns>A Divinylbenzene.</returns>
    public static Divinylbenzene Min(
        Divinylbenzene l,
        Divinylbenzene r) => l.mValue > r.mValue ? r : l;

    /// <summary>Gets a Divinylbenzene representing the maximum of the given Divinylbenzenes.</summary>
    /// <param name="l">The Divinylbenzene.</param>
    /// <param name="r">The Divinylbenzene.</param>
    /// <returns>A Divinylbenzene.</returns>
    public static Divinylbenzene Max(
        Divinylbenzene l,
        Divinylbenzene r) => l.mValue >= r.mValue ? l : r;

    #endregion

    #region Enumerations

    /// <summary>The Divinylbenzene subunit types.</summary>
    public enum Subunit
    {
        /// <summary>Mass divided by total mass.</summary>
        MassFraction,

        /// <summary>Percent Divinylbenzene by mass.</summary>
        Percent,

        /// <summary>Parts per million Divinylbenzene by mass.</summary>
        Ppm,

        /// <summary>Parts per billion Divinylbenzene by mass.</summary>
        Ppb,

        /// <summary>Parts per million as CaCO3.</summary>
        PpmAsCaCO3,

        /// <summary>Parts per billion as CaCO3.</summary>
        PpbAsCaCO3,

        /// <summary>Milligrams Divinylbenzene per Liter.</summary>
        MilligramPerLiter,

        /// <summary>Micrograms Divinylbenzene per Liter.</summary>
        MicrogramPerLiter,

        /// <summary>Milligrams per Liter as CaCO3.</summary>
        MilligramPerLiterAsCaCO3,

        /// <summary>Micrograms per Liter as CaCO3.</summary>
        MicrogramPerLiterAsCaCO3,

        /// <summary>Milliequivalents per Liter.</summary>
        MilliEquivalentPerLiter,
    }

    #endregion

    #region Divinylbenzene SubUnit Conversion

    /// <summary>The Divinylbenzene conversions.</summary>
    public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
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
        EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9,
        EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 1e-6
    );

    private static readonly MolarMass mWeight = new MolarMass(130.19, MolarMass.Subunit.gram_per_mole);
    /// <summary>Represents zero Divinylbenzene.</summary>
    public static readonly Divinylbenzene Zero = new Divinylbenzene(0.0);

    public const string SHORT_NAME = "C10H10";
    /// <summary>Value in mass Divinylbenzene per mass solvent, Divinylbenzene/solvent.</summary>
    [DataMember] internal double mValue;

    #endregion
}
