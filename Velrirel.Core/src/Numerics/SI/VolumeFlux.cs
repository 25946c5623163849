using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a volume per area and time; held in cubic_meter_per_second_per_square_meter, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} m^3/(m^2 · s)" )]
    public partial struct VolumeFlux :
        System.IComparable,
        System.IComparable<VolumeFlux>,
        IScalar<VolumeFlux.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 1, 0, -1, 0, 0, 0, 0 );

        public static readonly Conversion<VolumeFlux.Subunit> Conversions = new ProportionalConversion<VolumeFlux.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 0.0002777777777777778, 2.7777777777777776e-07, 0.0006790972222222222, 4.7159529320987654e-07 );

        public static readonly VolumeFlux Zero = new VolumeFlux( 0 );

        private const VolumeFlux.Subunit INVALID_SUBUNIT = (VolumeFlux.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in cubic_meter_per_second_per_square_meter.
        /// </summary>
        public enum Subunit
        {
            cubic_meter_per_second_per_square_meter,
            cubic_meter_per_hour_per_square_meter,
            liter_per_hour_per_square_meter,
            gallon_per_minute_per_square_foot,
            gallon_per_day_per_square_foot
        }

        [DataMember]
        internal readonly double mValue;

        internal VolumeFlux( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        /// <summary>m³/(m²·s) reduces to m/s, a superficial velocity.</summary>
        public static implicit operator Velocity( VolumeFlux l ) { return new Velocity( l.mValue ); }

        public VolumeFlux( double value, VolumeFlux.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ VolumeFlux.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.VolumeFlux; } }

        public string Abbreviation( VolumeFlux.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( VolumeFlux.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, VolumeFlux.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static VolumeFlux Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static VolumeFlux Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static VolumeFlux Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static VolumeFlux Parse( string s, string format, System.IFormatProvider provider, VolumeFlux.Subunit subunit ) { return new VolumeFlux( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out VolumeFlux result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out VolumeFlux result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out VolumeFlux result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, VolumeFlux.Subunit subunit, out VolumeFlux result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new VolumeFlux( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is VolumeFlux ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "VolumeFlux" ) ); } return mValue.CompareTo( ( (VolumeFlux) obj ).mValue ); }
        public int CompareTo( VolumeFlux other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is VolumeFlux ) && ( this == (VolumeFlux) obj ); }

        public static VolumeFlux Abs( VolumeFlux value ) { return new VolumeFlux( System.Math.Abs( value.mValue ) ); }
        public static VolumeFlux Round( VolumeFlux value, VolumeFlux interval ) { return new VolumeFlux( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static VolumeFlux Round( VolumeFlux value, VolumeFlux interval, System.MidpointRounding mode ) { return new VolumeFlux( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static VolumeFlux Floor( VolumeFlux value, VolumeFlux interval ) { return new VolumeFlux( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static VolumeFlux Ceiling( VolumeFlux value, VolumeFlux interval ) { return new VolumeFlux( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( VolumeFlux l, VolumeFlux r ) { return l.mValue == r.mValue; }
        public static bool operator !=( VolumeFlux l, VolumeFlux r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( VolumeFlux l, VolumeFlux r ) { return l.mValue < r.mValue; }
        public static bool operator <=( VolumeFlux l, VolumeFlux r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( VolumeFlux l, VolumeFlux r ) { return l.mValue >= r.mValue; }
        public static bool operator >( VolumeFlux l, VolumeFlux r ) { return l.mValue > r.mValue; }

        public static VolumeFlux operator +( VolumeFlux l, VolumeFlux r ) { return new VolumeFlux( l.mValue + r.mValue ); }
        public static VolumeFlux operator -( VolumeFlux l ) { return new VolumeFlux( -l.mValue ); }
        public static VolumeFlux operator -( VolumeFlux l, VolumeFlux r ) { return new VolumeFlux( l.mValue - r.mValue ); }
        public static VolumeFlux operator *( VolumeFlux l, double r ) { return new VolumeFlux( l.mValue * r ); }
        public static VolumeFlux operator *( double l, VolumeFlux r ) { return new VolumeFlux( l * r.mValue ); }
        public static VolumeFlux operator /( VolumeFlux l, double r ) { return new VolumeFlux( l.mValue / r ); }
        public static double operator /( VolumeFlux l, VolumeFlux r ) { return l.mValue / r.mValue; }
        public static VolumeFlux operator %( VolumeFlux l, VolumeFlux r ) { return new VolumeFlux( l.mValue % r.mValue ); }

        public static explicit operator Scalar( VolumeFlux l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator VolumeFlux( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new VolumeFlux( s.Value );
        }
    }
}
