using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines an absolute temperature; held in kelvin, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} K" )]
    public partial struct Temperature :
        System.IComparable,
        System.IComparable<Temperature>,
        IScalar<Temperature.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 0, 0, 0, 1, 0, 0, 0 );

        /// <summary>Each subunit has a factor and the base value of its zero, so °C, °F and gauge values convert with an offset.</summary>
        public static readonly Conversion<Temperature.Subunit> Conversions = new OffsetConversion<Temperature.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            new double[]{ 1.0, 1.0, 0.5555555555555556, 0.5555555555555556 },
            new double[]{ 0.0, 273.15, 255.3722222222222, 0.0 } );

        public static readonly Temperature Zero = new Temperature( 0 );

        private const Temperature.Subunit INVALID_SUBUNIT = (Temperature.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in kelvin.
        /// </summary>
        public enum Subunit
        {
            kelvin,
            Celsius,
            Fahrenheit,
            Rankine
        }

        [DataMember]
        internal readonly double mValue;

        internal Temperature( double value ) { mValue = value; }


        /// <summary>The freezing point of water at one atmosphere, 0 °C.</summary>
        public static readonly Temperature FreezingPoint = new Temperature( 273.15 );

        /// <summary>The key under which a temperature is listed, the same text as <see cref="Name"/>.</summary>
        public static readonly string Identifier = Names.Temperature;

        /// <summary>The arithmetic mean of the values, taken in kelvin.</summary>
        public static Temperature Average( params Temperature[] values ) { double sum = 0; foreach( var v in values ) { sum += v.mValue; } return new Temperature( sum / values.Length ); }

        // dimensional analysis operator overloads; the difference of two temperatures is an interval, not a temperature
        public static TemperatureInterval operator -( Temperature l, Temperature r ) { return new TemperatureInterval( l.mValue - r.mValue ); }
        public static Temperature operator +( Temperature l, TemperatureInterval r ) { return new Temperature( l.mValue + r.mValue ); }
        public static Temperature operator +( TemperatureInterval l, Temperature r ) { return new Temperature( l.mValue + r.mValue ); }
        public static Temperature operator -( Temperature l, TemperatureInterval r ) { return new Temperature( l.mValue - r.mValue ); }
        public static SpecificEnthalpy operator *( Temperature l, SpecificHeatCapacity r ) { return new SpecificEnthalpy( l.mValue * r.mValue ); }
        public static MolarEnthalpy operator *( Temperature l, MolarHeatCapacity r ) { return new MolarEnthalpy( l.mValue * r.mValue ); }
        public static MolarEnthalpy operator *( MolarHeatCapacity l, Temperature r ) { return new MolarEnthalpy( l.mValue * r.mValue ); }

        public Temperature( double value, Temperature.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ Temperature.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.Temperature; } }

        public string Abbreviation( Temperature.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( Temperature.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, Temperature.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static Temperature Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static Temperature Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static Temperature Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static Temperature Parse( string s, string format, System.IFormatProvider provider, Temperature.Subunit subunit ) { return new Temperature( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out Temperature result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out Temperature result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out Temperature result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, Temperature.Subunit subunit, out Temperature result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new Temperature( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is Temperature ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "Temperature" ) ); } return mValue.CompareTo( ( (Temperature) obj ).mValue ); }
        public int CompareTo( Temperature other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is Temperature ) && ( this == (Temperature) obj ); }

        public static Temperature Abs( Temperature value ) { return new Temperature( System.Math.Abs( value.mValue ) ); }
        public static Temperature Round( Temperature value, Temperature interval ) { return new Temperature( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static Temperature Round( Temperature value, Temperature interval, System.MidpointRounding mode ) { return new Temperature( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static Temperature Floor( Temperature value, Temperature interval ) { return new Temperature( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static Temperature Ceiling( Temperature value, Temperature interval ) { return new Temperature( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( Temperature l, Temperature r ) { return l.mValue == r.mValue; }
        public static bool operator !=( Temperature l, Temperature r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( Temperature l, Temperature r ) { return l.mValue < r.mValue; }
        public static bool operator <=( Temperature l, Temperature r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( Temperature l, Temperature r ) { return l.mValue >= r.mValue; }
        public static bool operator >( Temperature l, Temperature r ) { return l.mValue > r.mValue; }

        public static Temperature operator +( Temperature l, Temperature r ) { return new Temperature( l.mValue + r.mValue ); }
        public static Temperature operator -( Temperature l ) { return new Temperature( -l.mValue ); }
        public static Temperature operator *( Temperature l, double r ) { return new Temperature( l.mValue * r ); }
        public static Temperature operator *( double l, Temperature r ) { return new Temperature( l * r.mValue ); }
        public static Temperature operator /( Temperature l, double r ) { return new Temperature( l.mValue / r ); }
        public static double operator /( Temperature l, Temperature r ) { return l.mValue / r.mValue; }
        public static Temperature operator %( Temperature l, Temperature r ) { return new Temperature( l.mValue % r.mValue ); }

        public static explicit operator Scalar( Temperature l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator Temperature( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new Temperature( s.Value );
        }
    }
}
