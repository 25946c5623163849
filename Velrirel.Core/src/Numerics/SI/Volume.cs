using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a volume; held in cubic_meter, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} m^3" )]
    public partial struct Volume :
        System.IComparable,
        System.IComparable<Volume>,
        IScalar<Volume.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 3, 0, 0, 0, 0, 0, 0 );

        public static readonly Conversion<Volume.Subunit> Conversions = new ProportionalConversion<Volume.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 1e+72, 1e+63, 1e+54, 1e+45, 1e+36, 1e+27, 1e+18, 1000000000.0, 1000000.0, 1000.0, 0.0010000000000000002, 1.0000000000000002e-06, 1e-09, 9.999999999999999e-19, 1.0000000000000002e-27, 1e-36, 1.0000000000000003e-45, 1.0000000000000002e-54, 9.999999999999997e-64, 9.999999999999997e-73, 0.001, 1e-06, 0.1, 1.0, 0.028316846592000004, 1.6387064e-05, 4168181825.44058, 0.764554857984, 0.003785411784, 0.00454609, 3.7854117840000003, 0.158987294928, 2.95735295625e-05, 2.84130625e-05, 0.0002365882365, 0.000473176473, 0.0005506104713575, 0.000946352946, 0.001101220942715, 0.00880976754172, 0.03523907016688, 3.624556363776, 1.478676478125e-05, 4.92892159375e-06 );

        public static readonly Volume Zero = new Volume( 0 );

        private const Volume.Subunit INVALID_SUBUNIT = (Volume.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in cubic_meter.
        /// </summary>
        public enum Subunit
        {
            cubic_meter,
            cubic_yottameter,
            cubic_zettameter,
            cubic_exameter,
            cubic_petameter,
            cubic_terameter,
            cubic_gigameter,
            cubic_megameter,
            cubic_kilometer,
            cubic_hectometer,
            cubic_decameter,
            cubic_decimeter,
            cubic_centimeter,
            cubic_millimeter,
            cubic_micrometer,
            cubic_nanometer,
            cubic_picometer,
            cubic_femtometer,
            cubic_attometer,
            cubic_zeptometer,
            cubic_yoctometer,
            liter,
            milliliter,
            hectoliter,
            kiloliter,
            cubic_foot,
            cubic_inch,
            cubic_mile,
            cubic_yard,
            gallon,
            gallon_imperial,
            thousand_gallon,
            oil_barrel,
            fluid_ounce,
            fluid_ounce_imperial,
            cup,
            pint_liquid,
            pint_dry,
            quart_liquid,
            quart_dry,
            peck,
            bushel,
            cord,
            tablespoon,
            teaspoon
        }

        [DataMember]
        internal readonly double mValue;

        internal Volume( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        public static VolumeRate operator /( Volume l, Time r ) { return new VolumeRate( l.mValue / r.mValue ); }
        public static Time operator /( Volume l, VolumeRate r ) { return new Time( l.mValue / r.mValue ); }
        public static Area operator /( Volume l, Length r ) { return new Area( l.mValue / r.mValue ); }
        public static Length operator /( Volume l, Area r ) { return new Length( l.mValue / r.mValue ); }

        public Volume( double value, Volume.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ Volume.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.Volume; } }

        public string Abbreviation( Volume.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( Volume.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, Volume.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static Volume Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static Volume Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static Volume Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static Volume Parse( string s, string format, System.IFormatProvider provider, Volume.Subunit subunit ) { return new Volume( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out Volume result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out Volume result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out Volume result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, Volume.Subunit subunit, out Volume result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new Volume( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is Volume ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "Volume" ) ); } return mValue.CompareTo( ( (Volume) obj ).mValue ); }
        public int CompareTo( Volume other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is Volume ) && ( this == (Volume) obj ); }

        public static Volume Abs( Volume value ) { return new Volume( System.Math.Abs( value.mValue ) ); }
        public static Volume Round( Volume value, Volume interval ) { return new Volume( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static Volume Round( Volume value, Volume interval, System.MidpointRounding mode ) { return new Volume( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static Volume Floor( Volume value, Volume interval ) { return new Volume( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static Volume Ceiling( Volume value, Volume interval ) { return new Volume( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( Volume l, Volume r ) { return l.mValue == r.mValue; }
        public static bool operator !=( Volume l, Volume r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( Volume l, Volume r ) { return l.mValue < r.mValue; }
        public static bool operator <=( Volume l, Volume r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( Volume l, Volume r ) { return l.mValue >= r.mValue; }
        public static bool operator >( Volume l, Volume r ) { return l.mValue > r.mValue; }

        public static Volume operator +( Volume l, Volume r ) { return new Volume( l.mValue + r.mValue ); }
        public static Volume operator -( Volume l ) { return new Volume( -l.mValue ); }
        public static Volume operator -( Volume l, Volume r ) { return new Volume( l.mValue - r.mValue ); }
        public static Volume operator *( Volume l, double r ) { return new Volume( l.mValue * r ); }
        public static Volume operator *( double l, Volume r ) { return new Volume( l * r.mValue ); }
        public static Volume operator /( Volume l, double r ) { return new Volume( l.mValue / r ); }
        public static double operator /( Volume l, Volume r ) { return l.mValue / r.mValue; }
        public static Volume operator %( Volume l, Volume r ) { return new Volume( l.mValue % r.mValue ); }

        public static explicit operator Scalar( Volume l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator Volume( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new Volume( s.Value );
        }
    }
}
