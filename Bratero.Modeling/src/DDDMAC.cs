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
	public struct DDDMAC : ISpecies, IFormattable, IComparable, IComparable<DDDMAC>, IScalar<SpeciesSubunit>
	{
		public const string SHORT_NAME = @"DDDMAC";

		[DataMember]
		internal double mValue;

		internal DDDMAC( double value )
		{
			mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass( 326.62982, MolarMass.Subunit.gram_per_mole ); }
		}
		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass( 326.62982, MolarMass.Subunit.gram_per_mole ); }
		}

		private static readonly MolarMass mWeight = new MolarMass( 326.62982, MolarMass.Subunit.gram_per_mole );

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
		/// Returns the Weight for a pure Species.
		/// </summary>
		public MolarMass Weight { get { return mWeight; } }

		public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
		public int Charge { get { return 1; } }

		public string Name { get { return Names.DDDMAC; } }
		public string ShortName { get { return SHORT_NAME; } }
		public SpeciesType Type { get { return SpeciesType.Cation; } }

		public static readonly DDDMAC Zero = new DDDMAC( 0.0 );

		public SpeciesSubunit AvailableSubunits
		{
			get { return (SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter); }
		}

		public DDDMAC( double value, SpeciesSubunit subunit )
			: this( DDDMAC.Conversions.ToBase( value, ToTypeSubunit( subunit ) ) )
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

		public static DDDMAC FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return new DDDMAC( concentration * mWeight / solvent );
		}

		ISpecies ISpecies.FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return FromMolarConcentration( concentration, solvent );
		}

		public Density ToDensity( Density substanceDensity )
		{
			return mValue * substanceDensity;
		}

		public static DDDMAC FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return new DDDMAC( speciesDensity / substanceDensity );
		}

		ISpecies ISpecies.FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return FromDensity( speciesDensity, substanceDensity );
		}

		private static int ToTypeSubunit( SpeciesSubunit subunit )
		{
			return (int)Enum.Parse( typeof( DDDMAC.Subunit ), subunit.ToString() );
		}

		public readonly static Conversion<DDDMAC.Subunit> Conversions =
			new ProportionalConversion<DDDMAC.Subunit>(
				Abbreviations.ResourceManager,
				Descriptions.ResourceManager,
				new[] {
					1.0,	// MassFraction
					0.01,	// Percent
					1e-6,	// Ppm
					1e-9,	// Ppb
					1e-6,	// MilligramPerLiter
					1e-9,	// MicrogramPerLiter
				}
			);

		public int CompareTo( object obj )
		{
			if( obj is DDDMAC )
				return mValue.CompareTo( ( (DDDMAC)obj ).mValue );
			else
				throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME ) );
		}

		public int CompareTo( DDDMAC other )
		{
			return mValue.CompareTo( other.mValue );
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override bool Equals( object obj )
		{
			return obj is DDDMAC && ( this == (DDDMAC)obj );
		}

		public static bool operator ==( DDDMAC l, DDDMAC r )
		{
			return Math.Abs( l.mValue - r.mValue ) == 0.0;
		}

		public static bool operator !=( DDDMAC l, DDDMAC r )
		{
			return Math.Abs( l.mValue - r.mValue ) > 0.0;
		}

		public static bool operator <( DDDMAC l, DDDMAC r )
		{
			return l.mValue < r.mValue;
		}

		public static bool operator <=( DDDMAC l, DDDMAC r )
		{
			return ( l.mValue <= r.mValue ) || ( l == r );
		}

		public static bool operator >=( DDDMAC l, DDDMAC r )
		{
			return ( l.mValue >= r.mValue ) || ( l == r );
		}

		public static bool operator >( DDDMAC l, DDDMAC r )
		{
			return l.mValue > r.mValue;
		}

		public static DDDMAC operator +( DDDMAC l, DDDMAC r )
		{
			return new DDDMAC( l.mValue + r.mValue );
		}

		public static DDDMAC operator -( DDDMAC l )
		{
			return new DDDMAC( -l.mValue );
		}

		public static DDDMAC operator -( DDDMAC l, DDDMAC r )
		{
			return new DDDMAC( l.mValue - r.mValue );
		}

		public static DDDMAC operator *( DDDMAC l, double r )
		{
			return new DDDMAC( l.mValue * r );
		}

		public static DDDMAC operator *( double l, DDDMAC r )
		{
			return new DDDMAC( l * r.mValue );
		}

		public static MassRate operator *( DDDMAC l, MassRate r )
		{
			return l.mValue * r;
		}

		public static MassRate operator *( MassRate l, DDDMAC r )
		{
			return l * r.mValue;
		}

		public static DDDMAC operator /( DDDMAC l, double r )
		{
			return new DDDMAC( l.mValue / r );
		}

		public static double operator /( DDDMAC l, DDDMAC r )
		{
			return l.mValue / r.mValue;
		}

		public static DDDMAC operator %( DDDMAC l, DDDMAC r )
		{
			return new DDDMAC( l.mValue % r.mValue );
		}

		public static DDDMAC Min( DDDMAC l, DDDMAC r )
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static DDDMAC Max( DDDMAC l, DDDMAC r )
		{
			return l.mValue >= r.mValue ? l : r;
		}
	}
}
