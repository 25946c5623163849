using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
	[DebuggerDisplay( "{this[SpeciesSubunit.Ppm]} ppm" )]
	[GeneratedCode( "Bratero.Modeling.Species", "1.0" )]
	[DataContract]
	public struct Glutaraldehyde : ISpecies, IFormattable, IComparable, IComparable<Glutaraldehyde>, IScalar<SpeciesSubunit>
	{
		public const string SHORT_NAME = "Glutaraldehyde";

		// mass fraction in water
		[DataMember]
		internal Double mValue;

		internal Glutaraldehyde( Double value )
		{
			mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get
			{
				return new MolarMass( 100.11582, MolarMass.Subunit.gram_per_mole );
			}
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get
			{
				return new MolarMass( 100.11582, MolarMass.Subunit.gram_per_mole );
			}
		}

		#region ISpecies Members

		public MolarMass Weight
		{
			get
			{
				return mWeight;
			}
		}

		public MolarMass EquivalentWeight
		{
			get
			{
				return EQUIVALENT_WEIGHT;
			}
		}

		public Int32 Charge
		{
			get
			{
				return 0;
			}
		}

		public String Name
		{
			get
			{
				return Names.Glutaraldehyde;
			}
		}

		public String ShortName
		{
			get
			{
				return SHORT_NAME;
			}
		}

		public SpeciesType Type
		{
			get
			{
				return SpeciesType.Other;
			}
		}

		public SpeciesSubunit AvailableSubunits
		{
			get
			{
				return SpeciesSubunit.Percent
					| SpeciesSubunit.Ppm
					| SpeciesSubunit.Ppb
					| SpeciesSubunit.MilligramPerLiter
					| SpeciesSubunit.MicrogramPerLiter;
			}
		}

		public Glutaraldehyde( Double value, SpeciesSubunit subunit )
			: this( Conversions.ToBase( value, ToTypeSubunit( subunit ) ) )
		{
		}

		public Double this[ SpeciesSubunit subunit ]
		{
			get
			{
				return Conversions.FromBase( mValue, ToTypeSubunit( subunit ) );
			}
		}

		public String Abbreviation( SpeciesSubunit subunit )
		{
			return Conversions.Abbreviation( ToTypeSubunit( subunit ) );
		}

		ISpecies ISpecies.ApplyFactor( Double factor )
		{
			return this * factor;
		}

		public String Description( SpeciesSubunit subunit )
		{
			return Conversions.Description( ToTypeSubunit( subunit ) );
		}

		public override String ToString()
		{
			return Conversions.ToString( mValue, null, null );
		}

		public String ToString( String format, IFormatProvider provider )
		{
			return Conversions.ToString( mValue, format, provider );
		}

		public MolarConcentration ToMolarConcentration( Density solvent )
		{
			return (mValue * solvent) / Weight;
		}

		public static Glutaraldehyde FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return new Glutaraldehyde( (concentration * mWeight) / solvent );
		}

		ISpecies ISpecies.FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return FromMolarConcentration( concentration, solvent );
		}

		public Density ToDensity( Density substanceDensity )
		{
			return mValue * substanceDensity;
		}


		public static Glutaraldehyde FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return new Glutaraldehyde( speciesDensity / substanceDensity );
		}

		ISpecies ISpecies.FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return FromDensity( speciesDensity, substanceDensity );
		}

		#endregion

		private static Int32 ToTypeSubunit( SpeciesSubunit subunit )
		{
			return (Int32) Enum.Parse( typeof( Subunit ), subunit.ToString() );
		}

		public Int32 CompareTo( Object obj )
		{
			if( obj is Glutaraldehyde )
				return mValue.CompareTo( ( (Glutaraldehyde) obj ).mValue );

			throw new ArgumentException( String.Format( CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME ) );
		}

		public Int32 CompareTo( Glutaraldehyde other )
		{
			return mValue.CompareTo( other.mValue );
		}

		public override Int32 GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override Boolean Equals( Object obj )
		{
			return ( obj is Glutaraldehyde ) && ( this == ( (Glutaraldehyde) obj ) );
		}

		public static Boolean operator ==( Glutaraldehyde l, Glutaraldehyde r )
		{
			return Math.Abs( l.mValue - r.mValue ) == 0;
		}

		public static Boolean operator !=( Glutaraldehyde l, Glutaraldehyde r )
		{
			return Math.Abs( l.mValue - r.mValue ) > 0;
		}

		public static Boolean operator <( Glutaraldehyde l, Glutaraldehyde r )
		{
			return l.mValue < r.mValue;
		}

		public static Boolean operator <=( Glutaraldehyde l, Glutaraldehyde r )
		{
			return l.mValue <= r.mValue || l == r;
		}

		public static Boolean operator >=( Glutaraldehyde l, Glutaraldehyde r )
		{
			return l.mValue >= r.mValue || l == r;
		}

		public static Boolean operator >( Glutaraldehyde l, Glutaraldehyde r )
		{
			return l.mValue > r.mValue;
		}

		public static Glutaraldehyde operator +( Glutaraldehyde l, Glutaraldehyde r )
		{
			return new Glutaraldehyde( l.mValue + r.mValue );
		}

		public static Glutaraldehyde operator -( Glutaraldehyde l )
		{
			return new Glutaraldehyde( -l.mValue );
		}

		public static Glutaraldehyde operator -( Glutaraldehyde l, Glutaraldehyde r )
		{
			return new Glutaraldehyde( l.mValue - r.mValue );
		}

		public static Glutaraldehyde operator *( Glutaraldehyde l, Double r )
		{
			return new Glutaraldehyde( l.mValue * r );
		}

		public static Glutaraldehyde operator *( Double l, Glutaraldehyde r )
		{
			return new Glutaraldehyde( l * r.mValue );
		}

		public static MassRate operator *( Glutaraldehyde l, MassRate r )
		{
			return l.mValue * r;
		}

		public static MassRate operator *( MassRate l, Glutaraldehyde r )
		{
			return l * r.mValue;
		}

		public static Glutaraldehyde operator /( Glutaraldehyde l, Double r )
		{
			return new Glutaraldehyde( l.mValue / r );
		}

		public static Double operator /( Glutaraldehyde l, Glutaraldehyde r )
		{
			return l.mValue / r.mValue;
		}

		public static Glutaraldehyde operator %( Glutaraldehyde l, Glutaraldehyde r )
		{
			return new Glutaraldehyde( l.mValue % r.mValue );
		}

		public static Glutaraldehyde Min( Glutaraldehyde l, Glutaraldehyde r )
		{
			return ( l.mValue > r.mValue ) ? r : l;
		}

		public static Glutaraldehyde Max( Glutaraldehyde l, Glutaraldehyde r )
		{
			return ( l.mValue >= r.mValue ) ? l : r;
		}

		public enum Subunit
		{
			MassFraction,
			Percent,
			Ppm,
			Ppb,
			MilligramPerLiter,
			MicrogramPerLiter,
		}

		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1D, 1E-2D, 1E-6D, 1E-9D, 1E-6D, 1E-9D );

		private static readonly MolarMass mWeight = new MolarMass( 100.11582, MolarMass.Subunit.gram_per_mole );

		public static readonly Glutaraldehyde Zero = new Glutaraldehyde( 0.0 );
	}
}
