using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a mass; held in kilogram, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} kg" )]
    public partial struct Mass :
        System.IComparable,
        System.IComparable<Mass>,
        IScalar<Mass.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 0, 1, 0, 0, 0, 0, 0 );

        public static readonly Conversion<Mass.Subunit> Conversions = new ProportionalConversion<Mass.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 1e+21, 1e+18, 1000000000000000.0, 1000000000000.0, 1000000000.0, 1000000.0, 1000.0, 0.1, 0.01, 0.001, 0.0001, 1e-05, 1e-06, 1e-09, 1.0000000000000002e-12, 1e-15, 1e-18, 1.0000000000000001e-21, 1e-24, 9.999999999999999e-28, 0.0002, 6.479891e-05, 0.028349523125, 0.0311034768, 0.45359237, 0.3732417216, 907.18474, 0.029166666666666667, 1000.0 );

        public static readonly Mass Zero = new Mass( 0 );

        private const Mass.Subunit INVALID_SUBUNIT = (Mass.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in kilogram.
        /// </summary>
        public enum Subunit
        {
            kilogram,
            yottagram,
            zettagram,
            exagram,
            petagram,
            teragram,
            gigagram,
            megagram,
            hectogram,
            decagram,
            gram,
            decigram,
            centigram,
            milligram,
            microgram,
            nanogram,
            picogram,
            femtogram,
            attogram,
            zeptogram,
            yoctogram,
            carat,
            grain,
            ounce,
            ounce_troy,
            pound,
            pound_troy,
            ton,
            ton_assay,
            ton_metric
        }

        [DataMember]
        internal readonly double mValue;

        internal Mass( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        public static Density operator /( Mass l, Volume r ) { return new Density( l.mValue / r.mValue ); }
        public static Volume operator /( Mass l, Density r ) { return new Volume( l.mValue / r.mValue ); }
        public static MassRate operator /( Mass l, Time r ) { return new MassRate( l.mValue / r.mValue ); }
        public static Time operator /( Mass l, MassRate r ) { return new Time( l.mValue / r.mValue ); }
        public static double operator *( Mass l, ReciprocalMass r ) { return l.mValue * r.mValue; }

        public Mass( double value, Mass.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ Mass.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.Mass; } }

        public string Abbreviation( Mass.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( Mass.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, Mass.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static Mass Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static Mass Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static Mass Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static Mass Parse( string s, string format, System.IFormatProvider provider, Mass.Subunit subunit ) { return new Mass( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out Mass result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out Mass result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out Mass result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, Mass.Subunit subunit, out Mass result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new Mass( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is Mass ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "Mass" ) ); } return mValue.CompareTo( ( (Mass) obj ).mValue ); }
        public int CompareTo( Mass other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is Mass ) && ( this == (Mass) obj ); }

        public static Mass Abs( Mass value ) { return new Mass( System.Math.Abs( value.mValue ) ); }
        public static Mass Round( Mass value, Mass interval ) { return new Mass( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static Mass Round( Mass value, Mass interval, System.MidpointRounding mode ) { return new Mass( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static Mass Floor( Mass value, Mass interval ) { return new Mass( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static Mass Ceiling( Mass value, Mass interval ) { return new Mass( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( Mass l, Mass r ) { return l.mValue == r.mValue; }
        public static bool operator !=( Mass l, Mass r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( Mass l, Mass r ) { return l.mValue < r.mValue; }
        public static bool operator <=( Mass l, Mass r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( Mass l, Mass r ) { return l.mValue >= r.mValue; }
        public static bool operator >( Mass l, Mass r ) { return l.mValue > r.mValue; }

        public static Mass operator +( Mass l, Mass r ) { return new Mass( l.mValue + r.mValue ); }
        public static Mass operator -( Mass l ) { return new Mass( -l.mValue ); }
        public static Mass operator -( Mass l, Mass r ) { return new Mass( l.mValue - r.mValue ); }
        public static Mass operator *( Mass l, double r ) { return new Mass( l.mValue * r ); }
        public static Mass operator *( double l, Mass r ) { return new Mass( l * r.mValue ); }
        public static Mass operator /( Mass l, double r ) { return new Mass( l.mValue / r ); }
        public static double operator /( Mass l, Mass r ) { return l.mValue / r.mValue; }
        public static Mass operator %( Mass l, Mass r ) { return new Mass( l.mValue % r.mValue ); }

        public static explicit operator Scalar( Mass l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator Mass( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new Mass( s.Value );
        }
    }
}
