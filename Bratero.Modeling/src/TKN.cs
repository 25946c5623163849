using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
	[DebuggerDisplay( "{this[SpeciesSubunit.PpmAsN]} ppm as N" )]
	[GeneratedCode( "Bratero.Modeling.Species", "1.0" )]
	[DataContract]
	public struct TKN : ISpecies, IFormattable, IComparable, IComparable<TKN>, IScalar<SpeciesSubunit>
	{
		/// <summary>	The SHORT NAME.	</summary>
		public const string SHORT_NAME = "TKN";

		/// <summary>	The value in the base subunit (mass fraction).	</summary>
		[DataMember]
		internal Double mValue;

		/// <summary>	Initializes a new instance of the TKN species from a mass fraction.	</summary>
		///
		/// <param name="value">	The mass fraction.	</param>
		internal TKN( Double value )
		{
			mValue = value;
		}

		#region Constants

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass( 14.0067, MolarMass.Subunit.gram_per_mole );  }
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass( 14.0067, MolarMass.Subunit.gram_per_mole ); }
		}

		#endregion Constants
		/// <summary>	The TKN species's formula weight.	</summary>
		public MolarMass Weight
		{
			get { return mWeight; }
		}

		/// <summary>	The TKN species's equivalent weight.	</summary>
		public MolarMass EquivalentWeight
		{
			get { return EQUIVALENT_WEIGHT; }
		}

		/// <summary>	The charge value of this TKN.   </summary>
		public Int32 Charge
		{
			get { return 0; }
		}

		/// <summary>	Gets the name.	</summary>
		public String Name
		{
			get { return Names.TKN; }
		}

		/// <summary>	Gets the name of the short.	</summary>
		public String ShortName
		{
			get { return SHORT_NAME; }
		}

		/// <summary>	Gets the type.	</summary>
		public SpeciesType Type
		{
			get { return SpeciesType.Other; }
		}

		/// <summary>	Gets a mask of the available subunits.	</summary>
		public SpeciesSubunit AvailableSubunits
		{
			get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.PpmAsN | SpeciesSubunit.PpmAsNH3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MilligramPerLiterAsN; }
		}

		/// <summary>	Initializes a new instance of the TKN species.  </summary>
		///
		/// <param name="value">   	The value.	</param>
		/// <param name="subunit">	The subunit.	</param>
		public TKN( Double value, SpeciesSubunit subunit )
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{
		}

		/// <summary>			Gets the TKN species's value for the given subunit.   </summary>
		/// <exception cref="ArgumentException">	if the requested <paramref name="subunit"/> is
		/// 									not defined for the TKN.	</exception>
		/// <returns>	The TKN's value in the given subunit.	</returns>
		///
		/// <param name="subunit">	The subunit.	</param>
		public double this[ SpeciesSubunit subunit ]
		{
			get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
		}

		/// <summary>			Gets the abbreviation for the given TKN species's subunit.  </summary>
		/// <exception cref="ArgumentException">	Thrown when the given subunit is not
		/// 									defined for the TKN.   </exception>
		/// <returns>	The abbreviation for the given TKN species's subunit.   </returns>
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

		public static TKN FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return new TKN( concentration * mWeight / solvent );
		}

		ISpecies ISpecies.FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return FromMolarConcentration( concentration, solvent );
		}

		public Density ToDensity( Density substanceDensity )
		{
			return mValue * substanceDensity;
		}

		public static TKN FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return new TKN( speciesDensity / substanceDensity );
		}

		ISpecies ISpecies.FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return FromDensity( speciesDensity, substanceDensity );
		}

		/// <summary>	Maps a species subunit to the matching TKN subunit.	</summary>
		///
		/// <param name="subunit">	The subunit.	</param>
		/// <returns>	The index of the TKN subunit.	</returns>
		private static Int32 ToTypeSubunit( SpeciesSubunit subunit )
		{
			return (Int32)(Subunit)Enum.Parse( typeof( Subunit ), subunit.ToString() );
		}

		#region Comparison

		public Int32 CompareTo( Object obj )
		{
			if ( obj is TKN )
			{
				return mValue.CompareTo( ((TKN)obj).mValue );
			}
			throw new ArgumentException( String.Format( CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME ) );
		}

		public Int32 CompareTo( TKN other )
		{
			return mValue.CompareTo( other.mValue );
		}

		public override Int32 GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override Boolean Equals( Object obj )
		{
			return obj is TKN && this == (TKN)obj;
		}

		#endregion Comparison

		#region Operators

		public static Boolean operator ==( TKN l, TKN r )
		{
			return Math.Abs( l.mValue - r.mValue ) == 0d;
		}

		public static Boolean operator !=( TKN l, TKN r )
		{
			return Math.Abs( l.mValue - r.mValue ) > 0d;
		}

		public static Boolean operator <( TKN l, TKN r )
		{
			return l.mValue < r.mValue;
		}

		public static Boolean operator <=( TKN l, TKN r )
		{
			return l.mValue <= r.mValue || l == r;
		}

		public static Boolean operator >=( TKN l, TKN r )
		{
			return l.mValue >= r.mValue || l == r;
		}

		public static Boolean operator >( TKN l, TKN r )
		{
			return l.mValue > r.mValue;
		}

		public static TKN operator +( TKN l, TKN r )
		{
			return new TKN( l.mValue + r.mValue );
		}

		public static TKN operator -( TKN l )
		{
			return new TKN( -l.mValue );
		}

		public static TKN operator -( TKN l, TKN r )
		{
			return new TKN( l.mValue - r.mValue );
		}

		public static TKN operator *( TKN l, Double r )
		{
			return new TKN( l.mValue * r );
		}

		public static TKN operator *( Double l, TKN r )
		{
			return new TKN( l * r.mValue );
		}

		public static MassRate operator *( TKN l, MassRate r )
		{
			return l.mValue * r;
		}

		public static MassRate operator *( MassRate l, TKN r )
		{
			return l * r.mValue;
		}

		public static TKN operator /( TKN l, Double r )
		{
			return new TKN( l.mValue / r );
		}

		public static Double operator /( TKN l, TKN r )
		{
			return l.mValue / r.mValue;
		}

		public static TKN operator %( TKN l, TKN r )
		{
			return new TKN( l.mValue % r.mValue );
		}

		public static TKN Min( TKN l, TKN r )
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static TKN Max( TKN l, TKN r )
		{
			return l.mValue >= r.mValue ? l : r;
		}

		#endregion Operators

		/// <summary>	The conversions between the TKN subunits.	</summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager,
			Descriptions.ResourceManager,
			new Double[]
			{
				1d,
				0.01,
				FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-06,
				FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-06,
				1e-06,
				1e-06,
				FORMULA_WEIGHT / Ammonia.FORMULA_WEIGHT * 1e-06
			} );

		private static readonly MolarMass mWeight = new MolarMass( 14.0067, MolarMass.Subunit.gram_per_mole );

		/// <summary>	A TKN of zero.	</summary>
		public static readonly TKN Zero = new TKN( 0d );

		/// <summary>	The subunits of the TKN species.	</summary>
		public enum Subunit
		{
			MassFraction = 0,
			Percent = 1,
			PpmAsN = 2,
			MilligramPerLiterAsN = 3,
			Ppm = 4,
			MilligramPerLiter = 5,
			PpmAsNH3 = 6,
		}
	}
}
