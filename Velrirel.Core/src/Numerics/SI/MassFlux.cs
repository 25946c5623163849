using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a mass per area and time; held in kilogram_per_square_meter_second, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} kg/(m^2 · s)" )]
    public partial struct MassFlux :
        System.IComparable,
        System.IComparable<MassFlux>,
        IScalar<MassFlux.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( -2, 1, -1, 0, 0, 0, 0 );

        public static readonly Conversion<MassFlux.Subunit> Conversions = new ProportionalConversion<MassFlux.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 0.0002777777777777778, 1.1574074074074073e-05, 0.0013562298989952916, 5.650957912480382e-05 );

        public static readonly MassFlux Zero = new MassFlux( 0 );

        private const MassFlux.Subunit INVALID_SUBUNIT = (MassFlux.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in kilogram_per_square_meter_second.
        /// </summary>
        public enum Subunit
        {
            kilogram_per_square_meter_second,
            kilogram_per_square_meter_hour,
            kilogram_per_square_meter_day,
            pound_per_square_foot_hour,
            pound_per_square_foot_day
        }

        [DataMember]
        internal readonly double mValue;

        internal MassFlux( double value ) { mValue = value; }

        public MassFlux( double value, MassFlux.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ MassFlux.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.MassFlux; } }

        public string Abbreviation( MassFlux.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( MassFlux.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, MassFlux.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static MassFlux Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static MassFlux Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static MassFlux Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static MassFlux Parse( string s, string format, System.IFormatProvider provider, MassFlux.Subunit subunit ) { return new MassFlux( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out MassFlux result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out MassFlux result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out MassFlux result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, MassFlux.Subunit subunit, out MassFlux result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new MassFlux( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is MassFlux ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "MassFlux" ) ); } return mValue.CompareTo( ( (MassFlux) obj ).mValue ); }
        public int CompareTo( MassFlux other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is MassFlux ) && ( this == (MassFlux) obj ); }

        public static MassFlux Abs( MassFlux value ) { return new MassFlux( System.Math.Abs( value.mValue ) ); }
        public static MassFlux Round( MassFlux value, MassFlux interval ) { return new MassFlux( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static MassFlux Round( MassFlux value, MassFlux interval, System.MidpointRounding mode ) { return new MassFlux( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static MassFlux Floor( MassFlux value, MassFlux interval ) { return new MassFlux( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static MassFlux Ceiling( MassFlux value, MassFlux interval ) { return new MassFlux( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( MassFlux l, MassFlux r ) { return l.mValue == r.mValue; }
        public static bool operator !=( MassFlux l, MassFlux r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( MassFlux l, MassFlux r ) { return l.mValue < r.mValue; }
        public static bool operator <=( MassFlux l, MassFlux r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( MassFlux l, MassFlux r ) { return l.mValue >= r.mValue; }
        public static bool operator >( MassFlux l, MassFlux r ) { return l.mValue > r.mValue; }

        public static MassFlux operator +( MassFlux l, MassFlux r ) { return new MassFlux( l.mValue + r.mValue ); }
        public static MassFlux operator -( MassFlux l ) { return new MassFlux( -l.mValue ); }
        public static MassFlux operator -( MassFlux l, MassFlux r ) { return new MassFlux( l.mValue - r.mValue ); }
        public static MassFlux operator *( MassFlux l, double r ) { return new MassFlux( l.mValue * r ); }
        public static MassFlux operator *( double l, MassFlux r ) { return new MassFlux( l * r.mValue ); }
        public static MassFlux operator /( MassFlux l, double r ) { return new MassFlux( l.mValue / r ); }
        public static double operator /( MassFlux l, MassFlux r ) { return l.mValue / r.mValue; }
        public static MassFlux operator %( MassFlux l, MassFlux r ) { return new MassFlux( l.mValue % r.mValue ); }

        public static explicit operator Scalar( MassFlux l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator MassFlux( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new MassFlux( s.Value );
        }
    }
}
