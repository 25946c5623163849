using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines an entropy per mass; held in joule_per_kilogram_kelvin, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} J/(kg · K)" )]
    public partial struct SpecificEntropy :
        System.IComparable,
        System.IComparable<SpecificEntropy>,
        IScalar<SpecificEntropy.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 2, 0, -2, -1, 0, 0, 0 );

        public static readonly Conversion<SpecificEntropy.Subunit> Conversions = new ProportionalConversion<SpecificEntropy.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 1000.0, 4186.8, 4184.0, 4186.8, 4184.0, 4186.8, 4184.0, 4186.8, 4184.0, 4186.8 );

        public static readonly SpecificEntropy Zero = new SpecificEntropy( 0 );

        private const SpecificEntropy.Subunit INVALID_SUBUNIT = (SpecificEntropy.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in joule_per_kilogram_kelvin.
        /// </summary>
        public enum Subunit
        {
            joule_per_kilogram_kelvin,
            kilojoule_per_kilogram_kelvin,
            Btu_IT_per_pound_Fahrenheit,
            Btu_th_per_pound_Fahrenheit,
            Btu_IT_per_pound_Rankine,
            Btu_th_per_pound_Rankine,
            calorie_IT_per_gram_Celsius,
            calorie_th_per_gram_Celsius,
            calorie_IT_per_gram_kelvin,
            calorie_th_per_gram_kelvin,
            kilocalorie_per_kilogram_Celsius
        }

        [DataMember]
        internal readonly double mValue;

        internal SpecificEntropy( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        public static explicit operator SpecificEntropy( SpecificHeatCapacity c ) { return new SpecificEntropy( c.mValue ); }

        public SpecificEntropy( double value, SpecificEntropy.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ SpecificEntropy.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.SpecificEntropy; } }

        public string Abbreviation( SpecificEntropy.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( SpecificEntropy.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, SpecificEntropy.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static SpecificEntropy Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static SpecificEntropy Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static SpecificEntropy Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static SpecificEntropy Parse( string s, string format, System.IFormatProvider provider, SpecificEntropy.Subunit subunit ) { return new SpecificEntropy( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out SpecificEntropy result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out SpecificEntropy result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out SpecificEntropy result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, SpecificEntropy.Subunit subunit, out SpecificEntropy result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new SpecificEntropy( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is SpecificEntropy ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "SpecificEntropy" ) ); } return mValue.CompareTo( ( (SpecificEntropy) obj ).mValue ); }
        public int CompareTo( SpecificEntropy other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is SpecificEntropy ) && ( this == (SpecificEntropy) obj ); }

        public static SpecificEntropy Abs( SpecificEntropy value ) { return new SpecificEntropy( System.Math.Abs( value.mValue ) ); }
        public static SpecificEntropy Round( SpecificEntropy value, SpecificEntropy interval ) { return new SpecificEntropy( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static SpecificEntropy Round( SpecificEntropy value, SpecificEntropy interval, System.MidpointRounding mode ) { return new SpecificEntropy( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static SpecificEntropy Floor( SpecificEntropy value, SpecificEntropy interval ) { return new SpecificEntropy( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static SpecificEntropy Ceiling( SpecificEntropy value, SpecificEntropy interval ) { return new SpecificEntropy( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( SpecificEntropy l, SpecificEntropy r ) { return l.mValue == r.mValue; }
        public static bool operator !=( SpecificEntropy l, SpecificEntropy r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( SpecificEntropy l, SpecificEntropy r ) { return l.mValue < r.mValue; }
        public static bool operator <=( SpecificEntropy l, SpecificEntropy r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( SpecificEntropy l, SpecificEntropy r ) { return l.mValue >= r.mValue; }
        public static bool operator >( SpecificEntropy l, SpecificEntropy r ) { return l.mValue > r.mValue; }

        public static SpecificEntropy operator +( SpecificEntropy l, SpecificEntropy r ) { return new SpecificEntropy( l.mValue + r.mValue ); }
        public static SpecificEntropy operator -( SpecificEntropy l ) { return new SpecificEntropy( -l.mValue ); }
        public static SpecificEntropy operator -( SpecificEntropy l, SpecificEntropy r ) { return new SpecificEntropy( l.mValue - r.mValue ); }
        public static SpecificEntropy operator *( SpecificEntropy l, double r ) { return new SpecificEntropy( l.mValue * r ); }
        public static SpecificEntropy operator *( double l, SpecificEntropy r ) { return new SpecificEntropy( l * r.mValue ); }
        public static SpecificEntropy operator /( SpecificEntropy l, double r ) { return new SpecificEntropy( l.mValue / r ); }
        public static double operator /( SpecificEntropy l, SpecificEntropy r ) { return l.mValue / r.mValue; }
        public static SpecificEntropy operator %( SpecificEntropy l, SpecificEntropy r ) { return new SpecificEntropy( l.mValue % r.mValue ); }

        public static explicit operator Scalar( SpecificEntropy l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator SpecificEntropy( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new SpecificEntropy( s.Value );
        }
    }
}
