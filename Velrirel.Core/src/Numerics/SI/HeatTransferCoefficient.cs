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
    [DebuggerDisplay( "{mValue} W/(m^2 · K)" )]
    public struct HeatTransferCoefficient :
        System.IComparable,
        System.IComparable<HeatTransferCoefficient>,
        IScalar<HeatTransferCoefficient.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 0, 1, -3, -1, 0, 0, 0 );

        public static readonly Conversion<HeatTransferCoefficient.Subunit> Conversions = new ProportionalConversion<HeatTransferCoefficient.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]{1, 1, 1000, 5.678263, 5.674465897389, 1.163} );

        public static readonly HeatTransferCoefficient Zero = new HeatTransferCoefficient( 0 );

        private const HeatTransferCoefficient.Subunit INVALID_SUBUNIT = (HeatTransferCoefficient.Subunit)( -1 );
        public enum Subunit
        {
            watt_per_square_meter_kelvin,
            watt_per_square_meter_Celsius,
            kilowatt_per_square_meter_Celsius,
            Btu_IT_per_hour_square_foot_Fahrenheit,
            Btu_th_per_hour_square_foot_Fahrenheit,
            kilocalorie_per_square_meter_hour_Celsius
        }

        [DataMember]
        internal readonly double mValue;

        internal HeatTransferCoefficient( double value ) { mValue = value; }

        // dimensional analysis operator overloads
        public static HeatFlux
        operator *( HeatTransferCoefficient l, Temperature r )
        {
            return new HeatFlux( l.mValue * r.mValue );
        }

        
        public HeatTransferCoefficient( double value, HeatTransferCoefficient.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ HeatTransferCoefficient.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.HeatTransferCoefficient; } }

        public string Abbreviation( HeatTransferCoefficient.Subunit subunit )
        {
            return Conversions.Abbreviation( (int) subunit );
        }

        public string Description( HeatTransferCoefficient.Subunit subunit )
        {
            return Conversions.Description( (int) subunit );
        }

        
        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, HeatTransferCoefficient.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static HeatTransferCoefficient Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static HeatTransferCoefficient Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static HeatTransferCoefficient Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static HeatTransferCoefficient Parse( string s, string format, System.IFormatProvider provider, HeatTransferCoefficient.Subunit subunit ) { return new HeatTransferCoefficient( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out HeatTransferCoefficient result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out HeatTransferCoefficient result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out HeatTransferCoefficient result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, HeatTransferCoefficient.Subunit subunit, out HeatTransferCoefficient result )
        {
            double val;

            if( Conversions.TryParse( s, format, provider, subunit, out val ) )
            {
                result = new HeatTransferCoefficient( val );

                return true;
            }
            else
            {
                result = Zero;

                return false;
            }
        }

        public int CompareTo( object obj ) { if( !( obj is HeatTransferCoefficient ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "HeatTransferCoefficient" ) ); } return mValue.CompareTo( ( (HeatTransferCoefficient) obj ).mValue ); }
        public int CompareTo( HeatTransferCoefficient other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is HeatTransferCoefficient ) && ( this == (HeatTransferCoefficient) obj ); }

        public static HeatTransferCoefficient Abs( HeatTransferCoefficient value ) { return new HeatTransferCoefficient( System.Math.Abs( value.mValue ) ); }
        public static HeatTransferCoefficient Round( HeatTransferCoefficient value, HeatTransferCoefficient interval ) { return new HeatTransferCoefficient( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static HeatTransferCoefficient Round( HeatTransferCoefficient value, HeatTransferCoefficient interval, System.MidpointRounding mode ) { return new HeatTransferCoefficient( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static HeatTransferCoefficient Floor( HeatTransferCoefficient value, HeatTransferCoefficient interval ) { return new HeatTransferCoefficient( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static HeatTransferCoefficient Ceiling( HeatTransferCoefficient value, HeatTransferCoefficient interval ) { return new HeatTransferCoefficient( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( HeatTransferCoefficient l, HeatTransferCoefficient r ) { return l.mValue == r.mValue; }

        public static bool operator !=( HeatTransferCoefficient l, HeatTransferCoefficient r ) { return !( l.mValue == r.mValue ); }

        public static bool operator <( HeatTransferCoefficient l, HeatTransferCoefficient r ) { return l.mValue < r.mValue; }

        public static bool operator <=( HeatTransferCoefficient l, HeatTransferCoefficient r ) { return l.mValue <= r.mValue; }

        public static bool operator >=( HeatTransferCoefficient l, HeatTransferCoefficient r ) { return l.mValue >= r.mValue; }

        public static bool operator >( HeatTransferCoefficient l, HeatTransferCoefficient r ) { return l.mValue > r.mValue; }

        public static HeatTransferCoefficient
        operator +( HeatTransferCoefficient l, HeatTransferCoefficient r )
        {
            return new HeatTransferCoefficient( l.mValue + r.mValue );
        }

        public static HeatTransferCoefficient
        operator -( HeatTransferCoefficient l )
        {
            return new HeatTransferCoefficient( -l.mValue );
        }

        public static HeatTransferCoefficient
        operator -( HeatTransferCoefficient l, HeatTransferCoefficient r )
        {
            return new HeatTransferCoefficient( l.mValue - r.mValue );
        }

        public static HeatTransferCoefficient
        operator *( HeatTransferCoefficient l, double r )
        {
            return new HeatTransferCoefficient( l.mValue * r );
        }

        public static HeatTransferCoefficient
        operator *( double l, HeatTransferCoefficient r )
        {
            return new HeatTransferCoefficient( l * r.mValue );
        }

        public static HeatTransferCoefficient
        operator /( HeatTransferCoefficient l, double r )
        {
            return new HeatTransferCoefficient( l.mValue / r );
        }

        public static double
        operator /( HeatTransferCoefficient l, HeatTransferCoefficient r )
        {
            return l.mValue / r.mValue;
        }

        public static HeatTransferCoefficient
        operator %( HeatTransferCoefficient l, HeatTransferCoefficient r )
        {
            return new HeatTransferCoefficient( l.mValue % r.mValue );
        }
        
        public static explicit operator Scalar( HeatTransferCoefficient l )
        {
            return new Scalar( l.mValue, Dimensions );
        }

        public static explicit operator HeatTransferCoefficient( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }

            return new HeatTransferCoefficient( s.Value );
        }
    }
}
