namespace Bratero.Modeling.Species
{
  using System;
  using System.Globalization;

  using Velrirel.Numerics.SI;
  using Velrirel.Numerics;

  /// <summary>
  /// Each value is held as one mass fraction (kg per kg). Every subunit is derived from it when
  /// read, so arithmetic never has to reconcile units.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
  [global::System.Runtime.Serialization.DataContractAttribute()]
  [global::System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
  public struct Potassium : ISpecies, IFormattable, IComparable, IComparable<Potassium>, IScalar<SpeciesSubunit>
  {
    /// <summary>
    /// Declaration order matters. ToTypeSubunit turns a member into its position, and Conversions
    /// reads its factors in that same order: twelve members for twelve factors.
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
      MilligramPerLiter_SeaWater,
      MilligramPerLiterAsCaCO3_SeaWater
    }

    /// <summary>
    /// A const is copied into calling assemblies at compile time, so changing it means rebuilding
    /// them.
    /// </summary>
    public const string SHORT_NAME = "K";

    /// <summary>
    /// Only the mass fraction is serialized, under the name mValue. Renaming the field, or changing
    /// what it measures, breaks stored data.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    internal double mValue;

    /// <summary>
    /// Each factor is the mass fraction of one unit of the matching subunit, so 5 ppm is 5 ×
    /// 0.000001 = 0.000005. The seawater factors assume 1024 kg/m3: 1 mg/L of seawater is 0.000001
    /// × 0.9765625 ≈ 9.77e-7. Static initializers run in textual order, and this one reads the
    /// weights through properties, not fields declared later.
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
      (EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 0.000000001,                                 // calculated for all species using 1000 kg/m3 solvent density

      0.000001 * (0.9765625),                                                                             // kg_kg * 1000000 * (1000 / 1024)

      (EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 0.000001 * (0.9765625)        // (kg_kg * 1000000 * (1000 / 1024))
      );

    /// <summary>
    /// Equivalent weight in grams per mole.
    /// </summary>
    internal static MolarMass EQUIVALENT_WEIGHT
    {
      get
      {
        // For a singly charged ion the equivalent weight equals the formula weight, so both
        // properties return 39.0983 g/mol.
        return new MolarMass(39.0983, MolarMass.Subunit.gram_per_mole);
      }
    }

    /// <summary>
    /// Formula weight in grams per mole.
    /// </summary>
    internal static MolarMass FORMULA_WEIGHT
    {
      get
      {
        return new MolarMass(39.0983, MolarMass.Subunit.gram_per_mole);
      }
    }

    /// <summary>
    /// Taken once from FORMULA_WEIGHT at type initialization. Weight and both molar conversions use
    /// this copy.
    /// </summary>
    private static readonly MolarMass mWeight = FORMULA_WEIGHT;
    /// <summary>
    /// Same value as default(Potassium).
    /// </summary>
    public static readonly Potassium Zero = new Potassium(0d);

    /// <summary>
    /// Quantity of the species from its mass fraction.
    /// </summary>
    internal Potassium(double value)
    {
      // value is already a mass fraction and is stored unchanged. Callers outside the assembly go
      // through the subunit constructor instead.
      mValue = value;
    }

    /// <summary>
    /// Formula weight of the potassium ion.
    /// </summary>
    public MolarMass Weight
    {
      get
      {
        return mWeight;
      }
    }

    /// <summary>
    /// Equivalent weight of the potassium ion.
    /// </summary>
    public MolarMass EquivalentWeight
    {
      get
      {
        return EQUIVALENT_WEIGHT;
      }
    }

    /// <summary>
    /// Ionic charge of the potassium ion.
    /// </summary>
    public int Charge
    {
      get
      {
        return 1;
      }
    }

    /// <summary>
    /// Localized name of the potassium ion.
    /// </summary>
    public string Name
    {
      get
      {
        return Names.Potassium;
      }
    }

    /// <summary>
    /// Chemical short name of the potassium ion.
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
        return SpeciesType.Cation;
      }
    }

    /// <summary>
    /// Subunits in which the potassium ion can be expressed.
    /// </summary>
    public SpeciesSubunit AvailableSubunits
    {
      get
      {
        return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 |
               SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 |
               SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilligramPerLiter_SeaWater;
      }
    }

    /// <summary>
    /// Quantity of the species from it's value and unit.
    /// </summary>
    public Potassium(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
    {
    }

    /// <summary>
    /// The value of the potassium ion in terms of the subunit given.
    /// </summary>
    public double this[SpeciesSubunit subunit]
    {
      get
      {
        // A mass fraction of 0.00002 reads as 20 ppm and also as 20 mg/L, since both share the
        // 0.000001 factor.
        return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
      }
    }

    /// <summary>
    /// A string representation of the potassium ion in terms of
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
      // Scales the mass fraction through operator * and returns the result boxed as ISpecies.
      return this * factor;
    }

    /// <summary>
    /// A string describing the units or subunits of the potassium ion.
    /// </summary>
    /// <remarks>
    /// The return value is never <see langword="null"/>.
    /// </remarks>
    public string Description(SpeciesSubunit subunit)
    {
      return Conversions.Description(ToTypeSubunit(subunit));
    }
    /// <summary>
    /// Returns a string representation of the potassium ion.
    /// </summary>
    public override string ToString()
    {
      return Conversions.ToString(mValue, null, null);
    }

    /// <summary>
    /// Returns a string representation of the potassium ion.
    /// </summary>
    public string ToString(string format, IFormatProvider provider)
    {
      return Conversions.ToString(mValue, format, provider);
    }

    /// <summary>
    /// Calculates the molar concentration of the potassium ion in a solvent.
    /// </summary>
    public MolarConcentration ToMolarConcentration(Density solvent)
    {
      // Mass fraction × solvent density / formula weight. For example, 39.0983 ppm in water at
      // 1000 kg/m3 is 0.0390983 kg/m3, which is 1 mol/m3 (1 mmol/L).
      return mValue * solvent / Weight;
    }

    /// <summary>
    /// The potassium ion concentration from molar concentration in a solvent.
    /// </summary>
    public static Potassium FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      // Inverse of ToMolarConcentration. A round trip with the same solvent density returns the
      // same mass fraction up to rounding.
      return new Potassium(concentration * mWeight / solvent);
    }

    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      return FromMolarConcentration(concentration, solvent);
    }

    /// <summary>
    /// Calculates the density of the potassium ion in a substance.
    /// </summary>
    public Density ToDensity(Density substanceDensity)
    {
      // For example, 0.001 × 1000 kg/m3 = 1 kg/m3 of potassium.
      return mValue * substanceDensity;
    }

    /// <summary>
    /// The potassium ion concentration from density in a substance.
    /// </summary>
    public static Potassium FromDensity(Density speciesDensity, Density substanceDensity)
    {
      return new Potassium(speciesDensity / substanceDensity);
    }

    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
    {
      return FromDensity(speciesDensity, substanceDensity);
    }

    private static int ToTypeSubunit(SpeciesSubunit subunit)
    {
      // Maps by member name, not by numeric value. A SpeciesSubunit name with no matching Subunit
      // member makes Enum.Parse throw ArgumentException.
      return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
    }

    public int CompareTo(object obj)
    {
      if (obj is Potassium)
      {
        return mValue.CompareTo(((Potassium)obj).mValue);
      }
      // null also ends up here, because "is" is false for null.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Potassium"));
    }

    public int CompareTo(Potassium other)
    {
      // double.CompareTo orders NaN below every number, whereas < and > return false for any
      // comparison involving NaN.
      return mValue.CompareTo(other.mValue);
    }

    public override int GetHashCode()
    {
      return mValue.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      return obj is Potassium && this == (Potassium)obj;
    }

    public static bool operator ==(Potassium l, Potassium r)
    {
      // Exact comparison with no tolerance. With NaN on either side both == and != return false,
      // and so does Equals.
      return Math.Abs(l.mValue - r.mValue) == 0d;
    }

    public static bool operator !=(Potassium l, Potassium r)
    {
      return Math.Abs(l.mValue - r.mValue) > 0d;
    }

    public static bool operator <(Potassium l, Potassium r)
    {
      return l.mValue < r.mValue;
    }

    public static bool operator <=(Potassium l, Potassium r)
    {
      return l.mValue <= r.mValue || l == r;
    }

    public static bool operator >=(Potassium l, Potassium r)
    {
      return l.mValue >= r.mValue || l == r;
    }

    public static bool operator >(Potassium l, Potassium r)
    {
      return l.mValue > r.mValue;
    }

    public static Potassium operator +(Potassium l, Potassium r)
    {
      return new Potassium(l.mValue + r.mValue);
    }

    public static Potassium operator -(Potassium l)
    {
      return new Potassium(-l.mValue);
    }

    public static Potassium operator -(Potassium l, Potassium r)
    {
      return new Potassium(l.mValue - r.mValue);
    }

    public static Potassium operator *(Potassium l, double r)
    {
      return new Potassium(l.mValue * r);
    }

    public static Potassium operator *(double l, Potassium r)
    {
      return new Potassium(l * r.mValue);
    }

    public static MassRate operator *(Potassium l, MassRate r)
    {
      // Mass fraction times a total mass flow gives the potassium share of that flow.
      return l.mValue * r;
    }

    public static MassRate operator *(MassRate l, Potassium r)
    {
      return l * r.mValue;
    }

    public static Potassium operator /(Potassium l, double r)
    {
      return new Potassium(l.mValue / r);
    }

    public static double operator /(Potassium l, Potassium r)
    {
      // Returns the ratio of two amounts as a plain number. A zero divisor gives infinity or NaN
      // under IEEE double rules, not an exception.
      return l.mValue / r.mValue;
    }

    public static Potassium operator %(Potassium l, Potassium r)
    {
      // The sign of the remainder follows l.
      return new Potassium(l.mValue % r.mValue);
    }

    public static Potassium Min(Potassium l, Potassium r)
    {
      // On a tie both Min and Max return l.
      return l.mValue > r.mValue ? r : l;
    }

    public static Potassium Max(Potassium l, Potassium r)
    {
      return l.mValue >= r.mValue ? l : r;
    }
  }
}
