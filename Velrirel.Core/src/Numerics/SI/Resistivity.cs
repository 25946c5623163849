using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines an electrical resistivity; held in ohm_meter, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} Ω · m" )]
    public partial struct Resistivity :
        System.IComparable,
        System.IComparable<Resistivity>,
        IScalar<Resistivity.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 3, 1, -3, 0, -2, 0, 0 );

        public static readonly Conversion<Resistivity.Subunit> Conversions = new ProportionalConversion<Resistivity.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 0.01, 1000000.0 );

        public static readonly Resistivity Zero = new Resistivity( 0 );

        private const Resistivity.Subunit INVALID_SUBUNIT = (Resistivity.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in ohm_meter.
        /// </summary>
        public enum Subunit
        {
            ohm_meter,
            ohm_centimeter,
            megaohm_meter
        }

        [DataMember]
        internal readonly double mValue;

        internal Resistivity( double value ) { mValue = value; }

        public Resistivity( double value, Resistivity.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ Resistivity.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.Resistivity; } }

        public string Abbreviation( Resistivity.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( Resistivity.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, Resistivity.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static Resistivity Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static Resistivity Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static Resistivity Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static Resistivity Parse( string s, string format, System.IFormatProvider provider, Resistivity.Subunit subunit ) { return new Resistivity( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out Resistivity result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out Resistivity result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out Resistivity result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, Resistivity.Subunit subunit, out Resistivity result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new Resistivity( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is Resistivity ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "Resistivity" ) ); } return mValue.CompareTo( ( (Resistivity) obj ).mValue ); }
        public int CompareTo( Resistivity other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is Resistivity ) && ( this == (Resistivity) obj ); }

        public static Resistivity Abs( Resistivity value ) { return new Resistivity( System.Math.Abs( value.mValue ) ); }
        public static Resistivity Round( Resistivity value, Resistivity interval ) { return new Resistivity( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static Resistivity Round( Resistivity value, Resistivity interval, System.MidpointRounding mode ) { return new Resistivity( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static Resistivity Floor( Resistivity value, Resistivity interval ) { return new Resistivity( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static Resistivity Ceiling( Resistivity value, Resistivity interval ) { return new Resistivity( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( Resistivity l, Resistivity r ) { return l.mValue == r.mValue; }
        public static bool operator !=( Resistivity l, Resistivity r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( Resistivity l, Resistivity r ) { return l.mValue < r.mValue; }
        public static bool operator <=( Resistivity l, Resistivity r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( Resistivity l, Resistivity r ) { return l.mValue >= r.mValue; }
        public static bool operator >( Resistivity l, Resistivity r ) { return l.mValue > r.mValue; }

        public static Resistivity operator +( Resistivity l, Resistivity r ) { return new Resistivity( l.mValue + r.mValue ); }
        public static Resistivity operator -( Resistivity l ) { return new Resistivity( -l.mValue ); }
        public static Resistivity operator -( Resistivity l, Resistivity r ) { return new Resistivity( l.mValue - r.mValue ); }
        public static Resistivity operator *( Resistivity l, double r ) { return new Resistivity( l.mValue * r ); }
        public static Resistivity operator *( double l, Resistivity r ) { return new Resistivity( l * r.mValue ); }
        public static Resistivity operator /( Resistivity l, double r ) { return new Resistivity( l.mValue / r ); }
        public static double operator /( Resistivity l, Resistivity r ) { return l.mValue / r.mValue; }
        public static Resistivity operator %( Resistivity l, Resistivity r ) { return new Resistivity( l.mValue % r.mValue ); }

        public static explicit operator Scalar( Resistivity l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator Resistivity( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new Resistivity( s.Value );
        }
    }
}
