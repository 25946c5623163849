using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
	/// <summary>
	/// Species conversion utilities for the species: HYDROQUINONE.
	/// </summary>
	[GeneratedCode( "Bratero.Modeling.Species", "1.0" )]
	[DataContract]
	[DebuggerDisplay( "{this[SpeciesSubunit.Ppm]} ppm" )]
	public struct Hydroquinone:
		ISpecies,
		IFormattable,
		IComparable,
		IComparable<Hydroquinone>,
		IScalar<SpeciesSubunit>
	{
		/// <summary>
		/// SHORT_NAME is HQ
		/// </summary>
		public const string SHORT_NAME = "HQ";

		/// <summary>
		/// Value expressed as a mass fraction.
		/// </summary>
		[DataMember]
		internal double mValue;

		internal Hydroquinone(double value)
		{
			mValue = value;
		}

		internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass( 110.1014, MolarMass.Subunit.gram_per_mole );
		internal static MolarMass FORMULA_WEIGHT => new MolarMass( 110.1014, MolarMass.Subunit.gram_per_mole );

		/// <summary>
		/// Gets the molar mass of the species.
		/// </summary>
		public MolarMass Weight => mWeight;

		/// <summary>
		/// Gets the equivalent weight of the species, which equals the formula weight divided by the charge.
		/// </summary>
		public MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;

		/// <summary>
		/// Gets the charge of the species.
		/// </summary>
		public int Charge => 0;

		/// <summary>
		/// Gets the name of the species.
		/// </summary>
		public String Name => Names.Hydroquinone;

		/// <summary>
		/// Gets the short name (typically the chemical symbol) of the species.
		/// </summary>
		public String ShortName => SHORT_NAME;

		/// <summary>
		/// Gets the type of the species.
		/// </summary>
		public SpeciesType Type => SpeciesType.Other;

		/// <summary>
		/// Gets the bit flags indicating the subunits the species can support.
		/// </summary>
		public SpeciesSubunit AvailableSubunits => SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;

		/// <summary>
		/// Initializes an instance of the Hydroquinone class.
		/// </summary>
		/// <param name="value">The quantity expressed in the specified units.</param>
		/// <param name="subunit">The subunit of the species specified in the value parameter.</param>
		public Hydroquinone( double value, SpeciesSubunit subunit )
			: this ( Conversions.ToBase( value, ToTypeSubunit( subunit ) ) )
		{ }
		
		/// <summary>
		/// Gets the value of the instance expressed in terms of the subunit.
		/// </summary>
		/// <param name="subunit">The subunit expressing how to treat the instance.</param>
		public double this[SpeciesSubunit subunit] => Conversions.FromBase( mValue, ToTypeSubunit( subunit ) );

		#region ISpecies Members

		public string Abbreviation( SpeciesSubunit subunit ) => Conversions.Abbreviation( ToTypeSubunit( subunit ) );
		ISpecies ISpecies.ApplyFactor( double factor ) => (ISpecies)( this * factor );
		public string Description( SpeciesSubunit subunit ) => Conversions.Description( ToTypeSubunit( subunit ) );

		/// <summary>
		/// Returns a string that represents the current object according to the current format.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		/// <remarks>This method is equivalent to the call <c>ToString((String)null, (IFormatProvider)null)</c>.</remarks>
		public override string ToString() => Conversions.ToString( mValue, (String)null, (IFormatProvider)null );
		public string ToString( string format, IFormatProvider provider ) => Conversions.ToString( mValue, format, provider );

		public MolarConcentration ToMolarConcentration( Density solvent ) => mValue * solvent / Weight;
		public static Hydroquinone FromMolarConcentration( MolarConcentration concentration, Density solvent ) => new Hydroquinone( concentration * mWeight / solvent );
		ISpecies ISpecies.FromMolarConcentration( MolarConcentration concentration, Density solvent ) => (ISpecies)FromMolarConcentration( concentration, solvent );

		public Density ToDensity( Density substanceDensity ) => mValue * substanceDensity;
		public static Hydroquinone FromDensity( Density speciesDensity, Density substanceDensity ) => new Hydroquinone( speciesDensity / substanceDensity );
		ISpecies ISpecies.FromDensity( Density speciesDensity, Density substanceDensity ) => (ISpecies)FromDensity( speciesDensity, substanceDensity );

		#endregion
		
		private static int ToTypeSubunit( SpeciesSubunit subunit ) => (Int32)Enum.Parse( typeof( Subunit ), subunit.ToString() );

		#region IComparable Members

		/// <summary>
		/// Performs a comparison with an object returning negative, zero, and positive values.
		/// </summary>
		/// <param name="obj">The object to compare to.</param>
		/// <returns>A value less than zero if the argument is are lessor, zero if both values are equal, or a value greater than zero if the value is greater than the argument.</returns>
		public Int32 CompareTo( Object obj )
		{
			if( obj is Hydroquinone )
				return mValue.CompareTo( ((Hydroquinone) obj).mValue );

			throw new ArgumentException( String.Format( System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Hydroquinone" ) );
		}

		/// <summary>
		/// Performs a comparison with an object returning negative, zero, and positive values.
		/// </summary>
		/// <param name="other">The object to compare to.</param>
		/// <returns>A value less than zero if the argument is are lessor, zero if both values are equal, or a value greater than zero if the value is greater than the argument.</returns>
		public int CompareTo( Hydroquinone other ) => mValue.CompareTo( other.mValue );

		#endregion

		#region Object Methods

		// http://msdn.microsoft.com/en-us/library/336aedhh.aspx
		/// <summary>
		///  Serves as a hash function for a particular type, suitable for use in hashing algorithms and data structures like a hash table. 
		/// </summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}
		
		// http://msdn.microsoft.com/en-us/library/ms173147.aspx
		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">The Object to compare with the current Object.</param>
		/// <returns>true if the specified Object is equal to the current Object; otherwise, false. </returns>
		public override bool Equals( Object obj ) => obj is Hydroquinone && this == (Hydroquinone) obj;

		#endregion Object

		#region Operator Overloads

		public static bool operator ==( Hydroquinone l, Hydroquinone r ) => Math.Abs( l.mValue - r.mValue ) == 0;
		public static bool operator !=( Hydroquinone l, Hydroquinone r ) => Math.Abs( l.mValue - r.mValue ) > 0;
		public static bool operator <( Hydroquinone l, Hydroquinone r ) => l.mValue < r.mValue;
		public static bool operator <=( Hydroquinone l, Hydroquinone r ) => l.mValue <= r.mValue || l == r;
		public static bool operator >=( Hydroquinone l, Hydroquinone r ) => l.mValue >= r.mValue || l == r;
		public static bool operator >( Hydroquinone l, Hydroquinone r ) => l.mValue > r.mValue;

		public static Hydroquinone operator +( Hydroquinone l, Hydroquinone r ) => new Hydroquinone( l.mValue + r.mValue );
		public static Hydroquinone operator -( Hydroquinone l ) => new Hydroquinone( -l.mValue );
		public static Hydroquinone operator -( Hydroquinone l, Hydroquinone r ) => new Hydroquinone( l.mValue - r.mValue );

		public static Hydroquinone operator *( Hydroquinone l, double r ) => new Hydroquinone( l.mValue * r );
		public static Hydroquinone operator *( double l, Hydroquinone r ) => new Hydroquinone( l * r.mValue );
		public static MassRate operator *( Hydroquinone l, MassRate r ) => l.mValue * r;
		public static MassRate operator *( MassRate l, Hydroquinone r ) => l * r.mValue;

		public static Hydroquinone operator /( Hydroquinone l, double r ) => new Hydroquinone( l.mValue / r );
		public static Double operator /( Hydroquinone l, Hydroquinone r ) => l.mValue / r.mValue;

		public static Hydroquinone operator %( Hydroquinone l, Hydroquinone r ) => new Hydroquinone( l.mValue % r.mValue );

		#endregion

		#region Static Methods

		public static Hydroquinone Min( Hydroquinone l, Hydroquinone r ) => l.mValue > r.mValue ? r : l;
		public static Hydroquinone Max( Hydroquinone l, Hydroquinone r ) => l.mValue >= r.mValue ? l : r;

		#endregion

		#region Constants and Fields

		/// <summary>
		/// Conversion utility for converting between units of the species.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1,
			1 / 100.0,
			1 / 1E6,
			1 / 1E9,
			1 / 1E6,
			1 / 1E9 );

		/// <summary>
		/// Type containing constant values of subunits for the species.
		/// </summary>
		/// <remarks>These enumeration values are to be used to express how a value is to be interpretted.</remarks>
		public enum Subunit
		{ 
			/// <summary>
			/// Mass fraction of substance, gram species mass per gram total mass.
			/// </summary>
			/// <remarks>Multiply by 1 for result</remarks>
			MassFraction, 
		
			/// <summary>
			/// Gram substance per 100 grams of total mass.
			/// </summary>
			/// <remarks>Multiply by 0.01 for result</remarks>
			Percent = 1, 
		
			/// <summary>
			/// Gram substance per 1E6 grams total mass.
			/// </summary>
			/// <remarks>Multiply by 1E-6 for result</remarks>
			Ppm, 
		
			/// <summary>
			/// Gram substance per 1E9 grams total mass.
			/// </summary>
			/// <remarks>Multiply by 1E-9 for result</remarks>
			Ppb, 
		
			/// <summary>
			/// Milligram substance per liter solution density.
			/// </summary>
			/// <remarks>Multiply by 1E-6 for result</remarks>
			MilligramPerLiter, 
		
			/// <summary>
			/// Microgram substance per liter solution.
			/// </summary>
			/// <remarks>Multiply by 1E-9 for result</remarks>
			MicrogramPerLiter
		}

		static readonly MolarMass mWeight = new MolarMass( 110.1014, MolarMass.Subunit.gram_per_mole );
		#endregion

		/// <summary>
		/// A value representing zero.
		/// </summary>
		public static readonly Hydroquinone Zero = new Hydroquinone( 0 );
	}
}
