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
    [DebuggerDisplay( "{mValue} kg/m" )]
    public struct LinearDensity :
        System.IComparable,
        System.IComparable<LinearDensity>,
        IScalar<LinearDensity.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( -1, 1, 0, 0, 0, 0, 0 );

        public static readonly Conversion<LinearDensity.Subunit> Conversions = new ProportionalConversion<LinearDensity.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]{1} );

        public static readonly LinearDensity Zero = new LinearDensity( 0 );

        private const LinearDensity.Subunit INVALID_SUBUNIT = (LinearDensity.Subunit)( -1 );
        public enum Subunit
        {
            kilogram_per_meter
        }

        [DataMember]
        internal readonly double mValue;

        internal LinearDensity( double value ) { mValue = value; }

        
        public LinearDensity( double value, LinearDensity.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ LinearDensity.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.LinearDensity; } }

        public string Abbreviation( LinearDensity.Subunit subunit )
        {
            return Conversions.Abbreviation( (int) subunit );
        }

        public string Description( LinearDensity.Subunit subunit )
        {
            return Conversions.Description( (int) subunit );
        }

        
        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, LinearDensity.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static LinearDensity Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static LinearDensity Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static LinearDensity Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static LinearDensity Parse( string s, string format, System.IFormatProvider provider, LinearDensity.Subunit subunit ) { return new LinearDensity( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out LinearDensity result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out LinearDensity result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out LinearDensity result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, LinearDensity.Subunit subunit, out LinearDensity result )
        {
            double val;

            if( Conversions.TryParse( s, format, provider, subunit, out val ) )
            {
                result = new LinearDensity( val );

                return true;
            }
            else
            {
                result = Zero;

                return false;
            }
        }

        public int CompareTo( object obj ) { if( !( obj is LinearDensity ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "LinearDensity" ) ); } return mValue.CompareTo( ( (LinearDensity) obj ).mValue ); }
        public int CompareTo( LinearDensity other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is LinearDensity ) && ( this == (LinearDensity) obj ); }

        public static LinearDensity Abs( LinearDensity value ) { return new LinearDensity( System.Math.Abs( value.mValue ) ); }
        public static LinearDensity Round( LinearDensity value, LinearDensity interval ) { return new LinearDensity( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static LinearDensity Round( LinearDensity value, LinearDensity interval, System.MidpointRounding mode ) { return new LinearDensity( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static LinearDensity Floor( LinearDensity value, LinearDensity interval ) { return new LinearDensity( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static LinearDensity Ceiling( LinearDensity value, LinearDensity interval ) { return new LinearDensity( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( LinearDensity l, LinearDensity r ) { return l.mValue == r.mValue; }

        public static bool operator !=( LinearDensity l, LinearDensity r ) { return !( l.mValue == r.mValue ); }

        public static bool operator <( LinearDensity l, LinearDensity r ) { return l.mValue < r.mValue; }

        public static bool operator <=( LinearDensity l, LinearDensity r ) { return l.mValue <= r.mValue; }

        public static bool operator >=( LinearDensity l, LinearDensity r ) { return l.mValue >= r.mValue; }

        public static bool operator >( LinearDensity l, LinearDensity r ) { return l.mValue > r.mValue; }

        public static LinearDensity
        operator +( LinearDensity l, LinearDensity r )
        {
            return new LinearDensity( l.mValue + r.mValue );
        }

        public static LinearDensity
        operator -( LinearDensity l )
        {
            return new LinearDensity( -l.mValue );
        }

        public static LinearDensity
        operator -( LinearDensity l, LinearDensity r )
        {
            return new LinearDensity( l.mValue - r.mValue );
        }

        public static LinearDensity
        operator *( LinearDensity l, double r )
        {
            return new LinearDensity( l.mValue * r );
        }

        public static LinearDensity
        operator *( double l, LinearDensity r )
        {
            return new LinearDensity( l * r.mValue );
        }

        public static LinearDensity
        operator /( LinearDensity l, double r )
        {
            return new LinearDensity( l.mValue / r );
        }

        public static double
        operator /( LinearDensity l, LinearDensity r )
        {
            return l.mValue / r.mValue;
        }

        public static LinearDensity
        operator %( LinearDensity l, LinearDensity r )
        {
            return new LinearDensity( l.mValue % r.mValue );
        }
        
        public static MassRate operator *( LinearDensity l, Velocity r ) { return new MassRate( l.mValue * r.mValue ); }

        public static explicit operator Scalar( LinearDensity l )
        {
            return new Scalar( l.mValue, Dimensions );
        }

        public static explicit operator LinearDensity( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }

            return new LinearDensity( s.Value );
        }
    }
}
