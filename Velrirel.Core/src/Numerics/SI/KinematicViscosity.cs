using System.Diagnostics;
using System.Globalization;
using System.CodeDom.Compiler;
using System.Resources;
using System.ComponentModel;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} m^2/s" )]
    public struct KinematicViscosity :
        System.IComparable,
        System.IComparable<KinematicViscosity>,
        IScalar<KinematicViscosity.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 2, 0, -1, 0, 0, 0, 0 );

        public static readonly Conversion<KinematicViscosity.Subunit> Conversions = new ProportionalConversion<KinematicViscosity.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]{1, 0.000001, 0.000001} );

        public static readonly KinematicViscosity Zero = new KinematicViscosity( 0 );

        private const KinematicViscosity.Subunit INVALID_SUBUNIT = (KinematicViscosity.Subunit)( -1 );
        public enum Subunit
        {
            meter_squared_per_second,
            millimeter_squared_per_second,
            centistoke
        }

        [DataMember]
        internal readonly double mValue;

        internal KinematicViscosity( double value ) { mValue = value; }

        
        public KinematicViscosity( double value, KinematicViscosity.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ KinematicViscosity.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.KinematicViscosity; } }

        public string Abbreviation( KinematicViscosity.Subunit subunit )
        {
            return Conversions.Abbreviation( (int) subunit );
        }

        public string Description( KinematicViscosity.Subunit subunit )
        {
            return Conversions.Description( (int) subunit );
        }

        
        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, KinematicViscosity.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static KinematicViscosity Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static KinematicViscosity Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static KinematicViscosity Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static KinematicViscosity Parse( string s, string format, System.IFormatProvider provider, KinematicViscosity.Subunit subunit ) { return new KinematicViscosity( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out KinematicViscosity result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out KinematicViscosity result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out KinematicViscosity result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, KinematicViscosity.Subunit subunit, out KinematicViscosity result )
        {
            double val;

            if( Conversions.TryParse( s, format, provider, subunit, out val ) )
            {
                result = new KinematicViscosity( val );

                return true;
            }
            else
            {
                result = Zero;

                return false;
            }
        }

        public int CompareTo( object obj ) { if( !( obj is KinematicViscosity ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "KinematicViscosity" ) ); } return mValue.CompareTo( ( (KinematicViscosity) obj ).mValue ); }
        public int CompareTo( KinematicViscosity other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is KinematicViscosity ) && ( this == (KinematicViscosity) obj ); }

        public static KinematicViscosity Abs( KinematicViscosity value ) { return new KinematicViscosity( System.Math.Abs( value.mValue ) ); }
        public static KinematicViscosity Round( KinematicViscosity value, KinematicViscosity interval ) { return new KinematicViscosity( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static KinematicViscosity Round( KinematicViscosity value, KinematicViscosity interval, System.MidpointRounding mode ) { return new KinematicViscosity( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static KinematicViscosity Floor( KinematicViscosity value, KinematicViscosity interval ) { return new KinematicViscosity( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static KinematicViscosity Ceiling( KinematicViscosity value, KinematicViscosity interval ) { return new KinematicViscosity( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( KinematicViscosity l, KinematicViscosity r ) { return l.mValue == r.mValue; }

        public static bool operator !=( KinematicViscosity l, KinematicViscosity r ) { return !( l.mValue == r.mValue ); }

        public static bool operator <( KinematicViscosity l, KinematicViscosity r ) { return l.mValue < r.mValue; }

        public static bool operator <=( KinematicViscosity l, KinematicViscosity r ) { return l.mValue <= r.mValue; }

        public static bool operator >=( KinematicViscosity l, KinematicViscosity r ) { return l.mValue >= r.mValue; }

        public static bool operator >( KinematicViscosity l, KinematicViscosity r ) { return l.mValue > r.mValue; }

        public static KinematicViscosity
        operator +( KinematicViscosity l, KinematicViscosity r )
        {
            return new KinematicViscosity( l.mValue + r.mValue );
        }

        public static KinematicViscosity
        operator -( KinematicViscosity l )
        {
            return new KinematicViscosity( -l.mValue );
        }

        public static KinematicViscosity
        operator -( KinematicViscosity l, KinematicViscosity r )
        {
            return new KinematicViscosity( l.mValue - r.mValue );
        }

        public static KinematicViscosity
        operator *( KinematicViscosity l, double r )
        {
            return new KinematicViscosity( l.mValue * r );
        }

        public static KinematicViscosity
        operator *( double l, KinematicViscosity r )
        {
            return new KinematicViscosity( l * r.mValue );
        }

        public static KinematicViscosity
        operator /( KinematicViscosity l, double r )
        {
            return new KinematicViscosity( l.mValue / r );
        }

        public static double
        operator /( KinematicViscosity l, KinematicViscosity r )
        {
            return l.mValue / r.mValue;
        }

        public static KinematicViscosity
        operator %( KinematicViscosity l, KinematicViscosity r )
        {
            return new KinematicViscosity( l.mValue % r.mValue );
        }
        public static explicit operator Scalar( KinematicViscosity l )
        {
            return new Scalar( l.mValue, Dimensions );
        }

        public static explicit operator KinematicViscosity( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }

            return new KinematicViscosity( s.Value );
        }
    }
}
