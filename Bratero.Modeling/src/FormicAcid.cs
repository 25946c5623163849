using System;
using System.Diagnostics;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Runtime.Serialization;

namespace Bratero.Modeling.Species
{
  /// <summary>
  /// The mass fraction of formic acid in a solvent.
  /// </summary>
  [DataContract]
  [GeneratedCode("Bratero.Modeling.Species", "1.0")]
  [DebuggerDisplay("{mValue} kg/kg")]
  public struct FormicAcid : ISpecies, IFormattable, IComparable, IComparable< FormicAcid >, Velrirel.Numerics.IScalar< SpeciesSubunit >
  {
      /// <summary>
      /// A shortened version of the name of the species, typically using chemical formulas.
      /// Only includes the dissociated ions of the species.
      /// </summary>
      public const string SHORT_NAME = "HCOOH";

    /// <summary>
    /// The molar mass of the species.
    /// </summary>
    private static readonly MolarMass mWeight = new MolarMass(46.02538, MolarMass.Subunit.gram_per_mole);
    /// <summary>
    /// A standard zero value that can be used with calculations involving this type.
    /// </summary>
    public static readonly FormicAcid Zero = new FormicAcid(0.0);

      /// <summary>
      /// The equivalent weight of the species based on the charge of the primary ion and the molar weight.
      /// </summary>
      internal static MolarMass EQUIVALENT_WEIGHT
      {
          get
          {
              return new MolarMass(46.02538, MolarMass.Subunit.gram_per_mole);
          }
      }

      /// <summary>
      /// The weight of the species in grams per mol, excluding subunits. 
      /// </summary>
      internal static MolarMass FORMULA_WEIGHT
      {
          get
          {
              return new MolarMass(46.02538, MolarMass.Subunit.gram_per_mole);
          }
      }

    /// <summary>
    /// The raw value of the quantity in its internal units.
    /// </summary>
    [DataMember]
    internal double mValue;

    /// <summary>
    /// A new instance from a raw value in its internal units.
    /// </summary>
    internal FormicAcid( double value )
    {
      mValue = value;
    }

      /// <summary>
      /// The molecular mass of the species.
      /// </summary>
      public MolarMass Weight
      {
          get { return mWeight; }
      }

      /// <summary>
      /// Computes the equivalent weight of the species based on the charge of the primary ion and actual molecular weight of the species.
      /// </summary>
      public MolarMass EquivalentWeight
      {
          get { return EQUIVALENT_WEIGHT; }
      }

      /// <summary>
      /// The charge of the primary species.
      /// </summary>
      public int Charge
      {
          get { return 0; }
      }

      /// <summary>
      /// The name of the species.
      /// </summary>
      public string Name
      {
          get
          {
              return Names.FormicAcid;
          }
      }

      /// <summary>
      /// A shortened version of the name of the species, typically using chemical formulas.
      /// Only includes the dissociated ions of the species.
      /// </summary>
      public string ShortName
      {
          get { return SHORT_NAME; }
      }

      public SpeciesType Type
      {
          get { return SpeciesType.Other; }
      }

    /// <summary>
    /// This is the set of subunits that are available for this type.
    /// </summary>
    public SpeciesSubunit AvailableSubunits
    {
      get
      {
        return
          SpeciesSubunit.Percent
          | SpeciesSubunit.Ppm
          | SpeciesSubunit.Ppb
          | SpeciesSubunit.MilligramPerLiter
          | SpeciesSubunit.MicrogramPerLiter
          ;
      }
    }
  #region Subunits
    /// <summary>
    /// The subunits in which the mass fraction of this species can be expressed.
    /// </summary>
    public enum Subunit
    {
      /// <summary>
      /// The default subunit, a basic SI measure.
      /// ( 1.0 )
      ///  
      /// </summary>
      MassFraction,
      /// <summary>
      /// One hundredth of the quantity is present.
      /// ( 1e-2 )
      ///  
      /// </summary>
      Percent,
      /// <summary>
      /// One millionth of the quantity is present.
      /// ( 1e-6 )
      ///  
      /// </summary>
      Ppm,
      /// <summary>
      /// One billionth of the quantity is present.
      /// ( 1e-9 )
      ///  
      /// </summary>
      Ppb,
      /// <summary>
      /// One millionth of the quantity is present.
      /// ( 1e-6 )
      /// Assumes that the solution has a density of 1 kg/l.
      ///  
      /// </summary>
      MilligramPerLiter,
      /// <summary>
      /// One billionth of the quantity is present.
      /// ( 1e-9 )
      /// Assumes that the solution has a density of 1 kg/l.
      ///  
      /// </summary>
      MicrogramPerLiter
    }
    #endregion
    
    #region Conversion
    /// <summary>
      /// The set of conversion factors for all of the units of this type.
      /// </summary>
      public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>( 
            Abbreviations.ResourceManager, Descriptions.ResourceManager, 
            1.000000000000000e+000, 
            1.000000000000000e-002, 
            1.000000000000000e-006, 
            1.000000000000000e-009, 
            1.000000000000000e-006, 
            1.000000000000000e-009
      );
  #endregion
  
    /// <summary>
    /// A new instance of this type from a value expressed with a subunit. Typically used for inputs.
    /// </summary>
    public FormicAcid( double value, SpeciesSubunit subunit ) : this( Conversions.ToBase( value, ToTypeSubunit( subunit ) ) ) { }
    
    /// <summary>
    /// Retrieves the value using the given subunit. Typically used for outputs.
    /// </summary>
    public double this[ SpeciesSubunit subunit ]
    {
      get { return Conversions.FromBase( mValue, ToTypeSubunit( subunit ) ); }
    }

    /// <summary>
    /// Gives the abbreviation or symbol for the given subunit, without parsing the value.
    /// </summary>
    public string Abbreviation( SpeciesSubunit subunit )
    {
        return Conversions.Abbreviation(ToTypeSubunit(subunit));
    }

    ISpecies ISpecies.ApplyFactor(double factor)
    {
        return (ISpecies)(this * factor);
    }

    /// <summary>
    /// Gives the descriptive name for the given subunit, without parsing the value. 
    /// </summary>
    public string Description( SpeciesSubunit subunit )
    {
        return Conversions.Description(ToTypeSubunit(subunit));
    }

    /// <summary>
    /// A simple string with the given subunit, typically used to diagnose results, but may also be used as an input.
    /// </summary>
    public override string ToString()
    {
      return Conversions.ToString( mValue, null, null );
    }

    /// <summary>
    /// A simple string with the given subunit, typically used to diagnose results, but may also be used as an input.
    /// </summary>
    public string ToString( string format, IFormatProvider provider )
    {
      return Conversions.ToString( mValue, format, provider);
    }

    /// <summary>
    /// Computes the molar concentration from the mass fraction.
    /// </summary>
    public MolarConcentration ToMolarConcentration(Density solvent)
    {
        return mValue * solvent / Weight;
    }

    /// <summary>
    /// Create a new instance from a molar concentration.
    /// </summary>
    public static FormicAcid FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
        return new FormicAcid(concentration * mWeight / solvent);
    }
    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
        return (ISpecies)FromMolarConcentration(concentration, solvent);
    }

    /// <summary>
    /// Computes the density of the species from the density of the substance.
    /// </summary>
    public Density ToDensity(Density substanceDensity)
    {
        return mValue * substanceDensity;
    }

    /// <summary>
    /// Create a new instance from the density of the species and of the substance.
    /// </summary>
    public static FormicAcid FromDensity(Density speciesDensity, Density substanceDensity)
    {
        return new FormicAcid(speciesDensity / substanceDensity);
    }
    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
    {
        return (ISpecies)FromDensity(speciesDensity, substanceDensity);
    }

    static int ToTypeSubunit( SpeciesSubunit subunit )
    {
      return (int)Enum.Parse( typeof(Subunit), subunit.ToString() );
    }
    
    #region Comparable Interface
    public int CompareTo(object obj)
    {
      if(obj is FormicAcid)
      {
        return mValue.CompareTo((obj as FormicAcid? ).Value.mValue);
      }
      throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "FormicAcid") );
    }
    
    public int CompareTo(FormicAcid other)
    {
      return mValue.CompareTo(other.mValue);
    }
    #endregion
    
    #region Equality
    public override int GetHashCode()
    {
      return mValue.GetHashCode();
    }
    
    public override bool Equals( object obj )
    {
      return (obj is FormicAcid) && (this == (FormicAcid)(obj));
    }

    public static bool operator ==( FormicAcid l, FormicAcid r )
    {
      return Math.Abs( l.mValue - r.mValue ) == 0;
    }

    public static bool operator !=( FormicAcid l, FormicAcid r )
    {
      return Math.Abs( l.mValue - r.mValue ) > 0;
    }

    public static bool operator <( FormicAcid l, FormicAcid r )
    {
      return l.mValue < r.mValue;
    }

    public static bool operator <=( FormicAcid l, FormicAcid r )
    {
      return (l.mValue <= r.mValue) || (l == r);
    }

    public static bool operator >=( FormicAcid l, FormicAcid r )
    {
      return (l.mValue >= r.mValue) || (l == r);
    }

    public static bool operator >( FormicAcid l, FormicAcid r )
    {
      return l.mValue > r.mValue;
    }

    public static FormicAcid operator +( FormicAcid l, FormicAcid r )
    {
      return new FormicAcid( l.mValue + r.mValue );
    }

    public static FormicAcid operator -( FormicAcid l )
    {
      return new FormicAcid( -l.mValue );
    }

    public static FormicAcid operator -( FormicAcid l, FormicAcid r )
    {
      return new FormicAcid( l.mValue - r.mValue );
    }

    public static FormicAcid operator *( FormicAcid l, double r )
    {
      return new FormicAcid( l.mValue * r );
    }

    public static FormicAcid operator *( double l, FormicAcid r )
    {
      return new FormicAcid( l * r.mValue );
    }

    public static MassRate operator *( FormicAcid l, MassRate r )
    {
      return l.mValue * r;
    }

    public static MassRate operator *( MassRate l, FormicAcid r )
    {
      return l * r.mValue;
    }

    public static FormicAcid operator /( FormicAcid l, double r )
    {
      return new FormicAcid( l.mValue / r );
    }

    public static double operator /( FormicAcid l, FormicAcid r )
    {
      return l.mValue / r.mValue;
    }

    public static FormicAcid operator %( FormicAcid l, FormicAcid r )
    {
      return new FormicAcid( l.mValue % r.mValue );
    }

    public static FormicAcid Min( FormicAcid l, FormicAcid r )
    {
      return ( l.mValue > r.mValue )? r : l;
    }

    public static FormicAcid Max( FormicAcid l, FormicAcid r )
    {
      return ( l.mValue >= r.mValue )? l : r;
    }

    #endregion
  }
}
