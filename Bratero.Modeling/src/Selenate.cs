namespace Bratero.Modeling.Species
{
  using System;
  using System.Globalization;

  using Velrirel.Numerics.SI;
  using Velrirel.Numerics;

  /// <summary>
  /// Holds one mass fraction. Every subunit, including the CaCO3 ones, is a fixed multiple of it.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
  [global::System.Runtime.Serialization.DataContractAttribute()]
  [global::System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
  public struct Selenate : ISpecies, IFormattable, IComparable, IComparable<Selenate>, IScalar<SpeciesSubunit>
  {
    /// <summary>
    /// Order is load-bearing. ToTypeSubunit yields the member's position, and that indexes the ten
    /// factors in Conversions, so inserting a member shifts every later factor.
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
      MicrogramPerLiterAsCaCO3
    }

    public const string SHORT_NAME = "SeO3";

    /// <summary>
    /// Persisted as the raw mass fraction under the name mValue. Keep the name and base unit stable
    /// for stored data.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    internal double mValue;

    /// <summary>
    /// The CaCO3 factors scale by equivalent weight over that of CalciumCarbonate. A heavier
    /// equivalent weight means each ppm as CaCO3 carries more selenate mass. Static initializers
    /// run in textual order, and this works because the weights are properties, not fields declared
    /// later.
    /// </summary>
    public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
      Abbreviations.ResourceManager, Descriptions.ResourceManager,

      1d,                                                                                                 // kg_kg
      0.01,                                                                                               // kg_kg * 100
      0.000001,                                                                                           // kg_kg * 1000000
      0.000000001,                                                                                        // kg_kg * 1000000000
      (EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 0.000001,                                    // kg_kg * 1000000
      (EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 0.000000001,                                 // kg_kg * 1000000000

      0.000001,                                                                                           // calculated for all species using 1000 kg/m3 solvent density
      0.000000001,                                                                                        // calculated for all species using 1000 kg/m3 solvent density
      (EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 0.000001,                                    // calculated for all species using 1000 kg/m3 solvent density
      (EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 0.000000001                                 // calculated for all species using 1000 kg/m3 solvent density
      );

    /// <summary>
    /// Equivalent weight in grams per mole.
    /// </summary>
    internal static MolarMass EQUIVALENT_WEIGHT
    {
      get
      {
        // Half of FORMULA_WEIGHT: 126.9582 / 2 = 63.4791 g/mol, matching the magnitude of Charge.
        // Only the CaCO3 factors depend on it.
        return new MolarMass(63.4791, MolarMass.Subunit.gram_per_mole);
      }
    }

    /// <summary>
    /// Formula weight in grams per mole.
    /// </summary>
    internal static MolarMass FORMULA_WEIGHT
    {
      get
      {
        // Used for molar conversions through mWeight. Changing it shifts every molar result but no
        // mass-based subunit.
        return new MolarMass(126.9582, MolarMass.Subunit.gram_per_mole);
      }
    }

    /// <summary>
    /// Initialized after Conversions. That does not matter, because Conversions never reads this
    /// field.
    /// </summary>
    private static readonly MolarMass mWeight = FORMULA_WEIGHT;
    public static readonly Selenate Zero = new Selenate(0d);

    /// <summary>
    /// Quantity of the species from its mass fraction.
    /// </summary>
    internal Selenate(double value)
    {
      // Expects a mass fraction and stores it without conversion.
      mValue = value;
    }

    /// <summary>
    /// Formula weight of the selenate ion.
    /// </summary>
    public MolarMass Weight
    {
      get
      {
        return mWeight;
      }
    }

    /// <summary>
    /// Equivalent weight of the selenate ion.
    /// </summary>
    public MolarMass EquivalentWeight
    {
      get
      {
        return EQUIVALENT_WEIGHT;
      }
    }

    /// <summary>
    /// Ionic charge of the selenate ion.
    /// </summary>
    public int Charge
    {
      get
      {
        return -2;
      }
    }

    /// <summary>
    /// Localized name of the selenate ion.
    /// </summary>
    public string Name
    {
      get
      {
        return Names.Selenate;
      }
    }

    /// <summary>
    /// Chemical short name of the selenate ion.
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
    /// Subunits in which the selenate ion can be expressed.
    /// </summary>
    public SpeciesSubunit AvailableSubunits
    {
      get
      {
        return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 |
               SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 |
               SpeciesSubunit.MicrogramPerLiterAsCaCO3;
      }
    }

    /// <summary>
    /// Quantity of the species from it's value and unit.
    /// </summary>
    public Selenate(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
    {
    }

    /// <summary>
    /// The value of the selenate ion in terms of the subunit given.
    /// </summary>
    public double this[SpeciesSubunit subunit]
    {
      get
      {
        // A mass fraction of 0.000003 reads as 3 ppm, 3000 ppb or 3 mg/L.
        return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
      }
    }

    /// <summary>
    /// A string representation of the selenate ion in terms of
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
      return this * factor;
    }

    /// <summary>
    /// A string describing the units or subunits of the selenate ion.
    /// </summary>
    /// <remarks>
    /// The return value is never <see langword="null"/>.
    /// </remarks>
    public string Description(SpeciesSubunit subunit)
    {
      return Conversions.Description(ToTypeSubunit(subunit));
    }
    /// <summary>
    /// Returns a string representation of the selenate ion.
    /// </summary>
    public override string ToString()
    {
      return Conversions.ToString(mValue, null, null);
    }

    /// <summary>
    /// Returns a string representation of the selenate ion.
    /// </summary>
    public string ToString(string format, IFormatProvider provider)
    {
      return Conversions.ToString(mValue, format, provider);
    }

    /// <summary>
    /// Calculates the molar concentration of the selenate ion in a solvent.
    /// </summary>
    public MolarConcentration ToMolarConcentration(Density solvent)
    {
      // 126.9582 ppm in 1000 kg/m3 of solvent is 0.1269582 kg/m3, which is 1 mol/m3.
      return mValue * solvent / Weight;
    }

    /// <summary>
    /// The selenate ion concentration from molar concentration in a solvent.
    /// </summary>
    public static Selenate FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      // Reverses ToMolarConcentration. Use the same solvent density in both directions to get the
      // original value back.
      return new Selenate(concentration * mWeight / solvent);
    }

    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      return FromMolarConcentration(concentration, solvent);
    }

    /// <summary>
    /// Calculates the density of the selenate ion in a substance.
    /// </summary>
    public Density ToDensity(Density substanceDensity)
    {
      // 0.002 × 1000 kg/m3 gives 2 kg/m3.
      return mValue * substanceDensity;
    }

    /// <summary>
    /// The selenate ion concentration from density in a substance.
    /// </summary>
    public static Selenate FromDensity(Density speciesDensity, Density substanceDensity)
    {
      // Ratio of the two densities. Nothing here checks for a zero substance density.
      return new Selenate(speciesDensity / substanceDensity);
    }

    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
    {
      return FromDensity(speciesDensity, substanceDensity);
    }

    private static int ToTypeSubunit(SpeciesSubunit subunit)
    {
      // Looks the member up by name, so only names defined in this Subunit succeed. Any other name
      // makes Enum.Parse throw ArgumentException.
      return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
    }

    public int CompareTo(object obj)
    {
      if (obj is Selenate)
      {
        return mValue.CompareTo(((Selenate)obj).mValue);
      }
      // A null argument also throws, because "is" fails for null.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Selenate"));
    }

    public int CompareTo(Selenate other)
    {
      // double.CompareTo places NaN first, while <, >, <= and >= all return false for NaN.
      return mValue.CompareTo(other.mValue);
    }

    public override int GetHashCode()
    {
      // Hashes the same field that == compares.
      return mValue.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      return obj is Selenate && this == (Selenate)obj;
    }

    public static bool operator ==(Selenate l, Selenate r)
    {
      // No tolerance is applied. Two values equal only when their difference is exactly zero, and
      // NaN never matches.
      return Math.Abs(l.mValue - r.mValue) == 0d;
    }

    public static bool operator !=(Selenate l, Selenate r)
    {
      return Math.Abs(l.mValue - r.mValue) > 0d;
    }

    public static bool operator <(Selenate l, Selenate r)
    {
      return l.mValue < r.mValue;
    }

    public static bool operator <=(Selenate l, Selenate r)
    {
      // Falls back to ==, which adds nothing for NaN, so NaN still yields false.
      return l.mValue <= r.mValue || l == r;
    }

    public static bool operator >=(Selenate l, Selenate r)
    {
      return l.mValue >= r.mValue || l == r;
    }

    public static bool operator >(Selenate l, Selenate r)
    {
      return l.mValue > r.mValue;
    }

    public static Selenate operator +(Selenate l, Selenate r)
    {
      return new Selenate(l.mValue + r.mValue);
    }

    public static Selenate operator -(Selenate l)
    {
      return new Selenate(-l.mValue);
    }

    public static Selenate operator -(Selenate l, Selenate r)
    {
      return new Selenate(l.mValue - r.mValue);
    }

    public static Selenate operator *(Selenate l, double r)
    {
      return new Selenate(l.mValue * r);
    }

    public static Selenate operator *(double l, Selenate r)
    {
      return new Selenate(l * r.mValue);
    }

    public static MassRate operator *(Selenate l, MassRate r)
    {
      // The selenate mass flow within a total mass flow.
      return l.mValue * r;
    }

    public static MassRate operator *(MassRate l, Selenate r)
    {
      return l * r.mValue;
    }

    public static Selenate operator /(Selenate l, double r)
    {
      return new Selenate(l.mValue / r);
    }

    public static double operator /(Selenate l, Selenate r)
    {
      // Plain ratio of two selenate amounts. A zero divisor gives infinity or NaN rather than
      // throwing.
      return l.mValue / r.mValue;
    }

    public static Selenate operator %(Selenate l, Selenate r)
    {
      // The remainder keeps the sign of l.
      return new Selenate(l.mValue % r.mValue);
    }

    public static Selenate Min(Selenate l, Selenate r)
    {
      // Ties go to l in both Min and Max.
      return l.mValue > r.mValue ? r : l;
    }

    public static Selenate Max(Selenate l, Selenate r)
    {
      return l.mValue >= r.mValue ? l : r;
    }
  }
}
