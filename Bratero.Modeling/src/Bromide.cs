namespace Bratero.Modeling.Species
{
  using System;
  using System.Runtime.Serialization;
  using Velrirel.Numerics;
  using Velrirel.Numerics.SI;

  [DataContract]
  [System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
  [System.CodeDom.Compiler.GeneratedCode("Bratero.Modeling.Species", "1.0")]
  public struct Bromide : ISpecies, IFormattable, IComparable, IComparable<Bromide>, IScalar<SpeciesSubunit>
  {
    #region Constants
    public const string SHORT_NAME = "Br";
    #endregion

    [DataMember]
    internal double mValue;

    #region Constructors
    internal Bromide( double value )
        {
      mValue = value;
        }
    #endregion

    #region Internal Static Properties

    internal static MolarMass EQUIVALENT_WEIGHT
    {
      get { return new MolarMass( 79.904, MolarMass.Subunit.gram_per_mole ); }
    }

    internal static MolarMass FORMULA_WEIGHT
    {
      get { return new MolarMass( 79.904, MolarMass.Subunit.gram_per_mole ); }
    }

    #endregion

    #region Public Properties
    public MolarMass Weight
    {
      get { return mWeight; }
    }

    public MolarMass EquivalentWeight
    {
      get { return EQUIVALENT_WEIGHT; }
    }

    public int Charge
    {
      get { return -1; }
    }

    #region ISpecies Member
    public string Name
    {
      get { return Names.Bromide; }
    }

    public string ShortName
    {
      get { return SHORT_NAME; }
    }

    public SpeciesType Type
    {
      get { return SpeciesType.Anion; }
    }

    public SpeciesSubunit AvailableSubunits
        {
      get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 |
                      SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter |
                      SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3; }
    }
    #endregion
    #endregion

    #region Public Constructors
    public Bromide( double value, SpeciesSubunit subunit )
      : this( Conversions.ToBase( value, ToTypeSubunit( subunit ) ) )
    {
    }
    #endregion

    #region Public Methods
    #region ISpecies Member
    public double this[SpeciesSubunit subunit]
    {
      get { return Conversions.FromBase( mValue, ToTypeSubunit( subunit ) ); }
    }

    public string Abbreviation( SpeciesSubunit subunit )
    {
      return Conversions.Abbreviation( ToTypeSubunit( subunit ) );
    }

    ISpecies ISpecies.ApplyFactor( double factor )
    {
      return (ISpecies)( this * factor );
    }

    public string Description( SpeciesSubunit subunit )
    {
      return Conversions.Description( ToTypeSubunit( subunit ) );
    }

    public override string ToString()
    {
      return Conversions.ToString( mValue, null, null );
    }

    #endregion

    #endregion

    #region ISpecies Member
    public string ToString( string format, IFormatProvider provider )
        {
      return Conversions.ToString( mValue, format, provider );
    }
    #endregion

    #region IScalar<SpeciesSubunit> Member


    #region ISubstance Member
    public MolarConcentration ToMolarConcentration( Density solvent )
        {
      return mValue * solvent / Weight;
    }

    public static Bromide FromMolarConcentration( MolarConcentration concentration, Density solvent )
    {
      return new Bromide( concentration * mWeight / solvent );
    }

    ISpecies ISpecies.FromMolarConcentration( MolarConcentration concentration, Density solvent )
    {
      return FromMolarConcentration( concentration, solvent );
    }
    #endregion

    #region ISubstance Member
    public Density ToDensity( Density substanceDensity )
    {
      return mValue * substanceDensity;
    }

    public static Bromide FromDensity( Density speciesDensity, Density substanceDensity )
    {
      return new Bromide( speciesDensity / substanceDensity );
    }

    ISpecies ISpecies.FromDensity( Density speciesDensity, Density substanceDensity )
    {
      return FromDensity( speciesDensity, substanceDensity );
    }

    #endregion

    #endregion

    #region Unit Conversion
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

    /// <summary>
    /// A shared static Conversion instance for converting values
    /// between subunits.
    /// </summary>
    public readonly static Conversion<Subunit> Conversions =
      new ProportionalConversion<Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[] {
          1,                                                // Mass Fraction
          1.0 / 100,                                        // Percent
          1.0 / 1000 / 1000,                                // PPM
          1.0 / 1000 / 1000 / 1000,                         // PPB
          EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * ( 1.0 / 1000 / 1000 ),  // PPM as CaCO3
          EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * ( 1.0 / 1000 / 1000 / 1000 ), // PPB as CaCO3
          1.0 / 1000 / 1000,												// Milligram per liter
          1.0 / 1000 / 1000 / 1000,									// Microgram per liter
          EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * ( 1.0 / 1000 / 1000 ),	// Milligram per liter as CaCO3
          EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * ( 1.0 / 1000 / 1000 / 1000 )	// Microgram per liter as CaCO3
        } );

    static int ToTypeSubunit( SpeciesSubunit subunit )
    {
      return (int)Enum.Parse( typeof( Subunit ), subunit.ToString() );
    }
    #endregion

    #region Comparison
    #region IComparable Member
    public int CompareTo( object obj )
    {
      if( obj is Bromide )
        return mValue.CompareTo( ( (Bromide)obj ).mValue );

      throw new ArgumentException( string.Format( System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Bromide" ) );
    }
    #endregion

    #region IComparable<Bromide> Member
    public int CompareTo( Bromide other )
    {
      return mValue.CompareTo( other.mValue );
    }
    #endregion

    public override int GetHashCode()
    {
      return mValue.GetHashCode();
    }

    public override bool Equals( object obj )
    {
      return obj is Bromide && this == (Bromide)obj;
    }

    public static bool operator ==( Bromide l, Bromide r )
    {
      return Math.Abs( l.mValue - r.mValue ) == 0.0;
    }

    public static bool operator !=( Bromide l, Bromide r )
    {
      return Math.Abs( l.mValue - r.mValue ) > 0.0;
    }

    public static bool operator <( Bromide l, Bromide r )
    {
      return l.mValue < r.mValue;
    }

    public static bool operator <=( Bromide l, Bromide r )
    {
      return l.mValue <= r.mValue || l == r;
    }

    public static bool operator >=( Bromide l, Bromide r )
    {
      return l.mValue >= r.mValue || l == r;
    }

    public static bool operator >( Bromide l, Bromide r )
    {
      return l.mValue > r.mValue;
    }
    #endregion

    #region Arithmetic Operators

    public static Bromide operator +( Bromide l, Bromide r )
    {
      return new Bromide( l.mValue + r.mValue );
    }

    public static Bromide operator -( Bromide l )
    {
      return new Bromide( -l.mValue );
    }

    public static Bromide operator -( Bromide l, Bromide r )
    {
      return new Bromide( l.mValue - r.mValue );
    }

    public static Bromide operator *( Bromide l, double r )
    {
      return new Bromide( l.mValue * r );
    }

    public static Bromide operator *( double l, Bromide r )
    {
      return new Bromide( l * r.mValue );
    }

    public static MassRate operator *( Bromide l, MassRate r )
    {
      return l.mValue * r;
    }

    public static MassRate operator *( MassRate l, Bromide r )
    {
      return l * r.mValue;
    }

    public static Bromide operator /( Bromide l, double r )
    {
      return new Bromide( l.mValue / r );
    }

    public static double operator /( Bromide l, Bromide r )
    {
      return l.mValue / r.mValue;
    }

    public static Bromide operator %( Bromide l, Bromide r )
    {
      return new Bromide( l.mValue % r.mValue );
    }

    public static Bromide Min( Bromide l, Bromide r )
    {
      return l.mValue > r.mValue ? r : l;
    }

    public static Bromide Max( Bromide l, Bromide r )
    {
      return l.mValue >= r.mValue ? l : r;
    }

    /// <summary>
    /// static instance of 0.0 level concentration
    /// </summary>
    public readonly static Bromide Zero = new Bromide( 0.0 );
    private readonly static MolarMass mWeight = new MolarMass( 79.904, MolarMass.Subunit.gram_per_mole );

    #endregion
  }
}
