namespace Bratero.Modeling.Species
{
  using System;
  using System.Globalization;

  using Velrirel.Numerics.SI;
  using Velrirel.Numerics;

  /// <summary>
  /// Stored as a single mass fraction. All six subunits are plain multiples of it, and none depends
  /// on a molar mass.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
  [global::System.Runtime.Serialization.DataContractAttribute()]
  [global::System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
  public struct PTSA : ISpecies, IFormattable, IComparable, IComparable<PTSA>, IScalar<SpeciesSubunit>
  {
    /// <summary>
    /// Position must match the factor order in Conversions: six members, six factors. There are no
    /// CaCO3 or seawater members here.
    /// </summary>
    public enum Subunit
    {
      MassFraction,
      Percent,
      Ppm,
      Ppb,
      MilligramPerLiter,
      MicrogramPerLiter
    }

    /// <summary>
    /// Compiled into callers as a const, so a change needs them rebuilt.
    /// </summary>
    public const string SHORT_NAME = "PTSA";

    /// <summary>
    /// The serialized form is just this mass fraction under the name mValue. Renaming it or
    /// changing its base alters stored data.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    internal double mValue;

    /// <summary>
    /// 250 µg/L becomes 250 × 0.000000001 = 2.5e-7 kg/kg. Since ppm and mg/L share a factor, the
    /// same number reads identically in both.
    /// </summary>
    public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
      Abbreviations.ResourceManager, Descriptions.ResourceManager,

      1d,                                                                                                 // kg_kg
      0.01,                                                                                               // kg_kg * 100
      0.000001,                                                                                           // kg_kg * 1000000
      0.000000001,                                                                                        // kg_kg * 1000000000

      0.000001,                                                                                           // calculated for all species using 1000 kg/m3 solvent density
      0.000000001                                                                                        // calculated for all species using 1000 kg/m3 solvent density
      );

    /// <summary>
    /// Equivalent weight in grams per mole.
    /// </summary>
    internal static MolarMass EQUIVALENT_WEIGHT
    {
      get
      {
        // Exactly a quarter of FORMULA_WEIGHT: 518.4564 / 4 = 129.6141 g/mol, matching the
        // magnitude of Charge. No conversion factor here uses it.
        return new MolarMass(129.6141, MolarMass.Subunit.gram_per_mole);
      }
    }

    /// <summary>
    /// Formula weight in grams per mole.
    /// </summary>
    internal static MolarMass FORMULA_WEIGHT
    {
      get
      {
        // Molar conversions divide by this formula weight, not by the equivalent weight.
        return new MolarMass(518.4564, MolarMass.Subunit.gram_per_mole);
      }
    }

    /// <summary>
    /// Copied once at type initialization, after Conversions, which does not read it.
    /// </summary>
    private static readonly MolarMass mWeight = FORMULA_WEIGHT;
    /// <summary>
    /// Equal to default(PTSA).
    /// </summary>
    public static readonly PTSA Zero = new PTSA(0d);

    /// <summary>
    /// Quantity of the species from its mass fraction.
    /// </summary>
    internal PTSA(double value)
    {
      // Takes a mass fraction directly. Unit conversion happens only in the public constructor.
      mValue = value;
    }

    /// <summary>
    /// Formula weight of the p-toluene sulfonate ion.
    /// </summary>
    public MolarMass Weight
    {
      get
      {
        return mWeight;
      }
    }

    /// <summary>
    /// Equivalent weight of the p-toluene sulfonate ion.
    /// </summary>
    public MolarMass EquivalentWeight
    {
      get
      {
        return EQUIVALENT_WEIGHT;
      }
    }

    /// <summary>
    /// Ionic charge of the p-toluene sulfonate ion.
    /// </summary>
    public int Charge
    {
      get
      {
        return -4;
      }
    }

    /// <summary>
    /// Localized name of the p-toluene sulfonate ion.
    /// </summary>
    public string Name
    {
      get
      {
        return Names.PTSA;
      }
    }

    /// <summary>
    /// Chemical short name of the p-toluene sulfonate ion.
    /// </summary>
    public string ShortName
    {
      get
      {
        return SHORT_NAME;
      }
    }

    /// <summary>
    /// Kind of the species.
    /// </summary>
    public SpeciesType Type
    {
      get
      {
        return SpeciesType.Anion;
      }
    }

    /// <summary>
    /// Subunits in which the p-toluene sulfonate ion can be expressed.
    /// </summary>
    public SpeciesSubunit AvailableSubunits
    {
      get
      {
        return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb |
               SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
      }
    }

    /// <summary>
    /// Quantity of the species from it's value and unit.
    /// </summary>
    public PTSA(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
    {
    }

    /// <summary>
    /// The value of the p-toluene sulfonate ion in terms of the subunit given.
    /// </summary>
    public double this[SpeciesSubunit subunit]
    {
      get
      {
        // Divides out the factor for the requested subunit. A mass fraction of 0.0001 reads as
        // 0.01 percent or 100 ppm.
        return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
      }
    }

    /// <summary>
    /// A string representation of the p-toluene sulfonate ion in terms of
    /// the subunit given.
    /// </summary>
    /// <remarks>
    /// The return value is never <see langword="null"/>.
    /// </remarks>
    public string Abbreviation(SpeciesSubunit subunit)
    {
      return Conversions.Abbreviation(ToTypeSubunit(subunit));
    }

    ISpecies ISpecies.ApplyFactor(double factor)
    {
      // Boxes the scaled copy as ISpecies.
      return this * factor;
    }

    /// <summary>
    /// A string describing the units or subunits of the p-toluene sulfonate ion.
    /// </summary>
    /// <remarks>
    /// The return value is never <see langword="null"/>.
    /// </remarks>
    public string Description(SpeciesSubunit subunit)
    {
      return Conversions.Description(ToTypeSubunit(subunit));
    }
    /// <summary>
    /// Returns a string representation of the p-toluene sulfonate ion.
    /// </summary>
    public override string ToString()
    {
      return Conversions.ToString(mValue, null, null);
    }

    /// <summary>
    /// Returns a string representation of the p-toluene sulfonate ion.
    /// </summary>
    public string ToString(string format, IFormatProvider provider)
    {
      return Conversions.ToString(mValue, format, provider);
    }

    /// <summary>
    /// Calculates the molar concentration of the p-toluene sulfonate ion in a solvent.
    /// </summary>
    public MolarConcentration ToMolarConcentration(Density solvent)
    {
      // 518.4564 ppm in a solvent of 1000 kg/m3 gives 0.5184564 kg/m3, or 1 mol/m3.
      return mValue * solvent / Weight;
    }

    /// <summary>
    /// The p-toluene sulfonate ion concentration from molar concentration in a solvent.
    /// </summary>
    public static PTSA FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      // Inverse of ToMolarConcentration with the same formula weight and solvent density.
      return new PTSA(concentration * mWeight / solvent);
    }

    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      return FromMolarConcentration(concentration, solvent);
    }

    /// <summary>
    /// Calculates the density of the p-toluene sulfonate ion in a substance.
    /// </summary>
    public Density ToDensity(Density substanceDensity)
    {
      // Mass fraction times the density of the whole substance.
      return mValue * substanceDensity;
    }

    /// <summary>
    /// The p-toluene sulfonate ion concentration from density in a substance.
    /// </summary>
    public static PTSA FromDensity(Density speciesDensity, Density substanceDensity)
    {
      // Inverse of ToDensity. A zero substance density is not guarded here.
      return new PTSA(speciesDensity / substanceDensity);
    }

    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
    {
      return FromDensity(speciesDensity, substanceDensity);
    }

    private static int ToTypeSubunit(SpeciesSubunit subunit)
    {
      // Resolves by name. CaCO3 or seawater names have no member in this Subunit, so Enum.Parse
      // throws ArgumentException for them.
      return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
    }

    public int CompareTo(object obj)
    {
      if (obj is PTSA)
      {
        return mValue.CompareTo(((PTSA)obj).mValue);
      }
      // Reached for null as well as for other types.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "PTSA"));
    }

    public int CompareTo(PTSA other)
    {
      // NaN sorts below every number here, unlike with the relational operators.
      return mValue.CompareTo(other.mValue);
    }

    public override int GetHashCode()
    {
      return mValue.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      return obj is PTSA && this == (PTSA)obj;
    }

    public static bool operator ==(PTSA l, PTSA r)
    {
      // Exact equality on the mass fraction. When either side is NaN, both == and != are false.
      return Math.Abs(l.mValue - r.mValue) == 0d;
    }

    public static bool operator !=(PTSA l, PTSA r)
    {
      return Math.Abs(l.mValue - r.mValue) > 0d;
    }

    public static bool operator <(PTSA l, PTSA r)
    {
      return l.mValue < r.mValue;
    }

    public static bool operator <=(PTSA l, PTSA r)
    {
      return l.mValue <= r.mValue || l == r;
    }

    public static bool operator >=(PTSA l, PTSA r)
    {
      return l.mValue >= r.mValue || l == r;
    }

    public static bool operator >(PTSA l, PTSA r)
    {
      return l.mValue > r.mValue;
    }

    public static PTSA operator +(PTSA l, PTSA r)
    {
      // Mass fractions of the same species add directly, because they share one base.
      return new PTSA(l.mValue + r.mValue);
    }

    public static PTSA operator -(PTSA l)
    {
      return new PTSA(-l.mValue);
    }

    public static PTSA operator -(PTSA l, PTSA r)
    {
      return new PTSA(l.mValue - r.mValue);
    }

    public static PTSA operator *(PTSA l, double r)
    {
      return new PTSA(l.mValue * r);
    }

    public static PTSA operator *(double l, PTSA r)
    {
      return new PTSA(l * r.mValue);
    }

    public static MassRate operator *(PTSA l, MassRate r)
    {
      // Returns the PTSA portion of a total mass flow.
      return l.mValue * r;
    }

    public static MassRate operator *(MassRate l, PTSA r)
    {
      return l * r.mValue;
    }

    public static PTSA operator /(PTSA l, double r)
    {
      return new PTSA(l.mValue / r);
    }

    public static double operator /(PTSA l, PTSA r)
    {
      // Result has no unit. Dividing by a zero amount yields infinity or NaN, not an exception.
      return l.mValue / r.mValue;
    }

    public static PTSA operator %(PTSA l, PTSA r)
    {
      // Uses the double remainder, so the result takes the sign of l.
      return new PTSA(l.mValue % r.mValue);
    }

    public static PTSA Min(PTSA l, PTSA r)
    {
      // A tie returns l, in both Min and Max.
      return l.mValue > r.mValue ? r : l;
    }

    public static PTSA Max(PTSA l, PTSA r)
    {
      return l.mValue >= r.mValue ? l : r;
    }
  }
}
