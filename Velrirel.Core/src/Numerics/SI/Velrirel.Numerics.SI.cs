#pragma warning disable 1591
using System;

#region Comparable ReadOnly Units
namespace Velrirel.Numerics.SI
{
	///<summary>Represents a 1 dimensional measurable quantity typically expressed in mol.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
	[global::System.Diagnostics.DebuggerDisplay("{mValue} mol")]
	[global::System.Runtime.Serialization.DataContract]
	public struct ChemicalAmount : global::System.IComparable
		, global::System.IComparable<ChemicalAmount>
		, global::Velrirel.Numerics.IScalar<ChemicalAmount.Subunit> 
		, global::System.IFormattable
	{
		///<summary>Names of the enum constants are in Abbreviation form, descriptions are in descrition.</summary>
		public enum Subunit
		{
			/// <summary>
			/// The only subunit and the base unit. Index 0 selects the single factor 1 in
			/// Conversions. Enum values are used as table indexes, so any added subunit needs the
			/// next value and a factor appended at the same position.
			/// </summary>
			mole = 0,
		}
	
		///<summary>Represents a method to convert between the Base unit and the specified Subunit of the measurement .</summary>
		public static readonly global::Velrirel.Numerics.Conversion<Subunit> Conversions = new global::Velrirel.Numerics.ProportionalConversion<Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]{ 1
		} );
			
		///<summary>Represents a measurement for 1 dimensional quantities expressed in mol.</summary>
		public static readonly global::Velrirel.Numerics.Dimensions Dimensions = new global::Velrirel.Numerics.Dimensions( length:0, mass:0, time:0, current:0, temperature:0, quantity:1, luminosity:0 );
			
		///<summary>Subunit value that has no definition.</summary>
		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// This is the only serialized member. The DataContract form is one number in mol with no
		/// subunit recorded, so readers must take it as base-unit. Being readonly keeps instances
		/// immutable: every operation returns a new value.
		/// </summary>
		[global::System.Runtime.Serialization.DataMember]
		internal readonly double mValue;

		/// <summary>
		/// Stores the number as given, with no subunit conversion. Only callers already holding a
		/// value in mol may use it. Zero, parsing, arithmetic and the Scalar conversion all go
		/// through here.
		/// </summary>
		internal ChemicalAmount(double value)
		{
			mValue = value;
		}

		#region Heterogeneous Operators

		/// <summary>Takes the product of the current value and the operand and returns the Entropy.</summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA2225:OperatorOverloadsHaveNamedAlternates" )]
		public static Velrirel.Numerics.SI.Entropy operator *( Velrirel.Numerics.SI.ChemicalAmount l, Velrirel.Numerics.SI.MolarHeatCapacity r )
		{
			// mol times J/(mol·K) gives J/K, so the stored numbers are multiplied with no scaling.
			// The product goes straight into the Entropy constructor. It is right only while both
			// operands hold base-unit values.
			return new  Velrirel.Numerics.SI.Entropy ( l.mValue * r.mValue );
		}

		#endregion

		///<summary>Initializes a new instance of the current struct with the passed in values and subunit type.</summary>
		///<param name="value">double value</param>
		///<param name="subunit">Type of subunit defined by the Enum List.</param>
		///<exception cref="ArgumentException"><c>subunit</c> is an invalid value.</exception>
		public ChemicalAmount( double value, Subunit subunit )
			: this( Conversions.ToBase( value, (int)subunit ) ) { }

		///<summary>Value of the measuremnt specificed by the subunit</summary>
		///<param name="subunit">specific subunit to return</param>
		///<returns>value of specified subunit</returns>
		///<remarks>no Setter since the value recorded is converted into base amount (moles), also no way to check for invalid subunit(-1) at this time.</remarks>
		public double this[Subunit subunit]
		{
			// The value is recomputed from mol on every read. Nothing is cached, and no setter
			// exists, so the stored unit never changes.
			get { return Conversions.FromBase( mValue, (int)subunit ); }
		}
		
		///<summary>User friendly, display name.</summary>
		public string Name { get { return Names.ChemicalAmount; } }

		///<summary>Returns a reference to the abbreviation of the current ChemicalAmount by it's enum constant name.</summary>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Returns the abbreviation string.</returns>
		public string Abbreviation( Subunit subunit ) { return Conversions.Abbreviation( (int)subunit ); }

		///<summary>Returns a reference to the description of the current ChemicalAmount by it's enum constant name.</summary>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Return the description string.</returns>
		public string Description( Subunit subunit ) { return Conversions.Description( (int)subunit ); }

		///<summary>Returns the current value in the default format.</summary>
		///<returns>Return a string.</returns>
		public override string ToString() { return Conversions.ToString( mValue, null, null ); }

		///<summary>Returns the current value with user defined format in user defined culture info.</summary>
		///<param name="format">user defined format specifier, Accepts N formatter</param>
		///<param name="provider">culture information</param>
		///<returns>Return a string like: 1,000.0402</returns>
		///<exception cref="FormatException"><c>format</c> is an invalid value.</exception>
		public string ToString( string format, IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }

		///<summary>Returns the current value with user defined format in user defined culture info.</summary>
		///<param name="format">user defined format specifier, Accepts N formatter</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Return a formatted string.</returns>
		///<exception cref="ArgumentException"><c>subunit</c> is an invalid value.</exception>
		///<exception cref="FormatException"><c>format</c> is an invalid value.</exception>
		public string ToString( string format, IFormatProvider provider, ChemicalAmount.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

		///<summary>Parses the current string representation of a value and converts to ChemicalAmount.</summary>
		///<param name="s">user defined string</param>
		///<returns>Return an instance of ChemicalAmount.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static ChemicalAmount Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }

		///<summary>Parses the current string representation of a value and converts to ChemicalAmount.</summary>
		///<param name="s">user defined string</param>
		///<param name="provider">culture information</param>
		///<returns>Return an instance of ChemicalAmount.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static ChemicalAmount Parse( string s, IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
 		 	
		///<summary>Parses the current string representation of a value and converts to ChemicalAmount.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<returns>Return an instance of ChemicalAmount.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static ChemicalAmount Parse( string s, string format, IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }

		///<summary>Parses the current string representation of a value and converts to ChemicalAmount.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">subunit</param>
		///<returns>Returns an instance of ChemicalAmount.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="ArgumentException"><c>subunit</c> is not a valid enum constant.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		public static ChemicalAmount Parse( string s, string format, IFormatProvider provider, Subunit subunit ) { return new ChemicalAmount( Conversions.Parse( s, format, provider, subunit ) ); }
		
		///<summary>Determines if string is a valid ChemicalAmount.</summary>
		///<param name="s">user defined string</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, out ChemicalAmount result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid ChemicalAmount.</summary>
		///<param name="s">user defined string</param>
		///<param name="provider">culture information</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, IFormatProvider provider, out ChemicalAmount result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid ChemicalAmount.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, string format, IFormatProvider provider, out ChemicalAmount result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid ChemicalAmount.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">Enum Constant.</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		public static bool TryParse( string s, string format, IFormatProvider provider, ChemicalAmount.Subunit subunit, out ChemicalAmount result )
		{
			double d;
			// The value obtained here goes into the internal constructor, which does no
			// conversion. Any subunit scaling therefore has to happen inside Conversions.TryParse.
			if( Conversions.TryParse( s, format, provider, subunit, out d ) )
			{
				result = new ChemicalAmount( d );
				return true;
			}
			// A failed parse leaves Zero, the same 0.0 as a successfully parsed "0". Only the
			// return value tells them apart.
			result = Zero;
			return false;
		}

		#region IComparable
		///<summary>Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.</summary>
		///<param name="obj">A Object to compare.</param>
		///<returns>A 32-bit signed integer that indicates the relative order of the comparands.</returns>
		///<exception cref="ArgumentException">value is not of type ChemicalAmount.</exception>
		public int CompareTo( object obj )
		{
			// The is-test is false both for null and for any other boxed type, so both throw
			// ArgumentException instead of returning a sign.
			if( obj is ChemicalAmount )
			{
				// double.CompareTo gives a total order: NaN sorts before every number and compares
				// equal to another NaN.
				return mValue.CompareTo( ((ChemicalAmount)obj).mValue );
			}
			// The type name fills the MustBeOfType resource text, formatted with the current
			// culture.
			throw new ArgumentException( System.String.Format( global::System.Globalization.CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "ChemicalAmount" ) );
		}
		#endregion

		#region IComparable<T> Members
		///<summary>Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.</summary>
		///<param name="other">ChemicalAmount to compare.</param>
		///<returns>A 32-bit signed integer that indicates the relative order of the comparands.</returns>
		public int CompareTo( ChemicalAmount other )
		{
			// Same ordering as the object overload, without boxing. NaN sorts first.
			return mValue.CompareTo( other.mValue );
		}
		#endregion

		///<summary>Returns hashcode of the value type.</summary>
		///<returns>32-bit signed integer</returns>
		public override int GetHashCode() { return mValue.GetHashCode(); }

		///<summary>Determines whether the specified System.Object is equal to the current System.Object.</summary>
		///<param name="obj">The System.Object to compare with the current System.Object.</param>
		///<returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
		public override bool Equals( object obj ) { return obj is ChemicalAmount && this == (ChemicalAmount)obj; }

		/// <summary>Return an instance of specified value in its absolute value.</summary>
		/// <param name="value"></param>
		/// <returns>An instance of ChemicalAmount.</returns>
		public static ChemicalAmount Abs( ChemicalAmount value ) { return new ChemicalAmount( System.Math.Abs( value.mValue ) ); }
		
		/// <summary>Return an instance of specified value equal to the nearest integral value closest to specified value using the interval value for rounding.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of ChemicalAmount.</returns>
		/// <exception cref="ArgumentOutOfRangeException">the value of the current ChemicalAmount instance is MinValue or MaxValue.</exception>
		public static ChemicalAmount Round( ChemicalAmount value, ChemicalAmount interval ) { return new ChemicalAmount( global::Velrirel.Core.MathExt.Round(value.mValue, interval.mValue ) ); }
		
		/// <summary>Returns an instance of specified value equal to the nearest integral value closest to specified value using the interval value and rounding mode method for rounding.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <param name="mode"></param>
		/// <returns>An instance of ChemicalAmount.</returns>
		/// <exception cref="ArgumentException">the value of current ChemicalAmount instance is MinValue or MaxValue.</exception>
		public static ChemicalAmount Round( ChemicalAmount value, ChemicalAmount interval, global::System.MidpointRounding mode ) { return new ChemicalAmount( global::Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode ) ); }
		
		/// <summary>Returns an instance of specified value greater to the largest integer less than or equal to the instance of specified value.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of ChemicalAmount.</returns>
		/// <exception cref="ArgumentOutOfRangeException">the value of current ChemicalAmount instance is MinValue or MaxValue.</exception>
		public static ChemicalAmount Floor( ChemicalAmount value, ChemicalAmount interval ) { return new ChemicalAmount( global::Velrirel.Core.MathExt.Floor( value.mValue, interval.mValue ) ); }
		
		/// <summary>Returns an instance of the ChemicalAmount greater than or equal to the instance of specified value.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of ChemicalAmount.</returns>
		/// <exception cref="ArgumentException">the value of current ChemicalAmount instance is MinValue or MaxValue.</exception>
		public static ChemicalAmount Ceiling( ChemicalAmount value, ChemicalAmount interval ) { return new ChemicalAmount( global::Velrirel.Core.MathExt.Ceiling( value.mValue, interval.mValue ) ); }
	
		#region Overloaded Operators
		/// <summary>
		/// Equality compares the stored doubles exactly, and Equals(object) routes through here. So
		/// a boxed value of another quantity type is never equal, even with the same number.
		/// Rounding matters: 0.1 + 0.2 built with the + operator is not == 0.3. An instance holding
		/// NaN is not equal to itself, although CompareTo reports 0 for two NaNs.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1046:DoNotOverloadOperatorEquals" )]
		public static bool operator == ( global::Velrirel.Numerics.SI.ChemicalAmount l, global::Velrirel.Numerics.SI.ChemicalAmount r ) { return l.mValue == r.mValue; }
		public static bool operator !=( global::Velrirel.Numerics.SI.ChemicalAmount l, global::Velrirel.Numerics.SI.ChemicalAmount r ) { return l.mValue != r.mValue; }
		/// <summary>
		/// Every comparison with a NaN operand is false, so NaN is neither below nor above anything
		/// here. CompareTo, by contrast, sorts NaN below all numbers.
		/// </summary>
		public static bool operator < ( global::Velrirel.Numerics.SI.ChemicalAmount l, global::Velrirel.Numerics.SI.ChemicalAmount r ) { return l.mValue <  r.mValue; }
		public static bool operator <=( global::Velrirel.Numerics.SI.ChemicalAmount l, global::Velrirel.Numerics.SI.ChemicalAmount r ) { return l.mValue <= r.mValue; }
		public static bool operator >=( global::Velrirel.Numerics.SI.ChemicalAmount l, global::Velrirel.Numerics.SI.ChemicalAmount r ) { return l.mValue >= r.mValue; }
		public static bool operator > ( global::Velrirel.Numerics.SI.ChemicalAmount l, global::Velrirel.Numerics.SI.ChemicalAmount r ) { return l.mValue >  r.mValue; }

		/// <summary>
		/// Plain double addition with no overflow check. Sums past the double range become
		/// infinity.
		/// </summary>
		public static global::Velrirel.Numerics.SI.ChemicalAmount operator + ( global::Velrirel.Numerics.SI.ChemicalAmount l, global::Velrirel.Numerics.SI.ChemicalAmount r )
		{
			return new global::Velrirel.Numerics.SI.ChemicalAmount( l.mValue + r.mValue );
		}

		/// <summary>
		/// Negating Zero yields -0.0, which == still treats as equal to Zero.
		/// </summary>
		public static global::Velrirel.Numerics.SI.ChemicalAmount operator - ( global::Velrirel.Numerics.SI.ChemicalAmount l )
		{
			return new global::Velrirel.Numerics.SI.ChemicalAmount( -l.mValue );
		}

		public static global::Velrirel.Numerics.SI.ChemicalAmount operator - ( global::Velrirel.Numerics.SI.ChemicalAmount l, global::Velrirel.Numerics.SI.ChemicalAmount r )
		{
			return new global::Velrirel.Numerics.SI.ChemicalAmount( l.mValue - r.mValue );
		}

		/// <summary>
		/// Scaling by a dimensionless factor keeps the type. For example, 2 mol times 1.5 gives 3
		/// mol.
		/// </summary>
		public static global::Velrirel.Numerics.SI.ChemicalAmount operator * ( global::Velrirel.Numerics.SI.ChemicalAmount l, double r )
		{
			return new global::Velrirel.Numerics.SI.ChemicalAmount( l.mValue * r );
		}

		/// <summary>
		/// The mirror of the operator above, so the factor may come first.
		/// </summary>
		public static global::Velrirel.Numerics.SI.ChemicalAmount operator * ( double l, ChemicalAmount r )
		{
			return new global::Velrirel.Numerics.SI.ChemicalAmount( l * r.mValue );
		}

		/// <summary>
		/// Division by zero gives infinity, or NaN for 0/0. No exception is thrown.
		/// </summary>
		public static global::Velrirel.Numerics.SI.ChemicalAmount operator / ( global::Velrirel.Numerics.SI.ChemicalAmount l, double r )
		{
			return new global::Velrirel.Numerics.SI.ChemicalAmount( l.mValue / r );
		}

		/// <summary>
		/// Same-type division cancels the unit and returns a bare number: 3 mol / 1.5 mol = 2. A
		/// zero divisor gives infinity or NaN.
		/// </summary>
		public static double operator / ( global::Velrirel.Numerics.SI.ChemicalAmount l, ChemicalAmount r )
		{
			return l.mValue / r.mValue;
		}

		/// <summary>
		/// Double remainder takes the sign of the left operand, so -7 % 3 gives -1. A zero right
		/// operand gives NaN.
		/// </summary>
		public static global::Velrirel.Numerics.SI.ChemicalAmount operator % ( global::Velrirel.Numerics.SI.ChemicalAmount l, ChemicalAmount r )
		{
			return new global::Velrirel.Numerics.SI.ChemicalAmount( l.mValue % r.mValue );
		}
		
		/// <summary>
		/// The Dimensions travel with the number so the reverse conversion can reject a Scalar of
		/// another quantity. The value is handed over unchanged, in mol.
		/// </summary>
		public static explicit operator Scalar( ChemicalAmount l )
		{
			return new global::Velrirel.Numerics.Scalar( l.mValue, Dimensions );
		}
		public static explicit operator ChemicalAmount( global::Velrirel.Numerics.Scalar s )
		{
			// Dimensions must match exactly: only ChemicalAmount exponent 1 with every other
			// exponent 0 passes. s.Value is then stored unscaled and taken to be in mol.
			if( Dimensions != s.Dimensions )
			{
				// Thrown before any value is read, so a mismatched Scalar never produces a
				// ChemicalAmount.
				throw new ArgumentException( Velrirel.Properties.Resources.DimensionalMismatch );
			}
			// The Scalar's number is taken as mol with no conversion.
			return new ChemicalAmount( s.Value );
		}
	
		#endregion

		///<summary>A constant value that desribes a zero (i.e. 0 or none ) instance.</summary>
		public static readonly ChemicalAmount Zero = new ChemicalAmount( 0.0 );
	}
}
#endregion
#region Comparable ReadOnly Units
namespace Velrirel.Numerics.SI
{
	///<summary>Represents a dimensionless measurable quantity including: ratio, percent and mole per mole.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
	[global::System.Diagnostics.DebuggerDisplay("{mValue} si unit abbreviation")]
	[global::System.Runtime.Serialization.DataContract]
	public struct Percentage : global::System.IComparable
		, global::System.IComparable<Percentage>
		, global::Velrirel.Numerics.IScalar<Percentage.Subunit> 
		, global::System.IFormattable
	{
		///<summary>Names of the enum constants are in Abbreviation form, descriptions are in descrition.</summary>
		public enum Subunit
		{
			/// <summary>
			/// The base unit, with factor 1. mValue is kept as a plain ratio, so 0.25 means a
			/// quarter. Enum values index the Conversions table, so this order must match the three
			/// entries there.
			/// </summary>
			ratio = 0,
			/// <summary>
			/// One percent is 0.01 of the ratio, matching the 1.0e-2 entry. A stored ratio of 0.25
			/// corresponds to 25 percent.
			/// </summary>
			percent = 1,
			/// <summary>
			/// This subunit shares factor 1 with ratio, so a value read as mole per mole is the
			/// same number as one read as ratio.
			/// </summary>
			mole_per_mole = 2,
		}
	
		///<summary>Represents a method to convert between the Base unit and the specified Subunit of the measurement.</summary>
		public static readonly global::Velrirel.Numerics.Conversion<Subunit> Conversions = new global::Velrirel.Numerics.ProportionalConversion<Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]{ 1
							   , 1.0e-2d
																	   , 1 } );
			
		///<summary>Represents a measurement for dimensionless quantities.</summary>
		public static readonly global::Velrirel.Numerics.Dimensions Dimensions = new global::Velrirel.Numerics.Dimensions( length:0, mass:0, time:0, current:0, temperature:0, quantity:0, luminosity:0 );
			
		///<summary>Subunit value that has no definition.</summary>
		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// The serialized form is the bare ratio. A stored 0.25 means 25 percent, and no subunit
		/// travels with it.
		/// </summary>
		[global::System.Runtime.Serialization.DataMember]
		internal readonly double mValue;

		/// <summary>
		/// Takes an already-base ratio. Passing 25 here means 2500 percent, not 25 percent.
		/// </summary>
		internal Percentage(double value)
		{
			mValue = value;
		}

		///<summary>Initializes a new instance of the current struct with the passed in values and subunit type.</summary>
		///<param name="value">double value</param>
		///<param name="subunit">Type of subunit defined by the Enum List.</param>
		///<exception cref="ArgumentException"><c>subunit</c> is an invalid value.</exception>
		public Percentage( double value, Subunit subunit )
			: this( Conversions.ToBase( value, (int)subunit ) ) { }

		///<summary>Value of the measuremnt specificed by the subunit</summary>
		///<param name="subunit">specific subunit to return</param>
		///<returns>value of specified subunit</returns>
		///<remarks>no Setter since the value recorded is converted into base unit (ratio), also no way to check for invalid subunit(-1) at this time.</remarks>
		public double this[Subunit subunit]
		{
			// A stored ratio of 0.25 reads as 25 for percent, and as 0.25 for ratio or
			// mole_per_mole.
			get { return Conversions.FromBase( mValue, (int)subunit ); }
		}
		
		///<summary>User friendly, display name.</summary>
		public string Name { get { return Names.Percentage; } }

		///<summary>Returns a reference to the abbreviation of the current Percentage by it's enum constant name.</summary>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Returns the abbreviation string.</returns>
		public string Abbreviation( Subunit subunit ) { return Conversions.Abbreviation( (int)subunit ); }

		///<summary>Returns a reference to the description of the current Percentage by it's enum constant name.</summary>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Return the description string.</returns>
		public string Description( Subunit subunit ) { return Conversions.Description( (int)subunit ); }

		///<summary>Returns the current value in the default format.</summary>
		///<returns>Return a string.</returns>
		public override string ToString() { return Conversions.ToString( mValue, null, null ); }

		///<summary>Returns the current value with user defined format in user defined culture info.</summary>
		///<param name="format">user defined format specifier, Accepts N formatter</param>
		///<param name="provider">culture information</param>
		///<returns>Return a string like: 1,000.0402</returns>
		///<exception cref="FormatException"><c>format</c> is an invalid value.</exception>
		public string ToString( string format, IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }

		///<summary>Returns the current value with user defined format in user defined culture info.</summary>
		///<param name="format">user defined format specifier, Accepts N formatter</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Return a formatted string.</returns>
		///<exception cref="ArgumentException"><c>subunit</c> is an invalid value.</exception>
		///<exception cref="FormatException"><c>format</c> is an invalid value.</exception>
		public string ToString( string format, IFormatProvider provider, Percentage.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

		///<summary>Parses the current string representation of a value and converts to Percentage.</summary>
		///<param name="s">user defined string</param>
		///<returns>Return an instance of Percentage.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static Percentage Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }

		///<summary>Parses the current string representation of a value and converts to Percentage.</summary>
		///<param name="s">user defined string</param>
		///<param name="provider">culture information</param>
		///<returns>Return an instance of Percentage.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static Percentage Parse( string s, IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
 		 	
		///<summary>Parses the current string representation of a value and converts to Percentage.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<returns>Return an instance of Percentage.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static Percentage Parse( string s, string format, IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }

		///<summary>Parses the current string representation of a value and converts to Percentage.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">subunit</param>
		///<returns>Returns an instance of Percentage.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="ArgumentException"><c>subunit</c> is not a valid enum constant.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		public static Percentage Parse( string s, string format, IFormatProvider provider, Subunit subunit ) { return new Percentage( Conversions.Parse( s, format, provider, subunit ) ); }
		
		///<summary>Determines if string is a valid Percentage.</summary>
		///<param name="s">user defined string</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, out Percentage result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid Percentage.</summary>
		///<param name="s">user defined string</param>
		///<param name="provider">culture information</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, IFormatProvider provider, out Percentage result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid Percentage.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, string format, IFormatProvider provider, out Percentage result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid Percentage.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">Enum Constant.</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		public static bool TryParse( string s, string format, IFormatProvider provider, Percentage.Subunit subunit, out Percentage result )
		{
			double d;
			// The parsed number is stored as a ratio with no further scaling. For example, text
			// meant as 25 percent must be parsed with the percent subunit to end up as 0.25.
			if( Conversions.TryParse( s, format, provider, subunit, out d ) )
			{
				result = new Percentage( d );
				return true;
			}
			// On failure the result is Zero (ratio 0). A caller must check the return value,
			// because "0" parses to the same result.
			result = Zero;
			return false;
		}

		#region IComparable
		///<summary>Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.</summary>
		///<param name="obj">A Object to compare.</param>
		///<returns>A 32-bit signed integer that indicates the relative order of the comparands.</returns>
		///<exception cref="ArgumentException">value is not of type Percentage.</exception>
		public int CompareTo( object obj )
		{
			// Null and boxed values of any other type, including other quantities holding the same
			// number, fail this test and throw.
			if( obj is Percentage )
			{
				// NaN sorts before every number and compares equal to another NaN.
				return mValue.CompareTo( ((Percentage)obj).mValue );
			}
			throw new ArgumentException( System.String.Format( global::System.Globalization.CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "Percentage" ) );
		}
		#endregion

		#region IComparable<T> Members
		///<summary>Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.</summary>
		///<param name="other">Percentage to compare.</param>
		///<returns>A 32-bit signed integer that indicates the relative order of the comparands.</returns>
		public int CompareTo( Percentage other )
		{
			return mValue.CompareTo( other.mValue );
		}
		#endregion

		///<summary>Returns hashcode of the value type.</summary>
		///<returns>32-bit signed integer</returns>
		public override int GetHashCode() { return mValue.GetHashCode(); }

		///<summary>Determines whether the specified System.Object is equal to the current System.Object.</summary>
		///<param name="obj">The System.Object to compare with the current System.Object.</param>
		///<returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
		public override bool Equals( object obj ) { return obj is Percentage && this == (Percentage)obj; }

		/// <summary>Return an instance of specified value in its absolute value.</summary>
		/// <param name="value"></param>
		/// <returns>An instance of Percentage.</returns>
		public static Percentage Abs( Percentage value ) { return new Percentage( System.Math.Abs( value.mValue ) ); }
		
		/// <summary>Return an instance of specified value equal to the nearest integral value closest to specified value using the interval value for rounding.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of Percentage.</returns>
		/// <exception cref="ArgumentOutOfRangeException">the value of the current Percentage instance is MinValue or MaxValue.</exception>
		public static Percentage Round( Percentage value, Percentage interval ) { return new Percentage( global::Velrirel.Core.MathExt.Round(value.mValue, interval.mValue ) ); }
		
		/// <summary>Returns an instance of specified value equal to the nearest integral value closest to specified value using the interval value and rounding mode method for rounding.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <param name="mode"></param>
		/// <returns>An instance of Percentage.</returns>
		/// <exception cref="ArgumentException">the value of current Percentage instance is MinValue or MaxValue.</exception>
		public static Percentage Round( Percentage value, Percentage interval, global::System.MidpointRounding mode ) { return new Percentage( global::Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode ) ); }
		
		/// <summary>Returns an instance of specified value greater to the largest integer less than or equal to the instance of specified value.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of Percentage.</returns>
		/// <exception cref="ArgumentOutOfRangeException">the value of current Percentage instance is MinValue or MaxValue.</exception>
		public static Percentage Floor( Percentage value, Percentage interval ) { return new Percentage( global::Velrirel.Core.MathExt.Floor( value.mValue, interval.mValue ) ); }
		
		/// <summary>Returns an instance of the Percentage greater than or equal to the instance of specified value.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of Percentage.</returns>
		/// <exception cref="ArgumentException">the value of current Percentage instance is MinValue or MaxValue.</exception>
		public static Percentage Ceiling( Percentage value, Percentage interval ) { return new Percentage( global::Velrirel.Core.MathExt.Ceiling( value.mValue, interval.mValue ) ); }
	
		#region Overloaded Operators
		/// <summary>
		/// Exact double comparison of ratios. A Percentage built from 30 percent and one built from
		/// ratio 0.3 are equal only if the conversion lands on the same double. NaN is never equal
		/// to itself here, while CompareTo reports 0 for two NaNs.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1046:DoNotOverloadOperatorEquals" )]
		public static bool operator == ( global::Velrirel.Numerics.SI.Percentage l, global::Velrirel.Numerics.SI.Percentage r ) { return l.mValue == r.mValue; }
		public static bool operator !=( global::Velrirel.Numerics.SI.Percentage l, global::Velrirel.Numerics.SI.Percentage r ) { return l.mValue != r.mValue; }
		/// <summary>
		/// Any NaN operand makes this and the other ordering operators false.
		/// </summary>
		public static bool operator < ( global::Velrirel.Numerics.SI.Percentage l, global::Velrirel.Numerics.SI.Percentage r ) { return l.mValue <  r.mValue; }
		public static bool operator <=( global::Velrirel.Numerics.SI.Percentage l, global::Velrirel.Numerics.SI.Percentage r ) { return l.mValue <= r.mValue; }
		public static bool operator >=( global::Velrirel.Numerics.SI.Percentage l, global::Velrirel.Numerics.SI.Percentage r ) { return l.mValue >= r.mValue; }
		public static bool operator > ( global::Velrirel.Numerics.SI.Percentage l, global::Velrirel.Numerics.SI.Percentage r ) { return l.mValue >  r.mValue; }

		public static global::Velrirel.Numerics.SI.Percentage operator + ( global::Velrirel.Numerics.SI.Percentage l, global::Velrirel.Numerics.SI.Percentage r )
		{
			// Ratios add directly: 10 percent plus 15 percent is 0.1 + 0.25... stored as 0.1 and
			// 0.15, giving 0.25, which reads as 25 percent.
			return new global::Velrirel.Numerics.SI.Percentage( l.mValue + r.mValue );
		}

		public static global::Velrirel.Numerics.SI.Percentage operator - ( global::Velrirel.Numerics.SI.Percentage l )
		{
			return new global::Velrirel.Numerics.SI.Percentage( -l.mValue );
		}

		public static global::Velrirel.Numerics.SI.Percentage operator - ( global::Velrirel.Numerics.SI.Percentage l, global::Velrirel.Numerics.SI.Percentage r )
		{
			return new global::Velrirel.Numerics.SI.Percentage( l.mValue - r.mValue );
		}

		/// <summary>
		/// Scaling keeps the type. 0.2 times 3 gives 0.6, which reads as 60 percent.
		/// </summary>
		public static global::Velrirel.Numerics.SI.Percentage operator * ( global::Velrirel.Numerics.SI.Percentage l, double r )
		{
			return new global::Velrirel.Numerics.SI.Percentage( l.mValue * r );
		}

		public static global::Velrirel.Numerics.SI.Percentage operator * ( double l, Percentage r )
		{
			return new global::Velrirel.Numerics.SI.Percentage( l * r.mValue );
		}

		/// <summary>
		/// A zero divisor gives infinity or NaN instead of throwing.
		/// </summary>
		public static global::Velrirel.Numerics.SI.Percentage operator / ( global::Velrirel.Numerics.SI.Percentage l, double r )
		{
			return new global::Velrirel.Numerics.SI.Percentage( l.mValue / r );
		}

		/// <summary>
		/// The ratio of two Percentages is a bare double: 0.5 / 0.25 = 2.
		/// </summary>
		public static double operator / ( global::Velrirel.Numerics.SI.Percentage l, Percentage r )
		{
			return l.mValue / r.mValue;
		}

		/// <summary>
		/// The result keeps the sign of the left operand. A zero right operand gives NaN.
		/// </summary>
		public static global::Velrirel.Numerics.SI.Percentage operator % ( global::Velrirel.Numerics.SI.Percentage l, Percentage r )
		{
			return new global::Velrirel.Numerics.SI.Percentage( l.mValue % r.mValue );
		}
		
		/// <summary>
		/// The all-zero Dimensions go along with the ratio. Any quantity type with all-zero
		/// Dimensions could convert such a Scalar back, since only the exponents are compared.
		/// </summary>
		public static explicit operator Scalar( Percentage l )
		{
			return new global::Velrirel.Numerics.Scalar( l.mValue, Dimensions );
		}
		/// <summary>
		/// A percentage used as a plain number is its ratio, so 50 % gives 0.5.
		/// </summary>
		public static implicit operator double( Percentage l )
		{
			return l.mValue;
		}
		public static explicit operator Percentage( global::Velrirel.Numerics.Scalar s )
		{
			// Percentage's Dimensions are all zero, so any Scalar whose exponents are all zero
			// passes this check, whatever ratio it came from.
			if( Dimensions != s.Dimensions )
			{
				// Thrown before any value is read, so only dimensionless Scalars convert.
				throw new ArgumentException( Velrirel.Properties.Resources.DimensionalMismatch );
			}
			// The Scalar's number is taken as a ratio, so 0.25 becomes 25 percent, not 0.25
			// percent.
			return new Percentage( s.Value );
		}
	
		#endregion

		///<summary>A constant value that desribes a zero (i.e. 0 or none ) instance.</summary>
		public static readonly Percentage Zero = new Percentage( 0.0 );
	}
}
#endregion
#region Comparable ReadOnly Units
namespace Velrirel.Numerics.SI
{
	///<summary>Represents a 1 dimensional measurable quantity expressed in 1/J .</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
	[global::System.Diagnostics.DebuggerDisplay("{mValue} 1/J")]
	[global::System.Runtime.Serialization.DataContract]
	public struct ReciprocalEnergy : global::System.IComparable
		, global::System.IComparable<ReciprocalEnergy>
		, global::Velrirel.Numerics.IScalar<ReciprocalEnergy.Subunit> 
		, global::System.IFormattable
	{
		///<summary>Names of the enum constants are in Abbreviation form, descriptions are in descrition.</summary>
		public enum Subunit
		{
			/// <summary>
			/// The base unit, with factor 1. mValue is always kept in per joule. Enum values are
			/// used directly as indexes into the Conversions table, so a new subunit must take the
			/// next free value and append its factor at the same position. The table entries carry
			/// about seven significant figures, so values converted between subunits agree only to
			/// roughly that precision.
			/// </summary>
			reciprocal_joule = 0,
			/// <summary>
			/// One kilowatt hour is 3.6e6 J, so one per kilowatt hour is about 1/3.6e6 ≈ 2.7778e-7
			/// per joule. That is the table entry at index 1.
			/// </summary>
			reciprocal_kilowatt_hour = 1,
			/// <summary>
			/// A gigacalorie taken as 4.184e9 J gives about 2.3901e-10 per joule, the entry at
			/// index 2.
			/// </summary>
			reciprocal_gigacal = 2,
			/// <summary>
			/// Index 3 pairs with the 9.484517e-10 entry, which is one over about 1.0544e9 J per
			/// million Btu.
			/// </summary>
			reciprocal_MillionBtu_th = 3,
			/// <summary>
			/// One gigajoule is 1e9 J, so the entry at index 4 is exactly 1e-09.
			/// </summary>
			reciprocal_gigajoule = 4,
			/// <summary>
			/// Index 5 selects the sixth entry of the Conversions table. Moving this constant
			/// without moving that entry would silently apply another unit's factor.
			/// </summary>
			reciprocal_therm_US = 5,
			/// <summary>
			/// One megawatt hour is 3.6e9 J, so its entry (about 2.7778e-10) is a thousandth of the
			/// kilowatt hour entry.
			/// </summary>
			reciprocal_megawatt_hour = 6,
			/// <summary>
			/// One Btu (IT) is 1055.05585262 J, so its entry is about 9.478171e-04.
			/// </summary>
			reciprocal_Btu_IT = 7,
			/// <summary>
			/// One megajoule is 1e6 J.
			/// </summary>
			reciprocal_megajoule = 8,
			/// <summary>
			/// One gigawatt day is 1e9 W × 86400 s = 8.64e13 J.
			/// </summary>
			reciprocal_gigawatt_day = 9,
			/// <summary>
			/// One ton of coal equivalent is 29.3076e9 J.
			/// </summary>
			reciprocal_ton_coal_equivalent = 10,
		}
	
		///<summary>Represents a method to convert between the Base unit and the specified Subunit of the measurement .</summary>
		public static readonly global::Velrirel.Numerics.Conversion<Subunit> Conversions = new global::Velrirel.Numerics.ProportionalConversion<Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]{ 1
						 , 2.777778e-07
						, 2.390057e-10
						, 9.484517e-10
						, 1e-09
						, 9.478673e-09
					 , 2.777778e-10
						, 9.478171e-04
						, 1e-06
						, 1.157407e-14
						, 3.412084e-11
		} );
			
		///<summary>Represents a measurement for 1 dimensional quantities expressed in 1/J .</summary>
		public static readonly global::Velrirel.Numerics.Dimensions Dimensions = new global::Velrirel.Numerics.Dimensions( length:-2, mass:-1, time:2, current:0, temperature:0, quantity:0, luminosity:0 );
			
		///<summary>Subunit value that has no definition.</summary>
		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// The serialized form is one number in per joule, with no subunit recorded.
		/// </summary>
		[global::System.Runtime.Serialization.DataMember]
		internal readonly double mValue;

		/// <summary>
		/// Takes an already per-joule value. Passing 1 here is one per joule, not one per kilowatt
		/// hour.
		/// </summary>
		internal ReciprocalEnergy(double value)
		{
			mValue = value;
		}

		#region Heterogeneous Operators
		/// <summary>
		/// 1/J times J/m³ leaves 1/m³, so the stored values are multiplied directly. For example,
		/// 0.5 per joule times 4 J/m³ gives 2 per cubic metre, provided EnergyDensity keeps its
		/// value in J/m³.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA2225:OperatorOverloadsHaveNamedAlternates" )]
		public static global::Velrirel.Numerics.SI.ReciprocalVolume operator *( global::Velrirel.Numerics.SI.ReciprocalEnergy l, EnergyDensity r )
		{
			return new global::Velrirel.Numerics.SI.ReciprocalVolume( l.mValue * r.mValue );
		}

		#endregion

		///<summary>Initializes a new instance of the current struct with the passed in values and subunit type.</summary>
		///<param name="value">double value</param>
		///<param name="subunit">Type of subunit defined by the Enum List.</param>
		///<exception cref="ArgumentException"><c>subunit</c> is an invalid value.</exception>
		public ReciprocalEnergy( double value, Subunit subunit )
			: this( Conversions.ToBase( value, (int)subunit ) ) { }

		///<summary>Value of the measuremnt specificed by the subunit</summary>
		///<param name="subunit">specific subunit to return</param>
		///<returns>value of specified subunit</returns>
		///<remarks>no Setter since the value recorded is converted into base unit (1/J), also no way to check for invalid subunit(-1) at this time.</remarks>
		public double this[Subunit subunit]
		{
			// A stored value of about 2.7778e-7 per joule reads as about 1 for
			// reciprocal_kilowatt_hour.
			get { return Conversions.FromBase( mValue, (int)subunit ); }
		}
		
		///<summary>User friendly, display name.</summary>
		public string Name { get { return Names.ReciprocalEnergy; } }

		///<summary>Returns a reference to the abbreviation of the current ReciprocalEnergy by it's enum constant name.</summary>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Returns the abbreviation string.</returns>
		public string Abbreviation( Subunit subunit ) { return Conversions.Abbreviation( (int)subunit ); }

		///<summary>Returns a reference to the description of the current ReciprocalEnergy by it's enum constant name.</summary>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Return the description string.</returns>
		public string Description( Subunit subunit ) { return Conversions.Description( (int)subunit ); }

		///<summary>Returns the current value in the default format.</summary>
		///<returns>Return a string.</returns>
		public override string ToString() { return Conversions.ToString( mValue, null, null ); }

		///<summary>Returns the current value with user defined format in user defined culture info.</summary>
		///<param name="format">user defined format specifier, Accepts N formatter</param>
		///<param name="provider">culture information</param>
		///<returns>Return a string like: 1,000.0402</returns>
		///<exception cref="FormatException"><c>format</c> is an invalid value.</exception>
		public string ToString( string format, IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }

		///<summary>Returns the current value with user defined format in user defined culture info.</summary>
		///<param name="format">user defined format specifier, Accepts N formatter</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Return a formatted string.</returns>
		///<exception cref="ArgumentException"><c>subunit</c> is an invalid value.</exception>
		///<exception cref="FormatException"><c>format</c> is an invalid value.</exception>
		public string ToString( string format, IFormatProvider provider, ReciprocalEnergy.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

		///<summary>Parses the current string representation of a value and converts to ReciprocalEnergy.</summary>
		///<param name="s">user defined string</param>
		///<returns>Return an instance of ReciprocalEnergy.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static ReciprocalEnergy Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }

		///<summary>Parses the current string representation of a value and converts to ReciprocalEnergy.</summary>
		///<param name="s">user defined string</param>
		///<param name="provider">culture information</param>
		///<returns>Return an instance of ReciprocalEnergy.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static ReciprocalEnergy Parse( string s, IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
 		 	
		///<summary>Parses the current string representation of a value and converts to ReciprocalEnergy.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<returns>Return an instance of ReciprocalEnergy.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static ReciprocalEnergy Parse( string s, string format, IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }

		///<summary>Parses the current string representation of a value and converts to ReciprocalEnergy.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">subunit</param>
		///<returns>Returns an instance of ReciprocalEnergy.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="ArgumentException"><c>subunit</c> is not a valid enum constant.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		public static ReciprocalEnergy Parse( string s, string format, IFormatProvider provider, Subunit subunit ) { return new ReciprocalEnergy( Conversions.Parse( s, format, provider, subunit ) ); }
		
		///<summary>Determines if string is a valid ReciprocalEnergy.</summary>
		///<param name="s">user defined string</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, out ReciprocalEnergy result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid ReciprocalEnergy.</summary>
		///<param name="s">user defined string</param>
		///<param name="provider">culture information</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, IFormatProvider provider, out ReciprocalEnergy result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid ReciprocalEnergy.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, string format, IFormatProvider provider, out ReciprocalEnergy result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid ReciprocalEnergy.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">Enum Constant.</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		public static bool TryParse( string s, string format, IFormatProvider provider, ReciprocalEnergy.Subunit subunit, out ReciprocalEnergy result )
		{
			double d;
			// The parsed number goes straight into the internal constructor, so it must already be
			// per joule when it comes back.
			if( Conversions.TryParse( s, format, provider, subunit, out d ) )
			{
				result = new ReciprocalEnergy( d );
				return true;
			}
			// A failure gives Zero, indistinguishable by value from a parsed "0".
			result = Zero;
			return false;
		}

		#region IComparable
		///<summary>Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.</summary>
		///<param name="obj">A Object to compare.</param>
		///<returns>A 32-bit signed integer that indicates the relative order of the comparands.</returns>
		///<exception cref="ArgumentException">value is not of type ReciprocalEnergy.</exception>
		public int CompareTo( object obj )
		{
			// Null and any other boxed type fail this test and throw, rather than sorting first.
			if( obj is ReciprocalEnergy )
			{
				return mValue.CompareTo( ((ReciprocalEnergy)obj).mValue );
			}
			throw new ArgumentException( System.String.Format( global::System.Globalization.CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "ReciprocalEnergy" ) );
		}
		#endregion

		#region IComparable<T> Members
		///<summary>Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.</summary>
		///<param name="other">ReciprocalEnergy to compare.</param>
		///<returns>A 32-bit signed integer that indicates the relative order of the comparands.</returns>
		public int CompareTo( ReciprocalEnergy other )
		{
			return mValue.CompareTo( other.mValue );
		}
		#endregion

		///<summary>Returns hashcode of the value type.</summary>
		///<returns>32-bit signed integer</returns>
		public override int GetHashCode() { return mValue.GetHashCode(); }

		///<summary>Determines whether the specified System.Object is equal to the current System.Object.</summary>
		///<param name="obj">The System.Object to compare with the current System.Object.</param>
		///<returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
		public override bool Equals( object obj ) { return obj is ReciprocalEnergy && this == (ReciprocalEnergy)obj; }

		/// <summary>Return an instance of specified value in its absolute value.</summary>
		/// <param name="value"></param>
		/// <returns>An instance of ReciprocalEnergy.</returns>
		public static ReciprocalEnergy Abs( ReciprocalEnergy value ) { return new ReciprocalEnergy( System.Math.Abs( value.mValue ) ); }
		
		/// <summary>Return an instance of specified value equal to the nearest integral value closest to specified value using the interval value for rounding.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of ReciprocalEnergy.</returns>
		/// <exception cref="ArgumentOutOfRangeException">the value of the current ReciprocalEnergy instance is MinValue or MaxValue.</exception>
		public static ReciprocalEnergy Round( ReciprocalEnergy value, ReciprocalEnergy interval ) { return new ReciprocalEnergy( global::Velrirel.Core.MathExt.Round(value.mValue, interval.mValue ) ); }
		
		/// <summary>Returns an instance of specified value equal to the nearest integral value closest to specified value using the interval value and rounding mode method for rounding.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <param name="mode"></param>
		/// <returns>An instance of ReciprocalEnergy.</returns>
		/// <exception cref="ArgumentException">the value of current ReciprocalEnergy instance is MinValue or MaxValue.</exception>
		public static ReciprocalEnergy Round( ReciprocalEnergy value, ReciprocalEnergy interval, global::System.MidpointRounding mode ) { return new ReciprocalEnergy( global::Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode ) ); }
		
		/// <summary>Returns an instance of specified value greater to the largest integer less than or equal to the instance of specified value.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of ReciprocalEnergy.</returns>
		/// <exception cref="ArgumentOutOfRangeException">the value of current ReciprocalEnergy instance is MinValue or MaxValue.</exception>
		public static ReciprocalEnergy Floor( ReciprocalEnergy value, ReciprocalEnergy interval ) { return new ReciprocalEnergy( global::Velrirel.Core.MathExt.Floor( value.mValue, interval.mValue ) ); }
		
		/// <summary>Returns an instance of the ReciprocalEnergy greater than or equal to the instance of specified value.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of ReciprocalEnergy.</returns>
		/// <exception cref="ArgumentException">the value of current ReciprocalEnergy instance is MinValue or MaxValue.</exception>
		public static ReciprocalEnergy Ceiling( ReciprocalEnergy value, ReciprocalEnergy interval ) { return new ReciprocalEnergy( global::Velrirel.Core.MathExt.Ceiling( value.mValue, interval.mValue ) ); }
	
		#region Overloaded Operators
		/// <summary>
		/// Exact comparison of per-joule values. Values that reached per joule through different
		/// subunit factors may differ in the last digits and compare unequal. NaN is unequal to
		/// itself here, though CompareTo treats two NaNs as equal.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1046:DoNotOverloadOperatorEquals" )]
		public static bool operator == ( global::Velrirel.Numerics.SI.ReciprocalEnergy l, global::Velrirel.Numerics.SI.ReciprocalEnergy r ) { return l.mValue == r.mValue; }
		public static bool operator !=( global::Velrirel.Numerics.SI.ReciprocalEnergy l, global::Velrirel.Numerics.SI.ReciprocalEnergy r ) { return l.mValue != r.mValue; }
		/// <summary>
		/// Any NaN operand makes this and the other ordering operators false.
		/// </summary>
		public static bool operator < ( global::Velrirel.Numerics.SI.ReciprocalEnergy l, global::Velrirel.Numerics.SI.ReciprocalEnergy r ) { return l.mValue <  r.mValue; }
		public static bool operator <=( global::Velrirel.Numerics.SI.ReciprocalEnergy l, global::Velrirel.Numerics.SI.ReciprocalEnergy r ) { return l.mValue <= r.mValue; }
		public static bool operator >=( global::Velrirel.Numerics.SI.ReciprocalEnergy l, global::Velrirel.Numerics.SI.ReciprocalEnergy r ) { return l.mValue >= r.mValue; }
		public static bool operator > ( global::Velrirel.Numerics.SI.ReciprocalEnergy l, global::Velrirel.Numerics.SI.ReciprocalEnergy r ) { return l.mValue >  r.mValue; }

		public static global::Velrirel.Numerics.SI.ReciprocalEnergy operator + ( global::Velrirel.Numerics.SI.ReciprocalEnergy l, global::Velrirel.Numerics.SI.ReciprocalEnergy r )
		{
			// Plain double addition of per-joule values, with no overflow check.
			return new global::Velrirel.Numerics.SI.ReciprocalEnergy( l.mValue + r.mValue );
		}

		public static global::Velrirel.Numerics.SI.ReciprocalEnergy operator - ( global::Velrirel.Numerics.SI.ReciprocalEnergy l )
		{
			return new global::Velrirel.Numerics.SI.ReciprocalEnergy( -l.mValue );
		}

		public static global::Velrirel.Numerics.SI.ReciprocalEnergy operator - ( global::Velrirel.Numerics.SI.ReciprocalEnergy l, global::Velrirel.Numerics.SI.ReciprocalEnergy r )
		{
			return new global::Velrirel.Numerics.SI.ReciprocalEnergy( l.mValue - r.mValue );
		}

		public static global::Velrirel.Numerics.SI.ReciprocalEnergy operator * ( global::Velrirel.Numerics.SI.ReciprocalEnergy l, double r )
		{
			// Scaling keeps the type and the per-joule unit.
			return new global::Velrirel.Numerics.SI.ReciprocalEnergy( l.mValue * r );
		}

		public static global::Velrirel.Numerics.SI.ReciprocalEnergy operator * ( double l, ReciprocalEnergy r )
		{
			return new global::Velrirel.Numerics.SI.ReciprocalEnergy( l * r.mValue );
		}

		public static global::Velrirel.Numerics.SI.ReciprocalEnergy operator / ( global::Velrirel.Numerics.SI.ReciprocalEnergy l, double r )
		{
			// A zero divisor gives infinity or NaN instead of throwing.
			return new global::Velrirel.Numerics.SI.ReciprocalEnergy( l.mValue / r );
		}

		public static double operator / ( global::Velrirel.Numerics.SI.ReciprocalEnergy l, ReciprocalEnergy r )
		{
			// Same-type division cancels the unit and returns a bare double. A zero divisor gives
			// infinity or NaN.
			return l.mValue / r.mValue;
		}

		public static global::Velrirel.Numerics.SI.ReciprocalEnergy operator % ( global::Velrirel.Numerics.SI.ReciprocalEnergy l, ReciprocalEnergy r )
		{
			// The result keeps the sign of the left operand. A zero right operand gives NaN.
			return new global::Velrirel.Numerics.SI.ReciprocalEnergy( l.mValue % r.mValue );
		}
		
		/// <summary>
		/// The value leaves in per joule, together with the exponents that the reverse conversion
		/// checks.
		/// </summary>
		public static explicit operator Scalar( ReciprocalEnergy l )
		{
			return new global::Velrirel.Numerics.Scalar( l.mValue, Dimensions );
		}
		/// <summary>
		/// A number over a per-energy value is an energy, e.g. a cost over a cost per joule.
		/// </summary>
		public static global::Velrirel.Numerics.SI.Energy operator /( double l, ReciprocalEnergy r )
		{
			return new global::Velrirel.Numerics.SI.Energy( l / r.mValue );
		}
		public static explicit operator ReciprocalEnergy( global::Velrirel.Numerics.Scalar s )
		{
			// The required exponents are Length -2, Mass -1 and Time 2, with the rest 0. That is
			// the joule's kg·m²/s² with every sign reversed. A Scalar with any other set throws
			// before its value is read.
			if( Dimensions != s.Dimensions )
			{
				// Thrown before any value is read, so a mismatched Scalar never produces a
				// ReciprocalEnergy.
				throw new ArgumentException( Velrirel.Properties.Resources.DimensionalMismatch );
			}
			// The Scalar's number is taken as per joule with no conversion.
			return new ReciprocalEnergy( s.Value );
		}
	
		#endregion

		///<summary>A constant value that desribes a zero (i.e. 0 or none ) instance.</summary>
		public static readonly ReciprocalEnergy Zero = new ReciprocalEnergy( 0.0 );
	}
}
#endregion
#region Comparable ReadOnly Units
namespace Velrirel.Numerics.SI
{
	///<summary>Represents a 1 dimensional measurable quantity expressed in 1/kg .</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI", "2.0")]
	[global::System.Diagnostics.DebuggerDisplay("{mValue} 1/kg")]
	[global::System.Runtime.Serialization.DataContract]
	public struct ReciprocalMass : global::System.IComparable
		, global::System.IComparable<ReciprocalMass>
		, global::Velrirel.Numerics.IScalar<ReciprocalMass.Subunit> 
		, global::System.IFormattable
	{
		///<summary>Names of the enum constants are in Abbreviation form, descriptions are in descrition.</summary>
		public enum Subunit
		{
			/// <summary>
			/// The base unit, with factor 1. mValue is always kept in per kilogram. Enum values
			/// double as indexes into the Conversions table, so the order and count there must
			/// match this list exactly.
			/// </summary>
			reciprocal_kilogram = 0,
			/// <summary>
			/// One pound is about 0.4536 kg, so one per pound is about 2.2046 per kilogram, the
			/// entry at index 1.
			/// </summary>
			reciprocal_pound = 1,
			/// <summary>
			/// A thousand pounds is about 453.6 kg, so this entry is the pound entry divided by
			/// 1000, about 0.0022046.
			/// </summary>
			reciprocal_1000_pound = 2,
			/// <summary>
			/// One gram is 0.001 kg, so one per gram is 1000 per kilogram.
			/// </summary>
			reciprocal_gram = 3,
			/// <summary>
			/// The ton here is about 907.2 kg (two thousand pounds), giving an entry of about
			/// 0.0011023 per kilogram.
			/// </summary>
			reciprocal_ton = 4,
			/// <summary>
			/// One metric ton is 1000 kg, so its entry is 0.001.
			/// </summary>
			reciprocal_ton_metric = 5,
		}
	
		///<summary>Represents a method to convert between the Base unit and the specified Subunit of the measurement .</summary>
		public static readonly global::Velrirel.Numerics.Conversion<Subunit> Conversions = new global::Velrirel.Numerics.ProportionalConversion<Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]{ 1
						 , 2.2046224760379585 
						, 0.0022046224760379584
						  , 1000
						 , 0.0011023109950010197
		, 0.001
		} );
			
		///<summary>Represents a measurement for 1 dimensional quantities expressed in 1/kg .</summary>
		public static readonly global::Velrirel.Numerics.Dimensions Dimensions = new global::Velrirel.Numerics.Dimensions( length:0, mass:-1, time:0, current:0, temperature:0, quantity:0, luminosity:0 );
			
		///<summary>Subunit value that has no definition.</summary>
		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// The serialized form is one number in per kilogram, with no subunit recorded.
		/// </summary>
		[global::System.Runtime.Serialization.DataMember]
		internal readonly double mValue;

		/// <summary>
		/// Takes an already per-kilogram value. Passing 1 here is one per kilogram, not one per
		/// gram.
		/// </summary>
		internal ReciprocalMass(double value)
		{
			mValue = value;
		}

		#region Heterogeneous Operators
		/// <summary>
		/// Per kilogram times kilograms cancels the mass exponent (-1 + 1 = 0), so a bare double is
		/// returned instead of a quantity type. For example, 0.5 per kg times 4 kg gives 2. The raw
		/// stored values are multiplied, which matches the units only if Mass keeps its value in
		/// kilograms.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA2225:OperatorOverloadsHaveNamedAlternates" )]
		public static double operator *( global::Velrirel.Numerics.SI.ReciprocalMass l, global::Velrirel.Numerics.SI.Mass r )
		{
			return l.mValue * r.mValue;
		}

		#endregion

		///<summary>Initializes a new instance of the current struct with the passed in values and subunit type.</summary>
		///<param name="value">double value</param>
		///<param name="subunit">Type of subunit defined by the Enum List.</param>
		///<exception cref="ArgumentException"><c>subunit</c> is an invalid value.</exception>
		public ReciprocalMass( double value, Subunit subunit )
			: this( Conversions.ToBase( value, (int)subunit ) ) { }

		///<summary>Value of the measuremnt specificed by the subunit</summary>
		///<param name="subunit">specific subunit to return</param>
		///<returns>value of specified subunit</returns>
		///<remarks>no Setter since the value recorded is converted into base unit (1/kg), also no way to check for invalid subunit(-1) at this time.</remarks>
		public double this[Subunit subunit]
		{
			// A stored 1000 per kilogram reads as 1 for reciprocal_gram.
			get { return Conversions.FromBase( mValue, (int)subunit ); }
		}
		
		///<summary>User friendly, display name.</summary>
		public string Name { get { return Names.ReciprocalMass; } }

		///<summary>Returns a reference to the abbreviation of the current ReciprocalMass by it's enum constant name.</summary>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Returns the abbreviation string.</returns>
		public string Abbreviation( Subunit subunit ) { return Conversions.Abbreviation( (int)subunit ); }

		///<summary>Returns a reference to the description of the current ReciprocalMass by it's enum constant name.</summary>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Return the description string.</returns>
		public string Description( Subunit subunit ) { return Conversions.Description( (int)subunit ); }

		///<summary>Returns the current value in the default format.</summary>
		///<returns>Return a string.</returns>
		public override string ToString() { return Conversions.ToString( mValue, null, null ); }

		///<summary>Returns the current value with user defined format in user defined culture info.</summary>
		///<param name="format">user defined format specifier, Accepts N formatter</param>
		///<param name="provider">culture information</param>
		///<returns>Return a string like: 1,000.0402</returns>
		///<exception cref="FormatException"><c>format</c> is an invalid value.</exception>
		public string ToString( string format, IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }

		///<summary>Returns the current value with user defined format in user defined culture info.</summary>
		///<param name="format">user defined format specifier, Accepts N formatter</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">Enum Constant.</param>
		///<returns>Return a formatted string.</returns>
		///<exception cref="ArgumentException"><c>subunit</c> is an invalid value.</exception>
		///<exception cref="FormatException"><c>format</c> is an invalid value.</exception>
		public string ToString( string format, IFormatProvider provider, ReciprocalMass.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

		///<summary>Parses the current string representation of a value and converts to ReciprocalMass.</summary>
		///<param name="s">user defined string</param>
		///<returns>Return an instance of ReciprocalMass.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static ReciprocalMass Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }

		///<summary>Parses the current string representation of a value and converts to ReciprocalMass.</summary>
		///<param name="s">user defined string</param>
		///<param name="provider">culture information</param>
		///<returns>Return an instance of ReciprocalMass.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static ReciprocalMass Parse( string s, IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
 		 	
		///<summary>Parses the current string representation of a value and converts to ReciprocalMass.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<returns>Return an instance of ReciprocalMass.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		///<remarks>Assumes subunit to be base unit.</remarks>
		public static ReciprocalMass Parse( string s, string format, IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }

		///<summary>Parses the current string representation of a value and converts to ReciprocalMass.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">subunit</param>
		///<returns>Returns an instance of ReciprocalMass.</returns>
		///<exception cref="ArgumentNullException"><c>s</c> is null.</exception>
		///<exception cref="ArgumentException"><c>subunit</c> is not a valid enum constant.</exception>
		///<exception cref="FormatException"><c>s</c> is an empty string (""), or s does not represent a number in a valid format.</exception>
		public static ReciprocalMass Parse( string s, string format, IFormatProvider provider, Subunit subunit ) { return new ReciprocalMass( Conversions.Parse( s, format, provider, subunit ) ); }
		
		///<summary>Determines if string is a valid ReciprocalMass.</summary>
		///<param name="s">user defined string</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, out ReciprocalMass result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid ReciprocalMass.</summary>
		///<param name="s">user defined string</param>
		///<param name="provider">culture information</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, IFormatProvider provider, out ReciprocalMass result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid ReciprocalMass.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		///<remarks>Assumes Subunit to be base unit.</remarks>
		public static bool TryParse( string s, string format, IFormatProvider provider, out ReciprocalMass result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }

		///<summary>Determines if string is a valid ReciprocalMass.</summary>
		///<param name="s">user defined string</param>
		///<param name="format">format for parsing.</param>
		///<param name="provider">culture information</param>
		///<param name="subunit">Enum Constant.</param>
		///<param name="result">If the conversion succeeds, this holds the new instance. If it fails, it's zero.</param>
		///<returns>True if parsed succeeds, and result contains the instance, false if conversion fails and result is zero.</returns>
		public static bool TryParse( string s, string format, IFormatProvider provider, ReciprocalMass.Subunit subunit, out ReciprocalMass result )
		{
			double d;
			// The parsed number goes straight into the internal constructor, so it must already be
			// per kilogram when it comes back.
			if( Conversions.TryParse( s, format, provider, subunit, out d ) )
			{
				result = new ReciprocalMass( d );
				return true;
			}
			// A failure gives Zero, indistinguishable by value from a parsed "0".
			result = Zero;
			return false;
		}

		#region IComparable
		///<summary>Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.</summary>
		///<param name="obj">A Object to compare.</param>
		///<returns>A 32-bit signed integer that indicates the relative order of the comparands.</returns>
		///<exception cref="ArgumentException">value is not of type ReciprocalMass.</exception>
		public int CompareTo( object obj )
		{
			// Null and any other boxed type fail this test and throw, rather than sorting first.
			if( obj is ReciprocalMass )
			{
				return mValue.CompareTo( ((ReciprocalMass)obj).mValue );
			}
			throw new ArgumentException( System.String.Format( global::System.Globalization.CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "ReciprocalMass" ) );
		}
		#endregion

		#region IComparable<T> Members
		///<summary>Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.</summary>
		///<param name="other">ReciprocalMass to compare.</param>
		///<returns>A 32-bit signed integer that indicates the relative order of the comparands.</returns>
		public int CompareTo( ReciprocalMass other )
		{
			return mValue.CompareTo( other.mValue );
		}
		#endregion

		///<summary>Returns hashcode of the value type.</summary>
		///<returns>32-bit signed integer</returns>
		public override int GetHashCode() { return mValue.GetHashCode(); }

		///<summary>Determines whether the specified System.Object is equal to the current System.Object.</summary>
		///<param name="obj">The System.Object to compare with the current System.Object.</param>
		///<returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
		public override bool Equals( object obj ) { return obj is ReciprocalMass && this == (ReciprocalMass)obj; }

		/// <summary>Return an instance of specified value in its absolute value.</summary>
		/// <param name="value"></param>
		/// <returns>An instance of ReciprocalMass.</returns>
		public static ReciprocalMass Abs( ReciprocalMass value ) { return new ReciprocalMass( System.Math.Abs( value.mValue ) ); }
		
		/// <summary>Return an instance of specified value equal to the nearest integral value closest to specified value using the interval value for rounding.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of ReciprocalMass.</returns>
		/// <exception cref="ArgumentOutOfRangeException">the value of the current ReciprocalMass instance is MinValue or MaxValue.</exception>
		public static ReciprocalMass Round( ReciprocalMass value, ReciprocalMass interval ) { return new ReciprocalMass( global::Velrirel.Core.MathExt.Round(value.mValue, interval.mValue ) ); }
		
		/// <summary>Returns an instance of specified value equal to the nearest integral value closest to specified value using the interval value and rounding mode method for rounding.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <param name="mode"></param>
		/// <returns>An instance of ReciprocalMass.</returns>
		/// <exception cref="ArgumentException">the value of current ReciprocalMass instance is MinValue or MaxValue.</exception>
		public static ReciprocalMass Round( ReciprocalMass value, ReciprocalMass interval, global::System.MidpointRounding mode ) { return new ReciprocalMass( global::Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode ) ); }
		
		/// <summary>Returns an instance of specified value greater to the largest integer less than or equal to the instance of specified value.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of ReciprocalMass.</returns>
		/// <exception cref="ArgumentOutOfRangeException">the value of current ReciprocalMass instance is MinValue or MaxValue.</exception>
		public static ReciprocalMass Floor( ReciprocalMass value, ReciprocalMass interval ) { return new ReciprocalMass( global::Velrirel.Core.MathExt.Floor( value.mValue, interval.mValue ) ); }
		
		/// <summary>Returns an instance of the ReciprocalMass greater than or equal to the instance of specified value.</summary>
		/// <param name="value"></param>
		/// <param name="interval"></param>
		/// <returns>An instance of ReciprocalMass.</returns>
		/// <exception cref="ArgumentException">the value of current ReciprocalMass instance is MinValue or MaxValue.</exception>
		public static ReciprocalMass Ceiling( ReciprocalMass value, ReciprocalMass interval ) { return new ReciprocalMass( global::Velrirel.Core.MathExt.Ceiling( value.mValue, interval.mValue ) ); }
	
		#region Overloaded Operators
		/// <summary>
		/// Exact comparison of per-kilogram values, also used by Equals(object). NaN is unequal to
		/// itself here, though CompareTo treats two NaNs as equal.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1046:DoNotOverloadOperatorEquals" )]
		public static bool operator == ( global::Velrirel.Numerics.SI.ReciprocalMass l, global::Velrirel.Numerics.SI.ReciprocalMass r ) { return l.mValue == r.mValue; }
		public static bool operator !=( global::Velrirel.Numerics.SI.ReciprocalMass l, global::Velrirel.Numerics.SI.ReciprocalMass r ) { return l.mValue != r.mValue; }
		/// <summary>
		/// Any NaN operand makes this and the other ordering operators false.
		/// </summary>
		public static bool operator < ( global::Velrirel.Numerics.SI.ReciprocalMass l, global::Velrirel.Numerics.SI.ReciprocalMass r ) { return l.mValue <  r.mValue; }
		public static bool operator <=( global::Velrirel.Numerics.SI.ReciprocalMass l, global::Velrirel.Numerics.SI.ReciprocalMass r ) { return l.mValue <= r.mValue; }
		public static bool operator >=( global::Velrirel.Numerics.SI.ReciprocalMass l, global::Velrirel.Numerics.SI.ReciprocalMass r ) { return l.mValue >= r.mValue; }
		public static bool operator > ( global::Velrirel.Numerics.SI.ReciprocalMass l, global::Velrirel.Numerics.SI.ReciprocalMass r ) { return l.mValue >  r.mValue; }

		public static global::Velrirel.Numerics.SI.ReciprocalMass operator + ( global::Velrirel.Numerics.SI.ReciprocalMass l, global::Velrirel.Numerics.SI.ReciprocalMass r )
		{
			// Plain double addition of per-kilogram values, with no overflow check.
			return new global::Velrirel.Numerics.SI.ReciprocalMass( l.mValue + r.mValue );
		}

		public static global::Velrirel.Numerics.SI.ReciprocalMass operator - ( global::Velrirel.Numerics.SI.ReciprocalMass l )
		{
			return new global::Velrirel.Numerics.SI.ReciprocalMass( -l.mValue );
		}

		public static global::Velrirel.Numerics.SI.ReciprocalMass operator - ( global::Velrirel.Numerics.SI.ReciprocalMass l, global::Velrirel.Numerics.SI.ReciprocalMass r )
		{
			return new global::Velrirel.Numerics.SI.ReciprocalMass( l.mValue - r.mValue );
		}

		public static global::Velrirel.Numerics.SI.ReciprocalMass operator * ( global::Velrirel.Numerics.SI.ReciprocalMass l, double r )
		{
			// Scaling keeps the type: 0.5 per kg times 2 gives 1 per kg.
			return new global::Velrirel.Numerics.SI.ReciprocalMass( l.mValue * r );
		}

		public static global::Velrirel.Numerics.SI.ReciprocalMass operator * ( double l, ReciprocalMass r )
		{
			return new global::Velrirel.Numerics.SI.ReciprocalMass( l * r.mValue );
		}

		public static global::Velrirel.Numerics.SI.ReciprocalMass operator / ( global::Velrirel.Numerics.SI.ReciprocalMass l, double r )
		{
			// A zero divisor gives infinity or NaN instead of throwing.
			return new global::Velrirel.Numerics.SI.ReciprocalMass( l.mValue / r );
		}

		public static double operator / ( global::Velrirel.Numerics.SI.ReciprocalMass l, ReciprocalMass r )
		{
			// Same-type division cancels the unit and returns a bare double. A zero divisor gives
			// infinity or NaN.
			return l.mValue / r.mValue;
		}

		public static global::Velrirel.Numerics.SI.ReciprocalMass operator % ( global::Velrirel.Numerics.SI.ReciprocalMass l, ReciprocalMass r )
		{
			// The result keeps the sign of the left operand. A zero right operand gives NaN.
			return new global::Velrirel.Numerics.SI.ReciprocalMass( l.mValue % r.mValue );
		}
		
		/// <summary>
		/// The value leaves in per kilogram, together with the Mass -1 exponent that the reverse
		/// conversion checks.
		/// </summary>
		public static explicit operator Scalar( ReciprocalMass l )
		{
			return new global::Velrirel.Numerics.Scalar( l.mValue, Dimensions );
		}
		public static explicit operator ReciprocalMass( global::Velrirel.Numerics.Scalar s )
		{
			// Only Mass -1 with every other exponent zero passes. A Scalar for mass itself (Mass
			// 1) is rejected, not inverted.
			if( Dimensions != s.Dimensions )
			{
				// Thrown before any value is read, so a mismatched Scalar never produces a
				// ReciprocalMass.
				throw new ArgumentException( Velrirel.Properties.Resources.DimensionalMismatch );
			}
			// The Scalar's number is taken as per kilogram with no conversion.
			return new ReciprocalMass( s.Value );
		}
	
		#endregion

		///<summary>A constant value that desribes a zero (i.e. 0 or none ) instance.</summary>
		public static readonly ReciprocalMass Zero = new ReciprocalMass( 0.0 );
	}
}
#endregion
#pragma warning restore 1591
