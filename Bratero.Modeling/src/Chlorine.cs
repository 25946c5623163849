using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
	[GeneratedCode( @"Bratero.Modeling.Species", "1.0" )]
	[DataContract]
	[DebuggerDisplay( "{this[SpeciesSubunit.Ppm]} ppm" )]
	public struct Chlorine : ISpecies, IFormattable, IComparable, IComparable<Chlorine>, IScalar<SpeciesSubunit>
	{
		public const string SHORT_NAME = @"Cl2";

		[DataMember]
		internal double mValue;

		internal Chlorine( double value )
		{
			mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass( 70.906, MolarMass.Subunit.gram_per_mole ); }
		}
		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass( 70.906, MolarMass.Subunit.gram_per_mole ); }
		}

		private static readonly MolarMass mWeight = new MolarMass( 70.906, MolarMass.Subunit.gram_per_mole );

		public enum Subunit
		{
			MassFraction,
			Percent,
			Ppm,
			Ppb,
			PpmAsCl2,
			MilligramPerLiter,
			MicrogramPerLiter
		}

		/// <summary>
		/// Returns the Weight for a pure Species.
		/// </summary>
		public MolarMass Weight { get { return mWeight; } }

		public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
		public int Charge { get { return 0; } }

		public string Name { get { return Names.Chlorine; } }
		public string ShortName { get { return SHORT_NAME; } }
		public SpeciesType Type { get { return SpeciesType.Volatile; } }

		public static readonly Chlorine Zero = new Chlorine( 0.0 );

		public SpeciesSubunit AvailableSubunits
		{
			get { return (SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCl2 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter ); }
		}

		public Chlorine( double value, SpeciesSubunit subunit )
			: this( Chlorine.Conversions.ToBase( value, ToTypeSubunit( subunit ) ) )
		{
		}

		public double this[SpeciesSubunit subunit]
		{
			get { return Conversions.FromBase( mValue, ToTypeSubunit( subunit ) ); }
		}

		public String Abbreviation( SpeciesSubunit subunit )
		{
			return Conversions.Abbreviation( ToTypeSubunit( subunit ) );
		}

		ISpecies ISpecies.ApplyFactor( double factor )
		{
			return (ISpecies)( this * factor );
		}

		public String Description( SpeciesSubunit subunit )
		{
			return Conversions.Description( ToTypeSubunit( subunit ) );
		}
		public override string ToString()
		{
			return Conversions.ToString( mValue, null, null );
		}

		public String ToString( String format, System.IFormatProvider provider )
		{
			return Conversions.ToString( mValue, format, provider );
		}

		public MolarConcentration ToMolarConcentration( Density solvent )
		{
			return mValue * solvent / Weight;
		}

		public static Chlorine FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return new Chlorine( concentration * mWeight / solvent );
		}

		ISpecies ISpecies.FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return FromMolarConcentration( concentration, solvent );
		}

		public Density ToDensity( Density substanceDensity )
		{
			return mValue * substanceDensity;
		}

		public static Chlorine FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return new Chlorine( speciesDensity / substanceDensity );
		}

		ISpecies ISpecies.FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return FromDensity( speciesDensity, substanceDensity );
		}

		private static int ToTypeSubunit( SpeciesSubunit subunit )
		{
			return (int)Enum.Parse( typeof( Chlorine.Subunit ), subunit.ToString() );
		}

		public readonly static Conversion<Chlorine.Subunit> Conversions =
			new ProportionalConversion<Chlorine.Subunit>(
				Abbreviations.ResourceManager,
				Descriptions.ResourceManager,
				new[] {
					1.0,	// MassFraction
					0.01,	// Percent
					1e-6,	// Ppm
					1e-9,	// Ppb
					1e-6,	// PpmAsCl2
					1e-6,	// MilligramPerLiter
					1e-9, // MicrogramPerLiter
				}
			);

		public int CompareTo( object obj )
		{
			if( obj is Chlorine )
				return mValue.CompareTo( ( (Chlorine)obj ).mValue );
			else
				throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Chlorine" ) );
		}

		public int CompareTo( Chlorine other )
		{
			return mValue.CompareTo( other.mValue );
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals( object obj )
		{
			return obj is Chlorine && ( this == (Chlorine)obj );
		}

		public static bool operator ==( Chlorine l, Chlorine r )
		{
			return Math.Abs( l.mValue - r.mValue ) == 0.0;
		}

		public static bool operator !=( Chlorine l, Chlorine r )
		{
			return Math.Abs( l.mValue - r.mValue ) > 0.0;
		}

		public static bool operator <( Chlorine l, Chlorine r )
		{
			return l.mValue < r.mValue;
		}

		public static bool operator <=( Chlorine l, Chlorine r )
		{
			return ( l.mValue <= r.mValue ) || ( l == r );
		}

		public static bool operator >=( Chlorine l, Chlorine r )
		{
			return ( l.mValue >= r.mValue ) || ( l == r );
		}

		public static bool operator >( Chlorine l, Chlorine r )
		{
			return l.mValue > r.mValue;
		}

		public static Chlorine operator +( Chlorine l, Chlorine r )
		{
			return new Chlorine( l.mValue + r.mValue );
		}

		public static Chlorine operator -( Chlorine l )
		{
			return new Chlorine( -l.mValue );
		}

		public static Chlorine operator -( Chlorine l, Chlorine r )
		{
			return new Chlorine( l.mValue - r.mValue );
		}

		public static Chlorine operator *( Chlorine l, double r )
		{
			return new Chlorine( l.mValue * r );
		}

		public static Chlorine operator *( double l, Chlorine r )
		{
			return new Chlorine( l * r.mValue );
		}

		public static MassRate operator *( Chlorine l, MassRate r )
		{
			return l.mValue * r;
		}

		public static MassRate operator *( MassRate l, Chlorine r )
		{
			return l * r.mValue;
		}

		public static Chlorine operator /( Chlorine l, double r )
		{
			return new Chlorine( l.mValue / r );
		}

		public static double operator /( Chlorine l, Chlorine r )
		{
			return l.mValue / r.mValue;
		}

		public static Chlorine operator %( Chlorine l, Chlorine r )
		{
			return new Chlorine( l.mValue % r.mValue );
		}

		public static Chlorine Min( Chlorine l, Chlorine r )
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static Chlorine Max( Chlorine l, Chlorine r )
		{
			return l.mValue >= r.mValue ? l : r;
		}
	}
}
