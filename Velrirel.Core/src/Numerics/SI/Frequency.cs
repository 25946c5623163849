using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a frequency; held in hertz, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} Hz" )]
    public partial struct Frequency :
        System.IComparable,
        System.IComparable<Frequency>,
        IScalar<Frequency.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 0, 0, -1, 0, 0, 0, 0 );

        public static readonly Conversion<Frequency.Subunit> Conversions = new ProportionalConversion<Frequency.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 1e+24, 1e+21, 1e+18, 1000000000000000.0, 1000000000000.0, 1000000000.0, 1000000.0, 1000.0, 100.0, 10.0, 0.1, 0.01, 0.001, 1e-06, 1e-09, 1e-12, 1e-15, 1e-18, 1e-21, 1e-24, 1.0, 0.016666666666666666, 0.0002777777777777778, 1.1574074074074073e-05, 3.802570537683474e-07, 3.1709791983764586e-08 );

        public static readonly Frequency Zero = new Frequency( 0 );

        private const Frequency.Subunit INVALID_SUBUNIT = (Frequency.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in hertz.
        /// </summary>
        public enum Subunit
        {
            hertz,
            yottahertz,
            zettahertz,
            exahertz,
            petahertz,
            terahertz,
            gigahertz,
            megahertz,
            kilohertz,
            hectohertz,
            decahertz,
            decihertz,
            centihertz,
            millihertz,
            microhertz,
            nanohertz,
            picohertz,
            femtohertz,
            attohertz,
            zeptohertz,
            yoctohertz,
            cycles_per_second,
            cycles_per_minute,
            cycles_per_hour,
            cycles_per_day,
            cycles_per_month,
            cycles_per_year
        }

        [DataMember]
        internal readonly double mValue;

        internal Frequency( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        public static double operator *( Frequency l, Time r ) { return l.mValue * r.mValue; }
        public static Time operator /( double l, Frequency r ) { return new Time( l / r.mValue ); }

        public Frequency( double value, Frequency.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ Frequency.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.Frequency; } }

        public string Abbreviation( Frequency.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( Frequency.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, Frequency.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static Frequency Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static Frequency Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static Frequency Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static Frequency Parse( string s, string format, System.IFormatProvider provider, Frequency.Subunit subunit ) { return new Frequency( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out Frequency result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out Frequency result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out Frequency result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, Frequency.Subunit subunit, out Frequency result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new Frequency( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is Frequency ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "Frequency" ) ); } return mValue.CompareTo( ( (Frequency) obj ).mValue ); }
        public int CompareTo( Frequency other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is Frequency ) && ( this == (Frequency) obj ); }

        public static Frequency Abs( Frequency value ) { return new Frequency( System.Math.Abs( value.mValue ) ); }
        public static Frequency Round( Frequency value, Frequency interval ) { return new Frequency( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static Frequency Round( Frequency value, Frequency interval, System.MidpointRounding mode ) { return new Frequency( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static Frequency Floor( Frequency value, Frequency interval ) { return new Frequency( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static Frequency Ceiling( Frequency value, Frequency interval ) { return new Frequency( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( Frequency l, Frequency r ) { return l.mValue == r.mValue; }
        public static bool operator !=( Frequency l, Frequency r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( Frequency l, Frequency r ) { return l.mValue < r.mValue; }
        public static bool operator <=( Frequency l, Frequency r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( Frequency l, Frequency r ) { return l.mValue >= r.mValue; }
        public static bool operator >( Frequency l, Frequency r ) { return l.mValue > r.mValue; }

        public static Frequency operator +( Frequency l, Frequency r ) { return new Frequency( l.mValue + r.mValue ); }
        public static Frequency operator -( Frequency l ) { return new Frequency( -l.mValue ); }
        public static Frequency operator -( Frequency l, Frequency r ) { return new Frequency( l.mValue - r.mValue ); }
        public static Frequency operator *( Frequency l, double r ) { return new Frequency( l.mValue * r ); }
        public static Frequency operator *( double l, Frequency r ) { return new Frequency( l * r.mValue ); }
        public static Frequency operator /( Frequency l, double r ) { return new Frequency( l.mValue / r ); }
        public static double operator /( Frequency l, Frequency r ) { return l.mValue / r.mValue; }
        public static Frequency operator %( Frequency l, Frequency r ) { return new Frequency( l.mValue % r.mValue ); }

        public static explicit operator Scalar( Frequency l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator Frequency( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new Frequency( s.Value );
        }
    }
}
