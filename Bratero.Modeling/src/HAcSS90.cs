#region Using

using System;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Globalization;

#endregion

namespace Bratero.Modeling.Species
{
	[DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
	[DataContract]
	public struct HAcSS90 : ISpecies, IFormattable, IComparable, IComparable<HAcSS90>, IScalar<SpeciesSubunit>
	{
		/// <summary>
		/// Represents the SHORT_NAME for ISpecies. 
		/// </summary>
		/// <remarks>This field is constant.</remarks>
		public const string SHORT_NAME = "HAcSS90";
		/// <summary>
		/// The native value of the HAcSS90 in Subunit.MassFraction.
		/// </summary>
		/// <remarks>This field contains the enclosed value in the native unit to avoid conversions.</remarks>
		[DataMember]
		internal double mValue;

		/// <summary>
		/// Constructor of a HAcSS90 that receives the value in Subunit.MassFraction.
		/// </summary>
		/// <param name="value">The value in the native unit (Subunit.MassFraction)</param>
		internal HAcSS90(double value)
		{
			mValue = value;
		}

		/// <summary>
		/// An declaration of Weight per Equialance in MolarMass using Velrirel.Core.
		/// </summary>
		/// <remarks>This property is static and read-only.</remarks>
		internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass( 83.278, MolarMass.Subunit.gram_per_mole ); } }
		/// <summary>
		/// An declaration of Formula Weight in MolarMass using Velrirel.Core.
		/// </summary>
		/// <remarks>This property is static and read-only.</remarks>
		internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass( 83.278, MolarMass.Subunit.gram_per_mole ); } }

		/// <summary>
		/// Gets the weight of the Species.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		public MolarMass Weight { get { return mWeight; } }

		/// <summary>
		/// Gets the equivalent weight of the HAcSS90.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

		/// <summary>
		/// Gets the charge of the HAcSS90.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		public int Charge { get { return 0; } }

		/// <summary>
		/// Gets the name of the HAcSS90.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		public string Name { get { return Names.HAcSS90; } }
		/// <summary>
		/// Gets the SHORT_NAME of the HAcSS90.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		public string ShortName { get { return SHORT_NAME; } }

		/// <summary>
		/// Represents the type of the Specie.
		/// </summary>
		/// <remarks>Use this property to know the class definition of Specie.</remarks>
		public SpeciesType Type { get { return SpeciesType.Other; } }

		/// <summary>
		/// Represents the available subunits where this Species can be used.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; } }

		/// <summary>
		/// A static field to handle conversion in HAcSS90.
		/// </summary>
		/// <remarks>This field is static and read-only.</remarks>
    public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager, 1.0, 0.01, 1e-6, 1e-9, 1e-6, 1e-9 );

		/// <summary>
		/// Sets the equivalent weight.
		/// </summary>
		/// <remarks>This field is static and read-only.</remarks>
		private static readonly MolarMass mWeight = new MolarMass( 83.278, MolarMass.Subunit.gram_per_mole );

		/// <summary>
		/// Gets the Zero value for HAcSS90.
		/// </summary>
		/// <remarks>This field is static and read-only.</remarks>
		public static readonly HAcSS90 Zero = new HAcSS90( 0.0 );

		/// <summary>
		/// Creates a new value using the selected subunit to be converted to the native unit.
		/// </summary>
		/// <param name="value">The value in double type</param>
		/// <param name="subunit">The subunit of the value</param>
		/// <remarks>Use this constructor to force the initial value to be known in a specific unit.</remarks>
		public HAcSS90( double value, SpeciesSubunit subunit ) : this( Conversions.ToBase( value, ToTypeSubunit( subunit ) ) ) { }

		/// <summary>
		/// Index. This operator will return the value on a specific unit.
		/// </summary>
		/// <param name="subunit">The subunit requested.</param>
		/// <returns>Returns the value converted to the requested unit.</returns>
		/// <remarks>Use this operator to get the value in a specific Unit. For example, HAcSS90[SpeciesUnit.MilligramPerLiter].</remarks>
		public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase( mValue, ToTypeSubunit( subunit ) ); } }

		/// <summary>
		/// Gets the abbreviation of the selected subunit
		/// </summary>
		/// <param name="subunit">The subunit.</param>
		/// <returns>Returns a string with the abbreviation</returns>
		/// <remarks>This method will return the abbreviation (that can be localized) of the selected subunit.</remarks>
		public string Abbreviation( SpeciesSubunit subunit ) { return Conversions.Abbreviation( ToTypeSubunit( subunit ) ); }
		
		/// <summary>
		/// ISpecies::ApplyFactor 
		/// </summary>
		/// <param name="factor">Holds the factor to relate to value to.</param>
		/// <returns>Returns a new ISpecies</returns>
		/// <remarks>This method is required to ISpecies implementations.</remarks>
		ISpecies ISpecies.ApplyFactor( double factor ) { return (ISpecies)( this * factor ); }

		/// <summary>
		/// Gets the description of the selected subunit
		/// </summary>
		/// <param name="subunit">The subunit.</param>
		/// <returns>Returns a string with the description</returns>
		/// <remarks>This method will return the description (that can be localized) of the selected subunit.</remarks>
		public string Description( SpeciesSubunit subunit ) { return Conversions.Description( ToTypeSubunit( subunit ) ); }

		/// <summary>
		/// Converts this value to a string representation, respecting the current culture of this thread.
		/// </summary>
		public override string ToString() { return Conversions.ToString( mValue, null, null ); }

		/// <summary>
		/// Converts this value to a string representation, specifying a formatter.
		/// </summary>
		public string ToString( string format, IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }

		/// <summary>
		/// Converts the ingredient value to a molar concentration, given the mass concentration of the
		/// solvent, and returns a MolarConcentration value.
		/// </summary>
		/// <param name="solvent">The mass concentration of solvent.</param>
		/// <returns>Returns the molar concentration of the ingredient.</returns>
		public MolarConcentration ToMolarConcentration( Density solvent ) { return mValue * solvent / Weight; }

		/// <summary>
		/// Converts the molar concentration of the ingredient to the ingredient value, given the
		/// concentration of the solvent, and returns an HAcSS90 value.
		/// </summary>
		/// <param name="concentration">The molar concentration of the reference ingredient.</param>
		/// <param name="solvent">The mass concentration of the solvent.</param>
		/// <returns>Returns the converted ingredient value.</returns>
		public static HAcSS90 FromMolarConcentration( MolarConcentration concentration, Density solvent ) { return new HAcSS90( concentration * mWeight / solvent ); }
		/// <summary>
		/// ISpecies::FromMolarConcentration 
		/// </summary>
		/// <param name="concentration">Holds the MolarConcentration to convert to ISpecies</param>
		/// <param name="solvent">Holds the mass concentration of solvent.</param>
		/// <returns>Returns a new ISpecies</returns>
		/// <remarks>This method is required to ISpecies implementations.</remarks>
		ISpecies ISpecies.FromMolarConcentration( MolarConcentration concentration, Density solvent ) { return (ISpecies)HAcSS90.FromMolarConcentration( concentration, solvent ); }

		/// <summary>
		/// Converts the ingredient value to a density, given the density of the 
		/// pure component, and returns a Density value.
		/// </summary>
		/// <param name="substanceDensity">The density of the substance.</param>
		/// <returns>Returns the density of the ingredient.</returns>
		public Density ToDensity( Density substanceDensity ) { return mValue * substanceDensity; }

		/// <summary>
		/// Converts the ingredient density to the ingredient value, given the
		/// concentration of the pure component, and returns an HAcSS90 value.
		/// </summary>
		/// <param name="speciesDensity">The density of this Species.</param>
		/// <param name="substanceDensity">The density of the pure substance.</param>
		/// <returns>Returns the converted ingredient value.</returns>
		public static HAcSS90 FromDensity( Density speciesDensity, Density substanceDensity ) { return new HAcSS90( speciesDensity / substanceDensity ); }
		/// <summary>
		/// ISpecies::FromDensity 
		/// </summary>
		/// <param name="speciesDensity">Holds the density of this Species.</param>
		/// <param name="substanceDensity">Holds the density of the pure substance.</param>
		/// <returns>Returns a new ISpecies</returns>
		/// <remarks>This method is required to ISpecies implementations.</remarks>
		ISpecies ISpecies.FromDensity( Density speciesDensity, Density substanceDensity ) { return (ISpecies)HAcSS90.FromDensity( speciesDensity, substanceDensity ); }

		/// <summary>
		/// Handles the conversion of the subunit to the type subunit enum.
		/// </summary>
		private static int ToTypeSubunit( SpeciesSubunit subunit ) { return (int)Enum.Parse( typeof( Subunit ), subunit.ToString() ); }


		/// <summary>
		///  Indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as 
		///  the other object.
		///  Returns (less than 0) if this instance precedes the other; 
		///  or (0) if both are equal;
		///  or (greater than 0), if this instance follows the other.
		/// </summary>
		public int CompareTo( object obj )
		{
			if( obj is HAcSS90 )
				return mValue.CompareTo( ( (HAcSS90)obj ).mValue );
			else
				throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME ) );
		}

		/// <summary>
		///  Indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as 
		///  the other object.
		///  Returns (less than 0) if this instance precedes the other; 
		///  or (0) if both are equal;
		///  or (greater than 0), if this instance follows the other.
		/// </summary>
		public int CompareTo( HAcSS90 other ) { return mValue.CompareTo( other.mValue ); }

		/// <summary>
		///  Returns the hash code of the enclosed value.
		/// </summary>
		public override int GetHashCode() { return mValue.GetHashCode(); }

		/// <summary>
		///  Indicates whether the other object is a HAcSS90 with the same value.
		/// </summary>
		public override bool Equals( object obj ) { return obj is HAcSS90 && this == (HAcSS90)obj; }

		/// <summary>
		/// Equivalence operator. 
		/// </summary>
		public static bool operator ==( HAcSS90 l, HAcSS90 r ) { return Math.Abs( l.mValue - r.mValue ) == 0.0; }

		/// <summary>
		/// Non-equivalence operator. 
		/// </summary>
		public static bool operator !=( HAcSS90 l, HAcSS90 r ) { return Math.Abs( l.mValue - r.mValue ) > 0.0; }

		/// <summary>
		/// Less Than operator. 
		/// </summary>
		public static bool operator <( HAcSS90 l, HAcSS90 r ) { return l.mValue < r.mValue; }

		/// <summary>
		/// Less Than or Equals operator. 
		/// </summary>
		public static bool operator <=( HAcSS90 l, HAcSS90 r ) { return l.mValue <= r.mValue || l == r; }

		/// <summary>
		/// Greater Than or Equals operator. 
		/// </summary>
		public static bool operator >=( HAcSS90 l, HAcSS90 r ) { return l.mValue >= r.mValue || l == r; }

		/// <summary>
		/// Greater Than operator. 
		/// </summary>
		public static bool operator >( HAcSS90 l, HAcSS90 r ) { return l.mValue > r.mValue; }

		/// <summary>
		/// Addition. 
		/// </summary>
		public static HAcSS90 operator +( HAcSS90 l, HAcSS90 r ) { return new HAcSS90( l.mValue + r.mValue ); }

		/// <summary>
		/// Unary Negation.
		/// </summary>
		public static HAcSS90 operator -( HAcSS90 l ) { return new HAcSS90( -l.mValue ); }

		/// <summary>
		/// Subtraction.
		/// </summary>
		public static HAcSS90 operator -( HAcSS90 l, HAcSS90 r ) { return new HAcSS90( l.mValue - r.mValue ); }

		/// <summary>
		/// Scaling.
		/// </summary>
		public static HAcSS90 operator *( HAcSS90 l, double r ) { return new HAcSS90( l.mValue * r ); }

		/// <summary>
		/// Scaling.
		/// </summary>
		public static HAcSS90 operator *( double l, HAcSS90 r ) { return new HAcSS90( l * r.mValue ); }

    /// <summary>
    /// Mass rate of the species based on a total mass rate
    /// </summary>
    public static MassRate operator *(HAcSS90 l, MassRate r) { return l.mValue * r; }

    /// <summary>
    /// Mass rate of the species based on a total mass rate
    /// </summary>
    public static MassRate operator *(MassRate l, HAcSS90 r) { return l * r.mValue; }

    /// <summary>
		/// Scaling.
		/// </summary>
    public static HAcSS90 operator /(HAcSS90 l, double r) { return new HAcSS90(l.mValue / r); }

    /// <summary>
		/// Ratio (species/species).
		/// </summary>
		public static double operator /( HAcSS90 l, HAcSS90 r ) { return l.mValue / r.mValue; }

		/// <summary>
		/// Modulus.
		/// </summary>
		public static HAcSS90 operator %( HAcSS90 l, HAcSS90 r ) { return new HAcSS90( l.mValue % r.mValue ); }

		/// <summary>
		/// Minimum.
		/// </summary>
		public static HAcSS90 Min( HAcSS90 l, HAcSS90 r ) { return l.mValue > r.mValue ? r : l; }

		/// <summary>
		/// Maximum.
		/// </summary>
		public static HAcSS90 Max( HAcSS90 l, HAcSS90 r ) { return l.mValue >= r.mValue ? l : r; }

		/// <summary>
		/// The subunits in which a HAcSS90 can be expressed.
		/// </summary>
		public enum Subunit : int
		{
			MassFraction = 0,
			Percent = 1,
			Ppm = 2,
			Ppb = 3,
			MilligramPerLiter = 4,
			MicrogramPerLiter = 5,
		}

	}
}
