using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a time; held in second, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} s" )]
    public partial struct Time :
        System.IComparable,
        System.IComparable<Time>,
        IScalar<Time.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 0, 0, 1, 0, 0, 0, 0 );

        public static readonly Conversion<Time.Subunit> Conversions = new ProportionalConversion<Time.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 1e+24, 1e+21, 1e+18, 1000000000000000.0, 1000000000000.0, 1000000000.0, 1000000.0, 1000.0, 100.0, 10.0, 0.1, 0.01, 0.001, 1e-06, 1e-09, 1e-12, 1e-15, 1e-18, 1e-21, 1e-24, 60.0, 3600.0, 86400.0, 2629800.0, 31536000.0 );

        public static readonly Time Zero = new Time( 0 );

        private const Time.Subunit INVALID_SUBUNIT = (Time.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in second.
        /// </summary>
        public enum Subunit
        {
            second,
            yottasecond,
            zettasecond,
            exasecond,
            petasecond,
            terasecond,
            gigasecond,
            megasecond,
            kilosecond,
            hectosecond,
            decasecond,
            decisecond,
            centisecond,
            millisecond,
            microsecond,
            nanosecond,
            picosecond,
            femtosecond,
            attosecond,
            zeptosecond,
            yoctosecond,
            minute,
            hour,
            day,
            month,
            year
        }

        [DataMember]
        internal readonly double mValue;

        internal Time( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        public static double operator *( Time l, ReciprocalTime r ) { return l.mValue * r.mValue; }
        public static double operator *( ReciprocalTime l, Time r ) { return l.mValue * r.mValue; }
        public static double operator *( Time l, Frequency r ) { return l.mValue * r.mValue; }
        public static Area operator *( Time l, KinematicViscosity r ) { return new Area( l.mValue * r.mValue ); }
        public static Area operator *( KinematicViscosity l, Time r ) { return new Area( l.mValue * r.mValue ); }

        public Time( double value, Time.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ Time.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.Time; } }

        public string Abbreviation( Time.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( Time.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, Time.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static Time Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static Time Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static Time Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static Time Parse( string s, string format, System.IFormatProvider provider, Time.Subunit subunit ) { return new Time( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out Time result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out Time result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out Time result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, Time.Subunit subunit, out Time result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new Time( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is Time ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "Time" ) ); } return mValue.CompareTo( ( (Time) obj ).mValue ); }
        public int CompareTo( Time other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is Time ) && ( this == (Time) obj ); }

        public static Time Abs( Time value ) { return new Time( System.Math.Abs( value.mValue ) ); }
        public static Time Round( Time value, Time interval ) { return new Time( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static Time Round( Time value, Time interval, System.MidpointRounding mode ) { return new Time( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static Time Floor( Time value, Time interval ) { return new Time( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static Time Ceiling( Time value, Time interval ) { return new Time( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( Time l, Time r ) { return l.mValue == r.mValue; }
        public static bool operator !=( Time l, Time r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( Time l, Time r ) { return l.mValue < r.mValue; }
        public static bool operator <=( Time l, Time r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( Time l, Time r ) { return l.mValue >= r.mValue; }
        public static bool operator >( Time l, Time r ) { return l.mValue > r.mValue; }

        public static Time operator +( Time l, Time r ) { return new Time( l.mValue + r.mValue ); }
        public static Time operator -( Time l ) { return new Time( -l.mValue ); }
        public static Time operator -( Time l, Time r ) { return new Time( l.mValue - r.mValue ); }
        public static Time operator *( Time l, double r ) { return new Time( l.mValue * r ); }
        public static Time operator *( double l, Time r ) { return new Time( l * r.mValue ); }
        public static Time operator /( Time l, double r ) { return new Time( l.mValue / r ); }
        public static double operator /( Time l, Time r ) { return l.mValue / r.mValue; }
        public static Time operator %( Time l, Time r ) { return new Time( l.mValue % r.mValue ); }

        public static explicit operator Scalar( Time l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator Time( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new Time( s.Value );
        }
    }
}
