using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a mass per time; held in kilogram_per_second, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} kg/s" )]
    public partial struct MassRate :
        System.IComparable,
        System.IComparable<MassRate>,
        IScalar<MassRate.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 0, 1, -1, 0, 0, 0, 0 );

        public static readonly Conversion<MassRate.Subunit> Conversions = new ProportionalConversion<MassRate.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 1e+21, 1e+18, 1000000000000000.0, 1000000000000.0, 1000000000.0, 1000000.0, 1000.0, 0.1, 0.01, 0.001, 0.0001, 1e-05, 1e-06, 1e-09, 1.0000000000000002e-12, 1e-15, 1e-18, 1.0000000000000001e-21, 1e-24, 9.999999999999999e-28, 1.1574074074074074e-08, 2.777777777777778e-13, 0.016666666666666666, 0.0002777777777777778, 1.1574074074074073e-05, 3.1709791983764586e-08, 0.45359237, 0.007559872833333333, 0.00012599788055555556, 5.249911689814815e-06, 1.7248169822800214e-07, 1.4383319698122781e-08, 0.12599788055555555, 125.99788055555555, 0.01438331969812278, 0.2519957611111111, 0.01049982337962963, 0.00034496339645600425, 2.876663939624556e-05, 0.2777777777777778, 0.011574074074074073, 3.1709791983764585e-05, 0.02876663939624556, 0.031709791983764585 );

        public static readonly MassRate Zero = new MassRate( 0 );

        private const MassRate.Subunit INVALID_SUBUNIT = (MassRate.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in kilogram_per_second.
        /// </summary>
        public enum Subunit
        {
            kilogram_per_second,
            yottagram_per_second,
            zettagram_per_second,
            exagram_per_second,
            petagram_per_second,
            teragram_per_second,
            gigagram_per_second,
            megagram_per_second,
            hectogram_per_second,
            decagram_per_second,
            gram_per_second,
            decigram_per_second,
            centigram_per_second,
            milligram_per_second,
            microgram_per_second,
            nanogram_per_second,
            picogram_per_second,
            femtogram_per_second,
            attogram_per_second,
            zeptogram_per_second,
            yoctogram_per_second,
            gram_per_day,
            microgram_per_hour,
            kilogram_per_minute,
            kilogram_per_hour,
            kilogram_per_day,
            kilogram_per_year,
            pound_per_second,
            pound_per_minute,
            pound_per_hour,
            pound_per_day,
            pound_per_month,
            pound_per_year,
            thousand_pounds_per_hour,
            million_pounds_per_hour,
            million_pounds_per_year,
            ton_per_hour,
            ton_per_day,
            ton_per_month,
            ton_per_year,
            ton_per_hour_metric,
            ton_per_day_metric,
            ton_per_year_metric,
            kiloton_per_year,
            kiloton_per_year_metric
        }

        [DataMember]
        internal readonly double mValue;

        internal MassRate( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        public static VolumeRate operator /( MassRate l, Density r ) { return new VolumeRate( l.mValue / r.mValue ); }
        public static Density operator /( MassRate l, VolumeRate r ) { return new Density( l.mValue / r.mValue ); }
        public static Mass operator *( MassRate l, Time r ) { return new Mass( l.mValue * r.mValue ); }
        public static Mass operator *( Time l, MassRate r ) { return new Mass( l.mValue * r.mValue ); }
        public static VolumeRate operator *( MassRate l, SpecificVolume r ) { return new VolumeRate( l.mValue * r.mValue ); }
        public static Area operator /( MassRate l, MassFlux r ) { return new Area( l.mValue / r.mValue ); }
        public static MassFlux operator /( MassRate l, Area r ) { return new MassFlux( l.mValue / r.mValue ); }
        public static MassRate operator *( MassRate l, SpecificMass r ) { return new MassRate( l.mValue * r.mValue ); }
        public static MassRate operator *( SpecificMass l, MassRate r ) { return new MassRate( l.mValue * r.mValue ); }
        public static ReciprocalTime operator *( ReciprocalMass l, MassRate r ) { return new ReciprocalTime( l.mValue * r.mValue ); }
        public static ReciprocalTime operator *( MassRate l, ReciprocalMass r ) { return new ReciprocalTime( l.mValue * r.mValue ); }

        public MassRate( double value, MassRate.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ MassRate.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.MassRate; } }

        public string Abbreviation( MassRate.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( MassRate.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, MassRate.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static MassRate Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static MassRate Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static MassRate Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static MassRate Parse( string s, string format, System.IFormatProvider provider, MassRate.Subunit subunit ) { return new MassRate( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out MassRate result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out MassRate result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out MassRate result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, MassRate.Subunit subunit, out MassRate result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new MassRate( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is MassRate ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "MassRate" ) ); } return mValue.CompareTo( ( (MassRate) obj ).mValue ); }
        public int CompareTo( MassRate other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is MassRate ) && ( this == (MassRate) obj ); }

        public static MassRate Abs( MassRate value ) { return new MassRate( System.Math.Abs( value.mValue ) ); }
        public static MassRate Round( MassRate value, MassRate interval ) { return new MassRate( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static MassRate Round( MassRate value, MassRate interval, System.MidpointRounding mode ) { return new MassRate( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static MassRate Floor( MassRate value, MassRate interval ) { return new MassRate( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static MassRate Ceiling( MassRate value, MassRate interval ) { return new MassRate( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( MassRate l, MassRate r ) { return l.mValue == r.mValue; }
        public static bool operator !=( MassRate l, MassRate r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( MassRate l, MassRate r ) { return l.mValue < r.mValue; }
        public static bool operator <=( MassRate l, MassRate r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( MassRate l, MassRate r ) { return l.mValue >= r.mValue; }
        public static bool operator >( MassRate l, MassRate r ) { return l.mValue > r.mValue; }

        public static MassRate operator +( MassRate l, MassRate r ) { return new MassRate( l.mValue + r.mValue ); }
        public static MassRate operator -( MassRate l ) { return new MassRate( -l.mValue ); }
        public static MassRate operator -( MassRate l, MassRate r ) { return new MassRate( l.mValue - r.mValue ); }
        public static MassRate operator *( MassRate l, double r ) { return new MassRate( l.mValue * r ); }
        public static MassRate operator *( double l, MassRate r ) { return new MassRate( l * r.mValue ); }
        public static MassRate operator /( MassRate l, double r ) { return new MassRate( l.mValue / r ); }
        public static double operator /( MassRate l, MassRate r ) { return l.mValue / r.mValue; }
        public static MassRate operator %( MassRate l, MassRate r ) { return new MassRate( l.mValue % r.mValue ); }

        public static explicit operator Scalar( MassRate l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator MassRate( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new MassRate( s.Value );
        }
    }
}
