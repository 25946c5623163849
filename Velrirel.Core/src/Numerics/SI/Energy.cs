using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
    /// <summary>Defines an energy; held in joule, the subunit whose factor is 1.</summary>
    [GeneratedCode( "Velrirel.Numerics.SI", "2.0" )]
    [DataContract]
    [DebuggerDisplay( "{mValue} J" )]
    public partial struct Energy :
        System.IComparable,
        System.IComparable<Energy>,
        IScalar<Energy.Subunit>,
        System.IFormattable
    {
        public static readonly Dimensions Dimensions = new Dimensions( 2, 1, -2, 0, 0, 0, 0 );

        public static readonly Conversion<Energy.Subunit> Conversions = new ProportionalConversion<Energy.Subunit>( Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 0.001, 1e-06, 1000.0, 1000000.0, 1000000000.0, 3600.0, 3600000.0, 3600000000.0, 1055.05585262, 1054.35026444, 1054350.26444, 105480400.0, 1054804000.0, 4.1868, 4.184, 1.3558179483314003 );

        public static readonly Energy Zero = new Energy( 0 );

        private const Energy.Subunit INVALID_SUBUNIT = (Energy.Subunit)( -1 );

        /// <summary>
        /// Members are positional: Conversions receives (int)subunit, and its factors are listed in
        /// this order. Each factor is one subunit expressed in joule.
        /// </summary>
        public enum Subunit
        {
            joule,
            millijoule,
            microjoule,
            kilojoule,
            megajoule,
            gigajoule,
            watt_hour,
            kilowatt_hour,
            megawatt_hour,
            Btu_IT,
            Btu_th,
            thousand_Btu_th,
            therm_US,
            decatherm_US,
            calorie_IT,
            calorie_th,
            foot_pound_force
        }

        [DataMember]
        internal readonly double mValue;

        internal Energy( double value ) { mValue = value; }


        // dimensional analysis operator overloads
        public static Power operator /( Energy l, Time r ) { return new Power( l.mValue / r.mValue ); }
        public static Time operator /( Energy l, Power r ) { return new Time( l.mValue / r.mValue ); }
        public static double operator *( Energy l, ReciprocalEnergy r ) { return l.mValue * r.mValue; }

        public Energy( double value, Energy.Subunit subunit ) : this( Conversions.ToBase( value, (int) subunit ) ) { }

        public double this[ Energy.Subunit subunit ] { get { return Conversions.FromBase( mValue, (int) subunit ); } }

        public string Name { get { return Names.Energy; } }

        public string Abbreviation( Energy.Subunit subunit ) { return Conversions.Abbreviation( (int) subunit ); }

        public string Description( Energy.Subunit subunit ) { return Conversions.Description( (int) subunit ); }

        public override string ToString() { return Conversions.ToString( mValue, null, null ); }
        public string ToString( string format, System.IFormatProvider provider ) { return Conversions.ToString( mValue, format, provider ); }
        public string ToString( string format, System.IFormatProvider provider, Energy.Subunit subunit ) { return Conversions.ToString( mValue, format, provider, subunit ); }

        public static Energy Parse( string s ) { return Parse( s, null, null, INVALID_SUBUNIT ); }
        public static Energy Parse( string s, System.IFormatProvider provider ) { return Parse( s, null, provider, INVALID_SUBUNIT ); }
        public static Energy Parse( string s, string format, System.IFormatProvider provider ) { return Parse( s, format, provider, INVALID_SUBUNIT ); }
        public static Energy Parse( string s, string format, System.IFormatProvider provider, Energy.Subunit subunit ) { return new Energy( Conversions.Parse( s, format, provider, subunit ) ); }

        public static bool TryParse( string s, out Energy result ) { return TryParse( s, null, null, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, System.IFormatProvider provider, out Energy result ) { return TryParse( s, null, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, out Energy result ) { return TryParse( s, format, provider, INVALID_SUBUNIT, out result ); }
        public static bool TryParse( string s, string format, System.IFormatProvider provider, Energy.Subunit subunit, out Energy result )
        {
            double val;
            if( Conversions.TryParse( s, format, provider, subunit, out val ) ) { result = new Energy( val ); return true; }
            result = Zero;
            return false;
        }

        public int CompareTo( object obj ) { if( !( obj is Energy ) ) { throw new System.ArgumentException( string.Format( CultureInfo.CurrentCulture, Resources.MustBeOfType, "Energy" ) ); } return mValue.CompareTo( ( (Energy) obj ).mValue ); }
        public int CompareTo( Energy other ) { return mValue.CompareTo( other.mValue ); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals( object obj ) { return ( obj is Energy ) && ( this == (Energy) obj ); }

        public static Energy Abs( Energy value ) { return new Energy( System.Math.Abs( value.mValue ) ); }
        public static Energy Round( Energy value, Energy interval ) { return new Energy( MathExt.Round( value.mValue, interval.mValue ) ); }
        public static Energy Round( Energy value, Energy interval, System.MidpointRounding mode ) { return new Energy( MathExt.Round( value.mValue, interval.mValue, mode ) ); }
        public static Energy Floor( Energy value, Energy interval ) { return new Energy( MathExt.Floor( value.mValue, interval.mValue ) ); }
        public static Energy Ceiling( Energy value, Energy interval ) { return new Energy( MathExt.Ceiling( value.mValue, interval.mValue ) ); }

        public static bool operator ==( Energy l, Energy r ) { return l.mValue == r.mValue; }
        public static bool operator !=( Energy l, Energy r ) { return !( l.mValue == r.mValue ); }
        public static bool operator <( Energy l, Energy r ) { return l.mValue < r.mValue; }
        public static bool operator <=( Energy l, Energy r ) { return l.mValue <= r.mValue; }
        public static bool operator >=( Energy l, Energy r ) { return l.mValue >= r.mValue; }
        public static bool operator >( Energy l, Energy r ) { return l.mValue > r.mValue; }

        public static Energy operator +( Energy l, Energy r ) { return new Energy( l.mValue + r.mValue ); }
        public static Energy operator -( Energy l ) { return new Energy( -l.mValue ); }
        public static Energy operator -( Energy l, Energy r ) { return new Energy( l.mValue - r.mValue ); }
        public static Energy operator *( Energy l, double r ) { return new Energy( l.mValue * r ); }
        public static Energy operator *( double l, Energy r ) { return new Energy( l * r.mValue ); }
        public static Energy operator /( Energy l, double r ) { return new Energy( l.mValue / r ); }
        public static double operator /( Energy l, Energy r ) { return l.mValue / r.mValue; }
        public static Energy operator %( Energy l, Energy r ) { return new Energy( l.mValue % r.mValue ); }

        public static explicit operator Scalar( Energy l ) { return new Scalar( l.mValue, Dimensions ); }

        public static explicit operator Energy( Scalar s )
        {
            if( Dimensions != s.Dimensions ) { throw new System.ArgumentException( Resources.DimensionalMismatch ); }
            return new Energy( s.Value );
        }
    }
}
