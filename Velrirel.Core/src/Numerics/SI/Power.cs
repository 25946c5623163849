using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines a power; held in watt, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} W" )]
    public partial struct Power :
        System.IComparable,
        System.IComparable<Power>,
        IScalar<Power.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 2, 1, -3, 0, 0, 0, 0 );

        public static readonly Conversion<Power.Subunit> Conversions = new ProportionalConversion<Power.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 1000.0, 1000000.0, 1000000000.0, 1000.0, 41.666666666666664, 0.1141552511415525, 1000000.0, 41666.666666666664, 114.15525114155251, 114155.25114155251, 0.2777777777777778, 3.1709791983764585e-05, 277.77777777777777, 0.031709791983764585, 277777.77777777775, 1055.05585262, 0.2930710701722222, 0.00040119243007833295, 1054.35026444, 17.572504407333334, 0.2928750734555556, 3.343322756341959e-05, 293071.0701722222, 12211.29459050926, 292875.0734555556, 33.433227563419585, 4.184, 0.06973333333333334, 1.3267376966007104e-07, 4184.0, 69.73333333333333, 1162222.2222222222, 1e-07, 1.3558179483314003, 0.02259696580552334, 0.0003766160967587223, 745.6998715822702, 9809.5, 746.0, 735.49875, 745.6998715822702, 746.043, 3516.8528420666667, 929.3378995433791 );

        public static readonly Power Zero = new Power( 0 );

        private const Power.Subunit INVALID_SUBUNIT = (Power.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in watt.
        /// </summary>
        public enum Subunit
        {
            watt,
            kilowatt,
            megawatt,
            gigawatt,
            kilowatt_hour_per_hour,
            kilowatt_hour_per_day,
            kilowatt_hour_per_year,
            megawatt_hour_per_hour,
            megawatt_hour_per_day,
            megawatt_hour_per_year,
            gigawatt_hour_per_year,
            kilojoule_per_hour,
            kilojoule_per_year,
            megajoule_per_hour,
            megajoule_per_year,
            gigajoule_per_hour,
            Btu_IT_per_second,
            Btu_IT_per_hour,
            Btu_IT_per_month,
            Btu_th_per_second,
            Btu_th_per_minute,
            Btu_th_per_hour,
            Btu_th_per_year,
            MillionBtu_IT_per_hour,
            MillionBtu_IT_per_day,
            MillionBtu_th_per_hour,
            MillionBtu_th_per_year,
            calorie_th_per_second,
            calorie_th_per_minute,
            calorie_th_per_year,
            kilocalorie_th_per_second,
            kilocalorie_th_per_minute,
            gigacalorie_th_per_hour,
            erg_per_second,
            foot_pound_force_per_second,
            foot_pound_force_per_minute,
            foot_pound_force_per_hour,
            horsepower,
            horsepower_boiler,
            horsepower_electric,
            horsepower_metric,
            horsepower_uk,
            horsepower_water,
            ton_of_refridgeration,
            ton_coal_equivalent_per_year
        }

        [DataMember]
        internal readonly double mValue;

        internal Power( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        public static SpecificEnthalpy operator /( Power l, MassRate r ) { return new SpecificEnthalpy( l.mValue / r.mValue ); }
        public static MassRate operator /( Power l, SpecificEnthalpy r ) { return new MassRate( l.mValue / r.mValue ); }
        public static HeatFlux operator /( Power l, Area r ) { return new HeatFlux( l.mValue / r.mValue ); }
        public static Energy operator *( Power l, Time r ) { return new Energy( l.mValue * r.mValue ); }
        public static Energy operator *( Time l, Power r ) { return new Energy( l.mValue * r.mValue ); }
        public static VolumeRate operator /( Power l, Pressure r ) { return new VolumeRate( l.mValue / r.mValue ); }
        public static VolumeRate operator /( Power l, EnergyDensity r ) { return new VolumeRate( l.mValue / r.mValue ); }
        public static MassRate operator *( Power l, EmissionFactor r ) { return new MassRate( l.mValue * r.mValue ); }
        public static Power operator *( Power l, PowerEfficiency r ) { return new Power( l.mValue * r.mValue ); }
        public static SpecificPower operator /( Power l, Mass r ) { return new SpecificPower( l.mValue / r.mValue ); }
        public static ReciprocalTime operator *( Power l, ReciprocalEnergy r ) { return new ReciprocalTime( l.mValue * r.mValue ); }
        public static ReciprocalTime operator *( ReciprocalEnergy l, Power r ) { return new ReciprocalTime( l.mValue * r.mValue ); }

        public Power( double value, Power.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ Power.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.Power; } }

        public string Abbreviation( Power.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( Power.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, Power.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static Power Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static Power Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static Power Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static Power Parse( string s, string format, System.IFormatProvider provider, Power.Subunit subunit ) { return new Power( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out Power result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out Power result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out Power result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, Power.Subunit subunit, out Power result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new Power( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is Power ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "Power" ) ); } return mValue.CompareTo( ( (Power) obj ).mValue ); }
        public int CompareTo( Power other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is Power ) && ( this == (Power) obj ); }

        public static Power Abs( Power value ) { return new Power( System.Math.Abs( value.mValue ) ); }
        public static Power Round( Power value, Power interval ) { return new Power( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static Power Round( Power value, Power interval, System.MidpointRounding mode ) { return new Power( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static Power Floor( Power value, Power interval ) { return new Power( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static Power Ceiling( Power value, Power interval ) { return new Power( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( Power l, Power r ) { return l.mValue == r.mValue; }
        public static bool operator !=( Power l, Power r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( Power l, Power r ) { return l.mValue < r.mValue; }
        public static bool operator <=( Power l, Power r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( Power l, Power r ) { return l.mValue >= r.mValue; }
        public static bool operator >( Power l, Power r ) { return l.mValue > r.mValue; }

        public static Power operator +( Power l, Power r ) { return new Power( l.mValue + r.mValue ); }
        public static Power operator -( Power l ) { return new Power( -l.mValue ); }
        public static Power operator -( Power l, Power r ) { return new Power( l.mValue - r.mValue ); }
        public static Power operator *( Power l, double r ) { return new Power( l.mValue * r ); }
        public static Power operator *( double l, Power r ) { return new Power( l * r.mValue ); }
        public static Power operator /( Power l, double r ) { return new Power( l.mValue / r ); }
        public static double operator /( Power l, Power r ) { return l.mValue / r.mValue; }
        public static Power operator %( Power l, Power r ) { return new Power( l.mValue % r.mValue ); }

        public static explicit operator Scalar( Power l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator Power( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new Power( s.Value );
        }
    }
}
