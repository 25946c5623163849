using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines an energy per mass; held in joule_per_kilogram, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} J/kg" )]
    public partial struct SpecificEnthalpy :
        System.IComparable,
        System.IComparable<SpecificEnthalpy>,
        IScalar<SpecificEnthalpy.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 2, 0, -2, 0, 0, 0, 0 );

        public static readonly Conversion<SpecificEnthalpy.Subunit> Conversions = new ProportionalConversion<SpecificEnthalpy.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 0.001, 1e-06, 1000.0, 1000000.0, 1.0, 2326.0, 2324.444444336663, 4186.8, 4184.0, 4186.8, 1054350264.44, 2324444444.336663, 1162222.2221683315, 1054350.26444 );

        public static readonly SpecificEnthalpy Zero = new SpecificEnthalpy( 0 );

        private const SpecificEnthalpy.Subunit INVALID_SUBUNIT = (SpecificEnthalpy.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in joule_per_kilogram.
        /// </summary>
        public enum Subunit
        {
            joule_per_kilogram,
            millijoule_per_kilogram,
            microjoule_per_kilogram,
            kilojoule_per_kilogram,
            megajoule_per_kilogram,
            kilojoule_per_ton_metric,
            Btu_IT_per_pound,
            Btu_th_per_pound,
            calorie_IT_per_gram,
            calorie_th_per_gram,
            kilocalorie_per_kilogram,
            MillionBtu_th_per_kilogram,
            MillionBtu_th_per_pound,
            MillionBtu_th_per_ton,
            MillionBtu_th_per_ton_metric
        }

        [DataMember]
        internal readonly double mValue;

        internal SpecificEnthalpy( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        public static Pressure operator *( SpecificEnthalpy l, Density r ) { return new Pressure( l.mValue * r.mValue ); }
        public static SpecificVolume operator /( SpecificEnthalpy l, Pressure r ) { return new SpecificVolume( l.mValue / r.mValue ); }
        public static Power operator *( SpecificEnthalpy l, MassRate r ) { return new Power( l.mValue * r.mValue ); }
        public static Power operator *( MassRate l, SpecificEnthalpy r ) { return new Power( l.mValue * r.mValue ); }
        public static SpecificHeatCapacity operator /( SpecificEnthalpy l, TemperatureInterval r ) { return new SpecificHeatCapacity( l.mValue / r.mValue ); }
        public static Energy operator *( Mass l, SpecificEnthalpy r ) { return new Energy( l.mValue * r.mValue ); }
        public static Energy operator *( SpecificEnthalpy l, Mass r ) { return new Energy( l.mValue * r.mValue ); }
        public static TemperatureInterval operator /( SpecificEnthalpy l, SpecificHeatCapacity r ) { return new TemperatureInterval( l.mValue / r.mValue ); }

        public SpecificEnthalpy( double value, SpecificEnthalpy.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ SpecificEnthalpy.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.SpecificEnthalpy; } }

        public string Abbreviation( SpecificEnthalpy.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( SpecificEnthalpy.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, SpecificEnthalpy.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static SpecificEnthalpy Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static SpecificEnthalpy Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static SpecificEnthalpy Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static SpecificEnthalpy Parse( string s, string format, System.IFormatProvider provider, SpecificEnthalpy.Subunit subunit ) { return new SpecificEnthalpy( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out SpecificEnthalpy result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out SpecificEnthalpy result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out SpecificEnthalpy result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, SpecificEnthalpy.Subunit subunit, out SpecificEnthalpy result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new SpecificEnthalpy( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is SpecificEnthalpy ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "SpecificEnthalpy" ) ); } return mValue.CompareTo( ( (SpecificEnthalpy) obj ).mValue ); }
        public int CompareTo( SpecificEnthalpy other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is SpecificEnthalpy ) && ( this == (SpecificEnthalpy) obj ); }

        public static SpecificEnthalpy Abs( SpecificEnthalpy value ) { return new SpecificEnthalpy( System.Math.Abs( value.mValue ) ); }
        public static SpecificEnthalpy Round( SpecificEnthalpy value, SpecificEnthalpy interval ) { return new SpecificEnthalpy( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static SpecificEnthalpy Round( SpecificEnthalpy value, SpecificEnthalpy interval, System.MidpointRounding mode ) { return new SpecificEnthalpy( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static SpecificEnthalpy Floor( SpecificEnthalpy value, SpecificEnthalpy interval ) { return new SpecificEnthalpy( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static SpecificEnthalpy Ceiling( SpecificEnthalpy value, SpecificEnthalpy interval ) { return new SpecificEnthalpy( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( SpecificEnthalpy l, SpecificEnthalpy r ) { return l.mValue == r.mValue; }
        public static bool operator !=( SpecificEnthalpy l, SpecificEnthalpy r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( SpecificEnthalpy l, SpecificEnthalpy r ) { return l.mValue < r.mValue; }
        public static bool operator <=( SpecificEnthalpy l, SpecificEnthalpy r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( SpecificEnthalpy l, SpecificEnthalpy r ) { return l.mValue >= r.mValue; }
        public static bool operator >( SpecificEnthalpy l, SpecificEnthalpy r ) { return l.mValue > r.mValue; }

        public static SpecificEnthalpy operator +( SpecificEnthalpy l, SpecificEnthalpy r ) { return new SpecificEnthalpy( l.mValue + r.mValue ); }
        public static SpecificEnthalpy operator -( SpecificEnthalpy l ) { return new SpecificEnthalpy( -l.mValue ); }
        public static SpecificEnthalpy operator -( SpecificEnthalpy l, SpecificEnthalpy r ) { return new SpecificEnthalpy( l.mValue - r.mValue ); }
        public static SpecificEnthalpy operator *( SpecificEnthalpy l, double r ) { return new SpecificEnthalpy( l.mValue * r ); }
        public static SpecificEnthalpy operator *( double l, SpecificEnthalpy r ) { return new SpecificEnthalpy( l * r.mValue ); }
        public static SpecificEnthalpy operator /( SpecificEnthalpy l, double r ) { return new SpecificEnthalpy( l.mValue / r ); }
        public static double operator /( SpecificEnthalpy l, SpecificEnthalpy r ) { return l.mValue / r.mValue; }
        public static SpecificEnthalpy operator %( SpecificEnthalpy l, SpecificEnthalpy r ) { return new SpecificEnthalpy( l.mValue % r.mValue ); }

        public static explicit operator Scalar( SpecificEnthalpy l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator SpecificEnthalpy( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new SpecificEnthalpy( s.Value );
        }
    }
}
