using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a temperature difference; held in kelvin, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} K" )]
    public partial struct TemperatureInterval :
        System.IComparable,
        System.IComparable<TemperatureInterval>,
        IScalar<TemperatureInterval.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 0, 0, 0, 1, 0, 0, 0 );

        public static readonly Conversion<TemperatureInterval.Subunit> Conversions = new ProportionalConversion<TemperatureInterval.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 1.0, 0.5555555555555556, 0.5555555555555556 );

        public static readonly TemperatureInterval Zero = new TemperatureInterval( 0 );

        private const TemperatureInterval.Subunit INVALID_SUBUNIT = (TemperatureInterval.Subunit)( -1 );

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

        internal TemperatureInterval( double value ) { mValue = value; }


        /// <summary>A temperature read as its distance from absolute zero, e.g. the HeatFlux / HeatTransferCoefficient result.</summary>
        public static implicit operator TemperatureInterval( Temperature t ) { return new TemperatureInterval( t.mValue ); }

        // dimensional analysis operator overloads
        public static HeatFlux operator *( HeatTransferCoefficient l, TemperatureInterval r ) { return new HeatFlux( l.mValue * r.mValue ); }
        public static SpecificEnthalpy operator *( TemperatureInterval l, SpecificHeatCapacity r ) { return new SpecificEnthalpy( l.mValue * r.mValue ); }
        public static ThermalInsulance operator /( TemperatureInterval l, HeatFlux r ) { return new ThermalInsulance( l.mValue / r.mValue ); }
        public static FlowRatePerDeltaT operator /( VolumeRate l, TemperatureInterval r ) { return new FlowRatePerDeltaT( l.mValue / r.mValue ); }

        public TemperatureInterval( double value, TemperatureInterval.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ TemperatureInterval.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.TemperatureInterval; } }

        public string Abbreviation( TemperatureInterval.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( TemperatureInterval.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, TemperatureInterval.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static TemperatureInterval Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static TemperatureInterval Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static TemperatureInterval Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static TemperatureInterval Parse( string s, string format, System.IFormatProvider provider, TemperatureInterval.Subunit subunit ) { return new TemperatureInterval( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out TemperatureInterval result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out TemperatureInterval result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out TemperatureInterval result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, TemperatureInterval.Subunit subunit, out TemperatureInterval result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new TemperatureInterval( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is TemperatureInterval ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "TemperatureInterval" ) ); } return mValue.CompareTo( ( (TemperatureInterval) obj ).mValue ); }
        public int CompareTo( TemperatureInterval other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is TemperatureInterval ) && ( this == (TemperatureInterval) obj ); }

        public static TemperatureInterval Abs( TemperatureInterval value ) { return new TemperatureInterval( System.Math.Abs( value.mValue ) ); }
        public static TemperatureInterval Round( TemperatureInterval value, TemperatureInterval interval ) { return new TemperatureInterval( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static TemperatureInterval Round( TemperatureInterval value, TemperatureInterval interval, System.MidpointRounding mode ) { return new TemperatureInterval( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static TemperatureInterval Floor( TemperatureInterval value, TemperatureInterval interval ) { return new TemperatureInterval( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static TemperatureInterval Ceiling( TemperatureInterval value, TemperatureInterval interval ) { return new TemperatureInterval( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( TemperatureInterval l, TemperatureInterval r ) { return l.mValue == r.mValue; }
        public static bool operator !=( TemperatureInterval l, TemperatureInterval r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( TemperatureInterval l, TemperatureInterval r ) { return l.mValue < r.mValue; }
        public static bool operator <=( TemperatureInterval l, TemperatureInterval r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( TemperatureInterval l, TemperatureInterval r ) { return l.mValue >= r.mValue; }
        public static bool operator >( TemperatureInterval l, TemperatureInterval r ) { return l.mValue > r.mValue; }

        public static TemperatureInterval operator +( TemperatureInterval l, TemperatureInterval r ) { return new TemperatureInterval( l.mValue + r.mValue ); }
        public static TemperatureInterval operator -( TemperatureInterval l ) { return new TemperatureInterval( -l.mValue ); }
        public static TemperatureInterval operator -( TemperatureInterval l, TemperatureInterval r ) { return new TemperatureInterval( l.mValue - r.mValue ); }
        public static TemperatureInterval operator *( TemperatureInterval l, double r ) { return new TemperatureInterval( l.mValue * r ); }
        public static TemperatureInterval operator *( double l, TemperatureInterval r ) { return new TemperatureInterval( l * r.mValue ); }
        public static TemperatureInterval operator /( TemperatureInterval l, double r ) { return new TemperatureInterval( l.mValue / r ); }
        public static double operator /( TemperatureInterval l, TemperatureInterval r ) { return l.mValue / r.mValue; }
        public static TemperatureInterval operator %( TemperatureInterval l, TemperatureInterval r ) { return new TemperatureInterval( l.mValue % r.mValue ); }

        public static explicit operator Scalar( TemperatureInterval l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator TemperatureInterval( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new TemperatureInterval( s.Value );
        }
    }
}
