using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a mass per area; held in kilogram_per_square_meter, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} kg/m^2" )]
    public partial struct AreaDensity :
        System.IComparable,
        System.IComparable<AreaDensity>,
        IScalar<AreaDensity.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( -2, 1, 0, 0, 0, 0, 0 );

        public static readonly Conversion<AreaDensity.Subunit> Conversions = new ProportionalConversion<AreaDensity.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 0.001, 4.88242763638305, 0.00488242763638305, 0.0006974896623404357 );

        public static readonly AreaDensity Zero = new AreaDensity( 0 );

        private const AreaDensity.Subunit INVALID_SUBUNIT = (AreaDensity.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in kilogram_per_square_meter.
        /// </summary>
        public enum Subunit
        {
            kilogram_per_square_meter,
            gram_per_square_meter,
            pound_per_square_foot,
            pound_per_thousand_square_foot,
            grain_per_square_foot
        }

        [DataMember]
        internal readonly double mValue;

        internal AreaDensity( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        public static Mass operator *( AreaDensity l, Area r ) { return new Mass( l.mValue * r.mValue ); }
        public static Mass operator *( Area l, AreaDensity r ) { return new Mass( l.mValue * r.mValue ); }
        public static Density operator /( AreaDensity l, Length r ) { return new Density( l.mValue / r.mValue ); }
        public static LinearDensity operator *( AreaDensity l, Length r ) { return new LinearDensity( l.mValue * r.mValue ); }

        public AreaDensity( double value, AreaDensity.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ AreaDensity.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.AreaDensity; } }

        public string Abbreviation( AreaDensity.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( AreaDensity.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, AreaDensity.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static AreaDensity Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static AreaDensity Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static AreaDensity Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static AreaDensity Parse( string s, string format, System.IFormatProvider provider, AreaDensity.Subunit subunit ) { return new AreaDensity( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out AreaDensity result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out AreaDensity result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out AreaDensity result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, AreaDensity.Subunit subunit, out AreaDensity result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new AreaDensity( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is AreaDensity ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "AreaDensity" ) ); } return mValue.CompareTo( ( (AreaDensity) obj ).mValue ); }
        public int CompareTo( AreaDensity other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is AreaDensity ) && ( this == (AreaDensity) obj ); }

        public static AreaDensity Abs( AreaDensity value ) { return new AreaDensity( System.Math.Abs( value.mValue ) ); }
        public static AreaDensity Round( AreaDensity value, AreaDensity interval ) { return new AreaDensity( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static AreaDensity Round( AreaDensity value, AreaDensity interval, System.MidpointRounding mode ) { return new AreaDensity( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static AreaDensity Floor( AreaDensity value, AreaDensity interval ) { return new AreaDensity( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static AreaDensity Ceiling( AreaDensity value, AreaDensity interval ) { return new AreaDensity( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( AreaDensity l, AreaDensity r ) { return l.mValue == r.mValue; }
        public static bool operator !=( AreaDensity l, AreaDensity r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( AreaDensity l, AreaDensity r ) { return l.mValue < r.mValue; }
        public static bool operator <=( AreaDensity l, AreaDensity r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( AreaDensity l, AreaDensity r ) { return l.mValue >= r.mValue; }
        public static bool operator >( AreaDensity l, AreaDensity r ) { return l.mValue > r.mValue; }

        public static AreaDensity operator +( AreaDensity l, AreaDensity r ) { return new AreaDensity( l.mValue + r.mValue ); }
        public static AreaDensity operator -( AreaDensity l ) { return new AreaDensity( -l.mValue ); }
        public static AreaDensity operator -( AreaDensity l, AreaDensity r ) { return new AreaDensity( l.mValue - r.mValue ); }
        public static AreaDensity operator *( AreaDensity l, double r ) { return new AreaDensity( l.mValue * r ); }
        public static AreaDensity operator *( double l, AreaDensity r ) { return new AreaDensity( l * r.mValue ); }
        public static AreaDensity operator /( AreaDensity l, double r ) { return new AreaDensity( l.mValue / r ); }
        public static double operator /( AreaDensity l, AreaDensity r ) { return l.mValue / r.mValue; }
        public static AreaDensity operator %( AreaDensity l, AreaDensity r ) { return new AreaDensity( l.mValue % r.mValue ); }

        public static explicit operator Scalar( AreaDensity l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator AreaDensity( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new AreaDensity( s.Value );
        }
    }
}
