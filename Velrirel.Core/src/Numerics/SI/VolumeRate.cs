using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a volume per time; held in cubic_meter_per_second, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} m^3/s" )]
    public partial struct VolumeRate :
        System.IComparable,
        System.IComparable<VolumeRate>,
        IScalar<VolumeRate.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 3, 0, -1, 0, 0, 0, 0 );

        public static readonly Conversion<VolumeRate.Subunit> Conversions = new ProportionalConversion<VolumeRate.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 1e+72, 1e+63, 1e+54, 1e+45, 1e+36, 1e+27, 1e+18, 1000000000.0, 1000000.0, 1000.0, 0.0010000000000000002, 1.0000000000000002e-06, 1e-09, 9.999999999999999e-19, 1.0000000000000002e-27, 1e-36, 1.0000000000000003e-45, 1.0000000000000002e-54, 9.999999999999997e-64, 9.999999999999997e-73, 0.016666666666666666, 0.0002777777777777778, 1.1574074074074073e-05, 3.802570537683474e-07, 3.1709791983764586e-08, 0.028316846592000004, 0.0004719474432000001, 7.86579072e-06, 3.2774128000000003e-07, 8.979213150684932e-10, 2.7311773333333333e-07, 0.0127425809664, 0.001, 1.6666666666666667e-05, 2.7777777777777776e-07, 1.1574074074074074e-08, 3.1709791983764586e-11, 1.6666666666666667e-08, 2.7777777777777777e-10, 0.0016666666666666668, 2.777777777777778e-05, 3.170979198376459e-09, 0.003785411784, 6.30901964e-05, 1.0515032733333334e-06, 4.381263638888889e-08, 1.439429532283824e-09, 1.200346202435312e-10, 7.576816666666667e-05, 1.2628027777777779e-06, 1.4415556823947235e-10, 4.381263638888889e-05, 1.200346202435312e-07, 0.043812636388888895, 4.4163137480000004e-05, 1.8401307283333336e-06, 5.041454050228311e-09, 0.0018401307283333335, 1.8401307283333335, 4.07859608412963e-07 );

        public static readonly VolumeRate Zero = new VolumeRate( 0 );

        private const VolumeRate.Subunit INVALID_SUBUNIT = (VolumeRate.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in cubic_meter_per_second.
        /// </summary>
        public enum Subunit
        {
            cubic_meter_per_second,
            cubic_yottameter_per_second,
            cubic_zettameter_per_second,
            cubic_exameter_per_second,
            cubic_petameter_per_second,
            cubic_terameter_per_second,
            cubic_gigameter_per_second,
            cubic_megameter_per_second,
            cubic_kilometer_per_second,
            cubic_hectometer_per_second,
            cubic_decameter_per_second,
            cubic_decimeter_per_second,
            cubic_centimeter_per_second,
            cubic_millimeter_per_second,
            cubic_micrometer_per_second,
            cubic_nanometer_per_second,
            cubic_picometer_per_second,
            cubic_femtometer_per_second,
            cubic_attometer_per_second,
            cubic_zeptometer_per_second,
            cubic_yoctometer_per_second,
            cubic_meter_per_minute,
            cubic_meter_per_hour,
            cubic_meter_per_day,
            cubic_meter_per_month,
            cubic_meter_per_year,
            cubic_foot_per_second,
            cubic_foot_per_minute,
            cubic_foot_per_hour,
            cubic_foot_per_day,
            cubic_foot_per_year,
            cubic_inch_per_minute,
            cubic_yard_per_minute,
            liter_per_second,
            liter_per_minute,
            liter_per_hour,
            liter_per_day,
            liter_per_year,
            milliliter_per_minute,
            milliliter_per_hour,
            hectoliter_per_minute,
            hectoliter_per_hour,
            hectoliter_per_year,
            gallon_per_second,
            gallon_per_minute,
            gallon_per_hour,
            gallon_per_day,
            gallon_per_month,
            gallon_per_year,
            gallon_imperial_per_minute,
            gallon_imperial_per_hour,
            gallon_imperial_per_year,
            thousand_gallons_per_day,
            thousand_gallons_per_year,
            million_gallons_per_day,
            oil_barrels_per_hour,
            oil_barrels_per_day,
            oil_barrels_per_year,
            thousand_oil_barrels_per_day,
            million_oil_barrels_per_day,
            bushel_per_day
        }

        [DataMember]
        internal readonly double mValue;

        internal VolumeRate( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        public static Volume operator *( VolumeRate l, Time r ) { return new Volume( l.mValue * r.mValue ); }
        public static Volume operator *( Time l, VolumeRate r ) { return new Volume( l.mValue * r.mValue ); }
        public static VolumeFlux operator /( VolumeRate l, Area r ) { return new VolumeFlux( l.mValue / r.mValue ); }
        public static Area operator /( VolumeRate l, Velocity r ) { return new Area( l.mValue / r.mValue ); }
        public static Power operator *( VolumeRate l, Pressure r ) { return new Power( l.mValue * r.mValue ); }
        public static MassRate operator /( VolumeRate l, SpecificVolume r ) { return new MassRate( l.mValue / r.mValue ); }
        public static VolumeRatioRate operator /( VolumeRate l, Volume r ) { return new VolumeRatioRate( l.mValue / r.mValue ); }
        public static explicit operator VolumeRate( NormalizedVolumeRate v ) { return new VolumeRate( v.mValue ); }
        public static ReciprocalTime operator *( VolumeRate l, ReciprocalVolume r ) { return new ReciprocalTime( l.mValue * r.mValue ); }

        public VolumeRate( double value, VolumeRate.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ VolumeRate.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.VolumeRate; } }

        public string Abbreviation( VolumeRate.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( VolumeRate.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, VolumeRate.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static VolumeRate Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static VolumeRate Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static VolumeRate Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static VolumeRate Parse( string s, string format, System.IFormatProvider provider, VolumeRate.Subunit subunit ) { return new VolumeRate( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out VolumeRate result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out VolumeRate result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out VolumeRate result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, VolumeRate.Subunit subunit, out VolumeRate result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new VolumeRate( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is VolumeRate ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "VolumeRate" ) ); } return mValue.CompareTo( ( (VolumeRate) obj ).mValue ); }
        public int CompareTo( VolumeRate other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is VolumeRate ) && ( this == (VolumeRate) obj ); }

        public static VolumeRate Abs( VolumeRate value ) { return new VolumeRate( System.Math.Abs( value.mValue ) ); }
        public static VolumeRate Round( VolumeRate value, VolumeRate interval ) { return new VolumeRate( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static VolumeRate Round( VolumeRate value, VolumeRate interval, System.MidpointRounding mode ) { return new VolumeRate( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static VolumeRate Floor( VolumeRate value, VolumeRate interval ) { return new VolumeRate( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static VolumeRate Ceiling( VolumeRate value, VolumeRate interval ) { return new VolumeRate( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( VolumeRate l, VolumeRate r ) { return l.mValue == r.mValue; }
        public static bool operator !=( VolumeRate l, VolumeRate r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( VolumeRate l, VolumeRate r ) { return l.mValue < r.mValue; }
        public static bool operator <=( VolumeRate l, VolumeRate r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( VolumeRate l, VolumeRate r ) { return l.mValue >= r.mValue; }
        public static bool operator >( VolumeRate l, VolumeRate r ) { return l.mValue > r.mValue; }

        public static VolumeRate operator +( VolumeRate l, VolumeRate r ) { return new VolumeRate( l.mValue + r.mValue ); }
        public static VolumeRate operator -( VolumeRate l ) { return new VolumeRate( -l.mValue ); }
        public static VolumeRate operator -( VolumeRate l, VolumeRate r ) { return new VolumeRate( l.mValue - r.mValue ); }
        public static VolumeRate operator *( VolumeRate l, double r ) { return new VolumeRate( l.mValue * r ); }
        public static VolumeRate operator *( double l, VolumeRate r ) { return new VolumeRate( l * r.mValue ); }
        public static VolumeRate operator /( VolumeRate l, double r ) { return new VolumeRate( l.mValue / r ); }
        public static double operator /( VolumeRate l, VolumeRate r ) { return l.mValue / r.mValue; }
        public static VolumeRate operator %( VolumeRate l, VolumeRate r ) { return new VolumeRate( l.mValue % r.mValue ); }

        public static explicit operator Scalar( VolumeRate l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator VolumeRate( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new VolumeRate( s.Value );
        }
    }
}
