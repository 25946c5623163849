using System;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Bratero.Modeling.Species
{
  /// <summary>
  /// Tin concentration - Sn+2
  /// </summary>
  [DataContract, DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm"), GeneratedCode("Bratero.Modeling.Species", "1.0")]
  public struct Tin : ISpecies
  {
    /// <summary>
    /// Constructs a new <see cref="Tin">Tin</see> instance specifying the <see cref="Tin" /> value and unit.
    /// </summary>
    public Tin (double value, SpeciesSubunit subunit) : this (Conversions.ToBase (value, Tin.ToTypeSubunit (subunit)))
    {
    }


    /// <summary>
    /// Gets the value of the <see cref="Tin" /> for a particular <paramref name="subunit">unit</paramref>.
    /// </summary>
    public double this [SpeciesSubunit subunit] => Conversions.FromBase (mValue, ToTypeSubunit (subunit));

    /// <summary>
    /// Gets a string that represents the abbreviation of <paramref name="subunit" />.
    /// </summary>
    public string Abbreviation (SpeciesSubunit subunit) => Conversions.Abbreviation (ToTypeSubunit (subunit));

    /// <summary>
    /// The scaled result is a new value boxed as ISpecies. This instance is left unchanged.
    /// </summary>
    ISpecies ISpecies.ApplyFactor (double factor) => this * factor;

    /// <summary>
    /// Gets a string that represents the description of <paramref name="subunit" />.
    /// </summary>
    public string Description (SpeciesSubunit subunit) => Conversions.Description (ToTypeSubunit (subunit));


    /// <summary>
    /// Gets a string representation of the value of the current <see cref="Tin" /> instance.
    /// </summary>
    public override string ToString () => Conversions.ToString (mValue);

    /// <summary>
    /// Gets a string representation of the value of the current <see cref="Tin" /> instance using the specified format and culture-specific format information.
    /// </summary>
    public string ToString (string format, IFormatProvider provider) => Conversions.ToString (mValue, format, provider);


    /// <summary>
    /// Converts the value of the current <see cref="Tin" /> to a <see cref="MolarConcentration" />.
    /// </summary>
    public MolarConcentration ToMolarConcentration (Density solvent) => mValue * solvent / Weight;

    /// <summary>
    /// Converts a <paramref name="concentration">concentration</paramref> and specified <paramref name="solvent">solvent</paramref> to a <see cref="Tin" />.
    /// </summary>
    public static Tin FromMolarConcentration (MolarConcentration concentration, Density solvent) => new Tin (concentration * mWeight / solvent);

    /// <summary>
    /// Boxes the struct so callers that hold only ISpecies can build this species from a molar
    /// concentration and solvent density.
    /// </summary>
    ISpecies ISpecies.FromMolarConcentration (MolarConcentration concentration, Density solvent) => FromMolarConcentration (concentration, solvent);


    /// <summary>
    /// Converts the value of the current <see cref="Tin" /> to a  <see cref="Density"/>.
    /// </summary>
    public Density ToDensity (Density substanceDensity) => mValue * substanceDensity;

    /// <summary>
    /// Converts a <paramref name="speciesDensity">density of species</paramref> and specified <paramref name="substanceDensity" /> to a <see cref="Tin" />.
    /// </summary>
    public static Tin FromDensity (Density speciesDensity, Density substanceDensity) => new Tin (speciesDensity / substanceDensity);

    /// <summary>
    /// Boxes the struct for ISpecies callers. The stored value is the ratio of the two densities,
    /// which is a mass fraction.
    /// </summary>
    ISpecies ISpecies.FromDensity (Density speciesDensity, Density substanceDensity) => FromDensity (speciesDensity, substanceDensity);


    /// <summary>
    /// Maps by name, not by number. SpeciesSubunit is a set of bit flags, so its numeric values do
    /// not match positions in Subunit. A name with no Subunit member makes Enum.Parse throw
    /// ArgumentException.
    /// </summary>
    private static int ToTypeSubunit (SpeciesSubunit subunit) => (int)Enum.Parse (typeof (Subunit), subunit.ToString ());


    /// <summary>
    /// Compares the current <see cref="Tin" /> instance to a specified <see cref="Tin" /> object and returns an integer that indicates whether this value precedes, follows, or appears in the same position in the sort order as the specified <see cref="Tin" /> value.
    /// </summary>
    public int CompareTo (object obj)
    {
      // Null and every other type, including the other species structs, fail this test and reach
      // the throw.
      if (obj is Tin)
        return mValue.CompareTo (((Tin)obj).mValue);

      // The message names the struct through nameof and is formatted with the current culture.
      throw new ArgumentException (string.Format (System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, nameof (Tin)));
    }

    /// <summary>
    /// Compares the current <see cref="Tin" /> instance to a specified <see cref="Tin" /> bject and returns an integer that indicates whether the value precedes, follows, or appears in the same position in the sort order as the specified <see cref="Tin" /> value.
    /// </summary>
    public int CompareTo (Tin other) => mValue.CompareTo (other.mValue);


    /// <summary>
    /// Returns the hash code for this <see cref="Tin" /> instance.
    /// </summary>
    public override int GetHashCode () => mValue.GetHashCode ();

    /// <summary>
    /// Returns a value indicating whether the value of this <see cref="Tin" /> instance is equal to the value of the specified <paramref name="obj">object</paramref>.
    /// </summary>
    public override bool Equals (object obj) => obj is Tin && this == (Tin)obj;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Tin" /> operand is equal to the value of the right <see cref="Tin" /> operand.
    /// </summary>
    public static bool operator == (Tin l, Tin r) => Math.Abs (l.mValue - r.mValue) == 0;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Tin" /> operand is not equal to the value of the right <see cref="Tin" />.
    /// </summary>
    public static bool operator != (Tin l, Tin r) => Math.Abs (l.mValue - r.mValue) > 0;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Tin" /> operand is less than to the value of the right <see cref="Tin" />.
    /// </summary>
    public static bool operator < (Tin l, Tin r) => l.mValue < r.mValue;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Tin" /> operand is less than or equal to the value of the right <see cref="Tin" />.
    /// </summary>
    public static bool operator <= (Tin l, Tin r) => l.mValue <= r.mValue || l == r;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Tin" /> operand is greater than or equal to the value of the right  <see cref="Tin" />.
    /// </summary>
    public static bool operator >= (Tin l, Tin r) => l.mValue >= r.mValue || l == r;

    /// <summary>
    /// Returns a value indicating whether the value of the left <see cref="Tin" /> operand is greater than to the value of the right  <see cref="Tin" />.
    /// </summary>
    public static bool operator > (Tin l, Tin r) => l.mValue > r.mValue;


    /// <summary>
    /// Returns the addition of a <see cref="Tin">Tin</see> values.
    /// </summary>
    public static Tin operator + (Tin l, Tin r) => new Tin (l.mValue + r.mValue);

    /// <summary>
    /// Returns the inverse of a <see cref="Tin">Tin</see> value.
    /// </summary>
    public static Tin operator - (Tin l) => new Tin (-l.mValue);

    /// <summary>
    /// Returns the subtraction of a <see cref="Tin">Tin</see> values.
    /// </summary>
    public static Tin operator - (Tin l, Tin r) => new Tin (l.mValue - r.mValue);

    /// <summary>
    /// Returns the multiplication of a <see cref="Tin">Tin</see> value and <paramref name="r">double scalar</paramref>.
    /// </summary>
    public static Tin operator * (Tin l, double r) => new Tin (l.mValue * r);

    /// <summary>
    /// Returns the multiplication of a <paramref name="l">double scalar</paramref> and <see cref="Tin">Tin</see> value.
    /// </summary>
    public static Tin operator * (double l, Tin r) => new Tin (l * r.mValue);

    /// <summary>
    /// Returns the multiplication of a <see cref="Tin">Tin</see> value and <paramref name="r">mass rate</paramref>.
    /// </summary>
    public static MassRate operator * (Tin l, MassRate r) => l.mValue * r;

    /// <summary>
    /// Returns the multiplication of a <paramref name="l">mass rate</paramref> and <see cref="Tin">Tin</see> value.
    /// </summary>
    public static MassRate operator * (MassRate l, Tin r) => l * r.mValue;

    /// <summary>
    /// Returns the mass of the <see cref="Tin">Tin</see> in a <paramref name="r">mass</paramref>.
    /// </summary>
    public static Mass operator * (Tin l, Mass r) => l.mValue * r;

    /// <summary>
    /// Returns the dilution of a <paramref name="r">mass</paramref> with some <see cref="Tin">Tin</see> value.
    /// </summary>
    public static Mass operator * (Mass l, Tin r) => l * r.mValue;

    /// <summary>
    /// Returns the division between a <see cref="Tin">Tin</see> value and <paramref name="r">double scalar</paramref>.
    /// </summary>
    public static Tin operator / (Tin l, double r) => new Tin (l.mValue / r);

    /// <summary>
    /// Returns the division between a <see cref="Tin">Tin</see> values.
    /// </summary>
    public static double operator / (Tin l, Tin r) => l.mValue / r.mValue;

    /// <summary>
    /// Returns the modulus or remainder after integer division between a <see cref="Tin">Tin</see> values.
    /// </summary>
    public static Tin operator % (Tin l, Tin r) => new Tin (l.mValue % r.mValue);

    /// <summary>
    /// Returns the <see cref="Tin">minimum</see> of the give arguments
    /// </summary>
    public static Tin Min (Tin l, Tin r) => l.mValue <= r.mValue ? l : r;

    /// <summary>
    /// Returns the <see cref="Tin">maximum</see> of the give arguments
    /// </summary>
    public static Tin Max (Tin l, Tin r) => l.mValue >= r.mValue ? l : r;


    /// <summary>
    /// The identifier for the canonical type of this species
    /// </summary>
    public const string SHORT_NAME = "Sn";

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
    public int Charge => 2;

    /// <summary>
    /// Gets the name of the species
    /// </summary>
    public string Name => Bratero.Modeling.Species.Names.Tin;


    /// <summary>
    /// Gets the short name of the species
    /// </summary>
    public string ShortName => SHORT_NAME;

    /// <summary>
    /// Gets the type of the species
    /// </summary>
    public SpeciesType Type => SpeciesType.Cation;


    /// <summary>
    /// Gets bit flags of the available subunits of this species
    /// </summary>
    public SpeciesSubunit AvailableSubunits => SpeciesSubunit.Percent | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.PartsPerThousand;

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
    internal Tin (double value) { mValue = value; }

    /// <summary>
    /// This is half of FORMULA_WEIGHT, in line with a Charge of 2: 118.71 / 2 = 59.355 g/mol. A new
    /// MolarMass is built on every access.
    /// </summary>
    internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass (59.355, MolarMass.Subunit.gram_per_mole);

    /// <summary>
    /// No factor in Conversions depends on this value. mWeight holds the same 118.71 g/mol for the
    /// molar conversions, so keep the two in step.
    /// </summary>
    internal static MolarMass FORMULA_WEIGHT => new MolarMass (118.71, MolarMass.Subunit.gram_per_mole);

    /// <summary>
    /// The existing <see cref="Subunit"/> names for <see cref="Tin"/>.
    /// </summary>
    public enum Subunit
    {
      /// <summary>
      /// Order matters. The factor array in Conversions holds one factor per member in this order,
      /// and the parsed position selects it. PartsPerThousand is last, so its 1e-3 follows the 1e-9
      /// of MicrogramPerLiter, and sorting the factors by size would misalign them. MassFraction,
      /// with factor 1, is the stored base unit.
      /// </summary>
      MassFraction, Percent, MilligramPerLiter, MicrogramPerLiter, PartsPerThousand
    }


    /// <summary>
    /// Gets the <see cref="Conversion{Subunit}" /> instance.
    /// </summary>
    public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit> (Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]
    {
      1, 1e-2, 1e-6, 1e-9, 1e-3
    });

    /// <summary>
    /// The molar conversions use the formula weight, not the equivalent weight. For example, a mass
    /// fraction of 1e-6 in a 1000 kg/m³ solvent gives 1 g/m³. Divided by 118.71 g/mol, that is
    /// about 0.00842 mol/m³.
    /// </summary>
    private static readonly MolarMass mWeight = new MolarMass (118.71, MolarMass.Subunit.gram_per_mole);

    /// <summary>
    /// A read-only field that represents 0 (zero <see cref="Tin">Tin</see>).
    /// </summary>
    public static readonly Tin Zero = new Tin (0);

    /// <summary>
    /// This is the only state and the only serialized member. It is always a mass fraction,
    /// whatever unit built the value. Equality, ordering and hashing read it alone, and equality is
    /// exact. The data-contract name defaults to the field name, so renaming the field breaks
    /// reading existing serialized data.
    /// </summary>
    [DataMember]
    internal double mValue;
  }
}
