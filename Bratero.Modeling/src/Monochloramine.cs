using System;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Bratero.Modeling.Species
{
  /// <summary>
  /// Monochloramine concentration
  /// </summary>
  [DataContract, DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm"), GeneratedCode("Bratero.Modeling.Species", "1.0")]
  public struct Monochloramine : ISpecies
  {
    /// <summary>
    /// Constructs a new <see cref="Monochloramine">Monochloramine</see> instance specifying the <see cref="Monochloramine" /> value and unit.
    /// </summary>
    public Monochloramine (double value, SpeciesSubunit subunit) : this (Conversions.ToBase (value, Monochloramine.ToTypeSubunit (subunit)))
    {
    }


    /// <summary>
    /// Gets the value of the <see cref="Monochloramine" /> for a particular <paramref name="subunit">unit</paramref>.
    /// </summary>
    public double this [SpeciesSubunit subunit] => Conversions.FromBase (mValue, ToTypeSubunit (subunit));

    /// <summary>
    /// Gets a string that represents the abbreviation of <paramref name="subunit" />.
    /// </summary>
    public string Abbreviation (SpeciesSubunit subunit) => Conversions.Abbreviation (ToTypeSubunit (subunit));

    /// <summary>
    /// The scaled result is a new value boxed as ISpecies. This instance is left unchanged, since
    /// every operator builds a fresh struct.
    /// </summary>
    ISpecies ISpecies.ApplyFactor (double factor) => this * factor;

    /// <summary>
    /// Gets a string that represents the description of <paramref name="subunit" />.
    /// </summary>
    public string Description (SpeciesSubunit subunit) => Conversions.Description (ToTypeSubunit (subunit));


    /// <summary>
    /// Gets a string representation of the value of the current <see cref="Monochloramine" /> instance.
    /// </summary>
    public override string ToString () => Conversions.ToString (mValue);

    /// <summary>
    /// Gets a string representation of the value of the current <see cref="Monochloramine" /> instance using the specified format and culture-specific format information.
    /// </summary>
    public string ToString (string format, IFormatProvider provider) => Conversions.ToString (mValue, format, provider);


    /// <summary>
    /// Converts the value of the current <see cref="Monochloramine" /> to a <see cref="MolarConcentration" />.
    /// </summary>
    public MolarConcentration ToMolarConcentration (Density solvent) => mValue * solvent / Weight;

    /// <summary>
    /// Converts a <paramref name="concentration">concentration</paramref> and specified <paramref name="solvent">solvent</paramref> to a <see cref="Monochloramine" />.
    /// </summary>
    public static Monochloramine FromMolarConcentration (MolarConcentration concentration, Density solvent) => new Monochloramine (concentration * mWeight / solvent);

    /// <summary>
    /// Boxes the struct so callers that hold only ISpecies can build this species from a molar
    /// concentration and solvent density.
    /// </summary>
    ISpecies ISpecies.FromMolarConcentration (MolarConcentration concentration, Density solvent) => FromMolarConcentration (concentration, solvent);


    /// <summary>
    /// Converts the value of the current <see cref="Monochloramine" /> to a  <see cref="Density"/>.
    /// </summary>
    public Density ToDensity (Density substanceDensity) => mValue * substanceDensity;

    /// <summary>
    /// Converts a <paramref name="speciesDensity">density of species</paramref> and specified <paramref name="substanceDensity" /> to a <see cref="Monochloramine" />.
    /// </summary>
    public static Monochloramine FromDensity (Density speciesDensity, Density substanceDensity) => new Monochloramine (speciesDensity / substanceDensity);

    /// <summary>
    /// Boxes the struct for ISpecies callers. The stored value is the ratio of the two densities,
    /// which is a mass fraction.
    /// </summary>
    ISpecies ISpecies.FromDensity (Density speciesDensity, Density substanceDensity) => FromDensity (speciesDensity, substanceDensity);


    /// <summary>
    /// Maps by name, not by number. SpeciesSubunit is a set of bit flags, so its numeric values do
    /// not match positions in Subunit. A name with no Subunit member makes Enum.Parse throw
    /// ArgumentException, so pass only single subunits that Subunit declares.
    /// </summary>
    private static int ToTypeSubunit (SpeciesSubunit subunit) => (int)Enum.Parse (typeof (Subunit), subunit.ToString ());


    /// <summary>
    /// Compares the current <see cref="Monochloramine" /> instance to a specified <see cref="Monochloramine" /> object and returns an integer that indicates whether this value precedes, follows, or appears in the same position in the sort order as the specified <see cref="Monochloramine" /> value.
    /// </summary>
    public int CompareTo (object obj)
    {
      // Null and every other type, including the other species structs, fail this test and reach
      // the throw.
      if (obj is Monochloramine)
        return mValue.CompareTo (((Monochloramine)obj).mValue);

      // The message names the struct through nameof, not through SHORT_NAME, which is MCA. It is
      // formatted with the current culture.
      throw new ArgumentException (string.Format (System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, nameof (Monochloramine)));
    }

    /// <summary>
    /// Compares the current <see cref="Monochloramine" /> instance to a specified <see cref="Monochloramine" /> bject and returns an integer that indicates whether the value precedes, follows, or appears in the same position in the sort order as the specified <see cref="Monochloramine" /> value.
    /// </summary>
    public int CompareTo (Monochloramine other) => mValue.CompareTo (other.mValue);


    /// <summary>
    /// Returns the hash code for this <see cref="Monochloramine" /> instance.
    /// </summary>
    public override int GetHashCode () => mValue.GetHashCode ();

    /// <summary>
    /// Returns a value indicating whether the value of this <see cref="Monochloramine" /> instance is equal to the value of the specified <paramref name="obj">object</paramref>.
    /// </summary>
    public override bool Equals (object obj) => obj is Monochloramine && this == (Monochloramine)obj;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Monochloramine" /> operand is equal to the value of the right <see cref="Monochloramine" /> operand.
    /// </summary>
    public static bool operator == (Monochloramine l, Monochloramine r) => Math.Abs (l.mValue - r.mValue) == 0;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Monochloramine" /> operand is not equal to the value of the right <see cref="Monochloramine" />.
    /// </summary>
    public static bool operator != (Monochloramine l, Monochloramine r) => Math.Abs (l.mValue - r.mValue) > 0;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Monochloramine" /> operand is less than to the value of the right <see cref="Monochloramine" />.
    /// </summary>
    public static bool operator < (Monochloramine l, Monochloramine r) => l.mValue < r.mValue;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Monochloramine" /> operand is less than or equal to the value of the right <see cref="Monochloramine" />.
    /// </summary>
    public static bool operator <= (Monochloramine l, Monochloramine r) => l.mValue <= r.mValue || l == r;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Monochloramine" /> operand is greater than or equal to the value of the right  <see cref="Monochloramine" />.
    /// </summary>
    public static bool operator >= (Monochloramine l, Monochloramine r) => l.mValue >= r.mValue || l == r;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Monochloramine" /> operand is greater than to the value of the right  <see cref="Monochloramine" />.
    /// </summary>
    public static bool operator > (Monochloramine l, Monochloramine r) => l.mValue > r.mValue;


    /// <summary>
    /// Returns the addition of a <see cref="Monochloramine">Monochloramine</see> values.
    /// </summary>
    public static Monochloramine operator + (Monochloramine l, Monochloramine r) => new Monochloramine (l.mValue + r.mValue);

    /// <summary>
    /// Returns the inverse of a <see cref="Monochloramine">Monochloramine</see> value.
    /// </summary>
    public static Monochloramine operator - (Monochloramine l) => new Monochloramine (-l.mValue);

    /// <summary>
    /// Returns the subtraction of a <see cref="Monochloramine">Monochloramine</see> values.
    /// </summary>
    public static Monochloramine operator - (Monochloramine l, Monochloramine r) => new Monochloramine (l.mValue - r.mValue);

    /// <summary>
    /// Returns the multiplication of a <see cref="Monochloramine">Monochloramine</see> value and <paramref name="r">double scalar</paramref>.
    /// </summary>
    public static Monochloramine operator * (Monochloramine l, double r) => new Monochloramine (l.mValue * r);

    /// <summary>
    /// Returns the multiplication of a <paramref name="l">double scalar</paramref> and <see cref="Monochloramine">Monochloramine</see> value.
    /// </summary>
    public static Monochloramine operator * (double l, Monochloramine r) => new Monochloramine (l * r.mValue);

    /// <summary>
    /// Returns the multiplication of a <see cref="Monochloramine">Monochloramine</see> value and <paramref name="r">mass rate</paramref>.
    /// </summary>
    public static MassRate operator * (Monochloramine l, MassRate r) => l.mValue * r;

    /// <summary>
    /// Returns the multiplication of a <paramref name="l">mass rate</paramref> and <see cref="Monochloramine">Monochloramine</see> value.
    /// </summary>
    public static MassRate operator * (MassRate l, Monochloramine r) => l * r.mValue;

    /// <summary>
    /// Returns the mass of the <see cref="Monochloramine">Monochloramine</see> in a <paramref name="r">mass</paramref>.
    /// </summary>
    public static Mass operator * (Monochloramine l, Mass r) => l.mValue * r;

    /// <summary>
    /// Returns the dilution of a <paramref name="r">mass</paramref> with some <see cref="Monochloramine">Monochloramine</see> value.
    /// </summary>
    public static Mass operator * (Mass l, Monochloramine r) => l * r.mValue;

    /// <summary>
    /// Returns the division between a <see cref="Monochloramine">Monochloramine</see> value and <paramref name="r">double scalar</paramref>.
    /// </summary>
    public static Monochloramine operator / (Monochloramine l, double r) => new Monochloramine (l.mValue / r);

    /// <summary>
    /// Returns the division between a <see cref="Monochloramine">Monochloramine</see> values.
    /// </summary>
    public static double operator / (Monochloramine l, Monochloramine r) => l.mValue / r.mValue;

    /// <summary>
    /// Returns the modulus or remainder after integer division between a <see cref="Monochloramine">Monochloramine</see> values.
    /// </summary>
    public static Monochloramine operator % (Monochloramine l, Monochloramine r) => new Monochloramine (l.mValue % r.mValue);

    /// <summary>
    /// Returns the <see cref="Monochloramine">minimum</see> of the give arguments
    /// </summary>
    public static Monochloramine Min (Monochloramine l, Monochloramine r) => l.mValue <= r.mValue ? l : r;

    /// <summary>
    /// Returns the <see cref="Monochloramine">maximum</see> of the give arguments
    /// </summary>
    public static Monochloramine Max (Monochloramine l, Monochloramine r) => l.mValue >= r.mValue ? l : r;


    /// <summary>
    /// The identifier for the canonical type of this species
    /// </summary>
    public const string SHORT_NAME = "MCA";

    /// <summary>
    /// Gets the weight of the species
    /// </summary>
    public Velrirel.Numerics.SI.MolarMass Weight => mWeight;

    /// <summary>
    /// Gets the equivalent weight of the species
    /// </summary>
    public Velrirel.Numerics.SI.MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;

    /// <summary>
    /// Gets the charge of the species
    /// </summary>
    public int Charge => 0;

    /// <summary>
    /// Gets the name of the species
    /// </summary>
    public string Name => Bratero.Modeling.Species.Names.Monochloramine;


    /// <summary>
    /// Gets the short name of the species
    /// </summary>
    public string ShortName => SHORT_NAME;

    /// <summary>
    /// Gets the type of the species
    /// </summary>
    public SpeciesType Type => SpeciesType.Other;


    /// <summary>
    /// Gets bit flags of the available subunits of this species
    /// </summary>
    public SpeciesSubunit AvailableSubunits => SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;

    /// <summary>
    /// For an electrolyte in aqueous solution, gets the conductivity contribution at infinite dilution
    /// </summary>
    public double InfiniteDilutionConductivityContribution => 0.0;

    /// <summary>
    /// For an electrolyte in aqueous solution, gets the conductivity contribution slope as a function of concentration as a square root of a solvent dissociation constant
    /// </summary>
    public double ConductivityContributionSlope => 0.0;


    /// <summary>
    /// Takes a value already in the base unit, a mass fraction, and does no conversion. The
    /// operators and Zero come through here, as does the public constructor after ToBase.
    /// </summary>
    internal Monochloramine (double value) { mValue = value; }

    /// <summary>
    /// Returned by EquivalentWeight. It holds the same 51.48 g/mol as the formula weight, and a new
    /// MolarMass is built on every access.
    /// </summary>
    internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass (51.48, MolarMass.Subunit.gram_per_mole);

    /// <summary>
    /// No factor in Conversions depends on this value. mWeight holds the same 51.48 g/mol for the
    /// molar conversions, so keep the two in step.
    /// </summary>
    internal static MolarMass FORMULA_WEIGHT => new MolarMass (51.48, MolarMass.Subunit.gram_per_mole);

    /// <summary>
    /// The existing <see cref="Subunit"/> names for <see cref="Monochloramine"/>.
    /// </summary>
    public enum Subunit
    {
      /// <summary>
      /// Order matters. The factor array in Conversions holds one factor per member in this order,
      /// and the parsed position selects it. MassFraction, with factor 1, is the stored base unit.
      /// Ppm and MilligramPerLiter share 1e-6, and Ppb and MicrogramPerLiter share 1e-9. So 2 mg/L
      /// and 2 ppm both store 2e-6, whatever the solvent density.
      /// </summary>
      MassFraction, Percent, Ppm, Ppb, MilligramPerLiter, MicrogramPerLiter
    }


    /// <summary>
    /// Gets the <see cref="Conversion{Subunit}" /> instance.
    /// </summary>
    public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit> (Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]
    {
      1, 1e-2, 1e-6, 1e-9, 1e-6, 1e-9
    });

    /// <summary>
    /// This is the divisor in ToMolarConcentration and the multiplier in FromMolarConcentration.
    /// For example, a mass fraction of 1e-6 in a 1000 kg/m³ solvent gives 1 g/m³. Divided by 51.48
    /// g/mol, that is about 0.0194 mol/m³.
    /// </summary>
    private static readonly MolarMass mWeight = new MolarMass (51.48, MolarMass.Subunit.gram_per_mole);

    /// <summary>
    /// A read-only field that represents 0 (zero <see cref="Monochloramine">Monochloramine</see>).
    /// </summary>
    public static readonly Monochloramine Zero = new Monochloramine (0);

    /// <summary>
    /// This is the only state and the only serialized member. It is always a mass fraction,
    /// whatever unit built the value. Equality, ordering and hashing read it alone, and equality is
    /// exact. The data-contract name defaults to the field name, so renaming the field breaks
    /// reading existing serialized data. default(Monochloramine) equals Zero.
    /// </summary>
    [DataMember]
    internal double mValue;
  }
}
