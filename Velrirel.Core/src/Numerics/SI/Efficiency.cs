using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines an energy per energy; held in joule_per_joule, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} J/J" )]
    public partial struct Efficiency :
        System.IComparable,
        System.IComparable<Efficiency>,
        IScalar<Efficiency.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 0, 0, 0, 0, 0, 0, 0 );

        public static readonly Conversion<Efficiency.Subunit> Conversions = new ProportionalConversion<Efficiency.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 0.01, 0.2930710701722222, 0.0002930710701722222, 0.00029287507345555555, 2.930710701722222e-07, 2.928750734555556e-07, 0.0002777777777777778 );

        public static readonly Efficiency Zero = new Efficiency( 0 );

        private const Efficiency.Subunit INVALID_SUBUNIT = (Efficiency.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in joule_per_joule.
        /// </summary>
        public enum Subunit
        {
            joule_per_joule,
            percent,
            Btu_IT_per_watt_hour,
            Btu_IT_per_kilowatt_hour,
            Btu_th_per_kilowatt_hour,
            Btu_IT_per_megawatt_hour,
            Btu_th_per_megawatt_hour,
            kilojoule_per_kilowatt_hour
        }

        [DataMember]
        internal readonly double mValue;

        internal Efficiency( double value ) { mValue = value; }

        public Efficiency( double value, Efficiency.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ Efficiency.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.Efficiency; } }

        public string Abbreviation( Efficiency.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( Efficiency.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, Efficiency.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static Efficiency Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static Efficiency Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static Efficiency Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static Efficiency Parse( string s, string format, System.IFormatProvider provider, Efficiency.Subunit subunit ) { return new Efficiency( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out Efficiency result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out Efficiency result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out Efficiency result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, Efficiency.Subunit subunit, out Efficiency result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new Efficiency( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is Efficiency ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "Efficiency" ) ); } return mValue.CompareTo( ( (Efficiency) obj ).mValue ); }
        public int CompareTo( Efficiency other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is Efficiency ) && ( this == (Efficiency) obj ); }

        public static Efficiency Abs( Efficiency value ) { return new Efficiency( System.Math.Abs( value.mValue ) ); }
        public static Efficiency Round( Efficiency value, Efficiency interval ) { return new Efficiency( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static Efficiency Round( Efficiency value, Efficiency interval, System.MidpointRounding mode ) { return new Efficiency( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static Efficiency Floor( Efficiency value, Efficiency interval ) { return new Efficiency( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static Efficiency Ceiling( Efficiency value, Efficiency interval ) { return new Efficiency( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( Efficiency l, Efficiency r ) { return l.mValue == r.mValue; }
        public static bool operator !=( Efficiency l, Efficiency r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( Efficiency l, Efficiency r ) { return l.mValue < r.mValue; }
        public static bool operator <=( Efficiency l, Efficiency r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( Efficiency l, Efficiency r ) { return l.mValue >= r.mValue; }
        public static bool operator >( Efficiency l, Efficiency r ) { return l.mValue > r.mValue; }

        public static Efficiency operator +( Efficiency l, Efficiency r ) { return new Efficiency( l.mValue + r.mValue ); }
        public static Efficiency operator -( Efficiency l ) { return new Efficiency( -l.mValue ); }
        public static Efficiency operator -( Efficiency l, Efficiency r ) { return new Efficiency( l.mValue - r.mValue ); }
        public static Efficiency operator *( Efficiency l, double r ) { return new Efficiency( l.mValue * r ); }
        public static Efficiency operator *( double l, Efficiency r ) { return new Efficiency( l * r.mValue ); }
        public static Efficiency operator /( Efficiency l, double r ) { return new Efficiency( l.mValue / r ); }
        public static double operator /( Efficiency l, Efficiency r ) { return l.mValue / r.mValue; }
        public static Efficiency operator %( Efficiency l, Efficiency r ) { return new Efficiency( l.mValue % r.mValue ); }

        public static explicit operator Scalar( Efficiency l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator Efficiency( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new Efficiency( s.Value );
        }
    }
}
