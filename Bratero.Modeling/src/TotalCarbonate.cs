using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
	[DebuggerDisplay( "{this[SpeciesSubunit.PpmAsCaCO3]} ppm as CaCO3" )]
	[GeneratedCode( "Bratero.Modeling.Species", "1.0" )]
	[DataContract]
	public struct TotalCarbonate : ISpecies, IFormattable, IComparable, IComparable<TotalCarbonate>, IScalar<SpeciesSubunit>
	{
		/// <summary>	The SHORT NAME.	</summary>
		public const string SHORT_NAME = "TotalCO3";

		/// <summary>	The value in the base subunit (mass fraction).	</summary>
		[DataMember]
		internal Double mValue;

		/// <summary>	Initializes a new instance of the TotalCarbonate species from a mass fraction.	</summary>
		///
		/// <param name="value">	The mass fraction.	</param>
		internal TotalCarbonate( Double value )
		{
			mValue = value;
		}

		#region Constants

		internal static MolarMass EQUIVALENT_WEIGHT
		{
			get { return new MolarMass( 30.00445, MolarMass.Subunit.gram_per_mole );  }
		}

		internal static MolarMass FORMULA_WEIGHT
		{
			get { return new MolarMass( 60.0089, MolarMass.Subunit.gram_per_mole ); }
		}

		#endregion Constants

		#region Casting operators

		/// <summary>	Explicit cast that converts the given CarbonDioxide to a TotalCarbonate.</summary>
		///
		/// <param name="l">	A CarbonDioxide to process.	</param>
		public static explicit operator TotalCarbonate( CarbonDioxide l )
		{
			return new TotalCarbonate( l.mValue * TotalCarbonate.FORMULA_WEIGHT / CarbonDioxide.FORMULA_WEIGHT, SpeciesSubunit.MassFraction );
		}

		/// <summary>	Explicit cast that converts the given Hydrogen to a TotalCarbonate.</summary>
		///
		/// <param name="l">	A Hydrogen to process.	</param>
		public static explicit operator TotalCarbonate( Hydrogen l )
		{
			return new TotalCarbonate( l.mValue * TotalCarbonate.FORMULA_WEIGHT / (2 * Hydrogen.FORMULA_WEIGHT), SpeciesSubunit.MassFraction );
		}

		#endregion Casting operators
		/// <summary>	The TotalCarbonate species's formula weight.	</summary>
		public MolarMass Weight
		{
			get { return mWeight; }
		}

		/// <summary>	The TotalCarbonate species's equivalent weight.	</summary>
		public MolarMass EquivalentWeight
		{
			get { return EQUIVALENT_WEIGHT; }
		}

		/// <summary>	The charge value of this TotalCarbonate.   </summary>
		public Int32 Charge
		{
			get { return 2; }
		}

		/// <summary>	Gets the name.	</summary>
		public String Name
		{
			get { return Names.TotalCarbonate; }
		}

		/// <summary>	Gets the name of the short.	</summary>
		public String ShortName
		{
			get { return SHORT_NAME; }
		}

		/// <summary>	Gets the type.	</summary>
		public SpeciesType Type
		{
			get { return SpeciesType.Anion; }
		}

		/// <summary>	Gets a mask of the available subunits.	</summary>
		public SpeciesSubunit AvailableSubunits
		{
			get { return SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3; }
		}

		/// <summary>	Initializes a new instance of the TotalCarbonate species.  </summary>
		///
		/// <param name="value">   	The value.	</param>
		/// <param name="subunit">	The subunit.	</param>
		public TotalCarbonate( Double value, SpeciesSubunit subunit )
			: this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
		{
		}

		/// <summary>			Gets the TotalCarbonate species's value for the given subunit.   </summary>
		/// <exception cref="ArgumentException">	if the requested <paramref name="subunit"/> is
		/// 									not defined for the TotalCarbonate.	</exception>
		/// <returns>	The TotalCarbonate's value in the given subunit.	</returns>
		///
		/// <param name="subunit">	The subunit.	</param>
		public double this[ SpeciesSubunit subunit ]
		{
			get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
		}

		/// <summary>			Gets the abbreviation for the given TotalCarbonate species's subunit.  </summary>
		/// <exception cref="ArgumentException">	Thrown when the given subunit is not
		/// 									defined for the TotalCarbonate.   </exception>
		/// <returns>	The abbreviation for the given TotalCarbonate species's subunit.   </returns>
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

		public static TotalCarbonate FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return new TotalCarbonate( concentration * mWeight / solvent );
		}

		ISpecies ISpecies.FromMolarConcentration( MolarConcentration concentration, Density solvent )
		{
			return FromMolarConcentration( concentration, solvent );
		}

		public Density ToDensity( Density substanceDensity )
		{
			return mValue * substanceDensity;
		}

		public static TotalCarbonate FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return new TotalCarbonate( speciesDensity / substanceDensity );
		}

		ISpecies ISpecies.FromDensity( Density speciesDensity, Density substanceDensity )
		{
			return FromDensity( speciesDensity, substanceDensity );
		}

		/// <summary>	Maps a species subunit to the matching TotalCarbonate subunit.	</summary>
		///
		/// <param name="subunit">	The subunit.	</param>
		/// <returns>	The index of the TotalCarbonate subunit.	</returns>
		private static Int32 ToTypeSubunit( SpeciesSubunit subunit )
		{
			return (Int32)(Subunit)Enum.Parse( typeof( Subunit ), subunit.ToString() );
		}

		#region Comparison

		public Int32 CompareTo( Object obj )
		{
			if ( obj is TotalCarbonate )
			{
				return mValue.CompareTo( ((TotalCarbonate)obj).mValue );
			}
			throw new ArgumentException( String.Format( CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TotalCarbonate" ) );
		}

		public Int32 CompareTo( TotalCarbonate other )
		{
			return mValue.CompareTo( other.mValue );
		}

		public override Int32 GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override Boolean Equals( Object obj )
		{
			return obj is TotalCarbonate && this == (TotalCarbonate)obj;
		}

		#endregion Comparison

		#region Operators

		public static Boolean operator ==( TotalCarbonate l, TotalCarbonate r )
		{
			return Math.Abs( l.mValue - r.mValue ) == 0d;
		}

		public static Boolean operator !=( TotalCarbonate l, TotalCarbonate r )
		{
			return Math.Abs( l.mValue - r.mValue ) > 0d;
		}

		public static Boolean operator <( TotalCarbonate l, TotalCarbonate r )
		{
			return l.mValue < r.mValue;
		}

		public static Boolean operator <=( TotalCarbonate l, TotalCarbonate r )
		{
			return l.mValue <= r.mValue || l == r;
		}

		public static Boolean operator >=( TotalCarbonate l, TotalCarbonate r )
		{
			return l.mValue >= r.mValue || l == r;
		}

		public static Boolean operator >( TotalCarbonate l, TotalCarbonate r )
		{
			return l.mValue > r.mValue;
		}

		public static TotalCarbonate operator +( TotalCarbonate l, TotalCarbonate r )
		{
			return new TotalCarbonate( l.mValue + r.mValue );
		}

		public static TotalCarbonate operator -( TotalCarbonate l )
		{
			return new TotalCarbonate( -l.mValue );
		}

		public static TotalCarbonate operator -( TotalCarbonate l, TotalCarbonate r )
		{
			return new TotalCarbonate( l.mValue - r.mValue );
		}

		public static TotalCarbonate operator *( TotalCarbonate l, Double r )
		{
			return new TotalCarbonate( l.mValue * r );
		}

		public static TotalCarbonate operator *( Double l, TotalCarbonate r )
		{
			return new TotalCarbonate( l * r.mValue );
		}

		public static MassRate operator *( TotalCarbonate l, MassRate r )
		{
			return l.mValue * r;
		}

		public static MassRate operator *( MassRate l, TotalCarbonate r )
		{
			return l * r.mValue;
		}

		public static TotalCarbonate operator /( TotalCarbonate l, Double r )
		{
			return new TotalCarbonate( l.mValue / r );
		}

		public static Double operator /( TotalCarbonate l, TotalCarbonate r )
		{
			return l.mValue / r.mValue;
		}

		public static TotalCarbonate operator %( TotalCarbonate l, TotalCarbonate r )
		{
			return new TotalCarbonate( l.mValue % r.mValue );
		}

		public static TotalCarbonate Min( TotalCarbonate l, TotalCarbonate r )
		{
			return l.mValue > r.mValue ? r : l;
		}

		public static TotalCarbonate Max( TotalCarbonate l, TotalCarbonate r )
		{
			return l.mValue >= r.mValue ? l : r;
		}

		#endregion Operators

		/// <summary>	The conversions between the TotalCarbonate subunits.	</summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager,
			Descriptions.ResourceManager,
			new Double[]
			{
				1d,
				EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06,
				EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-09,
				EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06,
				EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-09
			} );

		private static readonly MolarMass mWeight = new MolarMass( 60.0089, MolarMass.Subunit.gram_per_mole );

		/// <summary>	A TotalCarbonate of zero.	</summary>
		public static readonly TotalCarbonate Zero = new TotalCarbonate( 0d );

		/// <summary>	The subunits of the TotalCarbonate species.	</summary>
		public enum Subunit
		{
			MassFraction = 0,
			PpmAsCaCO3 = 1,
			PpbAsCaCO3 = 2,
			MilligramPerLiterAsCaCO3 = 3,
			MicrogramPerLiterAsCaCO3 = 4,
		}
	}
}
