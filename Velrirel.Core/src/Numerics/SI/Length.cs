using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a length; held in meter, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} m" )]
    public partial struct Length :
        System.IComparable,
        System.IComparable<Length>,
        IScalar<Length.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 1, 0, 0, 0, 0, 0, 0 );

        public static readonly Conversion<Length.Subunit> Conversions = new ProportionalConversion<Length.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 1e+24, 1e+21, 1e+18, 1000000000000000.0, 1000000000000.0, 1000000000.0, 1000000.0, 1000.0, 100.0, 10.0, 0.1, 0.01, 0.001, 1e-06, 1e-09, 1e-12, 1e-15, 1e-18, 1e-21, 1e-24, 1e-10, 149597870700.0, 20.1168, 1.8288, 0.3048, 0.0254, 9460730472580800.0, 2.54e-08, 2.54e-05, 1609.344, 1852.0, 3.085677581491367e+16, 0.004233333333333333, 0.0042175176, 0.00035277777777777776, 0.0003514598, 5.0292, 0.9144 );

        public static readonly Length Zero = new Length( 0 );

        private const Length.Subunit INVALID_SUBUNIT = (Length.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in meter.
        /// </summary>
        public enum Subunit
        {
            meter,
            yottameter,
            zettameter,
            exameter,
            petameter,
            terameter,
            gigameter,
            megameter,
            kilometer,
            hectometer,
            decameter,
            decimeter,
            centimeter,
            millimeter,
            micrometer,
            nanometer,
            picometer,
            femtometer,
            attometer,
            zeptometer,
            yoctometer,
            Angstrom,
            astronomica_unit,
            chain,
            fathom,
            foot,
            inch,
            light_year,
            microinch,
            mil,
            mile,
            nautical_mile,
            parsec,
            pica_computer,
            pica_print,
            point_computer,
            point_print,
            rod,
            yard
        }

        [DataMember]
        internal readonly double mValue;

        internal Length( double value ) { mValue = value; }


        /// <summary>The area of a square with the given side.</summary>
        public static Area Square( Length side ) { return new Area( side.mValue * side.mValue ); }

        // dimensional analysis operator overloads
        public static Area operator *( Length l, Length r ) { return new Area( l.mValue * r.mValue ); }
        public static Volume operator *( Length l, Area r ) { return new Volume( l.mValue * r.mValue ); }

        public Length( double value, Length.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ Length.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.Length; } }

        public string Abbreviation( Length.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( Length.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, Length.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static Length Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static Length Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static Length Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static Length Parse( string s, string format, System.IFormatProvider provider, Length.Subunit subunit ) { return new Length( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out Length result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out Length result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out Length result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, Length.Subunit subunit, out Length result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new Length( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is Length ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "Length" ) ); } return mValue.CompareTo( ( (Length) obj ).mValue ); }
        public int CompareTo( Length other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is Length ) && ( this == (Length) obj ); }

        public static Length Abs( Length value ) { return new Length( System.Math.Abs( value.mValue ) ); }
        public static Length Round( Length value, Length interval ) { return new Length( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static Length Round( Length value, Length interval, System.MidpointRounding mode ) { return new Length( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static Length Floor( Length value, Length interval ) { return new Length( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static Length Ceiling( Length value, Length interval ) { return new Length( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( Length l, Length r ) { return l.mValue == r.mValue; }
        public static bool operator !=( Length l, Length r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( Length l, Length r ) { return l.mValue < r.mValue; }
        public static bool operator <=( Length l, Length r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( Length l, Length r ) { return l.mValue >= r.mValue; }
        public static bool operator >( Length l, Length r ) { return l.mValue > r.mValue; }

        public static Length operator +( Length l, Length r ) { return new Length( l.mValue + r.mValue ); }
        public static Length operator -( Length l ) { return new Length( -l.mValue ); }
        public static Length operator -( Length l, Length r ) { return new Length( l.mValue - r.mValue ); }
        public static Length operator *( Length l, double r ) { return new Length( l.mValue * r ); }
        public static Length operator *( double l, Length r ) { return new Length( l * r.mValue ); }
        public static Length operator /( Length l, double r ) { return new Length( l.mValue / r ); }
        public static double operator /( Length l, Length r ) { return l.mValue / r.mValue; }
        public static Length operator %( Length l, Length r ) { return new Length( l.mValue % r.mValue ); }

        public static explicit operator Scalar( Length l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator Length( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new Length( s.Value );
        }
    }
}
