using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a mass per volume; held in kilogram_per_cubic_meter, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} kg/m^3" )]
    public partial struct Density :
        System.IComparable,
        System.IComparable<Density>,
        IScalar<Density.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( -3, 1, 0, 0, 0, 0, 0 );

        public static readonly Conversion<Density.Subunit> Conversions = new ProportionalConversion<Density.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 1e+21, 1e+18, 1000000000000000.0, 1000000000000.0, 1000000000.0, 1000000.0, 1000.0, 0.1, 0.01, 0.001, 0.0001, 1e-05, 1e-06, 1e-09, 1.0000000000000002e-12, 1e-15, 1e-18, 1.0000000000000001e-21, 1e-24, 9.999999999999999e-28, 1000.0, 1.0, 1000.0, 0.001, 0.0022883519105657336, 0.017118061045270944, 1729.9940443876953, 7.489151707306039, 6.236023291443856, 16.018463373960138, 27679.904710203125, 0.5932764212577829, 119.82642731689663, 99.7763726631017, 0.0028530101742118242, 515.3788183931961, 1186.552842515566, 7.499283403124761e-48 );

        public static readonly Density Zero = new Density( 0 );

        private const Density.Subunit INVALID_SUBUNIT = (Density.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in kilogram_per_cubic_meter.
        /// </summary>
        public enum Subunit
        {
            kilogram_per_cubic_meter,
            yottagram_per_cubic_meter,
            zettagram_per_cubic_meter,
            exagram_per_cubic_meter,
            petagram_per_cubic_meter,
            teragram_per_cubic_meter,
            gigagram_per_cubic_meter,
            megagram_per_cubic_meter,
            hectogram_per_cubic_meter,
            decagram_per_cubic_meter,
            gram_per_cubic_meter,
            decigram_per_cubic_meter,
            centigram_per_cubic_meter,
            milligram_per_cubic_meter,
            microgram_per_cubic_meter,
            nanogram_per_cubic_meter,
            picogram_per_cubic_meter,
            femtogram_per_cubic_meter,
            attogram_per_cubic_meter,
            zeptogram_per_cubic_meter,
            yoctogram_per_cubic_meter,
            gram_per_cubic_centimeter,
            gram_per_liter,
            kilogram_per_liter,
            milligram_per_liter,
            grain_per_cubic_foot,
            grain_per_gallon,
            ounce_per_cubic_inch,
            ounce_per_gallon,
            ounce_per_gallon_imperial,
            pound_per_cubic_foot,
            pound_per_cubic_inch,
            pound_per_cubic_yard,
            pound_per_gallon,
            pound_per_gallon_imperial,
            pound_per_thousand_oil_barrels,
            slug_per_cubic_foot,
            ton_per_cubic_yard,
            stone_per_cubic_light_year
        }

        [DataMember]
        internal readonly double mValue;

        internal Density( double value ) { mValue = value; }


        /// <summary>The density of water taken as standard, 1000 kg/m³.</summary>
        public static Density STANDARD_WATER() { return new Density( 1000.0 ); }

        // dimensional analysis operator overloads
        public static MolarConcentration operator /( Density l, MolarMass r ) { return new MolarConcentration( l.mValue / r.mValue ); }
        public static MassRate operator *( Density l, VolumeRate r ) { return new MassRate( l.mValue * r.mValue ); }
        public static MassRate operator *( VolumeRate l, Density r ) { return new MassRate( l.mValue * r.mValue ); }
        public static Mass operator *( Density l, Volume r ) { return new Mass( l.mValue * r.mValue ); }
        public static Mass operator *( Volume l, Density r ) { return new Mass( l.mValue * r.mValue ); }
        public static Pressure operator *( Density l, SpecificEnthalpy r ) { return new Pressure( l.mValue * r.mValue ); }
        public static explicit operator Density( SpecificVolume v ) { return new Density( 1 / v.mValue ); }

        public Density( double value, Density.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ Density.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.Density; } }

        public string Abbreviation( Density.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( Density.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, Density.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static Density Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static Density Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static Density Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static Density Parse( string s, string format, System.IFormatProvider provider, Density.Subunit subunit ) { return new Density( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out Density result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out Density result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out Density result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, Density.Subunit subunit, out Density result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new Density( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is Density ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "Density" ) ); } return mValue.CompareTo( ( (Density) obj ).mValue ); }
        public int CompareTo( Density other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is Density ) && ( this == (Density) obj ); }

        public static Density Abs( Density value ) { return new Density( System.Math.Abs( value.mValue ) ); }
        public static Density Round( Density value, Density interval ) { return new Density( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static Density Round( Density value, Density interval, System.MidpointRounding mode ) { return new Density( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static Density Floor( Density value, Density interval ) { return new Density( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static Density Ceiling( Density value, Density interval ) { return new Density( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( Density l, Density r ) { return l.mValue == r.mValue; }
        public static bool operator !=( Density l, Density r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( Density l, Density r ) { return l.mValue < r.mValue; }
        public static bool operator <=( Density l, Density r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( Density l, Density r ) { return l.mValue >= r.mValue; }
        public static bool operator >( Density l, Density r ) { return l.mValue > r.mValue; }

        public static Density operator +( Density l, Density r ) { return new Density( l.mValue + r.mValue ); }
        public static Density operator -( Density l ) { return new Density( -l.mValue ); }
        public static Density operator -( Density l, Density r ) { return new Density( l.mValue - r.mValue ); }
        public static Density operator *( Density l, double r ) { return new Density( l.mValue * r ); }
        public static Density operator *( double l, Density r ) { return new Density( l * r.mValue ); }
        public static Density operator /( Density l, double r ) { return new Density( l.mValue / r ); }
        public static double operator /( Density l, Density r ) { return l.mValue / r.mValue; }
        public static Density operator %( Density l, Density r ) { return new Density( l.mValue % r.mValue ); }

        public static explicit operator Scalar( Density l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator Density( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new Density( s.Value );
        }
    }
}
