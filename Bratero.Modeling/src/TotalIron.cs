using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
	[DebuggerDisplay( "{this[SpeciesSubunit.Ppm]} ppm" )]
	[GeneratedCode( "Bratero.Modeling.Species", "1.0" )]
	[DataContract]
	public struct TotalIron : ISpecies, IFormattable, IComparable, IComparable<TotalIron>, IScalar<SpeciesSubunit>
	{
		/// <summary>	The SHORT NAME.	</summary>
		public const string SHORT_NAME = "TotalFe";

		/// <summary>	The value in the base subunit (mass fraction).	</summary>
		[DataMember]
		internal Double mValue;

		/// <summary>	Initializes a new instance of the TotalIron species from a mass fraction.	</summary>
		///
		/// <param name="value">	The mass fraction.	</param>
		internal TotalIron( Double value )
		{
			mValue = value;
		}

		#region Operators

		/// <summary>	Addition operator.	</summary>
		///
		/// <param name="l">	A TotalIron to process.	</param>
		/// <param name="r">	A FerricIron to process.	</param>
		///
		/// <returns>	The result of the operation.	</returns>
		public static TotalIron operator +( TotalIron l, FerricIron r )
		{
			return new TotalIron( l.mValue + r.mValue );
		}

		/// <summary>	Addition operator.	</summary>
		///
		/// <param name="l">	A TotalIron to process.	</param>
		/// <param name="r">	A FerrousIron to process.	</param>
		///
		/// <returns>	The result of the operation.	</returns>
		public static TotalIron operator +( TotalIron l, FerrousIron r )
		{
			return new TotalIron( l.mValue + r.mValue );
		}

		#endregion Operators

		#region Constants

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass( 1d, MolarMass.Subunit.gram_per_mole );  }
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass( 55.845, MolarMass.Subunit.gram_per_mole ); }
		}

		#endregion Constants
		/// <summary>	The TotalIron species's formula weight.	</summary>
		public MolarMass Weight
		{
			get { return mWeight; }
		}

		/// <summary>	The TotalIron species's equivalent weight.	</summary>
		public MolarMass EquivalentWeight
		{
			get { return EQUIVALENT_WEIGHT; }
		}

		/// <summary>	The charge value of this TotalIron.   </summary>
		public Int32 Charge
		{
			get { return 1; }
		}

		/// <summary>	Gets the name.	</summary>
		public String Name
		{
			get { return Names.TotalIron; }
		}

		/// <summary>	Gets the name of the short.	</summary>
		public String ShortName
		{
			get { return SHORT_NAME; }
		}

		/// <summary>	Gets the type.	</summary>
		public SpeciesType Type
		{
			get { return SpeciesType.Cation; }
		}

		/// <summary>	Gets a mask of the available subunits.	</summary>
		public SpeciesSubunit AvailableSubunits
		{
			get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiter_SeaWater; }
		}

		/// <summary>	Initializes a new instance of the TotalIron species.  </summary>
		///
		/// <param name="value">   	The value.	</param>
		/// <param name="subunit">	The subunit.	</param>
		public TotalIron( Double value, SpeciesSubunit subunit )
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{
		}

		/// <summary>			Gets the TotalIron species's value for the given subunit.   </summary>
		/// <exception cref="ArgumentException">	if the requested <paramref name="subunit"/> is
		/// 									not defined for the TotalIron.	</exception>
		/// <returns>	The TotalIron's value in the given subunit.	</returns>
		///
		/// <param name="subunit">	The subunit.	</param>
		public double this[ SpeciesSubunit subunit ]
		{
			get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
		}

		/// <summary>			Gets the abbreviation for the given TotalIron species's subunit.  </summary>
		/// <exception cref="ArgumentException">	Thrown when the given subunit is not
		/// 									defined for the TotalIron.   </exception>
		/// <returns>	The abbreviation for the given TotalIron species's subunit.   </returns>
		///
		/// <param name="subunit">	The subunit.	</param>
		public String Abbreviation( SpeciesSubunit subunit )
		{
			return Conversions.Abbreviation(ToTypeSubunit(subunit));
		}

		/// <summary>	Applies the factor of type double.	</summary>
		///
		/// <param name="factor">	The factor.	</param>
		/// <returns>	An ISpecies.	</returns>
		ISpecies ISpecies.ApplyFactor( Double factor )
		{
			return this * factor;
		}

		/// <summary>	Description.	</summary>
		///
		/// <param name="subunit">	The subunit.	</param>
		/// <returns>	A String.	</returns>
		public String Description( SpeciesSubunit subunit )
		{
			return Conversions.Description(ToTypeSubunit(subunit));
		}

		/// <summary>	Returns the fully defined string representation of this instance.   </summary>
		/// <returns> The fully defined string representation of this instance.   </returns>
		public override String ToString()
		{
			return Conversions.ToString(this.mValue, null, null);
		}

		/// <summary>	Returns the string representation of this instance using the given format
		/// 			and format provider.	</summary>
		/// <returns>	The string representation of this instance using the given format and
		/// 			format provider.	</returns>
		public String ToString( String format, IFormatProvider provider )
		{
			return Conversions.ToString(this.mValue, format, provider);
		}

		public MolarConcentration ToMolarConcentration( Density solvent )
		{
			return mValue * solvent / Weight;
		}

		public static TotalIron FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return new TotalIron( concentration * mWeight / solvent );
		}

		ISpecies ISpecies.FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return FromMolarConcentration( concentration, solvent );
		}

		public Density ToDensity( Density substanceDensity )
		{
			return mValue * substanceDensity;
		}

		public static TotalIron FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return new TotalIron( speciesDensity / substanceDensity );
		}

		ISpecies ISpecies.FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return FromDensity( speciesDensity, substanceDensity );
		}

		/// <summary>	Maps a species subunit to the matching TotalIron subunit.	</summary>
		///
		/// <param name="subunit">	The subunit.	</param>
		/// <returns>	The index of the TotalIron subunit.	</returns>
		private static Int32 ToTypeSubunit( SpeciesSubunit subunit )
		{
			return (Int32)(Subunit)Enum.Parse( typeof( Subunit ), subunit.ToString() );
		}

		#region Comparison

		public Int32 CompareTo( Object obj )
		{
			if ( obj is TotalIron )
			{
				return mValue.CompareTo( ((TotalIron)obj).mValue );
			}
			throw new ArgumentException( String.Format( CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TotalIron" ) );
		}

		public Int32 CompareTo( TotalIron other )
		{
			return mValue.CompareTo( other.mValue );
		}

		public override Int32 GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override Boolean Equals( Object obj )
		{
			return obj is TotalIron && this == (TotalIron)obj;
		}

		#endregion Comparison

		#region Arithmetic and comparison operators

		public static Boolean operator ==( TotalIron l, TotalIron r )
		{
			return Math.Abs( l.mValue - r.mValue ) == 0d;
		}

		public static Boolean operator !=( TotalIron l, TotalIron r )
		{
			return Math.Abs( l.mValue - r.mValue ) > 0d;
		}

		public static Boolean operator <( TotalIron l, TotalIron r )
		{
			return l.mValue < r.mValue;
		}

		public static Boolean operator <=( TotalIron l, TotalIron r )
		{
			return l.mValue <= r.mValue || l == r;
		}

		public static Boolean operator >=( TotalIron l, TotalIron r )
		{
			return l.mValue >= r.mValue || l == r;
		}

		public static Boolean operator >( TotalIron l, TotalIron r )
		{
			return l.mValue > r.mValue;
		}

		public static TotalIron operator +( TotalIron l, TotalIron r )
		{
			return new TotalIron( l.mValue + r.mValue );
		}

		public static TotalIron operator -( TotalIron l )
		{
			return new TotalIron( -l.mValue );
		}

		public static TotalIron operator -( TotalIron l, TotalIron r )
		{
			return new TotalIron( l.mValue - r.mValue );
		}

		public static TotalIron operator *( TotalIron l, Double r )
		{
			return new TotalIron( l.mValue * r );
		}

		public static TotalIron operator *( Double l, TotalIron r )
		{
			return new TotalIron( l * r.mValue );
		}

		public static MassRate operator *( TotalIron l, MassRate r )
		{
			return l.mValue * r;
		}

		public static MassRate operator *( MassRate l, TotalIron r )
		{
			return l * r.mValue;
		}

		public static TotalIron operator /( TotalIron l, Double r )
		{
			return new TotalIron( l.mValue / r );
		}

		public static Double operator /( TotalIron l, TotalIron r )
		{
			return l.mValue / r.mValue;
		}

		public static TotalIron operator %( TotalIron l, TotalIron r )
		{
			return new TotalIron( l.mValue % r.mValue );
		}

		public static TotalIron Min( TotalIron l, TotalIron r )
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static TotalIron Max( TotalIron l, TotalIron r )
		{
			return l.mValue >= r.mValue ? l : r;
		}

		#endregion Arithmetic and comparison operators

		/// <summary>	The conversions between the TotalIron subunits.	</summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager,
			Descriptions.ResourceManager,
			new Double[]
			{
				1d,
				0.01,
				1e-06,
				1e-09,
				1e-06,
				1e-09,
				9.765625e-07
			} );

		private static readonly MolarMass mWeight = new MolarMass( 55.845, MolarMass.Subunit.gram_per_mole );

		/// <summary>	A TotalIron of zero.	</summary>
		public static readonly TotalIron Zero = new TotalIron( 0d );

		/// <summary>	The subunits of the TotalIron species.	</summary>
		public enum Subunit
		{
			MassFraction = 0,
			Percent = 1,
			Ppm = 2,
			Ppb = 3,
			MilligramPerLiter = 4,
			MicrogramPerLiter = 5,
			MilligramPerLiter_SeaWater = 6,
		}
	}
}
