using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a mass per mass; held in kilogram_per_kilogram, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} kg/kg" )]
    public partial struct MassFraction :
        System.IComparable,
        System.IComparable<MassFraction>,
        IScalar<MassFraction.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 0, 0, 0, 0, 0, 0, 0 );

        public static readonly Conversion<MassFraction.Subunit> Conversions = new ProportionalConversion<MassFraction.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 0.001, 1e-06, 0.01 );

        public static readonly MassFraction Zero = new MassFraction( 0 );

        private const MassFraction.Subunit INVALID_SUBUNIT = (MassFraction.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in kilogram_per_kilogram.
        /// </summary>
        public enum Subunit
        {
            kilogram_per_kilogram,
            gram_per_kilogram,
            milligram_per_kilogram,
            percent
        }

        [DataMember]
        internal readonly double mValue;

        internal MassFraction( double value ) { mValue = value; }

        public MassFraction( double value, MassFraction.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ MassFraction.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.MassFraction; } }

        public string Abbreviation( MassFraction.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( MassFraction.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, MassFraction.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static MassFraction Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static MassFraction Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static MassFraction Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static MassFraction Parse( string s, string format, System.IFormatProvider provider, MassFraction.Subunit subunit ) { return new MassFraction( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out MassFraction result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out MassFraction result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out MassFraction result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, MassFraction.Subunit subunit, out MassFraction result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new MassFraction( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is MassFraction ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "MassFraction" ) ); } return mValue.CompareTo( ( (MassFraction) obj ).mValue ); }
        public int CompareTo( MassFraction other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is MassFraction ) && ( this == (MassFraction) obj ); }

        public static MassFraction Abs( MassFraction value ) { return new MassFraction( System.Math.Abs( value.mValue ) ); }
        public static MassFraction Round( MassFraction value, MassFraction interval ) { return new MassFraction( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static MassFraction Round( MassFraction value, MassFraction interval, System.MidpointRounding mode ) { return new MassFraction( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static MassFraction Floor( MassFraction value, MassFraction interval ) { return new MassFraction( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static MassFraction Ceiling( MassFraction value, MassFraction interval ) { return new MassFraction( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( MassFraction l, MassFraction r ) { return l.mValue == r.mValue; }
        public static bool operator !=( MassFraction l, MassFraction r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( MassFraction l, MassFraction r ) { return l.mValue < r.mValue; }
        public static bool operator <=( MassFraction l, MassFraction r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( MassFraction l, MassFraction r ) { return l.mValue >= r.mValue; }
        public static bool operator >( MassFraction l, MassFraction r ) { return l.mValue > r.mValue; }

        public static MassFraction operator +( MassFraction l, MassFraction r ) { return new MassFraction( l.mValue + r.mValue ); }
        public static MassFraction operator -( MassFraction l ) { return new MassFraction( -l.mValue ); }
        public static MassFraction operator -( MassFraction l, MassFraction r ) { return new MassFraction( l.mValue - r.mValue ); }
        public static MassFraction operator *( MassFraction l, double r ) { return new MassFraction( l.mValue * r ); }
        public static MassFraction operator *( double l, MassFraction r ) { return new MassFraction( l * r.mValue ); }
        public static MassFraction operator /( MassFraction l, double r ) { return new MassFraction( l.mValue / r ); }
        public static double operator /( MassFraction l, MassFraction r ) { return l.mValue / r.mValue; }
        public static MassFraction operator %( MassFraction l, MassFraction r ) { return new MassFraction( l.mValue % r.mValue ); }

        public static explicit operator Scalar( MassFraction l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator MassFraction( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new MassFraction( s.Value );
        }
    }
}
